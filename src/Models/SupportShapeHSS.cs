/*
 * Describes an HSS support section with a fixed "HSS" type tag and a default designation and
 * dimensions.
 */
namespace MomentConnectionsManager.Models
{
    public class SupportShapeHSS
    {
        public string Type { get; set; } = "HSS";

        public string SupportDesignation { get; set; } = "HSS10X10X1/2";
        public double B_HSS_support { get; set; } = 10;
        public double Ht_HSS_support { get; set; } = 10;
        public double T_HSS_support { get; set; } = .465;
    }
}
