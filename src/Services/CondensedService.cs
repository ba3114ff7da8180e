using System.Drawing.Printing;
using System.Windows.Forms;
using MomentConnectionsManager.Models;

namespace MomentConnectionsManager.Services
{
    public partial class CondensedService
    {
        private readonly CondensedReportService _condensedReportService = new();
        private MomentConnectionsModel _momentConnectionsModel;
        private int page;
        private string controllingLimitState;
        private string controllingLimitStateM;
        private double controllingPhi;
        private double controllingMPhi;
        private double controllingOmega;
        private double controllingMOmega;
        private double controllingRn;
        private double controllingMn;
        /// <summary>
        /// The governing shear capacity of the design run; 0 until the caller sets it.
        /// </summary>
        public double phi_Rn_Min;
        /// <summary>
        /// The governing moment capacity of the design run; 0 until the caller sets it.
        /// </summary>
        public double phi_Mn_Min;

        /// <summary>
        /// Creates the service with no setup; state is set by other members.
        /// </summary>
        public CondensedService()
        {
        }

        /// <summary>
        /// Fills the model's views and page count, and returns the document that prints pages 2
        /// and 3 of the condensed report, starting over at page 2 each time it prints.
        /// </summary>
        public PrintDocument Document(MomentConnectionsModel _momentConnectionsModel)
        {
            this._momentConnectionsModel = _momentConnectionsModel;
            _condensedReportService.DrawGraphImages(_momentConnectionsModel, ref phi_Rn_Min, ref phi_Mn_Min);
            _momentConnectionsModel.GlobalVariables.TotalPages = _momentConnectionsModel.Loads.PreCombined == "n" ? 3 : 2;
            PrintDocument document = new();
            document.BeginPrint += (sender, e) => page = 2;
            document.PrintPage += PrintPage;
            return document;
        }

        /// <summary>
        /// Shows the condensed report of the model in a print preview.
        /// </summary>
        public void ShowPrintPreview(MomentConnectionsModel _momentConnectionsModel)
        {
            using PrintPreviewDialog printPreviewDialog = new() { Document = Document(_momentConnectionsModel) };
            printPreviewDialog.ShowDialog();
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            _condensedReportService.Header(e, _momentConnectionsModel);
            if (page == 2)
            {
                _condensedReportService.Page2(e, _momentConnectionsModel, ref page, ref controllingLimitState, ref controllingLimitStateM,
                    ref phi_Rn_Min, ref phi_Mn_Min, ref controllingPhi, ref controllingMPhi, ref controllingOmega, ref controllingMOmega,
                    ref controllingRn, ref controllingMn);
            }
            else
            {
                _condensedReportService.Page3(e, _momentConnectionsModel, ref page);
            }
        }
    }
}
