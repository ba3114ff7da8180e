/*
 * Describes a W-shape support section whose Type defaults to "W", with a default designation,
 * depth, web and flange sizes and Kdes.
 */
namespace MomentConnectionsManager.Models
{
    public class SupportShapeW
    {
        public string Type { get; set; } = "W";

        public string SupportDesignation { get; set; } = "W14X53";
        public double Depth_support { get; set; } = 13.9;
        public double Tw_support { get; set; } = .370;
        public double Bf_support { get; set; } = 8.06;
        public double Tf_support { get; set; } = .660;
        public double Kdes_support { get; set; } = 1.25;
    }
}
