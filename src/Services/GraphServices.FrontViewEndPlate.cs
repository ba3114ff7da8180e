/*
 * Draws a 240 by 240 pixel front view of a beam, its end plate, bolts and welds, and returns it as
 * a bitmap. One scale factor, picked from the beam depth, the end plate type and the unit system,
 * turns every model length into pixels, and all shapes are placed about the canvas centre at (120,
 * 120). Drawing runs in a fixed order: support rectangle, end plate, stiffeners, beam I-section,
 * centreline and labels, then bolts, leaders and dimension chains, so later shapes cover earlier
 * ones. Repeated bolts and dimension ticks are drawn by shifting the Graphics transform and
 * redrawing one shape, resetting it between groups.
 */
using System;
using System.Drawing.Imaging;
using System.Drawing;
using System.Drawing.Drawing2D;
using MomentConnectionsManager.Models;

namespace MomentConnectionsManager.Services
{
    public partial class GraphServices
    {
        /// <summary>
        /// Builds the figure from the model's Properties, Geometry, Calculations, Materials and
        /// UnitsVariables and returns a new bitmap that the caller owns and must dispose.
        /// currentDPI sizes the two fonts; every other size comes from Scale.
        /// </summary>
        public System.Drawing.Image Graph5_EndPlate(MomentConnectionsModel _momentConnectionsModel, Int32 currentDPI)
        {
            // Pixels per model length unit. The beam depth plus a margin is mapped to 220 pixels
            // (200 × 1.1), so the beam fills most of the 240-pixel height. For example, with "us"
            // units, a type other than "8ES" and Depth 20, Scale = 200 / 28 × 1.1 ≈ 7.857, and the
            // beam is drawn about 157 pixels deep.
            double Scale;

            #region Scale

            // The "8ES" branches add a larger margin than the other types. Both this test and the
            // "us" test are exact, case-sensitive string comparisons. Any other unit value,
            // including null, takes the non-"us" branch.
            if ((_momentConnectionsModel.Geometry.EndPlateType != "8ES"))
            {
                if ((_momentConnectionsModel.UnitsVariables.Units == "us"))
                {
                    Scale = (200 / (_momentConnectionsModel.Properties.Depth + 8) * 1.1);
                }
                else
                {
                    Scale = (200 / (_momentConnectionsModel.Properties.Depth + 20) * 1.1);
                }
            }
            else if ((_momentConnectionsModel.UnitsVariables.Units == "us"))
            {
                Scale = (200 / (_momentConnectionsModel.Properties.Depth + 14) * 1.1);
            }
            else
            {
                Scale = (200 / (_momentConnectionsModel.Properties.Depth + 36) * 1.1);
            }
            #endregion Scale

            #region Graph Setup

            // The canvas is a fixed 240 × 240 bitmap with 24-bit RGB and no alpha. Shapes that
            // fall outside it are clipped, not rescaled.
            System.Drawing.Image Graph = new System.Drawing.Bitmap(240, 240, PixelFormat.Format24bppRgb);
            Graphics wGraph = Graphics.FromImage(Graph);
            wGraph.Clear(Color.White);
            // The pen is shared by all outlines. Its DashStyle is switched to dashed for the
            // centreline and set back to solid right after, so later lines draw solid.
            Pen myPen = new Pen(Color.Black, 1);
            // Far alignment makes the text end at the given x. The "CL", beam designation and
            // horizontal edge-distance labels use it so they sit to the left of their anchor
            // points.
            StringFormat s1 = new StringFormat();
            s1.Alignment = StringAlignment.Far;
            // Font sizes shrink as the DPI grows. At 96 DPI, 66 × 12 / 96 = 8.25 points here, and
            // 42 × 16 / 96 = 7 points for a8Font.
            Font a10Font = new Font("Microsoft Sans Serif", (float)(66d * 12 / currentDPI));
            Font a8Font = new Font("Microsoft Sans Serif", (float)(42d * 16 / currentDPI));
            SolidBrush yellowBrush = new SolidBrush(Color.Yellow);
            SolidBrush coolBrush = new SolidBrush(Color.FromArgb(255, 0, 231, 127));
            SolidBrush turquoiseBrush = new SolidBrush(Color.Turquoise);
            SolidBrush redBrush = new SolidBrush(Color.Red);

            #endregion Graph Setup

            #region Const

            // Horizontal and vertical centre of the canvas. The support, beam, plate and
            // stiffeners are all centred on these two values.
            int ColCL = 120;
            int BeamHeightCL = 120;
            // The support spans Bf_support horizontally, centred on ColCL. It starts 2 pixels
            // above the canvas and is 250 × Scale tall, so its top and, usually, its bottom edge
            // lie outside the bitmap. Convert.ToInt16 rounds half to even and throws
            // OverflowException above 32767. For example, 250 × 7.857 gives 1964, which is within
            // range.
            Rectangle ConcreteRec = new Rectangle((ColCL - Convert.ToInt16((_momentConnectionsModel.Properties.Bf_support / 2) * Scale)), -2, Convert.ToInt16(_momentConnectionsModel.Properties.Bf_support * Scale), Convert.ToInt16(250 * Scale));
            // The beam's bounding box is Bf wide and Depth tall, centred on both centre lines.
            // BeamGP and the stiffener rectangles are laid out from its edges.
            Rectangle BeamRec = new Rectangle((ColCL - Convert.ToInt16((_momentConnectionsModel.Properties.Bf / 2) * Scale)), (BeamHeightCL - Convert.ToInt16((_momentConnectionsModel.Properties.Depth / 2) * Scale)), Convert.ToInt16(_momentConnectionsModel.Properties.Bf * Scale), Convert.ToInt16(_momentConnectionsModel.Properties.Depth * Scale));
            // The end plate is EndPlateWidth by EndPlateLength, centred on the same point as the
            // beam. Bolts, stiffeners and dimension chains are placed from its edges.
            Rectangle EndPlateRec = new Rectangle(ColCL - Convert.ToInt16((_momentConnectionsModel.Geometry.EndPlateWidth / 2) * Scale), (BeamHeightCL - Convert.ToInt16((_momentConnectionsModel.Calculations.EndPlateLength / 2) * Scale)), Convert.ToInt16(_momentConnectionsModel.Geometry.EndPlateWidth * Scale), Convert.ToInt16(_momentConnectionsModel.Calculations.EndPlateLength * Scale));
            // The single bolt circle used for every bolt is the top-left one. Its centre is
            // HorEdge in from the plate's left edge and VertEdge down from its top edge. For
            // example, with HorEdge 1.5, a bolt diameter of 1 and Scale 7.857, Left = plate left +
            // 12 − 4 and the diameter is 8 pixels. The other bolts are drawn by translating this
            // rectangle.
            Rectangle BoltRec5E = new Rectangle(EndPlateRec.Left + Convert.ToInt16((_momentConnectionsModel.Geometry.HorEdge_EndPlate * Scale)) - (Convert.ToInt16((_momentConnectionsModel.Calculations.BoltDiameter_MomentConn / 2) * Scale)), EndPlateRec.Top + Convert.ToInt16((_momentConnectionsModel.Geometry.VertEdge_EndPlate * Scale)) - Convert.ToInt16((_momentConnectionsModel.Calculations.BoltDiameter_MomentConn / 2) * Scale), Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_MomentConn * Scale), Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_MomentConn * Scale));
            // The upper stiffener is StiffenerThickness wide, centred on the plate, and runs from
            // the plate top down to the beam top. Its height is the pixel gap BeamRec.Top −
            // EndPlateRec.Top.
            Rectangle StiffenerHoleRec = new Rectangle((EndPlateRec.Left + (EndPlateRec.Width / 2)) - Convert.ToInt16((_momentConnectionsModel.Geometry.StiffenerThickness / 2) * Scale), EndPlateRec.Top, Convert.ToInt16(_momentConnectionsModel.Geometry.StiffenerThickness * Scale), Convert.ToInt16(BeamRec.Top - EndPlateRec.Top));
            // The lower stiffener mirrors the upper one, running from the beam bottom to the plate
            // bottom.
            Rectangle StiffenerRect = new Rectangle((EndPlateRec.Left + (EndPlateRec.Width / 2)) - Convert.ToInt16((_momentConnectionsModel.Geometry.StiffenerThickness / 2) * Scale), BeamRec.Bottom, Convert.ToInt16(_momentConnectionsModel.Geometry.StiffenerThickness * Scale), Convert.ToInt16(EndPlateRec.Bottom - BeamRec.Bottom));
            // The I-section outline is traced clockwise: across the top flange, down the right
            // side of the web, around the bottom flange, and back up the left side of the web. The
            // web is Tw wide on ColCL, and each flange is Tf thick. The 13 type bytes, one Start
            // and twelve Line, must stay the same length as the 13 points.
            GraphicsPath BeamGP = new GraphicsPath(new Point[]{
                new Point(BeamRec.Left, BeamRec.Top),
                new Point(BeamRec.Right, BeamRec.Top),
                new Point(BeamRec.Right, (BeamRec.Top+Convert.ToInt16((_momentConnectionsModel.Properties.Tf) * Scale))),
                new Point((ColCL+Convert.ToInt16((_momentConnectionsModel.Properties.Tw/2) * Scale)), (BeamRec.Top+Convert.ToInt16((_momentConnectionsModel.Properties.Tf) * Scale))),
                new Point((ColCL+Convert.ToInt16((_momentConnectionsModel.Properties.Tw/2) * Scale)), (BeamRec.Bottom-Convert.ToInt16((_momentConnectionsModel.Properties.Tf) * Scale))),
                new Point(BeamRec.Right, (BeamRec.Bottom-Convert.ToInt16((_momentConnectionsModel.Properties.Tf) * Scale))),
                new Point(BeamRec.Right, BeamRec.Bottom),
                new Point(BeamRec.Left, BeamRec.Bottom),
                new Point(BeamRec.Left, (BeamRec.Bottom-Convert.ToInt16((_momentConnectionsModel.Properties.Tf) * Scale))),
                new Point((ColCL-Convert.ToInt16((_momentConnectionsModel.Properties.Tw/2) * Scale)), (BeamRec.Bottom-Convert.ToInt16((_momentConnectionsModel.Properties.Tf) * Scale))),
                new Point((ColCL-Convert.ToInt16((_momentConnectionsModel.Properties.Tw/2) * Scale)), (BeamRec.Top+Convert.ToInt16((_momentConnectionsModel.Properties.Tf) * Scale))),
                new Point(BeamRec.Left,(BeamRec.Top +Convert.ToInt16((_momentConnectionsModel.Properties.Tf) * Scale))),
                new Point(BeamRec.Left, BeamRec.Top)},
                new byte[]{(byte)PathPointType.Start,
            (byte)PathPointType.Line,
            (byte)PathPointType.Line,
            (byte)PathPointType.Line,
            (byte)PathPointType.Line,
            (byte)PathPointType.Line,
            (byte)PathPointType.Line,
            (byte)PathPointType.Line,
            (byte)PathPointType.Line,
            (byte)PathPointType.Line,
            (byte)PathPointType.Line,
            (byte)PathPointType.Line,
            (byte)PathPointType.Line});
            // The support is drawn first and the end plate over it. Each fill is followed by an
            // outline in the black pen.
            wGraph.FillRectangle(turquoiseBrush, ConcreteRec);
            wGraph.DrawRectangle(myPen, ConcreteRec);
            wGraph.FillRectangle(yellowBrush, EndPlateRec);
            wGraph.DrawRectangle(myPen, EndPlateRec);


            // The stiffeners are drawn for every type string except exactly "4E". They are painted
            // before the beam, so the beam section covers any overlap.
            if ((_momentConnectionsModel.Geometry.EndPlateType != "4E"))
            {
                wGraph.FillRectangle(yellowBrush, StiffenerHoleRec); //yellowBrush
                wGraph.DrawRectangle(myPen, StiffenerHoleRec);
                wGraph.FillRectangle(yellowBrush, StiffenerRect);
                wGraph.DrawRectangle(myPen, StiffenerRect);
            }
            // The beam section is drawn after the plate and stiffeners so its fill covers them
            // where they overlap.
            wGraph.FillPath(coolBrush, BeamGP);
            wGraph.DrawPath(myPen, BeamGP);


            myPen.DashStyle = DashStyle.Dash;
            // The dashed centreline runs at the beam's mid-height, from 70 pixels left of the beam
            // to 30 pixels right of it.
            wGraph.DrawLine(myPen, (BeamRec.Left - 70), (BeamRec.Top + (BeamRec.Height / 2)), (BeamRec.Right + 30), (BeamRec.Top + (BeamRec.Height / 2)));
            myPen.DashStyle = DashStyle.Solid;

            // Both labels are right-aligned through s1 and placed left of the beam. "CL" ends 30
            // pixels left of the beam and sits just above the centreline. The designation ends 15
            // pixels left of the beam and sits just below the centreline.
            wGraph.DrawString("CL", a10Font, Brushes.Black, (BeamRec.Left - 20) - 10, BeamHeightCL - 14, s1);

            wGraph.DrawString(_momentConnectionsModel.Properties.BeamDesignation, a10Font, Brushes.Black, (BeamRec.Left - 5) - 10, (BeamHeightCL + 2), s1);


            #region Bolts

            // TranslateTransform offsets accumulate until ResetTransform, so each later bolt in a
            // group is placed relative to the one before. This branch draws 8 bolts: two columns,
            // with two rows near each flange.
            if ((_momentConnectionsModel.Geometry.EndPlateType != "8ES"))
            {
                wGraph.FillEllipse(redBrush, BoltRec5E);
                wGraph.DrawEllipse(myPen, BoltRec5E);

                // The pitch across the flange is 2 × BoltToFlangeFace + Tf. For example, with
                // BoltToFlangeFace 1.5, Tf 0.5 and Scale 7.857, 27.5 rounds to 28 pixels below the
                // first bolt.
                wGraph.TranslateTransform(0, Convert.ToInt16((_momentConnectionsModel.Geometry.BoltToFlangeFace_EndPlate * 2 + _momentConnectionsModel.Properties.Tf) * Scale));
                wGraph.FillEllipse(redBrush, BoltRec5E);
                wGraph.DrawEllipse(myPen, BoltRec5E);

                wGraph.ResetTransform();

                // An offset of plate height − 2 × VertEdge mirrors the top bolt to the same edge
                // distance from the plate bottom. For example, a 180-pixel plate with VertEdge 1.5
                // at Scale 7.857 gives 180 − 24 = 156 pixels.
                wGraph.TranslateTransform(0, (EndPlateRec.Height - Convert.ToInt16(_momentConnectionsModel.Geometry.VertEdge_EndPlate * 2 * Scale)));
                wGraph.FillEllipse(redBrush, BoltRec5E);
                wGraph.DrawEllipse(myPen, BoltRec5E);

                // This offset is added to the active transform, so the bolt moves one flange pitch
                // up from the bottom bolt.
                wGraph.TranslateTransform(0, -Convert.ToInt16((_momentConnectionsModel.Geometry.BoltToFlangeFace_EndPlate * 2 + _momentConnectionsModel.Properties.Tf) * Scale));
                wGraph.FillEllipse(redBrush, BoltRec5E);
                wGraph.DrawEllipse(myPen, BoltRec5E);

                wGraph.ResetTransform();

                // An offset of plate width − 2 × HorEdge mirrors the left column to the right one
                // at the same edge distance.
                wGraph.TranslateTransform(EndPlateRec.Width - Convert.ToInt16(_momentConnectionsModel.Geometry.HorEdge_EndPlate * 2 * Scale), 0);
                wGraph.FillEllipse(redBrush, BoltRec5E);
                wGraph.DrawEllipse(myPen, BoltRec5E);

                wGraph.TranslateTransform(0, Convert.ToInt16((_momentConnectionsModel.Geometry.BoltToFlangeFace_EndPlate * 2 + _momentConnectionsModel.Properties.Tf) * Scale));
                wGraph.FillEllipse(redBrush, BoltRec5E);
                wGraph.DrawEllipse(myPen, BoltRec5E);

                wGraph.ResetTransform();

                // The two translations combine into one (dx, dy) shift, placing the bolt at the
                // bottom-right corner position.
                wGraph.TranslateTransform(EndPlateRec.Width - Convert.ToInt16(_momentConnectionsModel.Geometry.HorEdge_EndPlate * 2 * Scale), 0);
                wGraph.TranslateTransform(0, (EndPlateRec.Height - Convert.ToInt16(_momentConnectionsModel.Geometry.VertEdge_EndPlate * 2 * Scale)));
                wGraph.FillEllipse(redBrush, BoltRec5E);
                wGraph.DrawEllipse(myPen, BoltRec5E);

                wGraph.TranslateTransform(0, -Convert.ToInt16((_momentConnectionsModel.Geometry.BoltToFlangeFace_EndPlate * 2 + _momentConnectionsModel.Properties.Tf) * Scale));
                wGraph.FillEllipse(redBrush, BoltRec5E);
                wGraph.DrawEllipse(myPen, BoltRec5E);

                wGraph.ResetTransform();
            }
            else
            {
                //Inner Top Bolt
                wGraph.FillEllipse(redBrush, BoltRec5E);
                wGraph.DrawEllipse(myPen, BoltRec5E);

                // In the "8ES" layout, each column has four bolts per flange. From the top bolt,
                // the vertical offsets are 0, s, s + p and 2s + p, where s is BoltVertSpacing and
                // p is the flange pitch. The bottom group repeats these offsets upward from the
                // mirrored bottom bolt, giving 16 bolts in all.
                wGraph.TranslateTransform(0, Convert.ToInt16((_momentConnectionsModel.Geometry.BoltVertSpacing_EndPlate) * Scale));
                wGraph.FillEllipse(redBrush, BoltRec5E);
                wGraph.DrawEllipse(myPen, BoltRec5E);

                wGraph.TranslateTransform(0, Convert.ToInt16((_momentConnectionsModel.Geometry.BoltToFlangeFace_EndPlate * 2 + _momentConnectionsModel.Properties.Tf) * Scale));
                wGraph.FillEllipse(redBrush, BoltRec5E);
                wGraph.DrawEllipse(myPen, BoltRec5E);

                wGraph.TranslateTransform(0, Convert.ToInt16(_momentConnectionsModel.Geometry.BoltVertSpacing_EndPlate * Scale));
                wGraph.FillEllipse(redBrush, BoltRec5E);
                wGraph.DrawEllipse(myPen, BoltRec5E);

                wGraph.ResetTransform();

                //Outer Top Bolt
                wGraph.TranslateTransform(0, (EndPlateRec.Height - Convert.ToInt16(_momentConnectionsModel.Geometry.VertEdge_EndPlate * 2 * Scale)));
                wGraph.FillEllipse(redBrush, BoltRec5E);
                wGraph.DrawEllipse(myPen, BoltRec5E);

                wGraph.TranslateTransform(0, -Convert.ToInt16(_momentConnectionsModel.Geometry.BoltVertSpacing_EndPlate * Scale));
                wGraph.FillEllipse(redBrush, BoltRec5E);
                wGraph.DrawEllipse(myPen, BoltRec5E);

                wGraph.TranslateTransform(0, -Convert.ToInt16((_momentConnectionsModel.Geometry.BoltToFlangeFace_EndPlate * 2 + _momentConnectionsModel.Properties.Tf) * Scale));
                wGraph.FillEllipse(redBrush, BoltRec5E);
                wGraph.DrawEllipse(myPen, BoltRec5E);

                wGraph.TranslateTransform(0, -Convert.ToInt16(_momentConnectionsModel.Geometry.BoltVertSpacing_EndPlate * Scale));
                wGraph.FillEllipse(redBrush, BoltRec5E);
                wGraph.DrawEllipse(myPen, BoltRec5E);

                wGraph.ResetTransform();

                //Inner Bottom Bolt
                wGraph.TranslateTransform(EndPlateRec.Width - Convert.ToInt16(_momentConnectionsModel.Geometry.HorEdge_EndPlate * 2 * Scale), 0);
                wGraph.FillEllipse(redBrush, BoltRec5E);
                wGraph.DrawEllipse(myPen, BoltRec5E);

                wGraph.TranslateTransform(0, Convert.ToInt16(_momentConnectionsModel.Geometry.BoltVertSpacing_EndPlate * Scale));
                wGraph.FillEllipse(redBrush, BoltRec5E);
                wGraph.DrawEllipse(myPen, BoltRec5E);

                wGraph.TranslateTransform(0, Convert.ToInt16((_momentConnectionsModel.Geometry.BoltToFlangeFace_EndPlate * 2 + _momentConnectionsModel.Properties.Tf) * Scale));
                wGraph.FillEllipse(redBrush, BoltRec5E);
                wGraph.DrawEllipse(myPen, BoltRec5E);

                wGraph.TranslateTransform(0, Convert.ToInt16(_momentConnectionsModel.Geometry.BoltVertSpacing_EndPlate * Scale));
                wGraph.FillEllipse(redBrush, BoltRec5E);
                wGraph.DrawEllipse(myPen, BoltRec5E);

                wGraph.ResetTransform();

                //Outer Bottom Bolt
                wGraph.TranslateTransform(EndPlateRec.Width - Convert.ToInt16(_momentConnectionsModel.Geometry.HorEdge_EndPlate * 2 * Scale), 0);
                wGraph.TranslateTransform(0, (EndPlateRec.Height - Convert.ToInt16(_momentConnectionsModel.Geometry.VertEdge_EndPlate * 2 * Scale)));
                wGraph.FillEllipse(redBrush, BoltRec5E);
                wGraph.DrawEllipse(myPen, BoltRec5E);

                wGraph.TranslateTransform(0, -Convert.ToInt16(_momentConnectionsModel.Geometry.BoltVertSpacing_EndPlate * Scale));
                wGraph.FillEllipse(redBrush, BoltRec5E);
                wGraph.DrawEllipse(myPen, BoltRec5E);

                wGraph.TranslateTransform(0, -Convert.ToInt16((_momentConnectionsModel.Geometry.BoltToFlangeFace_EndPlate * 2 + _momentConnectionsModel.Properties.Tf) * Scale));
                wGraph.FillEllipse(redBrush, BoltRec5E);
                wGraph.DrawEllipse(myPen, BoltRec5E);

                wGraph.TranslateTransform(0, -Convert.ToInt16(_momentConnectionsModel.Geometry.BoltVertSpacing_EndPlate * Scale));
                wGraph.FillEllipse(redBrush, BoltRec5E);
                wGraph.DrawEllipse(myPen, BoltRec5E);

                wGraph.ResetTransform();
            }


            #endregion Bolts

            #region Bolt Labels

            // The "EACH FLANGE" leader runs from just right of ColCL, near the beam bottom,
            // down-right to a horizontal shelf. The whole group is shifted 14 pixels left and 20
            // pixels down by this transform.
            wGraph.TranslateTransform(-14, 20);
            wGraph.DrawLine(myPen, (ColCL + 2), (BeamRec.Bottom - 20), (ColCL + 2 + 28), (BeamRec.Bottom + 5));
            wGraph.DrawLine(myPen, (ColCL + 2 + 28), (BeamRec.Bottom + 5), (ColCL + 2 + 28 + 40), (BeamRec.Bottom + 5));
            // These three short lines form the arrowhead at the leader's start point.
            wGraph.DrawLine(myPen, (ColCL + 2), (BeamRec.Bottom - 20), (ColCL + 2 + 4), (BeamRec.Bottom - 20 + 7));
            wGraph.DrawLine(myPen, (ColCL + 2), (BeamRec.Bottom - 20), (ColCL + 2 + 7), (BeamRec.Bottom - 20 + 3));
            wGraph.DrawLine(myPen, (ColCL + 2 + 4), (BeamRec.Bottom - 20 + 6), (ColCL + 2 + 7), (BeamRec.Bottom - 20 + 3));
            // These four strokes draw small marks on the shelf at ColCL + 50 and ColCL + 70, in
            // the same shifted frame.
            wGraph.DrawLine(myPen, (ColCL + 50), (BeamRec.Bottom + 5), (ColCL + 50), (BeamRec.Bottom + 20));
            wGraph.DrawLine(myPen, (ColCL + 50), (BeamRec.Bottom + 5), (ColCL + 60), (BeamRec.Bottom + 20));
            wGraph.DrawLine(myPen, (ColCL + 70), (BeamRec.Bottom + 5), (ColCL + 80), (BeamRec.Bottom + 5 + 10));
            wGraph.DrawLine(myPen, (ColCL + 70), (BeamRec.Bottom + 5), (ColCL + 80), (BeamRec.Bottom + 5 - 10));
            // "EACH" is drawn 12 pixels above the shelf line and "FLANGE" on it, both starting 80
            // pixels right of ColCL.
            wGraph.DrawString("EACH", a8Font, Brushes.Black, ColCL + 80, (BeamRec.Bottom + 5 - 12));
            wGraph.DrawString("FLANGE", a8Font, Brushes.Black, ColCL + 80, BeamRec.Bottom + 5);
            // Resetting here keeps the weld leader's shift from adding to the bolt leader's shift.
            wGraph.ResetTransform();

            // The weld leader goes down-left from near the plate bottom to a shelf ending 70
            // pixels left of ColCL. The group is shifted 1 pixel left and 70 pixels up, which
            // places it over the lower part of the figure.
            wGraph.TranslateTransform(-1, -70);
            wGraph.DrawLine(myPen, (ColCL - 2), (EndPlateRec.Bottom - 20), (ColCL - 25), (EndPlateRec.Bottom));
            wGraph.DrawLine(myPen, (ColCL - 25), (EndPlateRec.Bottom), (ColCL - 70), (EndPlateRec.Bottom));
            // These three lines draw the arrowhead at the weld leader's start.
            wGraph.DrawLine(myPen, (ColCL - 2), (EndPlateRec.Bottom - 20), (ColCL - 2 - 4), (EndPlateRec.Bottom - 20 + 7));
            wGraph.DrawLine(myPen, (ColCL - 2), (EndPlateRec.Bottom - 20), (ColCL - 2 - 7), (EndPlateRec.Bottom - 20 + 3));
            wGraph.DrawLine(myPen, (ColCL - 2 - 4), (EndPlateRec.Bottom - 20 + 6), (ColCL - 2 - 7), (EndPlateRec.Bottom - 20 + 3));
            // These four lines draw two triangles, one below and one above the shelf. They share a
            // vertical edge at ColCL − 50 and meet the shelf again at ColCL − 40.
            wGraph.DrawLine(myPen, (ColCL - 45 - 5), (EndPlateRec.Bottom), (ColCL - 45 - 5), (EndPlateRec.Bottom) + 10);
            wGraph.DrawLine(myPen, (ColCL - 35 - 5), (EndPlateRec.Bottom), (ColCL - 45 - 5), (EndPlateRec.Bottom) + 10);
            wGraph.DrawLine(myPen, (ColCL - 45 - 5), (EndPlateRec.Bottom), (ColCL - 45 - 5), (EndPlateRec.Bottom) - 10);
            wGraph.DrawLine(myPen, (ColCL - 35 - 5), (EndPlateRec.Bottom), (ColCL - 45 - 5), (EndPlateRec.Bottom) - 10);
            // The weld size text from the model is drawn left-aligned under the shelf, starting at
            // ColCL − 75.
            wGraph.DrawString(_momentConnectionsModel.Materials.WeldSizeString_EndPlate, a8Font, Brushes.Black, ColCL - 60 - 15, (EndPlateRec.Bottom));
            wGraph.ResetTransform();
            // The vertical dimension chain sits 25 pixels right of the plate. Each station gets an
            // extension line from Right + 5 to Right + 30 and a 45° tick on the dimension line.
            // Between stations, the transform moves down by the next segment so the same
            // coordinates draw the next tick.
            if ((_momentConnectionsModel.Geometry.EndPlateType != "8ES"))
            {
                // The dimension line covers VertEdge + C and extends 4 pixels past each end. Its
                // length is rounded once from the sum, while the tick offsets below are rounded
                // one segment at a time.
                wGraph.DrawLine(myPen, (EndPlateRec.Right + 25), (EndPlateRec.Top + Convert.ToInt16((_momentConnectionsModel.Geometry.VertEdge_EndPlate + _momentConnectionsModel.Calculations.C) * Scale) + 4), (EndPlateRec.Right + 25), (EndPlateRec.Top - 4));
                wGraph.DrawLine(myPen, (EndPlateRec.Right + 5), (EndPlateRec.Top), (EndPlateRec.Right + 30), (EndPlateRec.Top));
                wGraph.DrawLine(myPen, ((EndPlateRec.Right + 25) - 3), (EndPlateRec.Top + 3), (EndPlateRec.Right + 25) + 3, (EndPlateRec.Top - 3));
                // Each value is shown with two decimals in the current culture's format, followed
                // by the unit text. It is placed at the segment's midpoint, raised 7 pixels to
                // centre the text.
                wGraph.DrawString(_momentConnectionsModel.Geometry.VertEdge_EndPlate.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, a8Font, Brushes.Black, (EndPlateRec.Right + 30), (EndPlateRec.Top + Convert.ToInt16((_momentConnectionsModel.Geometry.VertEdge_EndPlate / 2) * Scale) - 7));
                // Moving down by VertEdge makes EndPlateRec.Top in the next calls mean the second
                // station.
                wGraph.TranslateTransform(0, Convert.ToInt16((_momentConnectionsModel.Geometry.VertEdge_EndPlate) * Scale));

                wGraph.DrawLine(myPen, (EndPlateRec.Right + 5), (EndPlateRec.Top), (EndPlateRec.Right + 30), (EndPlateRec.Top));
                wGraph.DrawLine(myPen, ((EndPlateRec.Right + 25) - 3), (EndPlateRec.Top + 3), (EndPlateRec.Right + 25) + 3, (EndPlateRec.Top - 3));
                wGraph.DrawString(_momentConnectionsModel.Calculations.C.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, a8Font, Brushes.Black, (EndPlateRec.Right + 30), (EndPlateRec.Top + Convert.ToInt16((_momentConnectionsModel.Calculations.C / 2) * Scale) - 7));
                wGraph.TranslateTransform(0, Convert.ToInt16((_momentConnectionsModel.Calculations.C) * Scale));

                wGraph.DrawLine(myPen, (EndPlateRec.Right + 5), (EndPlateRec.Top), (EndPlateRec.Right + 30), (EndPlateRec.Top));
                wGraph.DrawLine(myPen, ((EndPlateRec.Right + 25) - 3), (EndPlateRec.Top + 3), (EndPlateRec.Right + 25) + 3, (EndPlateRec.Top - 3));
            }
            else
            {
                // For "8ES", the chain has five stations: top, then steps of VertEdge,
                // BoltVertSpacing, C and BoltVertSpacing. The dimension line therefore spans
                // VertEdge + 2 × BoltVertSpacing + C.
                wGraph.DrawLine(myPen, (EndPlateRec.Right + 25), (EndPlateRec.Top + Convert.ToInt16((_momentConnectionsModel.Geometry.VertEdge_EndPlate + _momentConnectionsModel.Geometry.BoltVertSpacing_EndPlate * 2 + _momentConnectionsModel.Calculations.C) * Scale) + 4), (EndPlateRec.Right + 25), (EndPlateRec.Top - 4));
                wGraph.DrawLine(myPen, (EndPlateRec.Right + 5), (EndPlateRec.Top), (EndPlateRec.Right + 30), (EndPlateRec.Top));
                wGraph.DrawLine(myPen, ((EndPlateRec.Right + 25) - 3), (EndPlateRec.Top + 3), (EndPlateRec.Right + 25) + 3, (EndPlateRec.Top - 3));
                wGraph.DrawString(_momentConnectionsModel.Geometry.VertEdge_EndPlate.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, a8Font, Brushes.Black, (EndPlateRec.Right + 30), (EndPlateRec.Top + Convert.ToInt16((_momentConnectionsModel.Geometry.VertEdge_EndPlate / 2) * Scale) - 7));
                wGraph.TranslateTransform(0, Convert.ToInt16((_momentConnectionsModel.Geometry.VertEdge_EndPlate) * Scale));

                wGraph.DrawLine(myPen, (EndPlateRec.Right + 5), (EndPlateRec.Top), (EndPlateRec.Right + 30), (EndPlateRec.Top));
                wGraph.DrawLine(myPen, ((EndPlateRec.Right + 25) - 3), (EndPlateRec.Top + 3), (EndPlateRec.Right + 25) + 3, (EndPlateRec.Top - 3));
                wGraph.DrawString(_momentConnectionsModel.Geometry.BoltVertSpacing_EndPlate.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, a8Font, Brushes.Black, (EndPlateRec.Right + 30), (EndPlateRec.Top + Convert.ToInt16((_momentConnectionsModel.Geometry.BoltVertSpacing_EndPlate / 2) * Scale) - 7));
                wGraph.TranslateTransform(0, Convert.ToInt16((_momentConnectionsModel.Geometry.BoltVertSpacing_EndPlate) * Scale));
                wGraph.DrawLine(myPen, (EndPlateRec.Right + 5), (EndPlateRec.Top), (EndPlateRec.Right + 30), (EndPlateRec.Top));
                wGraph.DrawLine(myPen, ((EndPlateRec.Right + 25) - 3), (EndPlateRec.Top + 3), (EndPlateRec.Right + 25) + 3, (EndPlateRec.Top - 3));
                wGraph.DrawString(_momentConnectionsModel.Calculations.C.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, a8Font, Brushes.Black, (EndPlateRec.Right + 30), (EndPlateRec.Top + Convert.ToInt16((_momentConnectionsModel.Calculations.C / 2) * Scale) - 7));
                wGraph.TranslateTransform(0, Convert.ToInt16((_momentConnectionsModel.Calculations.C) * Scale));

                wGraph.DrawLine(myPen, (EndPlateRec.Right + 5), (EndPlateRec.Top), (EndPlateRec.Right + 30), (EndPlateRec.Top));
                wGraph.DrawLine(myPen, ((EndPlateRec.Right + 25) - 3), (EndPlateRec.Top + 3), (EndPlateRec.Right + 25) + 3, (EndPlateRec.Top - 3));
                wGraph.DrawString(_momentConnectionsModel.Geometry.BoltVertSpacing_EndPlate.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, a8Font, Brushes.Black, (EndPlateRec.Right + 30), (EndPlateRec.Top + Convert.ToInt16((_momentConnectionsModel.Geometry.BoltVertSpacing_EndPlate / 2) * Scale) - 7));
                wGraph.TranslateTransform(0, Convert.ToInt16((_momentConnectionsModel.Geometry.BoltVertSpacing_EndPlate) * Scale));

                wGraph.DrawLine(myPen, (EndPlateRec.Right + 5), (EndPlateRec.Top), (EndPlateRec.Right + 30), (EndPlateRec.Top));
                wGraph.DrawLine(myPen, ((EndPlateRec.Right + 25) - 3), (EndPlateRec.Top + 3), (EndPlateRec.Right + 25) + 3, (EndPlateRec.Top - 3));
            }

            // This reset is needed before the horizontal dimension, which uses the untranslated
            // plate coordinates.
            wGraph.ResetTransform();

            // Extension lines go up at the plate's left edge and at the first bolt column, to 13
            // pixels above the plate.
            wGraph.DrawLine(myPen, (EndPlateRec.Left), (EndPlateRec.Top - 2), (EndPlateRec.Left), (EndPlateRec.Top - 13));
            wGraph.DrawLine(myPen, (EndPlateRec.Left + Convert.ToInt16(_momentConnectionsModel.Geometry.HorEdge_EndPlate * Scale)), (EndPlateRec.Top + 3), (EndPlateRec.Left + Convert.ToInt16(_momentConnectionsModel.Geometry.HorEdge_EndPlate * Scale)), (EndPlateRec.Top - 13));
            // The dimension line is drawn 9 pixels above the plate, from 4 pixels left of the
            // plate edge to 4 pixels past the bolt column.
            wGraph.DrawLine(myPen, (EndPlateRec.Left) + Convert.ToInt16(_momentConnectionsModel.Geometry.HorEdge_EndPlate * Scale) + 4, (EndPlateRec.Top - 13) + 4, (EndPlateRec.Left - 4), EndPlateRec.Top - 13 + 4);
            // These two lines are the 45° ticks at the bolt column and at the plate edge.
            wGraph.DrawLine(myPen, EndPlateRec.Left + Convert.ToInt16(_momentConnectionsModel.Geometry.HorEdge_EndPlate * Scale) - 3, (EndPlateRec.Top - 13) + 4 + 3, EndPlateRec.Left + Convert.ToInt16(_momentConnectionsModel.Geometry.HorEdge_EndPlate * Scale) + 3, EndPlateRec.Top - 13 + 4 - 3);
            wGraph.DrawLine(myPen, EndPlateRec.Left - 3, (EndPlateRec.Top - 13) + 4 + 3, EndPlateRec.Left + 3, EndPlateRec.Top - 13 + 4 - 3);
            // The HorEdge value is right-aligned to end 5 pixels left of the plate, level with the
            // dimension line.
            wGraph.DrawString(_momentConnectionsModel.Geometry.HorEdge_EndPlate.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, a8Font, Brushes.Black, (EndPlateRec.Left) - 5, (EndPlateRec.Top - 14), s1);

            #endregion Bolt Labels

            #endregion Const

            // Every GDI+ object made here is released except Graph, which is returned. Disposing
            // wGraph first ends drawing on the bitmap. These calls run only if no earlier call has
            // thrown, such as a Convert.ToInt16 overflow.
            wGraph.Dispose();
            myPen.Dispose();
            a10Font.Dispose();
            yellowBrush.Dispose();
            coolBrush.Dispose();
            redBrush.Dispose();
            s1.Dispose();
            a8Font.Dispose();
            turquoiseBrush.Dispose();
            BeamGP.Dispose();
            // The caller receives a fully drawn, independent Image and is responsible for
            // disposing it.
            return Graph;
        }
    }
}
