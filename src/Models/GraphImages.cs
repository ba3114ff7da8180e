/*
 * Holds four System.Drawing images as plain properties with no logic, and each stays null until it
 * is assigned.
 */
namespace MomentConnectionsManager.Models
{
    public class GraphImages
    {
        public System.Drawing.Image GraphImage4 { get; set; }
        public System.Drawing.Image GraphImage5 { get; set; }
        public System.Drawing.Image GraphImage6 { get; set; }
        public System.Drawing.Image GraphImage7 { get; set; }
    }
}
