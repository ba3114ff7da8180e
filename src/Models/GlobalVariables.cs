/*
 * Holds report-level text, images and flags as plain auto-properties with no logic. Only
 * WideScreen starts with a value, so every other member stays null or zero until it is assigned.
 */
using System.Drawing;


namespace MomentConnectionsManager.Models
{
    public class GlobalVariables
    {
        public string Project { get; set; }
        public string Engineer { get; set; }
        public string Description { get; set; }
        public string Notes { get; set; }
        public string CalcName { get; set; }
        /// <summary>
        /// Uses the string "y" as its flag value rather than a bool, so code that reads it must
        /// compare text.
        /// </summary>
        public string WideScreen { get; set; } = "y";
        public Image Logo { get; set; }
        public string IncludeLogo { get; set; }
        public string IncludeCompanyName { get; set; }
        public string CompanyName { get; set; }
        public string Key { get; set; }
        public string Demo { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string First { get; set; }
        public string UnitsGlobal { get; set; }
        public string Version { get; set; }
        public Image Watermark { get; set; }
        public int TotalPages { get; set; }
    }
}
