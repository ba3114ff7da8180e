/*
 * Draws two report images with GDI+: a plan view of a beam framed by an end plate into a column,
 * and a summary of capacity ratios with pass/fail marks. Each method builds its own bitmap, pens,
 * brushes and fonts, and draws in a fixed order so later shapes paint over earlier ones. It then
 * disposes the drawing objects and returns the bitmap for the caller to keep. Font sizes are
 * divided by the passed DPI, so at 96 DPI 792 / 96 gives 8.25 points.
 */
using System;
using System.Drawing;

using System.Drawing.Drawing2D;
using MomentConnectionsManager.Models;

namespace MomentConnectionsManager.Services
{
    
    public partial class GraphServices
    {
        /// <summary>
        /// Model dimensions are multiplied by zoom, a scale chosen so the beam depth plus a margin
        /// fits across 200 pixels. The column lies left of the origin xO and the beam lies right of
        /// it.
        /// </summary>
        public Image Graph6_EndPlate(MomentConnectionsModel _momentConnectionsModel, int currentDPI)
        {
			double zoom;
			// The margin is larger for 8ES plates and for units other than "us". For a 12.2-deep
			// US beam with a non-8ES plate, zoom = 200 / 20.2 * 1.1 ≈ 10.89 pixels per unit.
			if (_momentConnectionsModel.Geometry.EndPlateType != "8ES")
			{
				if (_momentConnectionsModel.UnitsVariables.Units == "us")
				{
					zoom = 200 / (_momentConnectionsModel.Properties.Depth + 8) * 1.1;
				}
				else
				{
					zoom = 200 / (_momentConnectionsModel.Properties.Depth + 20) * 1.1;
				}
			}
			else if (_momentConnectionsModel.UnitsVariables.Units == "us")
			{
				zoom = 200 / (_momentConnectionsModel.Properties.Depth + 14) * 1.1;
			}
			else
			{
				zoom = 200 / (_momentConnectionsModel.Properties.Depth + 36) * 1.1;
			}
			var image = new Bitmap(240, 180, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
			Graphics g = Graphics.FromImage(image);
            g.Clear(Color.White);
            Pen p6 = new Pen(Color.Black, 1);
            StringFormat drawFormatCenter = new StringFormat();
            drawFormatCenter.Alignment = StringAlignment.Center;
            Font drawFont = new Font("Microsoft Sans Serif", (float)(792d / currentDPI));
            // 672 / 96 = 7, and at 144 DPI 4.67.
            Font drawFont1 = new Font("Microsoft Sans Serif", 672f / currentDPI);
            SolidBrush ysb = new SolidBrush(Color.Yellow);
            SolidBrush bsb = new SolidBrush(Color.FromArgb(255, 0, 231, 127));
            SolidBrush gsb = new SolidBrush(Color.SpringGreen);
            SolidBrush asb = new SolidBrush(Color.DarkTurquoise);
            SolidBrush rsb = new SolidBrush(Color.Red);
			int xO = 60;
			int yO = 90;

			// Convert.ToInt16 rounds to the nearest integer (ties to even) and throws
			// OverflowException if a scaled value leaves the Int16 range. rect1 is the column's
			// bounding box: Depth_support wide, Bf_support tall, ending at xO and centered on yO.
			Rectangle rect1 = new(xO - System.Convert.ToInt16(_momentConnectionsModel.Properties.Depth_support * zoom), yO - System.Convert.ToInt16(_momentConnectionsModel.Properties.Bf_support / 2 * zoom), System.Convert.ToInt16(_momentConnectionsModel.Properties.Depth_support * zoom), System.Convert.ToInt16(_momentConnectionsModel.Properties.Bf_support * zoom));
			Rectangle rect4 = new(xO, yO - System.Convert.ToInt16(_momentConnectionsModel.Properties.Bf / 2 * zoom), System.Convert.ToInt16(200 * zoom), System.Convert.ToInt16(_momentConnectionsModel.Properties.Bf * zoom));
			Rectangle rect5 = new(xO, yO - System.Convert.ToInt16(_momentConnectionsModel.Properties.Tw / 2 * zoom), System.Convert.ToInt16(200 * zoom), System.Convert.ToInt16(_momentConnectionsModel.Properties.Tw * zoom));
			Rectangle rectEnd = new(xO, yO - System.Convert.ToInt16(_momentConnectionsModel.Geometry.EndPlateWidth / 2 * zoom), System.Convert.ToInt16(_momentConnectionsModel.Geometry.EndPlateThickness * zoom), System.Convert.ToInt16(_momentConnectionsModel.Geometry.EndPlateWidth * zoom));
			// The bolt bar spans the support flange and the plate, plus 3 pixels on each side. Its
			// top is BoltDiameter/3 above the HorEdge_EndPlate line and its height is
			// BoltDiameter/1.5, so the bar is centered on that line.
			Rectangle rectBolt9 = new(xO - System.Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * zoom) - 3, rectEnd.Top + System.Convert.ToInt16(_momentConnectionsModel.Geometry.HorEdge_EndPlate * zoom) - System.Convert.ToInt16((_momentConnectionsModel.Calculations.BoltDiameter_MomentConn / 3.0) * zoom), System.Convert.ToInt16((_momentConnectionsModel.Properties.Tf_support + _momentConnectionsModel.Geometry.EndPlateThickness) * zoom) + 6, System.Convert.ToInt16((_momentConnectionsModel.Calculations.BoltDiameter_MomentConn / 1.5) * zoom));
			// The stiffener starts at the plate's beam-side edge and is half of (EndPlateLength -
			// Depth), divided by 0.577, long. For example, 20 and 12.2 give 3.9 / 0.577 ≈ 6.76
			// model units.
			Rectangle rectStiff = new(rectEnd.Right, yO - System.Convert.ToInt16(_momentConnectionsModel.Geometry.StiffenerThickness / 2 * zoom), System.Convert.ToInt16((_momentConnectionsModel.Calculations.EndPlateLength - _momentConnectionsModel.Properties.Depth) / 2 / 0.577 * zoom), System.Convert.ToInt16(_momentConnectionsModel.Geometry.StiffenerThickness * zoom));

			// The 13 points trace the column's I-shape. Two strips Tf_support wide sit at rect1's
			// left and right, joined by a web strip Tw_support tall centered on yO. The last point
			// repeats the first to close the outline.
			Point[] ptsIPerimeter2 = [new Point(rect1.Left, rect1.Top), new Point(rect1.Left + System.Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * zoom), rect1.Top), new Point(rect1.Left + System.Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * zoom), yO - System.Convert.ToInt16(_momentConnectionsModel.Properties.Tw_support / 2 * zoom)), new Point(rect1.Right - System.Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * zoom), yO - System.Convert.ToInt16(_momentConnectionsModel.Properties.Tw_support / 2 * zoom)), new Point(rect1.Right - System.Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * zoom), rect1.Top), new Point(rect1.Right, rect1.Top), new Point(rect1.Right, rect1.Bottom), new Point(rect1.Right - System.Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * zoom), rect1.Bottom), new Point(rect1.Right - System.Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * zoom), yO + System.Convert.ToInt16(_momentConnectionsModel.Properties.Tw_support / 2 * zoom)), new Point(rect1.Left + System.Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * zoom), yO + System.Convert.ToInt16(_momentConnectionsModel.Properties.Tw_support / 2 * zoom)), new Point(rect1.Left + System.Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * zoom), rect1.Bottom), new Point(rect1.Left, rect1.Bottom), new Point(rect1.Left, rect1.Top)]; //Column Section
			using GraphicsPath gp9 = new(ptsIPerimeter2, [0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1]);
			// The yellow box is filled before the column path, so the column paints over it.
			// Yellow then shows only in the gaps between the flanges above and below the web.
			if (_momentConnectionsModel.Geometry.ContinuityPlates == "y")
			{
				g.FillRectangle(ysb, rect1);
				g.DrawRectangle(p6, rect1);
			}
			g.FillPath(asb, gp9);
			g.DrawPath(p6, gp9);
			g.FillRectangle(gsb, rect4);
			g.FillRectangle(bsb, rect5);
			g.DrawRectangle(p6, rect4);
			g.DrawRectangle(p6, rect5);
			g.FillRectangle(ysb, rectEnd);
			g.DrawRectangle(p6, rectEnd);
			// Every plate type other than "4E" gets a stiffener, including values that are not
			// recognised.
			if (_momentConnectionsModel.Geometry.EndPlateType != "4E")
			{
				g.FillRectangle(ysb, rectStiff);
				g.DrawRectangle(p6, rectStiff);
			}
			g.FillRectangle(rsb, rectBolt9);
			g.DrawRectangle(p6, rectBolt9);
			// The shift is the plate width minus twice the edge distance. It moves the copy of the
			// bolt bar from the top bolt line to the bottom one, at the same distance from the
			// bottom edge.
			g.TranslateTransform(0, rectEnd.Height - System.Convert.ToInt16(_momentConnectionsModel.Geometry.HorEdge_EndPlate * 2 * zoom));
			g.FillRectangle(rsb, rectBolt9);
			g.DrawRectangle(p6, rectBolt9);
			// The reset places the labels that follow in untranslated pixel coordinates. Those
			// labels sit at fixed offsets that do not follow zoom.
			g.ResetTransform();
			g.DrawString("CL", drawFont, Brushes.Black, 195,yO-14);
			g.DrawString(_momentConnectionsModel.Properties.BeamDesignation, drawFont, Brushes.Black, 185, yO+2);
			g.DrawString("Support", drawFont, Brushes.Black, xO - 57, rect1.Top - 14 - 23);
			g.DrawString(_momentConnectionsModel.Properties.SupportDesignation, drawFont, Brushes.Black, xO - 57, rect1.Top + 4 - 23);
			// The leader runs from the bottom bolt line at the plate edge down to 25 pixels below
			// the plate, then 10 pixels right toward the label.
			g.DrawLine(p6, rectEnd.Right, rectEnd.Bottom - System.Convert.ToInt16(_momentConnectionsModel.Geometry.HorEdge_EndPlate * zoom), rectEnd.Right+20, rectEnd.Bottom+25);
			g.DrawLine(p6, rectEnd.Right + 20, rectEnd.Bottom + 25, rectEnd.Right + 20+10, rectEnd.Bottom + 25);
			g.DrawString(_momentConnectionsModel.Materials.BoltDiameterString_MomentConn + "\" DIAM BOLTS", drawFont1, Brushes.Black, rectEnd.Right + 20+15, rectEnd.Bottom +30- 12);
			if (_momentConnectionsModel.Geometry.ContinuityPlates == "y")
			{
				g.DrawString(_momentConnectionsModel.Properties.Tf.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont, Brushes.Black, xO - 57, rect1.Bottom + 5);
				g.DrawString("Cont. PL", drawFont, Brushes.Black, xO - 57, rect1.Bottom + 18);
			}
			g.Dispose();
			p6.Dispose();
			drawFont.Dispose();
			ysb.Dispose();
			bsb.Dispose();
			rsb.Dispose();
			drawFormatCenter.Dispose();
			drawFont1.Dispose();
			gsb.Dispose();
			asb.Dispose();
			return image;
        }


		/// <summary>
		/// Writes four rows, each with a value at x 210 and a mark at x 250. phi_Rn_Min and
		/// phi_Mn_Min are only read here.
		/// </summary>
		public Image Graph7(MomentConnectionsModel _momentConnectionsModel, int currentDPI, ref double phi_Rn_Min, ref double phi_Mn_Min)
		{
			var image = new Bitmap(270, 180, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
			Graphics g = Graphics.FromImage(image);
			g.Clear(Color.White);
			StringFormat drawFormatCenter = new();
			drawFormatCenter.Alignment = StringAlignment.Center;
			Font drawFont = new("Microsoft Sans Serif", (float)(792d / currentDPI));
			Font drawFontBold = new("Microsoft Sans Serif", (float)(792d / currentDPI), FontStyle.Bold);
			Font drawFont11 = new("Wingdings", 1152f / currentDPI);

			g.DrawString("DESIGN SUMMARY", drawFontBold, Brushes.Black, 140, 25, drawFormatCenter);
			g.DrawLine(Pens.Black, new Point(20, 40), new Point(260, 40));

			g.DrawString("Moment Connection Strength  .....", drawFont, Brushes.Black, 20, 50);
			// With M_Max 90 and phi_Mn_Min 100 this shows 0.90 with the green Wingdings glyph.
			// Exactly 1.00 also passes because the test is strictly greater than 1.0. A zero
			// capacity gives Infinity (shows X), or NaN if the demand is also zero, which fails
			// the test and shows the green glyph.
			g.DrawString((_momentConnectionsModel.Calculations.M_Max / phi_Mn_Min).ToString("F2"), drawFont, Brushes.Black, 210, 50);
			if ((_momentConnectionsModel.Calculations.M_Max / phi_Mn_Min) > 1.0)
			{
				g.DrawString("X", drawFont, Brushes.Red, 250, 50);
			}
			else
			{
				g.DrawString("ü", drawFont11, Brushes.Green, 250, 50);
			}
			// This shift is never reset, so rows written at y 50, 70 and 90 land at 70, 90 and
			// 110.
			g.TranslateTransform(0, 20);
			g.DrawString("Shear Connection Strength  .........", drawFont, Brushes.Black, 20, 50);
			g.DrawString((_momentConnectionsModel.Calculations.P_Max / phi_Rn_Min).ToString("F2"), drawFont, Brushes.Black, 210, 50);
			if ((_momentConnectionsModel.Calculations.P_Max / phi_Rn_Min) > 1.0)
			{
				g.DrawString("X", drawFont, Brushes.Red, 250, 50);
			}
			else
			{
				g.DrawString("ü", drawFont11, Brushes.Green, 250, 50);
			}
			g.DrawString("Design Check Ratio .....................", drawFont, Brushes.Black, 20, 70);
			g.DrawString((_momentConnectionsModel.Calculations.DesignCheckRatio_Max ).ToString("F2"), drawFont, Brushes.Black, 210, 70);
			if (_momentConnectionsModel.Calculations.DesignCheckRatio_Max > 1.0)
			{
				g.DrawString("X", drawFont, Brushes.Red, 250, 70);
			}
			else
			{
				g.DrawString("ü", drawFont11, Brushes.Green, 250, 70);
			}
			g.DrawString("Geometric Constraints Check  ....", drawFont, Brushes.Black, 20, 90);
			// Only a sum of exactly zero shows OK; any other value, negative included, shows NG.
			if (_momentConnectionsModel.Calculations.GeometricConstraintsSum == 0)
			{
				g.DrawString("OK", drawFont, Brushes.Green, 212, 90);
				g.DrawString("ü", drawFont11, Brushes.Green, 250, 90);
			}
			else
			{
				g.DrawString("NG", drawFont, Brushes.Red, 212, 90);
				g.DrawString("X", drawFont, Brushes.Red, 252, 90);
			}
			g.Dispose();
			drawFont.Dispose();
			drawFormatCenter.Dispose();
			drawFontBold.Dispose();
			drawFont11.Dispose();

			return image;
		}
	}
}
