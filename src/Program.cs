using System;
using System.Drawing;
using MomentConnectionsManager.Models;
using MomentConnectionsManager.Services;

namespace MomentConnectionsManager
{
    /// <summary>
    /// Starts the program on the given example connection.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Shows the condensed report in a print preview; with the argument "detailed", the
        /// detailed report instead.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            if (args.Length > 0 && args[0] == "detailed")
            {
                new DetailedService().ShowPrintPreview(Example());
            }
            else
            {
                new CondensedService().ShowPrintPreview(Example());
            }
        }

        /// <summary>
        /// The given example connection, the model's defaults, with its unit labels for "us".
        /// </summary>
        internal static MomentConnectionsModel Example()
        {
            MomentConnectionsModel _momentConnectionsModel = new();
            _momentConnectionsModel.UnitsVariables.Inches = "in";
            _momentConnectionsModel.UnitsVariables.In2 = "in²";
            _momentConnectionsModel.UnitsVariables.In3 = "in³";
            _momentConnectionsModel.UnitsVariables.In4 = "in⁴";
            _momentConnectionsModel.UnitsVariables.Kip = "kips";
            _momentConnectionsModel.UnitsVariables.Ksi = "ksi";
            _momentConnectionsModel.UnitsVariables.K_ft = "k-ft";
            _momentConnectionsModel.Calculations.Factor254 = 1;
            // No licence key is held here, so the reports print in demo mode; the watermark's art
            // is not part of this code and a blank image stands in for it.
            _momentConnectionsModel.GlobalVariables.Demo = "y";
            _momentConnectionsModel.GlobalVariables.Watermark = new Bitmap(1, 1);
            return _momentConnectionsModel;
        }
    }
}
