/*
 * Renders two fixed-size weld sketches as bitmaps. Each shows a beam web with an I-shaped plate
 * over it, weld regions, and leader callouts, and adds flange plates and bolts depending on the
 * model's geometry strings. Both methods build every shape from a centerline at x = 100 and a top
 * at y = 40, with heights scaled by 1.3. They draw back to front, using Graphics translations to
 * reuse one rectangle for mirrored or offset copies and resetting the transform before absolute
 * coordinates resume. The methods share no state; each creates and disposes its own drawing
 * objects and hands the bitmap to the caller, who must dispose it.
 */
using System;
using System.Drawing;
using MomentConnectionsManager.Models;
using System.Drawing.Drawing2D;

namespace MomentConnectionsManager.Services
{
    public partial class GraphServices
    {
        /// <summary>
        /// Draws the sketch with a wide weld region on each side of the I-shape's central strip,
        /// plus three leader callouts. The model and its Geometry must be non-null, since both are
        /// dereferenced without checks.
        /// </summary>
        public Image Graph2(MomentConnectionsModel _momentConnectionsModel)
        {
            // Vertical sizes are multiplied by this and passed through Convert.ToInt16, which
            // rounds to nearest (ties to even) rather than truncating: 7 * 1.3 = 9.1 gives 9, and
            // 2 * 1.3 = 2.6 gives 3.
            double scalingFactor = 1.3;

            // The image is 220 × 200 with no alpha channel; anything drawn outside that area is
            // clipped.
            Image _image = new Bitmap(220, 200, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics _graphics = Graphics.FromImage(_image);

            _graphics.Clear(Color.WhiteSmoke);

            Pen penBlack1 = new Pen(Color.Black, 1);
            Pen penRed = new Pen(Color.Red, 2);

            Font sansSerifFont = new Font("Microsoft Sans Serif", 8);

            SolidBrush yellowBrush = new SolidBrush(Color.Yellow);
            SolidBrush springGreenBrush = new SolidBrush(Color.FromArgb(255, 0, 231, 127));
            SolidBrush turquoiseBrush = new SolidBrush(Color.Turquoise);
            SolidBrush redBrush = new SolidBrush(Color.Red);

            // Every x offset below is measured from this centerline, so the left and right shapes
            // stay symmetric about x = 100.
            int _Neg_Xpoint_BeamCenterLine = 100;
            int _Neg_Ypoint = 40;

            // Spans x 53..147 and starts at y = -2 with height 260, so its top and bottom edges
            // fall outside the 200-pixel image and only its sides show.
            Rectangle BeamWeb = new Rectangle(_Neg_Xpoint_BeamCenterLine - 47, -2, 94, Convert.ToInt16(200 * scalingFactor) );
            // Covers x 72..128 and y 40..170. It is never drawn itself; it only supplies bounds
            // for the path, the flange plates and the centerline.
            Rectangle CapPlate = new Rectangle(_Neg_Xpoint_BeamCenterLine - 28, _Neg_Ypoint, 56, Convert.ToInt16(100 * scalingFactor));
            // Spans x 61..98, ending at the left face of the path's central strip (x 98), and
            // starts at y 53, 7 px below the path's inner flange face at y 46.
            Rectangle WeldTopWeb = new Rectangle(_Neg_Xpoint_BeamCenterLine - 39, _Neg_Ypoint + 13, 37, Convert.ToInt16(65 * scalingFactor));
            // Same top-left corner and height as WeldTopWeb but 32 wide (x 61..93), leaving a 5 px
            // gap before the strip. It is only ever outlined.
            Rectangle WeldBottomWeb = new Rectangle(_Neg_Xpoint_BeamCenterLine - 39, WeldTopWeb.Top, 32, Convert.ToInt16(65 * scalingFactor));
            // Height 9 (7 * 1.3 rounded), placed directly above CapPlate at y 31..40; the bottom
            // plate sits directly below at y 170..179.
            Rectangle FlangePlateTop = new Rectangle((_Neg_Xpoint_BeamCenterLine - CapPlate.Width / 2), CapPlate.Top - Convert.ToInt16(7 * scalingFactor), CapPlate.Width, Convert.ToInt16(7 * scalingFactor));
            Rectangle FlangePlateBottom = new Rectangle((_Neg_Xpoint_BeamCenterLine - CapPlate.Width / 2), CapPlate.Bottom, CapPlate.Width, Convert.ToInt16(7 * scalingFactor));
            // Untranslated, this straddles the top plate's right edge at x 125 (128 - 3), 5 wide
            // and 20 tall (17 + 3), covering y 29..49. It is only drawn under a translation.
            Rectangle BoltTop = new Rectangle((FlangePlateTop.Right - Convert.ToInt16(2 * scalingFactor)), FlangePlateTop.Top - 2, Convert.ToInt16(4 * scalingFactor), Convert.ToInt16(13 * scalingFactor) + 3);
            // Top is 170 - 8 - 1 = 161, so the 20 px bolt covers y 161..181 across the bottom
            // plate.
            Rectangle BoltBottom = new Rectangle((FlangePlateBottom.Right - Convert.ToInt16(2 * scalingFactor)), FlangePlateBottom.Top - Convert.ToInt16(6 * scalingFactor) - 1, Convert.ToInt16(4 * scalingFactor), Convert.ToInt16(13 * scalingFactor) + 3);

            GraphicsPath CapPlateWelded = new GraphicsPath(new System.Drawing.Point[] { new System.Drawing.Point((_Neg_Xpoint_BeamCenterLine - CapPlate.Width / 2), CapPlate.Top), new Point(_Neg_Xpoint_BeamCenterLine + CapPlate.Width / 2, CapPlate.Top), new Point(_Neg_Xpoint_BeamCenterLine + CapPlate.Width / 2, CapPlate.Top + 6), new Point(_Neg_Xpoint_BeamCenterLine + 2, CapPlate.Top + 6), new Point(_Neg_Xpoint_BeamCenterLine + 2, CapPlate.Bottom - 6), new Point(_Neg_Xpoint_BeamCenterLine + CapPlate.Width / 2, CapPlate.Bottom - 6), new Point(_Neg_Xpoint_BeamCenterLine + CapPlate.Width / 2, CapPlate.Bottom), new Point(_Neg_Xpoint_BeamCenterLine - CapPlate.Width / 2, CapPlate.Bottom), new Point(_Neg_Xpoint_BeamCenterLine - CapPlate.Width / 2, CapPlate.Bottom - 6), new Point(_Neg_Xpoint_BeamCenterLine - 2, CapPlate.Bottom - 6), new Point(_Neg_Xpoint_BeamCenterLine - 2, CapPlate.Top + 6), new Point(_Neg_Xpoint_BeamCenterLine - CapPlate.Width / 2, CapPlate.Top + 6), new Point(_Neg_Xpoint_BeamCenterLine - CapPlate.Width / 2, CapPlate.Top) }, new byte[] { (byte)PathPointType.Start, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line });

            // Order matters: the turquoise web goes down first so the green I-shape and the yellow
            // welds paint over it.
            _graphics.FillRectangle(turquoiseBrush, BeamWeb);
            _graphics.DrawRectangle(penBlack1, BeamWeb);

            _graphics.FillPath(springGreenBrush, CapPlateWelded);
            _graphics.DrawPath(penBlack1, CapPlateWelded);

            // The left weld region is filled and outlined, and the narrower WeldBottomWeb outline
            // is drawn on top of it without a fill.
            _graphics.FillRectangle(yellowBrush, WeldTopWeb);
            _graphics.DrawRectangle(penBlack1, WeldTopWeb);
            _graphics.DrawRectangle(penBlack1, WeldBottomWeb);

            // A +41 shift moves WeldTopWeb from x 61..98 to 102..139, mirroring it against the
            // strip's right face at x 102.
            _graphics.TranslateTransform(41, 0);
            _graphics.FillRectangle(yellowBrush, WeldTopWeb);
            _graphics.DrawRectangle(penBlack1, WeldTopWeb);

            // Translations accumulate, so this makes the total shift 46 and puts WeldBottomWeb at
            // x 107..139, repeating the 5 px gap on the right.
            _graphics.TranslateTransform(5, 0);
            _graphics.DrawRectangle(penBlack1, WeldBottomWeb);

            // Without this reset, the flange plates and everything after them would be drawn 46 px
            // to the right.
            _graphics.ResetTransform();
            // The string comparison is exact and case-sensitive; any other value, including null,
            // leaves the flange plates out.
            if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated")
            {
                _graphics.FillRectangle(yellowBrush, FlangePlateTop);
                _graphics.DrawRectangle(penRed, FlangePlateTop);

                _graphics.FillRectangle(yellowBrush, FlangePlateBottom);
                _graphics.DrawRectangle(penRed, FlangePlateBottom);
            }

            // Repeating the plate test means bolts can only appear on top of drawn flange plates.
            if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated" && _momentConnectionsModel.Geometry.FlangePlateConn == "Bolted")
            {

                // A -13 shift (10 * 1.3) moves both bolts to x 112..117.
                _graphics.TranslateTransform((-Convert.ToInt16(10 * scalingFactor)), 0);
                _graphics.FillRectangle(redBrush, BoltTop);
                _graphics.DrawRectangle(penBlack1, BoltTop);

                _graphics.FillRectangle(redBrush, BoltBottom);
                _graphics.DrawRectangle(penBlack1, BoltBottom);
                _graphics.ResetTransform();

                // A -56 + 13 = -43 shift puts the second pair at x 82..87, roughly mirroring the
                // first pair about x = 100.
                _graphics.TranslateTransform((-FlangePlateTop.Width + Convert.ToInt16(10 * scalingFactor)), 0);
                _graphics.FillRectangle(redBrush, BoltTop);
                _graphics.DrawRectangle(penBlack1, BoltTop);

                _graphics.FillRectangle(redBrush, BoltBottom);
                _graphics.DrawRectangle(penBlack1, BoltBottom);
                _graphics.ResetTransform();

                // Draws an edge-distance dimension above the top plate. Extension lines run at x
                // 115 and x 128 from y 26 up to 15, the dimension line is at y 19 from x 111 to
                // 132, each tick gets a short slash, and "Edge" goes at (133, 11).
                _graphics.DrawLine(penBlack1, FlangePlateTop.Right - Convert.ToInt16(10 * scalingFactor), (FlangePlateTop.Top - 5), FlangePlateTop.Right - Convert.ToInt16(10 * scalingFactor), (FlangePlateTop.Top - 16));
                _graphics.DrawLine(penBlack1, FlangePlateTop.Right, (FlangePlateTop.Top - 5), FlangePlateTop.Right, (FlangePlateTop.Top - 16));
                _graphics.DrawLine(penBlack1, FlangePlateTop.Right - Convert.ToInt16(10 * scalingFactor) - 4, (FlangePlateTop.Top - 16) + 4, (FlangePlateTop.Right + 4), (FlangePlateTop.Top - 16) + 4);
                _graphics.DrawLine(penBlack1, FlangePlateTop.Right - Convert.ToInt16(10 * scalingFactor) - 3, (FlangePlateTop.Top - 16) + 4 + 3, (FlangePlateTop.Right - Convert.ToInt16(10 * scalingFactor)) + 3, (FlangePlateTop.Top - 16) + 4 - 3);
                _graphics.DrawLine(penBlack1, FlangePlateTop.Right - 3, (FlangePlateTop.Top - 16) + 4 + 3, (FlangePlateTop.Right) + 3, (FlangePlateTop.Top - 16) + 4 - 3);
                _graphics.DrawString("Edge", sansSerifFont, Brushes.Black, (FlangePlateTop.Right + 5), (FlangePlateTop.Top - 20));
            }



            // The shared black pen is switched to dashed only for the centerline at y 105 (40 +
            // 130 / 2), x 32..182, then restored because later leaders need solid lines.
            penBlack1.DashStyle = DashStyle.Dash;
            _graphics.DrawLine(penBlack1, (CapPlate.Left - 40), (CapPlate.Top + CapPlate.Height / 2), (CapPlate.Right + 54), (CapPlate.Top + CapPlate.Height / 2));
            penBlack1.DashStyle = DashStyle.Solid;

            // Three red 2 px lines bracket the left weld region: a vertical at x 60, 2 px beyond
            // its top and bottom, with stubs pointing right (12 px at the top, 20 px at the
            // bottom).
            _graphics.DrawLine(penRed, WeldTopWeb.Left - 1, (WeldTopWeb.Bottom + 2), WeldTopWeb.Left - 1, (WeldTopWeb.Top - 2));
            _graphics.DrawLine(penRed, WeldTopWeb.Left - 2, (WeldTopWeb.Top - 1), WeldTopWeb.Left + 10, (WeldTopWeb.Top - 1));
            _graphics.DrawLine(penRed, WeldTopWeb.Left - 2, (WeldTopWeb.Bottom + 2), WeldTopWeb.Left + 18, (WeldTopWeb.Bottom + 2));

            // The same bracket mirrored on the right region under a +41 shift: the vertical lands
            // at x 141 and the stubs point left.
            _graphics.TranslateTransform(41, 0);
            _graphics.DrawLine(penRed, WeldTopWeb.Right + 2, (WeldTopWeb.Bottom + 2), WeldTopWeb.Right + 2, (WeldTopWeb.Top - 2));
            _graphics.DrawLine(penRed, WeldTopWeb.Right + 3, (WeldTopWeb.Top - 1), WeldTopWeb.Right - 10, (WeldTopWeb.Top - 1));
            _graphics.DrawLine(penRed, WeldTopWeb.Right + 3, (WeldTopWeb.Bottom + 2), WeldTopWeb.Right - 18, (WeldTopWeb.Bottom + 2));
            _graphics.ResetTransform();

            // First callout: a leader from a tip at (59, Bottom - 20) slants down to (36, Bottom),
            // then a reference line runs to x -9, past the left edge. The next three lines form a
            // small arrowhead at the tip.
            _graphics.DrawLine(penBlack1, WeldTopWeb.Left - 2, (WeldTopWeb.Bottom - 20), WeldTopWeb.Left - 25, WeldTopWeb.Bottom);
            _graphics.DrawLine(penBlack1, WeldTopWeb.Left - 25, WeldTopWeb.Bottom, WeldTopWeb.Left - 70, WeldTopWeb.Bottom);
            _graphics.DrawLine(penBlack1, WeldTopWeb.Left - 2, WeldTopWeb.Bottom - 20, (WeldTopWeb.Left - 2) - 4, (WeldTopWeb.Bottom - 20) + 7);
            _graphics.DrawLine(penBlack1, WeldTopWeb.Left - 2, WeldTopWeb.Bottom - 20, (WeldTopWeb.Left - 2) - 7, (WeldTopWeb.Bottom - 20) + 3);
            _graphics.DrawLine(penBlack1, WeldTopWeb.Left - 2 - 4, (WeldTopWeb.Bottom - 20) + 6, (WeldTopWeb.Left - 2) - 7, (WeldTopWeb.Bottom - 20) + 3);
            // A right-triangle mark hangs below the reference line, with its vertical leg at x 16
            // and its sloped side from x 26; "w" sits to its left at x 1.
            _graphics.DrawLine(penBlack1, WeldTopWeb.Left - 45, WeldTopWeb.Bottom, WeldTopWeb.Left - 45, WeldTopWeb.Bottom + 10);
            _graphics.DrawLine(penBlack1, WeldTopWeb.Left - 35, WeldTopWeb.Bottom, WeldTopWeb.Left - 45, WeldTopWeb.Bottom + 10);
            _graphics.DrawString("w", sansSerifFont, Brushes.Black, WeldTopWeb.Left - 60, WeldTopWeb.Bottom);

            // A (15, 22) shift reuses the same offsets for a second callout lower and to the
            // right. Its reference line sits 10 px lower relative to the tip, and "w" and "k"
            // flank the triangle.
            _graphics.TranslateTransform(15, 22);
            _graphics.DrawLine(penBlack1, WeldTopWeb.Left - 2, (WeldTopWeb.Bottom - 20), WeldTopWeb.Left - 30, (WeldTopWeb.Bottom + 10));
            _graphics.DrawLine(penBlack1, WeldTopWeb.Left - 30, (WeldTopWeb.Bottom + 10), WeldTopWeb.Left - 70, (WeldTopWeb.Bottom + 10));
            _graphics.DrawLine(penBlack1, WeldTopWeb.Left - 2, WeldTopWeb.Bottom - 20, (WeldTopWeb.Left - 2) - 4, (WeldTopWeb.Bottom - 20) + 7);
            _graphics.DrawLine(penBlack1, WeldTopWeb.Left - 2, WeldTopWeb.Bottom - 20, (WeldTopWeb.Left - 2) - 7, (WeldTopWeb.Bottom - 20) + 3);
            _graphics.DrawLine(penBlack1, WeldTopWeb.Left - 2 - 4, (WeldTopWeb.Bottom - 20) + 6, (WeldTopWeb.Left - 2) - 7, (WeldTopWeb.Bottom - 20) + 3);
            _graphics.DrawLine(penBlack1, WeldTopWeb.Left - 45 - 10, WeldTopWeb.Bottom + 10, WeldTopWeb.Left - 45 - 10, WeldTopWeb.Bottom + 10 + 10);
            _graphics.DrawLine(penBlack1, WeldTopWeb.Left - 35 - 10, WeldTopWeb.Bottom + 10, WeldTopWeb.Left - 45 - 10, WeldTopWeb.Bottom + 10 + 10);
            _graphics.DrawString("w", sansSerifFont, Brushes.Black, WeldTopWeb.Left - 70, WeldTopWeb.Bottom + 10);
            _graphics.DrawString("k", sansSerifFont, Brushes.Black, WeldTopWeb.Left - 42, WeldTopWeb.Bottom + 10);
            // Reset so the third callout uses absolute coordinates again.
            _graphics.ResetTransform();

            // Third callout: the tip at (66, 51) just above the weld top gets a down-right
            // arrowhead, and the leader rises to (46, 33) before the reference line runs left to x
            // -9. The triangle below it is labelled "w" and "2w".
            _graphics.DrawLine(penBlack1, WeldTopWeb.Left + 5, (WeldTopWeb.Top - 2), WeldTopWeb.Left - 15, (WeldTopWeb.Top - 20));
            _graphics.DrawLine(penBlack1, WeldTopWeb.Left - 15, (WeldTopWeb.Top - 20), WeldTopWeb.Left - 70, (WeldTopWeb.Top - 20));
            _graphics.DrawLine(penBlack1, WeldTopWeb.Left + 5, WeldTopWeb.Top - 2, (WeldTopWeb.Left + 5) - 4, (WeldTopWeb.Top - 2) - 7);
            _graphics.DrawLine(penBlack1, WeldTopWeb.Left + 5, WeldTopWeb.Top - 2, (WeldTopWeb.Left + 5) - 7, (WeldTopWeb.Top - 2) - 4);
            _graphics.DrawLine(penBlack1, WeldTopWeb.Left + 5 - 4, (WeldTopWeb.Top - 2) - 7, (WeldTopWeb.Left + 5) - 7, (WeldTopWeb.Top - 2) - 4);
            _graphics.DrawLine(penBlack1, WeldTopWeb.Left - 45, WeldTopWeb.Top - 20, WeldTopWeb.Left - 45, (WeldTopWeb.Top - 20) + 10);
            _graphics.DrawLine(penBlack1, WeldTopWeb.Left - 35, WeldTopWeb.Top - 20, WeldTopWeb.Left - 45, (WeldTopWeb.Top - 20) + 10);
            _graphics.DrawString("w", sansSerifFont, Brushes.Black, WeldTopWeb.Left - 60, (WeldTopWeb.Top - 20) + 1);
            _graphics.DrawString("2w", sansSerifFont, Brushes.Black, WeldTopWeb.Left - 34, (WeldTopWeb.Top - 20) + 1);

            // The Graphics is released first; the bitmap keeps the drawn pixels. Every object
            // created here except the returned image is then disposed.
            _graphics.Dispose();

            // Free the memory used by the pen
            penBlack1.Dispose();
            penRed.Dispose();
            sansSerifFont.Dispose();
            yellowBrush.Dispose();
            springGreenBrush.Dispose();
            redBrush.Dispose();
            turquoiseBrush.Dispose();
            CapPlateWelded.Dispose();

            return _image;

        }

        /// <summary>
        /// Draws the narrower-plate variant: a single thin weld strip left of the I-shape's central
        /// strip, outlined in red, with one callout that has marks on both sides of its reference
        /// line. The model and its Geometry must be non-null.
        /// </summary>
        public Image Graph2a(MomentConnectionsModel _momentConnectionsModel)
        {
            double scalingFactor = 1.3;

            Image _image = new Bitmap(220, 200, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics _graphics = Graphics.FromImage(_image);

            _graphics.Clear(Color.WhiteSmoke);

            Pen penBlack1 = new Pen(Color.Black, 1);
            Pen penRed = new Pen(Color.Red, 2);

            Font sansSerifFont = new Font("Microsoft Sans Serif", 8);

            SolidBrush yellowBrush = new SolidBrush(Color.Yellow);
            SolidBrush springGreenBrush = new SolidBrush(Color.FromArgb(255, 0, 231, 127));
            SolidBrush turquoiseBrush = new SolidBrush(Color.Turquoise);
            SolidBrush redBrush = new SolidBrush(Color.Red);

            int _Neg_Xpoint_BeamCenterLine = 100;
            int _Neg_Ypoint = 40;

            Rectangle BeamWeb = new Rectangle(_Neg_Xpoint_BeamCenterLine - 47, -2, 94, Convert.ToInt16(200 * scalingFactor));
            // 48 wide instead of 56, so it covers x 76..124; the path, flange plates and bolts all
            // shrink with it.
            Rectangle CapPlate = new Rectangle(_Neg_Xpoint_BeamCenterLine - 24, _Neg_Ypoint, 48, Convert.ToInt16(100 * scalingFactor));
            // A 5 px strip at x 91..96, starting at y 53, just left of the path's central strip.
            // The strip stays at x 98..102 because the path uses fixed ±2 offsets rather than
            // CapPlate's width.
            Rectangle WeldWeb = new Rectangle(_Neg_Xpoint_BeamCenterLine - 9, _Neg_Ypoint + 13, 5, Convert.ToInt16(65 * scalingFactor));
            Rectangle FlangePlateTop = new Rectangle((_Neg_Xpoint_BeamCenterLine - CapPlate.Width / 2), CapPlate.Top - Convert.ToInt16(7 * scalingFactor), CapPlate.Width, Convert.ToInt16(7 * scalingFactor));
            Rectangle FlangePlateBottom = new Rectangle((_Neg_Xpoint_BeamCenterLine - CapPlate.Width / 2), CapPlate.Bottom, CapPlate.Width, Convert.ToInt16(7 * scalingFactor));
            // Untranslated, the bolt's left edge is at x 121 (124 - 3).
            Rectangle BoltTop = new Rectangle((FlangePlateTop.Right - Convert.ToInt16(2 * scalingFactor)), FlangePlateTop.Top - 2, Convert.ToInt16(4 * scalingFactor), Convert.ToInt16(13 * scalingFactor) + 3);
            Rectangle BoltBottom = new Rectangle((FlangePlateBottom.Right - Convert.ToInt16(2 * scalingFactor)), FlangePlateBottom.Top - Convert.ToInt16(6 * scalingFactor) - 1, Convert.ToInt16(4 * scalingFactor), Convert.ToInt16(13 * scalingFactor) + 3);

            GraphicsPath BeamEndPlate = new GraphicsPath(new System.Drawing.Point[] { new System.Drawing.Point((_Neg_Xpoint_BeamCenterLine - CapPlate.Width / 2), CapPlate.Top), new Point(_Neg_Xpoint_BeamCenterLine + CapPlate.Width / 2, CapPlate.Top), new Point(_Neg_Xpoint_BeamCenterLine + CapPlate.Width / 2, CapPlate.Top + 6), new Point(_Neg_Xpoint_BeamCenterLine + 2, CapPlate.Top + 6), new Point(_Neg_Xpoint_BeamCenterLine + 2, CapPlate.Bottom - 6), new Point(_Neg_Xpoint_BeamCenterLine + CapPlate.Width / 2, CapPlate.Bottom - 6), new Point(_Neg_Xpoint_BeamCenterLine + CapPlate.Width / 2, CapPlate.Bottom), new Point(_Neg_Xpoint_BeamCenterLine - CapPlate.Width / 2, CapPlate.Bottom), new Point(_Neg_Xpoint_BeamCenterLine - CapPlate.Width / 2, CapPlate.Bottom - 6), new Point(_Neg_Xpoint_BeamCenterLine - 2, CapPlate.Bottom - 6), new Point(_Neg_Xpoint_BeamCenterLine - 2, CapPlate.Top + 6), new Point(_Neg_Xpoint_BeamCenterLine - CapPlate.Width / 2, CapPlate.Top + 6), new Point(_Neg_Xpoint_BeamCenterLine - CapPlate.Width / 2, CapPlate.Top) }, new byte[] { (byte)PathPointType.Start, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line });

            _graphics.FillRectangle(turquoiseBrush, BeamWeb);
            _graphics.DrawRectangle(penBlack1, BeamWeb);

            _graphics.FillPath(springGreenBrush, BeamEndPlate);
            _graphics.DrawPath(penBlack1, BeamEndPlate);

            // Unlike Graph2's black weld outlines, this strip is outlined with the 2 px red pen.
            _graphics.FillRectangle(yellowBrush, WeldWeb);
            _graphics.DrawRectangle(penRed, WeldWeb);

            if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated")
            {
                _graphics.FillRectangle(yellowBrush, FlangePlateTop);
                _graphics.DrawRectangle(penRed, FlangePlateTop);

                _graphics.FillRectangle(yellowBrush, FlangePlateBottom);
                _graphics.DrawRectangle(penRed, FlangePlateBottom);
            }

            if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated" && _momentConnectionsModel.Geometry.FlangePlateConn == "Bolted")
            {

                // A -13 shift puts the first bolt pair at x 108..113.
                _graphics.TranslateTransform((-Convert.ToInt16(10 * scalingFactor)), 0);
                _graphics.FillRectangle(redBrush, BoltTop);
                _graphics.DrawRectangle(penBlack1, BoltTop);

                _graphics.FillRectangle(redBrush, BoltBottom);
                _graphics.DrawRectangle(penBlack1, BoltBottom);
                _graphics.ResetTransform();

                // A -48 + 13 = -35 shift puts the second pair at x 86..91.
                _graphics.TranslateTransform((-FlangePlateTop.Width + Convert.ToInt16(10 * scalingFactor)), 0);
                _graphics.FillRectangle(redBrush, BoltTop);
                _graphics.DrawRectangle(penBlack1, BoltTop);

                _graphics.FillRectangle(redBrush, BoltBottom);
                _graphics.DrawRectangle(penBlack1, BoltBottom);
                _graphics.ResetTransform();

                // Here the extension lines fall at x 111 and x 124.
                _graphics.DrawLine(penBlack1, FlangePlateTop.Right - Convert.ToInt16(10 * scalingFactor), (FlangePlateTop.Top - 5), FlangePlateTop.Right - Convert.ToInt16(10 * scalingFactor), (FlangePlateTop.Top - 16));
                _graphics.DrawLine(penBlack1, FlangePlateTop.Right, (FlangePlateTop.Top - 5), FlangePlateTop.Right, (FlangePlateTop.Top - 16));
                _graphics.DrawLine(penBlack1, FlangePlateTop.Right - Convert.ToInt16(10 * scalingFactor) - 4, (FlangePlateTop.Top - 16) + 4, (FlangePlateTop.Right + 4), (FlangePlateTop.Top - 16) + 4);
                _graphics.DrawLine(penBlack1, FlangePlateTop.Right - Convert.ToInt16(10 * scalingFactor) - 3, (FlangePlateTop.Top - 16) + 4 + 3, (FlangePlateTop.Right - Convert.ToInt16(10 * scalingFactor)) + 3, (FlangePlateTop.Top - 16) + 4 - 3);
                _graphics.DrawLine(penBlack1, FlangePlateTop.Right - 3, (FlangePlateTop.Top - 16) + 4 + 3, (FlangePlateTop.Right) + 3, (FlangePlateTop.Top - 16) + 4 - 3);
                _graphics.DrawString("Edge", sansSerifFont, Brushes.Black, (FlangePlateTop.Right + 5), (FlangePlateTop.Top - 20));
            }


            penBlack1.DashStyle = DashStyle.Dash;
            // The centerline starts 50 px left of CapPlate, at x 26, and ends at x 178.
            _graphics.DrawLine(penBlack1, (CapPlate.Left - 50), (CapPlate.Top + CapPlate.Height / 2), (CapPlate.Right + 54), (CapPlate.Top + CapPlate.Height / 2));
            penBlack1.DashStyle = DashStyle.Solid;

            // Red verticals at x 91 and x 97 run the strip's full height, extending 1 px below it.
            _graphics.DrawLine(penRed, WeldWeb.Left, (WeldWeb.Bottom + 1), WeldWeb.Left, WeldWeb.Top);

            _graphics.DrawLine(penRed, WeldWeb.Right + 1, (WeldWeb.Bottom + 1), WeldWeb.Right + 1, (WeldWeb.Top ));

            // The leader tip at (89, Bottom - 20) slants down to (66, Bottom), and the reference
            // line ends at x 21.
            _graphics.DrawLine(penBlack1, WeldWeb.Left - 2, (WeldWeb.Bottom - 20), WeldWeb.Left - 25, WeldWeb.Bottom);
            _graphics.DrawLine(penBlack1, WeldWeb.Left - 25, WeldWeb.Bottom, WeldWeb.Left - 70, WeldWeb.Bottom);
            _graphics.DrawLine(penBlack1, WeldWeb.Left - 2, WeldWeb.Bottom - 20, (WeldWeb.Left - 2) - 4, (WeldWeb.Bottom - 20) + 7);
            _graphics.DrawLine(penBlack1, WeldWeb.Left - 2, WeldWeb.Bottom - 20, (WeldWeb.Left - 2) - 7, (WeldWeb.Bottom - 20) + 3);
            _graphics.DrawLine(penBlack1, WeldWeb.Left - 2 - 4, (WeldWeb.Bottom - 20) + 6, (WeldWeb.Left - 2) - 7, (WeldWeb.Bottom - 20) + 3);
            // Two triangle marks mirror each other across the reference line, vertical legs at x
            // 41 and sloped sides from x 51: one hangs below, one stands above. "w" is placed at x
            // 26.
            _graphics.DrawLine(penBlack1, WeldWeb.Left - 45 - 5, WeldWeb.Bottom, WeldWeb.Left - 45 - 5, WeldWeb.Bottom + 10);
            _graphics.DrawLine(penBlack1, WeldWeb.Left - 35 - 5, WeldWeb.Bottom, WeldWeb.Left - 45 - 5, WeldWeb.Bottom + 10);
            _graphics.DrawLine(penBlack1, WeldWeb.Left - 45 - 5, WeldWeb.Bottom, WeldWeb.Left - 45 - 5, WeldWeb.Bottom - 10);
            _graphics.DrawLine(penBlack1, WeldWeb.Left - 35 - 5, WeldWeb.Bottom, WeldWeb.Left - 45 - 5, WeldWeb.Bottom - 10);
            _graphics.DrawString("w", sansSerifFont, Brushes.Black, WeldWeb.Left - 60 - 5, WeldWeb.Bottom);


            // As in Graph2, the Graphics is disposed before the pens, font, brushes and path; the
            // returned bitmap remains the caller's to dispose.
            _graphics.Dispose();

            // Free the memory used by the pen
            penBlack1.Dispose();
            penRed.Dispose();
            sansSerifFont.Dispose();
            yellowBrush.Dispose();
            springGreenBrush.Dispose();
            redBrush.Dispose();
            turquoiseBrush.Dispose();
            BeamEndPlate.Dispose();

            return _image;

        }
    }
}
