/*
 * Holds a unit system code that defaults to "us", plus unit label strings that stay null until
 * assigned.
 */
namespace MomentConnectionsManager.Models
{
    public class UnitsVariables
    {
        public string Units { get; set; } = "us";
        public string Inches { get; set; }
        public string In2 { get; set; }
        public string In3 { get; set; }
        public string In4 { get; set; }
        public string Kip { get; set; }
        public string Ksi { get; set; }
        public string K_ft { get; set; }
    }
}
