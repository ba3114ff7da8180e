/*
 * Gathers eleven sub-objects into one model, and each is created with new when the model is built.
 * A fresh model therefore has no null group unless a caller sets one through its public setter,
 * and each group starts with its own defaults.
 */
namespace MomentConnectionsManager.Models
{
    public class MomentConnectionsModel
    {
        public Geometry Geometry { get; set; } = new Geometry();
        public Materials Materials { get; set; } = new Materials();
        public Loads Loads { get; set; } = new Loads();
        public Properties Properties { get; set; } = new Properties();
        public GlobalVariables GlobalVariables { get; set; } = new GlobalVariables();
        public GraphImages GraphImages { get; set; } = new GraphImages();
        public CriteriaVariables CriteriaVariables { get; set; } = new CriteriaVariables();
        public CombinationsVariables CombinationsVariables { get; set; } = new CombinationsVariables();
        public SeismicVariables SeismicVariables { get; set; }  = new SeismicVariables();
        public UnitsVariables UnitsVariables {get; set;}  = new UnitsVariables();
        public Calculations Calculations { get; set; } = new Calculations();
    }
}
