using System.Windows.Forms;

namespace MomentConnectionsManager.Combinations
{
    /// <summary>
    /// The Combinations dialog, kept alive by CombinationsVariables.CombDlg so its state persists
    /// between openings.
    /// </summary>
    public class Combinations : Form
    {
    }
}
