/*
 * Renders a small fixed-size side-view preview of a beam-to-support moment connection from the
 * model's dimensions and returns it as a bitmap. Each model dimension is multiplied by one scale
 * factor and turned into a whole-pixel rectangle. These rectangles are laid out around a vertical
 * support face line at x = 25 and a beam mid-depth line at y = 31. The support is painted under or
 * over the beam depending on its type, copes are erased out of the beam, and the vertical plate
 * and its red ticks are painted last. Later fills cover earlier ones, so the drawing order decides
 * which parts stay visible.
 */
using MomentConnectionsManager.Models;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace MomentConnectionsManager.Services
{
    public partial class GraphServices
    {
        /// <summary>
        /// The returned 75 by 62 pixel bitmap is not disposed here, so the caller owns it; the
        /// pens, brushes, path and Graphics made along the way are disposed before returning.
        /// </summary>
        public Image Graph4a(MomentConnectionsModel _momentConnectionsModel, int currentDPI)
        {
            // Pixels per model length unit. When the depth term is the smaller one, the beam
            // always spans 120 times the multiplier in pixels. For "us" units with Depth 12, 120 /
            // 12 = 10 is below 14, so the scale is 10 * 0.35 = 3.5 and the beam is 42 pixels deep.
            double scaleFactor;
            if (_momentConnectionsModel.UnitsVariables.Units == "us")
            {
                scaleFactor = Math.Min(14, 120 / _momentConnectionsModel.Properties.Depth) * 0.35;
            }
            else
            {
                // Any Units value other than exactly "us", null included, lands here; the cap is
                // divided by 2.54, the inch-to-centimetre ratio, and the multiplier becomes 1.1.
                scaleFactor = Math.Min(14 / 2.54, 120 / _momentConnectionsModel.Properties.Depth) * 1.1;
            }
            // The size is fixed whatever the model, so any shape placed beyond 75 by 62 pixels is
            // simply clipped.
            Image image = new Bitmap(75, 62, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics graph = Graphics.FromImage(image);
            // The background colour matters later, because copes erase parts of the beam by
            // filling with this same colour.
            graph.Clear(Color.WhiteSmoke);
            Pen blackThin = new Pen(Color.Black, 1);
            StringFormat layout = new StringFormat();
            layout.Alignment = StringAlignment.Center;
            SolidBrush yellowBrush = new SolidBrush(Color.Yellow);
            SolidBrush pad = new SolidBrush(Color.FromArgb(255, 0, 231, 127));
            SolidBrush newMaterialBrushSPR = new SolidBrush(Color.SpringGreen);
            SolidBrush darkTurquoiseBrush = new SolidBrush(Color.DarkTurquoise);
            SolidBrush turquoiseBrush = new SolidBrush(Color.Turquoise);
            SolidBrush red_bmp = new SolidBrush(Color.Red);
            SolidBrush whiteSmoke = new SolidBrush(Color.WhiteSmoke);
            // Support face line (x) and beam mid-depth line (y) in pixels; every rectangle below
            // is positioned relative to these two values.
            int prevMemberCentralLine = 25;
            int prevMemberFlagePos = 31;
            // Column-flange support body spanning x = -37 to 25 and y = -2 to 248, so only its
            // right edge at the face line falls inside the bitmap and it reads as a column running
            // past the top and bottom.
            Rectangle prevMember = new Rectangle(prevMemberCentralLine - 62, -2, 62, 250);
            // Same body narrowed by the flange thickness plus one pixel, leaving a flange strip
            // against the face line. With Tf_support 0.5 and scale 3.5, 0.5 * 3.5 + 1 = 2.75
            // rounds to 3, so the width is 59 and this web part ends at x = 22.
            Rectangle prevMemberWeb = new Rectangle(prevMember.Left, prevMember.Top, prevMember.Width - Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * scaleFactor + 1), prevMember.Height);
            // Column-web case: the flange seen edge-on, Bf_support wide, centred on the web
            // mid-line at 25 - Tw_support / 2 * scale, full height. Convert.ToInt16 rounds
            // fractional values to the nearest whole pixel, halves going to the even neighbour,
            // and throws OverflowException outside the Int16 range.
            Rectangle prevMemberFlange = new Rectangle(prevMemberCentralLine - Convert.ToInt16(_momentConnectionsModel.Properties.Tw_support / 2 * scaleFactor) - Convert.ToInt16(_momentConnectionsModel.Properties.Bf_support / 2 * scaleFactor), -2, Convert.ToInt16(_momentConnectionsModel.Properties.Bf_support * scaleFactor), 250);
            // Web of the column-web support, whose right face sits on the face line at x = 25.
            Rectangle prevMemberWebFromFlange = new Rectangle(prevMemberCentralLine - Convert.ToInt16(_momentConnectionsModel.Properties.Tw_support * scaleFactor), -2, Convert.ToInt16(_momentConnectionsModel.Properties.Tw_support * scaleFactor), 250);
            // Bounding box for the beam-web support section, placed horizontally like the
            // column-web flange; its top lines up with the top of the supported beam (mid-line
            // minus half of Depth), while its height uses Depth_support.
            Rectangle prevMemberDref = new Rectangle(prevMemberCentralLine - Convert.ToInt16(_momentConnectionsModel.Properties.Tw_support / 2 * scaleFactor) - Convert.ToInt16(_momentConnectionsModel.Properties.Bf_support / 2 * scaleFactor), prevMemberFlagePos - Convert.ToInt16(_momentConnectionsModel.Properties.Depth / 2 * scaleFactor), Convert.ToInt16(_momentConnectionsModel.Properties.Bf_support * scaleFactor), Convert.ToInt16(_momentConnectionsModel.Properties.Depth_support * scaleFactor));
            // Supported beam starting at the face line plus the setback and centred on y = 31; the
            // 300-pixel width runs it off the right edge. With Depth 12 and scale 3.5, half the
            // depth is 21 pixels, so the top is at 10 and the height is 42.
            Rectangle newMemberWeld = new Rectangle(prevMemberCentralLine + Convert.ToInt16(_momentConnectionsModel.Calculations.BeamSetback_Use * scaleFactor), prevMemberFlagePos - Convert.ToInt16(_momentConnectionsModel.Properties.Depth / 2 * scaleFactor), 300, Convert.ToInt16(_momentConnectionsModel.Properties.Depth * scaleFactor));
            // Web region, inset at the top by the flange thickness plus one pixel, with height
            // (Depth - 2 Tf) * scale minus one, so the outer rectangle shows above and below it as
            // flanges. With Tf 0.6 and scale 3.5, the top is 10 + round(3.1) = 13 and the height
            // is round(37.8) - 1 = 37.
            Rectangle newMemberSeat = new Rectangle(newMemberWeld.Left, newMemberWeld.Top + Convert.ToInt16(_momentConnectionsModel.Properties.Tf * scaleFactor + 1), newMemberWeld.Width, Convert.ToInt16((_momentConnectionsModel.Properties.Depth - 2 * _momentConnectionsModel.Properties.Tf) * scaleFactor) - 1);
            Rectangle newMemberFlange = new Rectangle(prevMemberCentralLine, newMemberWeld.Top - 3, Convert.ToInt16(_momentConnectionsModel.Geometry.FlangePlateLengthWelded * scaleFactor), 3);
            // Vertical plate 3 pixels wide on the face line, reaching 7 pixels above and 7 below
            // the beam (height plus 14).
            Rectangle newMemberWebVPL = new Rectangle(prevMemberCentralLine, newMemberWeld.Top - 7, 3, newMemberWeld.Height + 14);
            // Small 8 by 2 tick starting one pixel inside the support web's right edge and 3
            // pixels below the plate top; it is stamped further down by translating the graphics.
            Rectangle newMemberWebH = new Rectangle(prevMemberWeb.Right - 1, newMemberWebVPL.Top + 3, 8, 2);
            Rectangle connector = new Rectangle(prevMemberCentralLine, prevMemberFlagePos - Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorLength / 2 * scaleFactor), Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorWidth * scaleFactor), Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorLength * scaleFactor));
            if (_momentConnectionsModel.Geometry.ShearConnectionType == "Tee")
            {
                Rectangle prevMemberConnectorTF = new Rectangle(connector.Left, connector.Top, Convert.ToInt16(_momentConnectionsModel.Properties.Tf_tee * scaleFactor), connector.Height);
                Rectangle prevMemberConnectorWEB = new Rectangle(prevMemberWeb.Right - 2, connector.Top + Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge * scaleFactor) - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 4 * scaleFactor), Convert.ToInt16((_momentConnectionsModel.Properties.Tf_support + _momentConnectionsModel.Properties.Tf_tee) * scaleFactor) + 4, Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * scaleFactor));
            }
            else
            {
                Rectangle prevMemberConnectorTF = new Rectangle(connector.Left, connector.Top, Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorThickness * scaleFactor), connector.Height);
                Rectangle prevMemberConnectorWEB = new Rectangle(prevMemberWeb.Right - 2, connector.Top + Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge * scaleFactor) - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 4 * scaleFactor), Convert.ToInt16((_momentConnectionsModel.Properties.Tf_support + _momentConnectionsModel.Calculations.ConnectorThickness) * scaleFactor) + 4, Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * scaleFactor + 1));
            }
            Rectangle prevMemberBolt1 = new Rectangle(connector.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorHorizontalEdge * scaleFactor) - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * scaleFactor), connector.Top + Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge * scaleFactor) - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * scaleFactor), Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn * scaleFactor), Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn * scaleFactor));
            // Top cope: a CopeLengthTop by CopeHeightTop corner cut from the top-left of the beam.
            Rectangle newMemberCopeT = new Rectangle(newMemberWeld.Left, newMemberWeld.Top, Convert.ToInt16(_momentConnectionsModel.Geometry.CopeLengthTop * scaleFactor), Convert.ToInt16(_momentConnectionsModel.Geometry.CopeHeightTop * scaleFactor));
            // Bottom cope anchored on the beam's bottom edge. The extra pixel of height lets the
            // fill also cover the row where the beam outline was drawn, because a 1-pixel
            // DrawRectangle outline lies on the Bottom coordinate, one row past the filled area.
            Rectangle newMemberCopeB = new Rectangle(newMemberWeld.Left, newMemberWeld.Bottom - Convert.ToInt16(_momentConnectionsModel.Geometry.CopeHeightBottom * scaleFactor), Convert.ToInt16(_momentConnectionsModel.Geometry.CopeLengthBottom * scaleFactor), Convert.ToInt16(_momentConnectionsModel.Geometry.CopeHeightBottom * scaleFactor) + 1);
            // I-shaped outline of the supporting beam in section. The top flange spans the whole
            // box and the web lies between 25 - Tw_support * scale and the face line, then comes
            // the bottom flange; each flange is Tf_support thick. The type bytes mark the first
            // point as the path start and the other twelve as straight segments that return to the
            // start.
            GraphicsPath supportWebPath = new GraphicsPath(new[] { new Point(prevMemberDref.Left, prevMemberDref.Top), new Point(prevMemberDref.Right, prevMemberDref.Top), new Point(prevMemberDref.Right, prevMemberDref.Top + Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * scaleFactor)), new Point(prevMemberCentralLine, prevMemberDref.Top + Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * scaleFactor)), new Point(prevMemberCentralLine, prevMemberDref.Bottom - Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * scaleFactor)), new Point(prevMemberDref.Right, prevMemberDref.Bottom - Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * scaleFactor)), new Point(prevMemberDref.Right, prevMemberDref.Bottom), new Point(prevMemberDref.Left, prevMemberDref.Bottom), new Point(prevMemberDref.Left, prevMemberDref.Bottom - Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * scaleFactor)), new Point(prevMemberCentralLine - Convert.ToInt16(_momentConnectionsModel.Properties.Tw_support * scaleFactor), prevMemberDref.Bottom - Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * scaleFactor)), new Point(prevMemberCentralLine - Convert.ToInt16(_momentConnectionsModel.Properties.Tw_support * scaleFactor), prevMemberDref.Top + Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * scaleFactor)), new Point(prevMemberDref.Left, prevMemberDref.Top + Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * scaleFactor)), new Point(prevMemberDref.Left, prevMemberDref.Top) }, new byte[] { 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 });
            // The column-web support is painted before the beam so the beam covers it where they
            // overlap; the darker web is filled over the flange.
            if (_momentConnectionsModel.Geometry.SupportType == "Column-Web")
            {
                graph.FillRectangle(turquoiseBrush, prevMemberFlange);
                graph.FillRectangle(darkTurquoiseBrush, prevMemberWebFromFlange);
                graph.DrawRectangle(blackThin, prevMemberFlange);
                graph.DrawRectangle(blackThin, prevMemberWebFromFlange);
            }
            // The whole beam is filled in the pad colour first, then the web region over it,
            // leaving only the flange strips in the first colour.
            graph.FillRectangle(pad, newMemberWeld);
            graph.FillRectangle(newMaterialBrushSPR, newMemberSeat);
            graph.DrawRectangle(blackThin, newMemberWeld);
            graph.DrawRectangle(blackThin, newMemberSeat);
            // Only the exact lowercase "y" draws a cope; the corner is erased with the background
            // colour and its lower and right edges are drawn as the new outline.
            if (_momentConnectionsModel.Geometry.BeamIsCopedTop == "y")
            {
                graph.FillRectangle(whiteSmoke, newMemberCopeT);
                graph.DrawLine(blackThin, newMemberCopeT.Left, newMemberCopeT.Bottom, newMemberCopeT.Right, newMemberCopeT.Bottom);
                graph.DrawLine(blackThin, newMemberCopeT.Right, newMemberCopeT.Top, newMemberCopeT.Right, newMemberCopeT.Bottom);
            }
            // Mirror of the top cope: the new outline is the cope's top edge plus its right edge,
            // which stops one pixel short of the bottom.
            if (_momentConnectionsModel.Geometry.BeamIsCopedBottom == "y")
            {
                graph.FillRectangle(whiteSmoke, newMemberCopeB);
                graph.DrawLine(blackThin, newMemberCopeB.Left, newMemberCopeB.Top, newMemberCopeB.Right, newMemberCopeB.Top);
                graph.DrawLine(blackThin, newMemberCopeB.Right, newMemberCopeB.Top, newMemberCopeB.Right, newMemberCopeB.Bottom - 1);
            }
            // Column-flange and beam-web supports are painted after the beam and copes, so the
            // support wins where they overlap; a SupportType matching none of the three names
            // draws no support.
            if (_momentConnectionsModel.Geometry.SupportType == "Column-Flange")
            {
                graph.FillRectangle(darkTurquoiseBrush, prevMember);
                graph.FillRectangle(turquoiseBrush, prevMemberWeb);
                graph.DrawRectangle(blackThin, prevMember);
                graph.DrawRectangle(blackThin, prevMemberWeb);
            }
            else if (_momentConnectionsModel.Geometry.SupportType == "Beam-Web")
            {
                graph.FillPath(darkTurquoiseBrush, supportWebPath);
                graph.DrawPath(blackThin, supportWebPath);
            }
            graph.TranslateTransform(0, Convert.ToInt16(_momentConnectionsModel.Geometry.BoltVerticalSpacing * scaleFactor));
            for (int i = 3; i < _momentConnectionsModel.Geometry.BoltRows + 1; i++)
            {
                graph.TranslateTransform(0, Convert.ToInt16(_momentConnectionsModel.Geometry.BoltVerticalSpacing * scaleFactor));
            }
            graph.ResetTransform();
            // Plate and ticks come last so they sit over both the support and the beam.
            graph.FillRectangle(yellowBrush, newMemberWebVPL);
            graph.DrawRectangle(blackThin, newMemberWebVPL);
            graph.FillRectangle(red_bmp, newMemberWebH);
            graph.DrawRectangle(blackThin, newMemberWebH);
            // Translations accumulate, so the five ticks land 0, 9, 24, 39 and 48 pixels below the
            // first position; these steps are fixed pixels and do not follow the scale factor.
            graph.TranslateTransform(0, 9);
            graph.FillRectangle(red_bmp, newMemberWebH);
            graph.DrawRectangle(blackThin, newMemberWebH);
            graph.TranslateTransform(0, 15);
            graph.FillRectangle(red_bmp, newMemberWebH);
            graph.DrawRectangle(blackThin, newMemberWebH);
            graph.TranslateTransform(0, 15);
            graph.FillRectangle(red_bmp, newMemberWebH);
            graph.DrawRectangle(blackThin, newMemberWebH);
            graph.TranslateTransform(0, 9);
            graph.FillRectangle(red_bmp, newMemberWebH);
            graph.DrawRectangle(blackThin, newMemberWebH);
            graph.ResetTransform();
            // Disposing the Graphics only releases the drawing surface; the bitmap keeps
            // everything drawn on it.
            graph.Dispose();
            blackThin.Dispose();
            yellowBrush.Dispose();
            pad.Dispose();
            red_bmp.Dispose();
            layout.Dispose();
            newMaterialBrushSPR.Dispose();
            darkTurquoiseBrush.Dispose();
            turquoiseBrush.Dispose();
            whiteSmoke.Dispose();
            supportWebPath.Dispose();
            return image;
        }
    }
}
