/*
 * Checks the images GraphServices draws from Program.Example's model by their pixel sizes, by how
 * many colours they hold and by which colour shows in fixed areas. The design summary test changes
 * the model's results between draws of Graph7 to flip its pass and fail marks. The Graph1 test
 * changes the connection type to show or hide the flange plates.
 */
using System.Drawing;
using MomentConnectionsManager.Models;
using MomentConnectionsManager.Services;
using Xunit;
using static MomentConnectionsManager.Tests.Drawing;

namespace MomentConnectionsManager.Tests
{
    public class GraphServicesTests
    {
        private readonly GraphServices _graphServices = new();

        [Fact]
        public void ReportViewsAreDrawnFromTheModel()
        {
            MomentConnectionsModel _momentConnectionsModel = Program.Example();
            double phi_Rn_Min = 50, phi_Mn_Min = 100;
            Image[] views =
            {
                _graphServices.Graph4(_momentConnectionsModel, 96), _graphServices.Graph4_EndPlate(_momentConnectionsModel, 96),
                _graphServices.Graph5(_momentConnectionsModel, 96), _graphServices.Graph5a(_momentConnectionsModel, 96),
                _graphServices.Graph5b(_momentConnectionsModel, 96), _graphServices.Graph5_EndPlate(_momentConnectionsModel, 96),
            };
            foreach (Image view in views)
            {
                // At 96 DPI every one of these views comes out 240 pixels square; more than ten
                // colours shows it holds a drawing, not only a background.
                Assert.Equal(new Size(240, 240), view.Size);
                Assert.True(Colors(view) > 10);
            }
            Image top = _graphServices.Graph6(_momentConnectionsModel, 96);
            Image topEndPlate = _graphServices.Graph6_EndPlate(_momentConnectionsModel, 96);
            Assert.Equal(new Size(240, 180), top.Size);
            Assert.Equal(new Size(240, 180), topEndPlate.Size);
            Assert.True(Colors(top) > 10);
            // The end-plate top view must differ from the plain one, so Graph6_EndPlate draws its
            // own picture.
            Assert.False(Same(top, topEndPlate));
            Image summary = _graphServices.Graph7(_momentConnectionsModel, 96, ref phi_Rn_Min, ref phi_Mn_Min);
            Assert.Equal(new Size(270, 180), summary.Size);
            Assert.True(Colors(summary) > 2);
        }

        [Fact]
        public void DesignSummaryMarksRatiosOverOneAndGeometricConstraints()
        {
            MomentConnectionsModel _momentConnectionsModel = Program.Example();
            double phi_Rn_Min = 50, phi_Mn_Min = 100;
            // M_Max 150 over the moment strength of 100 gives a ratio of 1.5, marked red; P_Max 25
            // over the shear strength of 50 gives 0.5, marked green.
            _momentConnectionsModel.Calculations.M_Max = 150;
            _momentConnectionsModel.Calculations.P_Max = 25;
            Image failing = _graphServices.Graph7(_momentConnectionsModel, 96, ref phi_Rn_Min, ref phi_Mn_Min);
            // The marks sit in the summary's right-hand column, moment at 50 to 68 pixels down and
            // shear at 70 to 88.
            Rectangle momentMark = new(248, 50, 20, 18);
            Rectangle shearMark = new(248, 70, 20, 18);
            Assert.True(Any(failing, momentMark, Red));
            Assert.False(Any(failing, shearMark, Red));
            Assert.True(Any(failing, shearMark, Green));

            // A ratio of exactly 100 / 100 = 1 must pass, so only a ratio over one is marked red.
            _momentConnectionsModel.Calculations.M_Max = 100;
            Image passing = _graphServices.Graph7(_momentConnectionsModel, 96, ref phi_Rn_Min, ref phi_Mn_Min);
            Assert.False(Any(passing, momentMark, Red));
            Assert.True(Any(passing, momentMark, Green));

            Rectangle geometricResult = new(210, 110, 20, 16);
            Assert.True(Any(passing, geometricResult, Green));
            Assert.False(Any(passing, geometricResult, Red));
            // A sum of 1 turns the geometric result from green to red.
            _momentConnectionsModel.Calculations.GeometricConstraintsSum = 1;
            Image constrained = _graphServices.Graph7(_momentConnectionsModel, 96, ref phi_Rn_Min, ref phi_Mn_Min);
            Assert.True(Any(constrained, geometricResult, Red));
            Assert.False(Any(constrained, geometricResult, Green));
        }

        [Fact]
        public void ConnectionSketchesAreDrawn()
        {
            // Each sketch has its own fixed size; more than five colours shows lines were drawn on
            // it.
            MomentConnectionsModel _momentConnectionsModel = Program.Example();
            (Image sketch, Size size)[] sketches =
            {
                (_graphServices.Graph1(_momentConnectionsModel), new Size(230, 200)),
                (_graphServices.Graph1_EndPlate(), new Size(230, 220)),
                (_graphServices.Graph2(_momentConnectionsModel), new Size(220, 200)),
                (_graphServices.Graph2a(_momentConnectionsModel), new Size(220, 200)),
                (_graphServices.Graph2_EndPlate(), new Size(220, 230)),
                (_graphServices.Graph2b(), new Size(220, 200)),
                (_graphServices.Graph3(), new Size(100, 70)),
                (_graphServices.Graph4a(_momentConnectionsModel, 96), new Size(75, 62)),
            };
            foreach ((Image sketch, Size size) in sketches)
            {
                Assert.Equal(size, sketch.Size);
                Assert.True(Colors(sketch) > 5);
            }
        }

        [Fact]
        public void Graph1DrawsFlangePlatesOnlyForFlangePlated()
        {
            MomentConnectionsModel _momentConnectionsModel = Program.Example();
            Rectangle topPlate = new(95, 33, 10, 5);
            // Yellow is the top flange plate's colour, looked for in a small area at its place in
            // Graph1.
            bool Yellow(Color c) => c.R > 200 && c.G > 200 && c.B < 60;
            Assert.True(Any(_graphServices.Graph1(_momentConnectionsModel), topPlate, Yellow));
            // Each other type hides the plates, and the lower-case spelling does too, so the type
            // is matched case-sensitively.
            foreach (string type in new[] { "Welded Flange", "End Plate", "flange-plated" })
            {
                _momentConnectionsModel.Geometry.MomentConnectionType = type;
                Assert.False(Any(_graphServices.Graph1(_momentConnectionsModel), topPlate, Yellow));
            }
        }
    }
}
