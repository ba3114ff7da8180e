/*
 * Holds a W-shape beam's type tag, designation and nine numeric section properties. Each one is
 * preset to a single section's values, so a new instance describes that section until its
 * properties are set.
 */
namespace MomentConnectionsManager.Models
{
    public class BeamShapeW
    {
        public string Type { get; set; } = "W";
        public string BeamDesignation { get; set; } = "W12X26";
        public double Depth { get; set; } = 12.20;
        public double Tw { get; set; } = 0.23;
        public double Bf { get; set; } = 6.49;
        public double Tf { get; set; } = 0.38;
        public double Kdes { get; set; } = 0.68;
        public double Ix { get; set; } = 204;
        public double Sx { get; set; } = 33.4;
        public double Zx { get; set; } = 37.2;
        public double Rx { get; set; } = 5.17;
    }
}
