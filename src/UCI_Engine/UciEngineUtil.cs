/*
 * Probes a UCI engine and turns its handshake output into typed option objects. GetUciEngine
 * starts the engine through a ConsoleRedirector, sends "uci" and collects every output line until
 * "uciok" arrives. It then hands those lines to UciEngineOptions.ParseUciOutput, which matches
 * each line against anchored patterns to read the engine name, author and options. Each UciOption
 * subclass keeps a default and a current value, so IsCustomized compares the two and the filtered
 * lists can pick out changed options. The result is wrapped in a UciEngine together with the
 * launch details.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GalriRa {
    /// <summary>
    /// Holds what is needed to relaunch an engine plus its parsed options; EngineName and
    /// EngineAuthor read through Options, so they throw a NullReferenceException while Options is
    /// null.
    /// </summary>
    public class UciEngine {

        public string EngineName { get { return Options.EngineName; } }
        public string EngineAuthor { get { return Options.EngineAuthor; } }

        public string Exe { get; set; }
        public string Arguments { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        
        public int FromMove { get; set; }
        public int FromPieceCount { get; set; }
        public UciEngineOptions Options { get; set; }
        /// <summary>
        /// GetUciEngine sets this to true for every engine it creates.
        /// </summary>
        public bool IsNew { get; set; }
    }

    /// <summary>
    /// Type and Name are fixed by the constructor; ValueString renders the current value as text
    /// and IsCustomized reports whether it differs from the default.
    /// </summary>
    public abstract class UciOption {

        public UciOptionType Type { get; private set; }
        public string Name { get; private set; }
        public abstract string ValueString { get; }
        public abstract bool IsCustomized { get; }

        public UciOption(string name, UciOptionType type) {
            Name = name;
            Type = type;
        }

    }

    public class UciStringOption : UciOption {

        public string DefaultValue { get; private set; }
        public string CurrentValue { get; set; }

        public override string ValueString { 
            get { 
                return CurrentValue;
            }
        }

        public override bool IsCustomized {
            get {
                return CurrentValue != DefaultValue;
            }
        }

        public UciStringOption(string name, string defaultValue) : base(name, UciOptionType.String) {
            DefaultValue = CurrentValue = defaultValue;
        }

    }

    public class UciSpinOption : UciOption {

        public int DefaultValue { get; private set; }
        public int CurrentValue { get; set; }
        public int MinValue { get; private set; }
        public int MaxValue { get; private set; }

        public override string ValueString {
            get {
                return CurrentValue.ToString();
            }
        }
        
        public override bool IsCustomized {
            get {
                return CurrentValue != DefaultValue;
            }
        }

        public UciSpinOption(string name, int defaultValue, int minValue, int maxValue) : base(name, UciOptionType.Spin) {
            DefaultValue = CurrentValue = defaultValue;
            MinValue = minValue;
            MaxValue = maxValue;
        }

    }

    public class UciCheckOption : UciOption {
        
        public bool DefaultValue { get; private set; }
        public bool CurrentValue { get; set; }

        public override string ValueString {
            get {
                // bool.ToString yields "True" or "False" with a capital first letter.
                return CurrentValue.ToString();
            }
        }

        public override bool IsCustomized {
            get {
                return CurrentValue != DefaultValue;
            }
        }

        public UciCheckOption(string name, bool defaultValue) : base(name, UciOptionType.Check) {
            DefaultValue = CurrentValue = defaultValue;
        }

    }

    public class UciComboOption : UciOption {

        public string DefaultValue { get; private set; }
        public string CurrentValue { get; set; }
        public List<string> AllVars { get; private set; }

        public override string ValueString {
            get {
                return CurrentValue.ToString();
            }
        }

        public override bool IsCustomized {
            get {
                return CurrentValue != DefaultValue;
            }
        }

        public UciComboOption(string name, string defaultValue, List<string> allVars) : base(name, UciOptionType.Combo) {
            DefaultValue = CurrentValue = defaultValue;
            AllVars = allVars;
        }

    }

    public class UciButtonOption : UciOption {

        public override string ValueString {
            get {
                // Buttons carry no value, so any read throws; callers rendering values must skip
                // buttons, which ConfigurableOptions does.
                throw new Exception(string.Format("This method is not allowed for this UCI option type: {0}", Type));
            }
        }

        public override bool IsCustomized {
            get {
                // Always false, so buttons never reach CustomizedOptions and reading ValueString
                // on that list cannot hit the throwing getter above.
                return false;
            }
        }

        public UciButtonOption(string name) : base(name, UciOptionType.Button) {
        }

    }

    public class UciEngineOptions {

        /// <summary>
        /// Every pattern is anchored to the whole line, and Singleline lets "." also match newline
        /// characters.
        /// </summary>
        private static string _uciEngineNamePattern = "^id name (?<EngineName>.+)$";
        private static Regex _uciEngineNameRegex = new Regex(_uciEngineNamePattern, RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.CultureInvariant);

        private static string _uciEngineAuthorPattern = "^id author (?<EngineAuthor>.+)$";
        private static Regex _uciEngineAuthorRegex = new Regex(_uciEngineAuthorPattern, RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.CultureInvariant);

        /// <summary>
        /// The lookahead stops the greedy name right before the " type button" suffix, e.g. "option
        /// name Clear Hash type button" gives OptionName "Clear Hash".
        /// </summary>
        private static string _uciButtonOptionPattern = "^option name (?<OptionName>.+(?= type button)) type button$";
        private static Regex _uciButtonOptionRegex = new Regex(_uciButtonOptionPattern, RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.CultureInvariant);

        /// <summary>
        /// DefaultValue may be empty, but the space after "default" is required, so a line ending
        /// in "default" with nothing after it matches no pattern and is dropped.
        /// </summary>
        private static string _uciStringOptionPattern = "^option name (?<OptionName>.+(?= type string default )) type string default (?<DefaultValue>.*)$";
        private static Regex _uciStringOptionRegex = new Regex(_uciStringOptionPattern, RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.CultureInvariant);

        /// <summary>
        /// Needs default, min and max in that order as optionally negative integers, e.g. "option
        /// name Hash type spin default 16 min 1 max 1024" gives 16, 1 and 1024; a number outside
        /// int range makes int.Parse throw.
        /// </summary>
        private static string _uciSpinOptionPattern = "^option name (?<OptionName>.+(?= type spin default )) type spin default (?<DefaultValue>-?\\d+) min (?<MinValue>-?\\d+) max (?<MaxValue>-?\\d+)$";
        private static Regex _uciSpinOptionRegex = new Regex(_uciSpinOptionPattern, RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.CultureInvariant);

        /// <summary>
        /// Any non-empty text is captured here; bool.Parse later throws a FormatException if it is
        /// not a boolean word.
        /// </summary>
        private static string _uciCheckOptionPattern = "^option name (?<OptionName>.+(?= type check default )) type check default (?<DefaultValue>.+)$";
        private static Regex _uciCheckOptionRegex = new Regex(_uciCheckOptionPattern, RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.CultureInvariant);

        /// <summary>
        /// The lazy default stops at the first " var " and Vars keeps the rest, e.g. "default
        /// Normal var Solid var Risky" gives DefaultValue "Normal" and Vars "var Solid var Risky".
        /// </summary>
        private static string _uciComboOptionPattern = "^option name (?<OptionName>.+(?= type combo default )) type combo default (?<DefaultValue>.+?(?= var )) (?<Vars>.+)$";
        private static Regex _uciComboOptionRegex = new Regex(_uciComboOptionPattern, RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.CultureInvariant);

        public string EngineName { get; set; }
        public string EngineAuthor { get; set; }
        public List<UciOption> Options { get; private set; }

        /// <summary>
        /// Builds a new list on each read, without button options.
        /// </summary>
        public List<UciOption> ConfigurableOptions { 
            get { 
                return Options.FindAll(_x => _x.Type != UciOptionType.Button);            
            }
        }

        /// <summary>
        /// Builds a new list on each read of options whose current value differs from their
        /// default.
        /// </summary>
        public List<UciOption> CustomizedOptions {
            get {
                return Options.FindAll(_x => _x.IsCustomized);
            }
        }

        /// <summary>
        /// Each line is tried against the patterns in turn and the first match decides its kind;
        /// lines matching none are ignored, a later "id name" or "id author" line overwrites an
        /// earlier one, and duplicate option names are all added. A parse exception propagates to
        /// the caller.
        /// </summary>
        public static UciEngineOptions ParseUciOutput(List<string> uciEngineOutput) {

            UciEngineOptions engineOptions = new UciEngineOptions();

            foreach(string line in uciEngineOutput) {
                // The cheap prefix test skips the regexes for lines such as "info" or "uciok";
                // null and empty lines are skipped here too.
                if (!string.IsNullOrEmpty(line) && (line.StartsWith("id name") || line.StartsWith("id author") || line.StartsWith("option name"))) {
                    Match match = _uciEngineNameRegex.Match(line);
                    if (match.Success) {
                        engineOptions.EngineName = match.Groups["EngineName"].Value;
                        continue;
                    }

                    match = _uciEngineAuthorRegex.Match(line);
                    if (match.Success) {
                        engineOptions.EngineAuthor = match.Groups["EngineAuthor"].Value;
                        continue;
                    }

                    match = _uciButtonOptionRegex.Match(line);
                    if (match.Success) {
                        UciButtonOption option = new UciButtonOption(match.Groups["OptionName"].Value);
                        engineOptions.Options.Add(option);
                        continue;
                    }

                    match = _uciStringOptionRegex.Match(line);
                    if (match.Success) {
                        UciStringOption option = new UciStringOption(match.Groups["OptionName"].Value, match.Groups["DefaultValue"].Value);
                        engineOptions.Options.Add(option);
                        continue;
                    }

                    match = _uciSpinOptionRegex.Match(line);
                    if (match.Success) {
                        UciSpinOption option = new UciSpinOption(match.Groups["OptionName"].Value, int.Parse(match.Groups["DefaultValue"].Value), int.Parse(match.Groups["MinValue"].Value), int.Parse(match.Groups["MaxValue"].Value));
                        engineOptions.Options.Add(option);
                        continue;
                    }

                    match = _uciCheckOptionRegex.Match(line);
                    if (match.Success) {
                        // Lowercasing leaves "true" or "false" for bool.Parse; any other word
                        // throws.
                        UciCheckOption option = new UciCheckOption(match.Groups["OptionName"].Value, bool.Parse(match.Groups["DefaultValue"].Value.ToLower()));
                        engineOptions.Options.Add(option);
                        continue;
                    }

                    match = _uciComboOptionRegex.Match(line);
                    if (match.Success) {
                        List<string> allVars = new List<string>();
                        // The leading space lets the first "var " also split on " var ": " var
                        // Solid var Risky" splits into "", "Solid" and "Risky", and the blank
                        // piece is dropped.
                        foreach(string s in (" " + match.Groups["Vars"].Value).Split(new string[] { " var " }, StringSplitOptions.None)) {
                            if (!string.IsNullOrWhiteSpace(s))
                                allVars.Add(s.Trim());
                        }
                        string defaultValue = match.Groups["DefaultValue"].Value; 
                        // Ensures the choice list always contains the default, putting it first
                        // when the engine did not list it among its vars.
                        if (!allVars.Exists(_x => _x == defaultValue))
                            allVars.Insert(0, defaultValue);
                        UciComboOption option = new UciComboOption(match.Groups["OptionName"].Value, match.Groups["DefaultValue"].Value, allVars);
                        engineOptions.Options.Add(option);
                        continue;
                    }
                }

            }

            return engineOptions;
        }

        /// <summary>
        /// Starts with an empty list so ParseUciOutput can add to it directly.
        /// </summary>
        public UciEngineOptions() {
            Options = new List<UciOption>();
        }

    }

    public class UciEngineUtil {

        /// <summary>
        /// Returns null if the engine never answers "uciok" or if anything throws, and shows a
        /// message box on either path only when showErrors is true.
        /// </summary>
        public static UciEngine GetUciEngine(string exe, string arguments, string username, string password, bool showErrors) {

            // The previous cursor is saved so the finally block can restore it on every return
            // path, including the exception path.
            Cursor cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try {
                List<string> uciEngineOutput = new List<string>();
                // The redirector is disposed once the handshake ends; parsing below works only on
                // the lines already copied into uciEngineOutput.
                using(ConsoleRedirector cr = new ConsoleRedirector()) {
                    cr.Start(exe, arguments, username, password);
                    // Sends "uci" and gathers output lines into the list until "uciok" is seen;
                    // the 30000 limit is passed through to the redirector, and a false result
                    // means no "uciok" was received.
                    if (cr.SendLineAndWaitForData("uci", "uciok", 30000, uciEngineOutput) == false) {
                        // On a failed handshake the process is killed before the redirector is
                        // disposed.
                        cr.Kill();
                        if (showErrors)
                            MessageBox.Show("This engine does not seem to support UCI protocol", "Wrong Engine", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }
                }
                // Only reached after a successful handshake, so the options come from lines ending
                // at "uciok".
                return new UciEngine() { IsNew = true, Exe = exe, Arguments = arguments, Username = username, Password = password, Options = UciEngineOptions.ParseUciOutput(uciEngineOutput) };
            } catch (Exception x) {
                if (showErrors)
                    MessageBox.Show(x.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            } finally {
                Cursor.Current = cursor;
            }
        }

    }
}
