/*
 * Holds design criteria settings as strings: twelve eccentricity flags, each defaulting to "y",
 * plus two code names with fixed default text.
 */
namespace MomentConnectionsManager.Models
{
    public class CriteriaVariables
    {
        /// <summary>
        /// The flags are strings, not bools. Nothing here limits them to "y" or to any other value.
        /// </summary>
        public string NeglectBoltsEccSupportSingleAngle { get; set; } = "y";
        public string NeglectBoltsEccBeamSingleAngle { get; set; } = "y";
        public string NeglectBoltsEccSupportDoubleAngle { get; set; } = "y";
        public string NeglectBoltsEccBeamDoubleAngle { get; set; } = "y";
        public string NeglectBoltsEccBeamSinglePlate { get; set; } = "y";
        public string NeglectBoltsEccBeamTee { get; set; } = "y";
        public string NeglectWeldEccSupportSingleAngle { get; set; } = "y";
        public string NeglectWeldEccBeamSingleAngle { get; set; } = "y";
        public string NeglectWeldEccSupportDoubleAngle { get; set; } = "y";
        public string NeglectWeldEccBeamDoubleAngle { get; set; } = "y";
        public string NeglectWeldEccBeamSinglePlate { get; set; } = "y";
        public string NeglectWeldEccBeamTee { get; set; } = "y";
        public string SteelCode { get; set; } = "AISC 360-16";
        public string CombinationsCode { get; set; } = "ASCE 7-10";
    }
}
