using System.Drawing.Printing;
using System.Windows.Forms;
using MomentConnectionsManager.Models;

namespace MomentConnectionsManager.Services
{
    public partial class DetailedService
    {
        private readonly DetailedReportService _detailedReportService = new();
        private MomentConnectionsModel _momentConnectionsModel;
        private int page;
        private int endCoord = 670;
        private int detailedLength;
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
        /// Empty constructor; partial class, so other declarations may add members.
        /// </summary>
        public DetailedService()
        {

        }

        /// <summary>
        /// Fills the model's views and page count, and returns the document that prints pages 6
        /// and 7 of the detailed report, starting over at page 6 each time it prints.
        /// </summary>
        public PrintDocument Document(MomentConnectionsModel _momentConnectionsModel)
        {
            this._momentConnectionsModel = _momentConnectionsModel;
            _detailedReportService.DrawGraphImages(_momentConnectionsModel, ref phi_Rn_Min, ref phi_Mn_Min);
            _momentConnectionsModel.GlobalVariables.TotalPages = _momentConnectionsModel.Loads.PreCombined == "n" && _momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated" ? 7 : 6;
            PrintDocument document = new();
            document.BeginPrint += (sender, e) => { page = 6; detailedLength = 0; };
            document.PrintPage += PrintPage;
            return document;
        }

        /// <summary>
        /// Shows the detailed report of the model in a print preview.
        /// </summary>
        public void ShowPrintPreview(MomentConnectionsModel _momentConnectionsModel)
        {
            using PrintPreviewDialog printPreviewDialog = new() { Document = Document(_momentConnectionsModel) };
            printPreviewDialog.ShowDialog();
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            _detailedReportService.Header(e, _momentConnectionsModel);
            if (page == 6)
            {
                _detailedReportService.Page60(e, _momentConnectionsModel, ref page, ref endCoord, ref detailedLength, ref controllingLimitState,
                    ref controllingLimitStateM, ref phi_Rn_Min, ref phi_Mn_Min, ref controllingPhi, ref controllingMPhi, ref controllingOmega,
                    ref controllingMOmega, ref controllingRn, ref controllingMn);
            }
            else
            {
                _detailedReportService.Page70(e, _momentConnectionsModel, ref page);
            }
        }
    }
}
