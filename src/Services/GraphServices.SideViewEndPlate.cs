/*
 * Draws a 240 by 240 pixel side view of a bolted end-plate moment connection: the support column
 * flange, optional doubler and continuity plates, the beam, the end plate with optional stiffener
 * nubs, the bolts, and text labels. One scale factor, set from the beam depth, turns model
 * dimensions into pixels, and every shape is placed around a fixed beam centerline at y = 120.
 * Bolt rows reuse a single bolt rectangle: the Graphics transform is shifted before each redraw
 * and reset between the top and bottom groups. The finished bitmap is returned to the caller.
 */
using MomentConnectionsManager.Models;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace MomentConnectionsManager.Services
{
    public partial class GraphServices
    {
        /// <summary>
        /// Font sizes are divided by currentDPI, so at 96 DPI the main font is 792/96 = 8.25 pt and
        /// the small font is 672/96 = 7 pt.
        /// </summary>
        public Image Graph4_EndPlate(MomentConnectionsModel _momentConnectionsModel, int currentDPI)
        {
            // Set the graphic scale
            double scale;
            // Scale is pixels per model unit, with padding added to the depth so the end plate
            // fits in the frame. For Depth 18 with "us" units and a non-8ES plate, 200/(18+8)*1.1
            // ≈ 8.46. 8ES plates and units other than "us" use larger padding, which gives a
            // smaller scale.
            if (_momentConnectionsModel.Geometry.EndPlateType != "8ES")
            {
                if (_momentConnectionsModel.UnitsVariables.Units == "us")
                {
                    scale = (200.0 / (_momentConnectionsModel.Properties.Depth + 8)) * 1.1;
                }
                else
                {
                    scale = (200.0 / (_momentConnectionsModel.Properties.Depth + 20)) * 1.1;
                }
            }
            else //End Plate is wider so must account for this to match scaling
            {
                if (_momentConnectionsModel.UnitsVariables.Units == "us")
                {
                    scale = (200.0 / (_momentConnectionsModel.Properties.Depth + 14)) * 1.1;
                }
                else
                {
                    scale = (200.0 / (_momentConnectionsModel.Properties.Depth + 36)) * 1.1;
                }
            }

            // Make a blank bitmap to draw on
            Image bm = new Bitmap(240, 240, PixelFormat.Format24bppRgb);
            // Every later shape draws through gr, so it must stay undisposed until the final label
            // is drawn.
            Graphics gr = Graphics.FromImage(bm);

            // Set Pens
            gr.Clear(Color.White);
            Pen p = new Pen(Color.Black, 1);
            Font f = new Font("Microsoft Sans Serif", (float)(792.0 / currentDPI));
            Font f_small = new Font("Microsoft Sans Serif", (float)(672.0 / currentDPI));
            StringFormat stringFormat = new StringFormat();
            // Centre alignment with a point location centres text on x; only the nub dimension
            // text uses this format.
            stringFormat.Alignment = StringAlignment.Center;

            // Set Brushes
            SolidBrush yellowBrush = new SolidBrush(Color.Yellow);
            SolidBrush elasBeigeBrush = new SolidBrush(Color.FromArgb(255, 0, 231, 127));
            SolidBrush elasBlueBrush = new SolidBrush(Color.SpringGreen);
            SolidBrush elasBlueBrush2 = new SolidBrush(Color.DarkTurquoise);
            SolidBrush elasBlueBrush3 = new SolidBrush(Color.Turquoise);
            SolidBrush boltBrush = new SolidBrush(Color.Red);

            //Set Rectangle Sizes and Locations
            int startingx = 60;
            // startingy is the beam's mid-depth line, and the beam, end plate and bolts are all
            // centred on it.
            int startingy = 120;
            // Spans x = -2 to 60 and y = -2 to 248, overrunning the 240 pixel canvas so that only
            // its right edge is visible.
            Rectangle supPillarBack = new Rectangle(startingx - 62, -2, 62, 250);
            // The front rectangle is narrower by the scaled support flange thickness, so the strip
            // left between its right edge and x = 60 shows the column flange.
            Rectangle supPillarFront = new
               Rectangle(supPillarBack.Left, supPillarBack.Top, supPillarBack.Width - Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * scale),
               supPillarBack.Height);

            // Convert.ToInt16 rounds to the nearest integer and throws OverflowException outside
            // the Int16 range. At Depth 18 and scale 8.46, the height is 152 and the top is 120 -
            // 76 = 44. The width of 300 runs past the canvas edge.
            Rectangle beamFrontFlange = new Rectangle(startingx, startingy - Convert.ToInt16((_momentConnectionsModel.Properties.Depth / 2) * scale),
                300,
                Convert.ToInt16((_momentConnectionsModel.Properties.Depth) * scale));
            // The web is inset by Tf at the top and bottom, so the flanges appear as the bands of
            // beamFrontFlange left uncovered.
            Rectangle beamWeb = new Rectangle(beamFrontFlange.Left,
                beamFrontFlange.Top + Convert.ToInt16((_momentConnectionsModel.Properties.Tf) * scale),
                beamFrontFlange.Width,
                Convert.ToInt16((_momentConnectionsModel.Properties.Depth - (2 * _momentConnectionsModel.Properties.Tf)) * scale));
            // Starts at x = 60 like the beam, so the end plate drawn later covers the beam's left
            // end.
            Rectangle endPlate = new Rectangle(supPillarBack.Right,
                startingy - Convert.ToInt16(_momentConnectionsModel.Calculations.EndPlateLength / 2 * scale),
                Convert.ToInt16(_momentConnectionsModel.Geometry.EndPlateThickness * scale),
                Convert.ToInt16(_momentConnectionsModel.Calculations.EndPlateLength * scale));
            // A horizontal bar through the column flange and the end plate, 3 px wider on each
            // side. Its top is at VertEdge minus d/3 and its height is 2d/3, which centres it on
            // the first bolt line below the plate top.
            Rectangle bolt = new Rectangle(supPillarFront.Right - 3,
                endPlate.Top + Convert.ToInt16(_momentConnectionsModel.Geometry.VertEdge_EndPlate * scale) -
                Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_MomentConn / 3 * scale),
                Convert.ToInt16((_momentConnectionsModel.Properties.Tf_support + _momentConnectionsModel.Geometry.EndPlateThickness) * scale) + 6,
                Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_MomentConn / 1.5 * scale));
            // Covers the plate overhang below the beam's bottom flange. For an overhang of 20 px,
            // the width is ToInt16(20/0.577) = 35. Its Right edge sets where both stiffener
            // outlines end.
            Rectangle nub = new Rectangle(endPlate.Right, beamFrontFlange.Bottom,
                Convert.ToInt16((endPlate.Bottom - beamFrontFlange.Bottom) / 0.577),
                endPlate.Bottom - beamFrontFlange.Bottom);

            //These colors are for internal stiffeners, not including the following if statement version III
            Rectangle topStiff = new Rectangle(supPillarFront.Left, beamFrontFlange.Top, supPillarFront.Width,
                Convert.ToInt16(_momentConnectionsModel.Properties.Tf * scale)); //version III
            // Sits level with the beam's bottom flange, inside the column, with the same scaled Tf
            // thickness.
            Rectangle bottomStiff = new Rectangle(supPillarFront.Left, beamFrontFlange.Bottom -
                                                                       Convert.ToInt16(_momentConnectionsModel.Properties.Tf *
                                                                                       scale),
                supPillarFront.Width,
                Convert.ToInt16(_momentConnectionsModel.Properties.Tf * scale)); //version III
            // Extends 3*Kdes_support*scale above and below the beam depth. The extra height is
            // rounded as one value, so it can differ by a pixel from twice the rounded top offset.
            Rectangle doublerPlate = new Rectangle(supPillarFront.Left, beamFrontFlange.Top -
                                                                        Convert.ToInt16(3 * _momentConnectionsModel.Properties.Kdes_support * scale),
                supPillarFront.Width,
                beamFrontFlange.Height + Convert.ToInt16(3 * _momentConnectionsModel.Properties.Kdes_support * scale * 2));

            // Outline of the top stiffener: it starts at the plate top, tapers from 4 px wide at
            // the plate down to the flange top at nub.Right, then runs back along the flange to
            // the plate. It borrows nub.Right from the bottom measurement, so the top stiffener
            // mirrors the bottom one.
            Point[] nub_shape =
            {
                new Point(endPlate.Right, endPlate.Top),
                new Point(endPlate.Right + 4, endPlate.Top),
                new Point(nub.Right, beamFrontFlange.Top - 4),
                new Point(nub.Right, beamFrontFlange.Top),
                new Point(endPlate.Right, beamFrontFlange.Top),
                new Point(endPlate.Right, endPlate.Top)
            };
            // Mirror of nub_shape about the beam, ending on the bottom flange.
            Point[] nub_bot_shape =
            {
                new Point(endPlate.Right, endPlate.Bottom),
                new Point(endPlate.Right + 4, endPlate.Bottom),
                new Point(nub.Right, beamFrontFlange.Bottom + 4),
                new Point(nub.Right, beamFrontFlange.Bottom),
                new Point(endPlate.Right, beamFrontFlange.Bottom),
                new Point(endPlate.Right, endPlate.Bottom)
            };

            // Draw Elements
            gr.FillRectangle(elasBlueBrush2, supPillarBack);
            // Fills come before their outlines so the outlines are not painted over. Later shapes
            // cover earlier ones.
            gr.FillRectangle(elasBlueBrush3, supPillarFront);
            gr.DrawRectangle(p, supPillarBack);
            gr.DrawRectangle(p, supPillarFront);

            // Drawn before the continuity plates, so where both are shown the stiffeners lie on
            // top of the doubler.
            if (_momentConnectionsModel.Geometry.DoublerPlateThickness > 0) //IIIa detailing 
            {
                gr.FillRectangle(yellowBrush, doublerPlate);
                gr.DrawRectangle(p, doublerPlate);
            }

            // Continuity plates appear only for the exact value "y".
            if (_momentConnectionsModel.Geometry.ContinuityPlates == "y")
            {
                gr.FillRectangle(yellowBrush, topStiff);
                gr.DrawRectangle(p, topStiff);
                gr.FillRectangle(yellowBrush, bottomStiff);
                gr.DrawRectangle(p, bottomStiff);
            }

            // The beam is drawn after the column details and before the end plate, which then
            // covers the beam's left end.
            gr.FillRectangle(elasBeigeBrush, beamFrontFlange);
            gr.FillRectangle(elasBlueBrush, beamWeb);
            gr.DrawRectangle(p, beamFrontFlange);
            gr.DrawRectangle(p, beamWeb);
            gr.FillRectangle(yellowBrush, endPlate);
            gr.DrawRectangle(p, endPlate);

            // Every type other than "4E" gets the stiffener nubs.
            if (_momentConnectionsModel.Geometry.EndPlateType != "4E")
            {
                using GraphicsPath nubPath = new(nub_shape, new byte[] { 0, 1, 1, 1, 1, 1 });
                // Each byte gives the point type of the matching point: 0 starts the figure and 1
                // draws a line to that point. The six bytes match the six points.
                gr.FillPath(yellowBrush, nubPath);
                gr.DrawPath(p, nubPath);

                using GraphicsPath nubBotPath = new(nub_bot_shape, new byte[] { 0, 1, 1, 1, 1, 1 });
                gr.FillPath(yellowBrush, nubBotPath);
                gr.DrawPath(p, nubBotPath);

                gr.DrawLine(p, endPlate.Right, endPlate.Bottom + 2, endPlate.Right, endPlate.Bottom + 13);
                gr.DrawLine(p, nub.Right, endPlate.Bottom - 5, nub.Right, endPlate.Bottom + 13);
                gr.DrawLine(p, endPlate.Right - 4, endPlate.Bottom + 10, nub.Right + 4, endPlate.Bottom + 10);
                gr.DrawLine(p, endPlate.Right - 3, (endPlate.Bottom + 10) + 3, endPlate.Right + 3,
                    (endPlate.Bottom + 10) + -3);
                gr.DrawLine(p, nub.Right - 3, (endPlate.Bottom + 10) + 3, nub.Right + 3,
                    (endPlate.Bottom + 10) + -3);

                // The width is turned back into model units from rounded pixels, so it reflects
                // the drawing rather than an input. For example, 35 px / 8.46 = 4.14.
                gr.DrawString((nub.Width / scale).ToString("F2") +
                                      " " + _momentConnectionsModel.UnitsVariables.Inches, f_small,
                    Brushes.Black, nub.Left + (nub.Width / 2),
                    endPlate.Bottom + 10 - 13, stringFormat);

                // The label sits beside the top nub, and the line that follows is its leader.
                gr.DrawString(_momentConnectionsModel.Geometry.StiffenerThickness.ToString("F2") +
                                      " " + _momentConnectionsModel.UnitsVariables.Inches +
                                      " STIFFENER", f_small, Brushes.Black, nub.Left + (nub.Width / 2) + 15,
                    endPlate.Top + 5);
                gr.DrawLine(p, nub.Left + (nub.Width / 2) - 5, beamFrontFlange.Top - 10, nub.Left + +(nub.Width / 2) + 10,
                    endPlate.Top + 12);
            }

            // Four bolts: one row on each side of the top flange, 2*BoltToFlangeFace + Tf apart,
            // then the same pair measured up from the plate bottom.
            if (_momentConnectionsModel.Geometry.EndPlateType != "8ES")
            {
                gr.FillRectangle(boltBrush, bolt);
                gr.DrawRectangle(p, bolt);
                // The translation moves every later draw; the bolt rectangle itself never changes.
                gr.TranslateTransform(0, Convert.ToInt16(((_momentConnectionsModel.Geometry.BoltToFlangeFace_EndPlate * 2) +
                                                          _momentConnectionsModel.Properties.Tf) * scale));
                gr.FillRectangle(boltBrush, bolt);
                gr.DrawRectangle(p, bolt);
                gr.ResetTransform();
                // This offset moves the top outer bolt to VertEdge above the plate bottom. For a
                // 200 px plate with a 25 px edge, the bolt centre goes from top+25 to top+175.
                gr.TranslateTransform(0,
                    (endPlate.Height -
                     Convert.ToInt16((_momentConnectionsModel.Geometry.VertEdge_EndPlate * 2) * scale)));
                gr.FillRectangle(boltBrush, bolt);
                gr.DrawRectangle(p, bolt);
                // A negative offset moves upward to the inner bottom row.
                gr.TranslateTransform(0, -Convert.ToInt16(((_momentConnectionsModel.Geometry.BoltToFlangeFace_EndPlate * 2) +
                                                           _momentConnectionsModel.Properties.Tf) * scale));
                gr.FillRectangle(boltBrush, bolt);
                gr.DrawRectangle(p, bolt);
                gr.ResetTransform();
            }
            else
            {
                // Eight bolts: each outer row is paired with a row BoltVertSpacing further in, on
                // both sides of each flange. The bottom group repeats the steps upward from the
                // plate bottom.
                gr.FillRectangle(boltBrush, bolt);
                gr.DrawRectangle(p, bolt);
                gr.TranslateTransform(0, Convert.ToInt16((_momentConnectionsModel.Geometry.BoltVertSpacing_EndPlate) * scale));
                gr.FillRectangle(boltBrush, bolt);
                gr.DrawRectangle(p, bolt);
                gr.TranslateTransform(0, Convert.ToInt16(((_momentConnectionsModel.Geometry.BoltToFlangeFace_EndPlate * 2) +
                                                          _momentConnectionsModel.Properties.Tf) * scale));
                gr.FillRectangle(boltBrush, bolt);
                gr.DrawRectangle(p, bolt);
                gr.TranslateTransform(0, Convert.ToInt16(_momentConnectionsModel.Geometry.BoltVertSpacing_EndPlate * scale));
                gr.FillRectangle(boltBrush, bolt);
                gr.DrawRectangle(p, bolt);
                // Reset before starting the bottom group so its offsets are measured from the
                // original bolt position.
                gr.ResetTransform();
                gr.TranslateTransform(0,
                    (endPlate.Height -
                     Convert.ToInt16((_momentConnectionsModel.Geometry.VertEdge_EndPlate * 2) * scale)));
                gr.FillRectangle(boltBrush, bolt);
                gr.DrawRectangle(p, bolt);
                gr.TranslateTransform(0, -Convert.ToInt16((_momentConnectionsModel.Geometry.BoltVertSpacing_EndPlate) * scale));
                gr.FillRectangle(boltBrush, bolt);
                gr.DrawRectangle(p, bolt);
                gr.TranslateTransform(0, -Convert.ToInt16(((_momentConnectionsModel.Geometry.BoltToFlangeFace_EndPlate * 2) +
                                                           _momentConnectionsModel.Properties.Tf) * scale));
                gr.FillRectangle(boltBrush, bolt);
                gr.DrawRectangle(p, bolt);
                gr.TranslateTransform(0, -Convert.ToInt16((_momentConnectionsModel.Geometry.BoltVertSpacing_EndPlate) * scale));
                gr.FillRectangle(boltBrush, bolt);
                gr.DrawRectangle(p, bolt);
                gr.ResetTransform();
            }

            // Dashed line at the beam's mid-depth marks the centerline.
            p.DashStyle = DashStyle.Dash;
            gr.DrawLine(p, beamFrontFlange.Left, beamFrontFlange.Top + (beamFrontFlange.Height / 2),
                beamFrontFlange.Right,
                beamFrontFlange.Top + (beamFrontFlange.Height / 2));
            // Restored to solid so the end plate leader line drawn later is not dashed.
            p.DashStyle = DashStyle.Solid;

            // Label positions are fixed pixels and do not change with scale.
            gr.DrawString("CL", f, Brushes.Black, 195, startingy - 14);

            gr.DrawString(_momentConnectionsModel.Properties.BeamDesignation, f, Brushes.Black, 185, startingy + 2);

            // endPlate.Left is always 60, so this places the text at x = 3, over the column.
            gr.DrawString("Support", f, Brushes.Black, endPlate.Left - 57,
                startingy - 14);

            gr.DrawString(_momentConnectionsModel.Properties.SupportDesignation, f, Brushes.Black,
                endPlate.Left - 57,
                startingy + 4);

            // The plate size reads width x length, followed by the unit text from Inches.
            gr.DrawString(_momentConnectionsModel.Geometry.EndPlateWidth.ToString("F2") + " x " +
                          _momentConnectionsModel.Calculations.EndPlateLength.ToString("F2") + " " +
                          _momentConnectionsModel.UnitsVariables.Inches, f_small,
                Brushes.Black, endPlate.Right + 15,
                startingy + 14);

            gr.DrawString("END PLATE", f_small, Brushes.Black, endPlate.Right + 20,
                startingy + 27);

            // Leader line from the plate face down to the plate size label.
            gr.DrawLine(p, endPlate.Right, startingy + 10, endPlate.Right + 10,
                startingy + 20);

            //Clean up Resources
            gr.Dispose();
            // Releases every drawing object created above. The bitmap is not released here.
            p.Dispose();
            f.Dispose();
            yellowBrush.Dispose();
            elasBeigeBrush.Dispose();
            boltBrush.Dispose();
            f_small.Dispose();
            stringFormat.Dispose();
            elasBlueBrush.Dispose();
            elasBlueBrush2.Dispose();
            elasBlueBrush3.Dispose();

            // The bitmap is returned still open, so the caller owns it and must dispose it.
            return bm;
        }
    }
}
