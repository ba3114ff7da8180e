using System.Runtime;
using System.Security.Policy;

namespace MomentConnectionsManager.Models
{
    /// <summary>
    /// Cross-section data for the beam, support and tee, kept as plain numbers that are not looked
    /// up from the designations.
    /// </summary>
    public class Properties
    {
        //Type = (Options) "W", "HSS", or "Round"
        public string Type { get; set; } = "W"; 






        //Beam Section Properties

        public string BeamDesignation { get; set; } = "W10X100";
        public double Depth { get; set; } = 10.1;  //Full dimension of the beam depth
        public double Tw { get; set; } = .37;  //Web thickness
        public double Bf { get; set; } = 10; //Full width of beam top flange
        public double Tf { get; set; } = .615;  //Flange Thickness
        public double Kdes { get; set; } = .615; //KDesign... distance from outermost flange from beam from top of beam
        public double Ix { get; set; } = 303;  //Moment of Inertia (AISC Unit)
        public double Sx { get; set; } = 60;  //Elastic Section modulus (AISC Unit)
        public double Zx { get; set; } = 66.6; //Plastic Section Modulus (AISC Unit)
        public double Rx { get; set; } = 4.37; //Rx Unit: in

        //Support Section Properties
        public string SupportDesignation { get; set; } = "W18x50";
        public double Depth_support { get; set; } = 10.1; //Support Depth
        public double Tw_support { get; set; } = .37;  //Web Thickness
        public double Bf_support { get; set; } = 10; //flange width
        public double Tf_support { get; set; } = .615;  // Flange Thickness
        public double Kdes_support { get; set; } = .615; //KDesign...distance from flange face to web toe of fillet

        //Tee Section Properties
        public string TeeDesignation { get; set; } = "WT5x15";
        public double Depth_tee { get; set; } = 5.24;  //Full depth of Tee
        public double Tw_tee { get; set; } = .3;  //Web thickness
        public double Bf_tee { get; set; } = 5.81;  //Full width of Tee Top Flange
        public double Tf_tee { get; set; } = .51;  //Flange Thickness
        public double Kdes_tee { get; set; } = .81; //Distance from outermost flange from beam from top of beam

        //HSS Support Properties
        public double Ht_HSS_support { get; set; } = 8; //Full dimension of Tube
        public double b_HSS_support { get; set; } = 8; //Full dimension of Tube
        public double t_HSS_support { get; set; } = .349; //Tube wall thickness

        //HSS Beam Properties
        public double Ht_HSS_beam { get; set; } = 8; //Full dimension of the beam depth
        public double b_HSS_beam { get; set; } = 8; //Full dimension of the beam width
        public double t_HSS_beam { get; set; } = .349;  //Tube wall thickness
        public double Ix_HSS { get; set; } = 303;  //Moment of Inertia
        public double Sx_HSS { get; set; } = 60;  //Section modulus
        public double Zx_HSS { get; set; } = 66.6;  //Plastic Section Modulus
        public double Rx_HSS { get; set; } = 4.37;  //Rx Unit: in
    }
}
