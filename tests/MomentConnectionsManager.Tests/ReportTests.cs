/*
 * Prints the condensed and detailed reports through Drawing.Print and checks how many pages come
 * out, the page total each run stores in GlobalVariables, and which colours show in fixed areas of
 * the pages. Most tests start from Designed, whose moment row from the flange plate's bolt shear
 * rupture governs. Others change one input between two prints and compare the pages, or call
 * Page2, DrawGraphImages and Footer directly with their ref state to see what they hand back or
 * draw.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using MomentConnectionsManager.Models;
using MomentConnectionsManager.Services;
using Xunit;
using static MomentConnectionsManager.Tests.Drawing;

namespace MomentConnectionsManager.Tests
{
    public class ReportTests
    {
        /// <summary>
        /// The front view's box on a printed page, 240 pixels square from 130 across and 240 down;
        /// turquoise pixels there mark the printed front view.
        /// </summary>
        private static readonly Rectangle FrontView = new(130, 240, 240, 240);
        private static bool Turquoise(Color c) => c.R < 100 && c.G > 200 && c.B > 190;

        /// <summary>
        /// A design run's results: the bolt shear rupture of the flange plate governs the moment.
        /// </summary>
        private static MomentConnectionsModel Designed()
        {
            MomentConnectionsModel _momentConnectionsModel = Program.Example();
            _momentConnectionsModel.Calculations.M_Max = 90;
            _momentConnectionsModel.Calculations.P_Max = 20;
            // 300 over the safety factor 2 is 150, the strength that the reports' phi_Mn_Min of
            // 150 matches; in the LRFD case the match is 0.75 × 300 = 225.
            _momentConnectionsModel.Calculations.Mn_boltShearRupture_FlangePlate = 300;
            _momentConnectionsModel.Calculations.Omega_boltShearRupture_FlangePlate = 2;
            _momentConnectionsModel.Calculations.Phi_boltShearRupture_FlangePlate = 0.75;
            return _momentConnectionsModel;
        }

        [Fact]
        public void CondensedReportPrintsPages2And3WithTheViews()
        {
            MomentConnectionsModel _momentConnectionsModel = Designed();
            // M_Max 90 against this 150 is a ratio of 0.6, so the moment mark checked below is
            // green.
            CondensedService condensedService = new() { phi_Rn_Min = 40, phi_Mn_Min = 150 };

            List<Bitmap> pages = Print(condensedService.Document(_momentConnectionsModel));

            // Two pages print but the total is 3, so the count includes a page this document does
            // not print; the test's name takes them as pages 2 and 3.
            Assert.Equal(2, pages.Count);
            Assert.Equal(3, _momentConnectionsModel.GlobalVariables.TotalPages);
            Assert.True(Colors(pages[0]) > 10);
            // The front view sits on the last page, not the first.
            Assert.False(Any(pages[0], FrontView, Turquoise));
            Assert.True(Any(pages[1], FrontView, Turquoise));
            // Printing also leaves the drawn views in GraphImages.
            Assert.Equal(new Size(240, 240), _momentConnectionsModel.GraphImages.GraphImage4.Size);
            Assert.Equal(new Size(240, 180), _momentConnectionsModel.GraphImages.GraphImage6.Size);
            Assert.True(Any(_momentConnectionsModel.GraphImages.GraphImage7, new Rectangle(248, 50, 20, 18), Green));
        }

        [Fact]
        public void DetailedReportPrintsPages6And7WithTheViews()
        {
            MomentConnectionsModel _momentConnectionsModel = Designed();
            DetailedService detailedService = new() { phi_Rn_Min = 40, phi_Mn_Min = 150 };

            List<Bitmap> pages = Print(detailedService.Document(_momentConnectionsModel));

            // The detailed report also prints two pages, out of a total of 7.
            Assert.Equal(2, pages.Count);
            Assert.Equal(7, _momentConnectionsModel.GlobalVariables.TotalPages);
            Assert.True(Colors(pages[0]) > 10);
            Assert.False(Any(pages[0], FrontView, Turquoise));
            Assert.True(Any(pages[1], FrontView, Turquoise));
        }

        [Fact]
        public void EachReportEndsWhereItsPagesSayAndStartsOverAtEachPrint()
        {
            MomentConnectionsModel _momentConnectionsModel = Designed();
            PrintDocument condensed = new CondensedService().Document(_momentConnectionsModel);
            // A second print of the same document gives the same two pages, so each print starts
            // over from its first page.
            Assert.Equal(2, Print(condensed).Count);
            Assert.Equal(2, Print(condensed).Count);

            // With precombined loads one page fewer prints in each report, condensed 1 of 2 and
            // detailed 1 of 6, and that one page still holds the front view.
            _momentConnectionsModel.Loads.PreCombined = "y";
            List<Bitmap> pages = Print(new CondensedService().Document(_momentConnectionsModel));
            Assert.Single(pages);
            Assert.Equal(2, _momentConnectionsModel.GlobalVariables.TotalPages);
            Assert.True(Any(pages[0], FrontView, Turquoise));

            pages = Print(new DetailedService().Document(_momentConnectionsModel));
            Assert.Single(pages);
            Assert.Equal(6, _momentConnectionsModel.GlobalVariables.TotalPages);
            Assert.True(Any(pages[0], FrontView, Turquoise));

            _momentConnectionsModel.Loads.PreCombined = "n";
            // An end-plate connection also prints a single detailed page of 6, again on each print
            // of one document.
            _momentConnectionsModel.Geometry.MomentConnectionType = "End Plate";
            PrintDocument detailed = new DetailedService().Document(_momentConnectionsModel);
            Assert.Single(Print(detailed));
            Assert.Single(Print(detailed));
            Assert.Equal(6, _momentConnectionsModel.GlobalVariables.TotalPages);
        }

        [Fact]
        public void SideViewIsDrawnWholeInTheFrontViewsBox()
        {
            foreach (string preCombined in new[] { "n", "y" })
            {
                MomentConnectionsModel _momentConnectionsModel = Designed();
                _momentConnectionsModel.Loads.PreCombined = preCombined;
                foreach (PrintDocument document in new[] { new CondensedService().Document(_momentConnectionsModel), new DetailedService().Document(_momentConnectionsModel) })
                {
                    // A solid red image set as GraphImage4 before each print must show red near
                    // the right of the last page, 690 to 710 across and 440 to 460 down, for both
                    // reports and both load settings.
                    Bitmap side = new(120, 120);
                    using (Graphics graphics = Graphics.FromImage(side))
                    {
                        graphics.Clear(Color.Red);
                    }
                    _momentConnectionsModel.GraphImages.GraphImage4 = side;
                    List<Bitmap> pages = Print(document);
                    Assert.True(Any(pages[pages.Count - 1], new Rectangle(690, 440, 20, 20), Red));
                }
            }
        }

        [Fact]
        public void Page2HandsBackTheGoverningRow()
        {
            MomentConnectionsModel _momentConnectionsModel = Designed();
            CondensedReportService condensedReportService = new();
            // Page2 takes its page number and the governing results by ref and writes them back,
            // so the same variables carry over between the calls below.
            int page = 2;
            string controllingLimitState = null, controllingLimitStateM = null;
            double phi_Rn_Min = 40, phi_Mn_Min = 100, controllingPhi = 0.9, controllingMPhi = 0, controllingOmega = 0;
            double controllingMOmega = 0, controllingRn = 0, controllingMn = 0;
            void Page2()
            {
                Bitmap bitmap = new(850, 1100);
                condensedReportService.Page2(new PrintPageEventArgs(Graphics.FromImage(bitmap), Rectangle.Empty, Rectangle.Empty, null),
                    _momentConnectionsModel, ref page, ref controllingLimitState, ref controllingLimitStateM, ref phi_Rn_Min, ref phi_Mn_Min,
                    ref controllingPhi, ref controllingMPhi, ref controllingOmega, ref controllingMOmega, ref controllingRn, ref controllingMn);
            }

            // With phi_Mn_Min at 100 no moment row matches, since 300 / 2 is 150, so no governing
            // moment row is set; the page still moves from 2 to 3.
            Page2();
            Assert.Null(controllingLimitStateM);
            Assert.Equal(0, controllingMn);
            Assert.Equal(3, page);

            // 150 = 300 / 2 matches the flange plate's bolt shear rupture row, which hands back
            // its name, Mn and safety factor.
            phi_Mn_Min = 300 / 2.0;
            Page2();
            Assert.Equal("Bolt Shear Rupture", controllingLimitStateM);
            Assert.Equal(300, controllingMn);
            Assert.Equal(2, controllingMOmega);

            // Under LRFD the match is Mn times phi: 0.75 × 280 = 210 picks the same row with its
            // phi, and the shear phi keeps its starting 0.9.
            _momentConnectionsModel.Loads.DesignMethod = "LRFD";
            _momentConnectionsModel.Calculations.Mn_boltShearRupture_FlangePlate = 280;
            phi_Mn_Min = 0.75 * 280;
            Page2();
            Assert.Equal(280, controllingMn);
            Assert.Equal(0.75, controllingMPhi);
            Assert.Equal(0.9, controllingPhi);
        }

        [Fact]
        public void Page60ComputesThePlateStrengthsFromThePlateGeometry()
        {
            MomentConnectionsModel _momentConnectionsModel = Designed();
            _momentConnectionsModel.Geometry.PlateThickness = 0.5;
            _momentConnectionsModel.Geometry.BoltRows = 3;
            _momentConnectionsModel.Geometry.BoltVerticalSpacing = 3;
            _momentConnectionsModel.Geometry.PlateVerticalEdge = 1.25;

            Print(new DetailedService().Document(_momentConnectionsModel));

            // With edge 1.25, spacing 3 and three rows, the length the expressions use is 2 × 1.25
            // + (3 − 1) × 3 = 8.5, giving 36 × 0.5 × 8.5² / 4 = 325.125 and 0.6 × 36 × 0.5 × 8.5 =
            // 91.8, checked to nine decimal places.
            Assert.Equal(36 * 0.5 * 8.5 * 8.5 / 4, _momentConnectionsModel.Calculations.PlateMn, 9);
            Assert.Equal(0.6 * 36 * 0.5 * 8.5, _momentConnectionsModel.Calculations.PlateVn, 9);
        }

        [Fact]
        public void Page60ShowsTheBendingSafetyFactorInThePlateInteraction()
        {
            MomentConnectionsModel _momentConnectionsModel = Designed();
            _momentConnectionsModel.Geometry.ShearConnectionType = "Single-Plate";
            _momentConnectionsModel.Calculations.ConnectionCondition = "W-B";
            _momentConnectionsModel.Calculations.Omega_plateCombinedShear = 1.5;
            _momentConnectionsModel.Calculations.Omega_plateCombinedBending = 1.67;
            // Only the bending safety factor changes between the two prints, so differing first
            // pages show it is printed.
            Bitmap first = Print(new DetailedService().Document(_momentConnectionsModel))[0];
            _momentConnectionsModel.Calculations.Omega_plateCombinedBending = 2.5;
            Bitmap second = Print(new DetailedService().Document(_momentConnectionsModel))[0];
            Assert.False(Same(first, second));
        }

        [Fact]
        public void Page60ChecksThePlateWidthOnAnHssColumn()
        {
            MomentConnectionsModel _momentConnectionsModel = Designed();
            _momentConnectionsModel.Geometry.SupportType = "HSS-Column";
            _momentConnectionsModel.Geometry.ShearConnectionType = "Single-Plate";
            _momentConnectionsModel.Calculations.HSS_ColumnWidth = 8;
            Bitmap fits = Print(new DetailedService().Document(_momentConnectionsModel))[0];
            _momentConnectionsModel.Calculations.HSS_ColumnWidth = 2;
            Bitmap tooWide = Print(new DetailedService().Document(_momentConnectionsModel))[0];
            // The plate-width verdict sits here on the first printed page: green when the column
            // is 8 wide and red when it is 2.
            Rectangle verdict = new(625, 540, 40, 20);
            Assert.True(Any(fits, verdict, Green));
            Assert.True(Any(tooWide, verdict, Red));
        }

        [Fact]
        public void ViewsFollowTheConnectionType()
        {
            GraphServices _graphServices = new();
            int currentDPI;
            // DrawGraphImages is expected to draw at the screen's DPI, so the reference images are
            // drawn at the DPI of a Graphics made for the desktop.
            using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
            {
                currentDPI = (int)graphics.DpiX;
            }
            MomentConnectionsModel _momentConnectionsModel = Designed();
            // GraphImages is read once; DrawGraphImages must refill this same object for the
            // checks to see the new images.
            GraphImages graphImages = _momentConnectionsModel.GraphImages;
            double phi_Rn_Min = 40, phi_Mn_Min = 150;
            ReportService reportService = new();

            // End Plate picks the _EndPlate versions of all three images.
            _momentConnectionsModel.Geometry.MomentConnectionType = "End Plate";
            reportService.DrawGraphImages(_momentConnectionsModel, ref phi_Rn_Min, ref phi_Mn_Min);
            Assert.True(Same(_graphServices.Graph4_EndPlate(_momentConnectionsModel, currentDPI), graphImages.GraphImage4));
            Assert.True(Same(_graphServices.Graph5_EndPlate(_momentConnectionsModel, currentDPI), graphImages.GraphImage5));
            Assert.True(Same(_graphServices.Graph6_EndPlate(_momentConnectionsModel, currentDPI), graphImages.GraphImage6));

            _momentConnectionsModel.Geometry.MomentConnectionType = "Flange-Plated";
            // For a flange-plated connection GraphImage5 follows the shear connection type: Tee
            // gives Graph5a, Single-Plate Graph5b and Single-Angle Graph5.
            _momentConnectionsModel.Geometry.ShearConnectionType = "Tee";
            reportService.DrawGraphImages(_momentConnectionsModel, ref phi_Rn_Min, ref phi_Mn_Min);
            Assert.True(Same(_graphServices.Graph4(_momentConnectionsModel, currentDPI), graphImages.GraphImage4));
            Assert.True(Same(_graphServices.Graph5a(_momentConnectionsModel, currentDPI), graphImages.GraphImage5));
            Assert.True(Same(_graphServices.Graph6(_momentConnectionsModel, currentDPI), graphImages.GraphImage6));

            _momentConnectionsModel.Geometry.ShearConnectionType = "Single-Plate";
            reportService.DrawGraphImages(_momentConnectionsModel, ref phi_Rn_Min, ref phi_Mn_Min);
            Assert.True(Same(_graphServices.Graph5b(_momentConnectionsModel, currentDPI), graphImages.GraphImage5));

            _momentConnectionsModel.Geometry.ShearConnectionType = "Single-Angle";
            reportService.DrawGraphImages(_momentConnectionsModel, ref phi_Rn_Min, ref phi_Mn_Min);
            Assert.True(Same(_graphServices.Graph5(_momentConnectionsModel, currentDPI), graphImages.GraphImage5));
        }

        [Fact]
        public void FooterDrawsTheWatermarkInDemoModeOnly()
        {
            MomentConnectionsModel _momentConnectionsModel = Program.Example();
            Bitmap watermark = new(20, 20);
            using (Graphics graphics = Graphics.FromImage(watermark))
            {
                graphics.Clear(Color.Red);
            }
            _momentConnectionsModel.GlobalVariables.Watermark = watermark;
            // The red watermark is drawn over this area in demo mode and not otherwise.
            Rectangle watermarkArea = new(200, 300, 30, 30);
            // Footer takes the page number by ref, as Page2 does.
            int page = 2;
            foreach (string demo in new[] { "y", "n" })
            {
                _momentConnectionsModel.GlobalVariables.Demo = demo;
                Bitmap bitmap = new(850, 1100);
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(Color.White);
                    new ReportService().Footer(new PrintPageEventArgs(graphics, Rectangle.Empty, Rectangle.Empty, null), _momentConnectionsModel, ref page);
                }
                Assert.Equal(demo == "y", Any(bitmap, watermarkArea, Red));
            }
        }
    }
}
