/*
 * Names the five kinds of option a UCI engine can declare.
 */
namespace GalriRa {
    public enum UciOptionType {
        Check,
        Spin,
        Combo,
        Button,
        String
    }
}
