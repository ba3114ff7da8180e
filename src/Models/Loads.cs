/*
 * Stores a vertical load and a moment value for each load type, a pre-combined value of each, and
 * a design method name, with no calculation done here.
 */
namespace MomentConnectionsManager.Models
{
    public class Loads
    {
        //Preset Loads
        public string PreCombined { get; set; } = "n";
        /// <summary>
        /// Kept as free text with a default of "ASD", and nothing here limits it to known methods.
        /// </summary>
        public string DesignMethod { get; set; } = "ASD";
        public double VerticalLoad_preCombined { get; set; } = 10;
        public double VerticalLoad_Dead { get; set; } = 7;
        public double VerticalLoad_Live { get; set; } = 21;
        /// <summary>
        /// The RLive, snow, wind and seismic entries have no initializer, so they start at 0.
        /// </summary>
        public double VerticalLoad_RLive { get; set; }
        public double VerticalLoad_Snow { get; set; }
        public double VerticalLoad_Wind { get; set; }
        public double VerticalLoad_Seismic { get; set; }
        public double Moment_preCombined { get; set; } = 10;
        public double Moment_Dead { get; set; } = 42;
        public double Moment_Live { get; set; } = 126;
        public double Moment_RLive { get; set; }
        public double Moment_Snow { get; set; }
        public double Moment_Wind { get; set; }
        public double Moment_Seismic { get; set; }
    }
}
