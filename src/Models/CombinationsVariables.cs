/*
 * Holds load combination settings in public mutable properties, each instance creating its own
 * Combinations object, an empty string array and zero-filled factor tables.
 */
namespace MomentConnectionsManager.Models
{
    public class CombinationsVariables
    {
        /// <summary>
        /// Kept as text, not as a number.
        /// </summary>
        public string F1 { get; set; } = "0.5";
        public Combinations.Combinations CombDlg { get; set; } = new Combinations.Combinations();
        public string[] Combo { get; set; } = new string[14];

        /// <summary>
        /// Service factors are 13 by 6 and factored factors are 12 by 6. Any index past these
        /// bounds throws.
        /// </summary>
        public double[,] ServiceFactors_UserDefined { get; set; } = new double[13, 6];
        public double[,] FactoredFactors_UserDefined { get; set; } = new double[12, 6];

        public int NumberOfFactoredCombs { get; set; } = 1;
        public int NumberOfServiceCombs { get; set; } = 1;
        public int NumberOfCombs { get; set; } = 1;
    }
}
