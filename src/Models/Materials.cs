using System.Runtime;

namespace MomentConnectionsManager.Models
{
    /// <summary>
    /// Material strengths with no unit attached; defaults read as ksi, and BeamEs of 29000 is the
    /// usual steel modulus in ksi.
    /// </summary>
    public class Materials
    {
        public double SupportFy { get; set; } = 50;
        public double SupportFu { get; set; } = 65;
        public double BeamFy { get; set; } = 50;
        public double BeamFu { get; set; } = 65;
        public double BeamEs { get; set; } = 29000;
        public double AngleFy { get; set; } = 36;
        public double AngleFu { get; set; } = 58;
        public double PlateFy { get; set; } = 36;
        public double PlateFu { get; set; } = 58;
        public double TeeFy { get; set; } = 50;
        public double TeeFu { get; set; } = 65;

        //Bolt Variables
        public string BoltDiameterString { get; set; } = "1\"";  //For the given example
        public string BoltMaterial { get; set; } = "A325";
        public bool ThreadsExcluded { get; set; }

        //Weld Variables
        public string WeldSizeString { get; set; } = "1\"";//For the given example
        public double ElectrodeStrength { get; set; } = 70;

        //Bolt Variables
        public string BoltDiameterString_MomentConn { get; set; } = "3/4\"";  //For the given example

        //Weld Variables
        public string WeldSizeString_FlangePlateToColumn { get; set; } = "3/8\"";  //For the given example
        public string WeldSizeString_FlangePlateToBeam { get; set; } = "5/16\"";  //For the given example
        public double FlangePlateFy { get; set; } = 36;
        public double FlangePlateFu { get; set; } = 58;

        public string WeldSizeString_EndPlate { get; set; } = "5/16\"";  //For the given example
        public double EndPlateFy { get; set; } = 36;
        public double EndPlateFu { get; set; } = 58;

        /// <summary>
        /// Applies to the continuity plates switched on by Geometry.ContinuityPlates.
        /// </summary>
        public double StiffenerFy { get; set; } = 36;   // Continuity Plate FY
        public double DoublerPlateFy { get; set; } = 36;
    }
}
