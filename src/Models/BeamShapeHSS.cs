/*
 * Holds a hollow-section beam's type tag, designation and seven numeric section properties. Each
 * one is preset to a single section's values, so a new instance describes that section until its
 * properties are set.
 */
namespace MomentConnectionsManager.Models
{
    public class BeamShapeHSS
    {
        public string Type { get; set; } = "HSS";
        public string BeamDesignation { get; set; } = "HSS10X5X5/16";
        public double B_HSS_beam { get; set; } = 5;
        public double Ht_HSS_beam { get; set; } = 10;
        public double T_HSS_beam { get; set; } = 0.291;
        public double Ix_HSS { get; set; } = 104;
        public double Sx_HSS { get; set; } = 20.8;
        public double Zx_HSS { get; set; } = 26;
        public double Rx_HSS { get; set; } = 3.56;
    }
}
