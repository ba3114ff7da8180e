using System.Windows.Forms;

namespace MomentConnectionsManager.Combinations
{
    /// <summary>
    /// The Combinations dialog, kept alive by CombinationsVariables.CombDlg so its state persists
    /// between openings. Its contents are not part of this code, so it is the bare Form.
    /// </summary>
    public class Combinations : Form
    {
    }
}
