using System.Collections.Generic;

namespace GalriRa
{
    /// <summary>
    /// What decides which engine plays: the move number or the piece count.
    /// </summary>
    public enum ChimeraSwitchingMode
    {
        MoveNumber,
        PieceCount
    }

    /// <summary>
    /// The configuration of a GalriRa engine, written beside it as &lt;Engine Name&gt;.xml.
    /// </summary>
    public class ChimeraUciConfig
    {
        public string EngineName { get; set; }
        public ChimeraSwitchingMode SwitchingMode { get; set; }
        public int SwitchingOverheadSeconds { get; set; }
        public bool ShowThreads { get; set; }
        public bool ShowHash { get; set; }
        public List<EngineConfig> Engines { get; set; } = new List<EngineConfig>();
    }

    /// <summary>
    /// One UCI engine of a GalriRa engine, and where it starts playing.
    /// </summary>
    public class EngineConfig
    {
        public string Exe { get; set; }
        public string Arguments { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public int? FromMove { get; set; }
        public int? FromPieceCount { get; set; }
        public List<EngineParameter> Parameters { get; set; } = new List<EngineParameter>();
    }

    /// <summary>
    /// A customized UCI option of an engine.
    /// </summary>
    public class EngineParameter
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
