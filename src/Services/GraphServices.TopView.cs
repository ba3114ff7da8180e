/*
 * Draws a fixed 240 by 180 pixel top-down sketch of a beam framing into a support, with its shear
 * or flange-plate moment connection, bolts, weld marks and labels, all read from one
 * MomentConnectionsModel. Graph6 first picks a pixel scale from the beam depth and unit system. It
 * then builds every rectangle and outline path from model dimensions measured out from a fixed
 * origin, whether or not that shape will be drawn. Painting runs in layers, each covering the
 * last: continuity plates, the support chosen by SupportType, the beam, the connector or flange
 * plate, then bolt and weld marks and text. Repeated marks are placed by shifting the Graphics
 * transform, which is reset after each group so later coordinates stay absolute.
 */
using MomentConnectionsManager.Models;
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace MomentConnectionsManager.Services
{
    public partial class GraphServices
    {
        /// <summary>
        /// Returns a new bitmap that the caller owns; currentDPI only divides the font sizes, so a
        /// larger value gives smaller point sizes. Every scaled dimension passes through
        /// Convert.ToInt16, which rounds halves to the even integer and throws OverflowException
        /// for any value outside the Int16 range.
        /// </summary>
        public Image Graph6(MomentConnectionsModel _momentConnectionsModel, int currentDPI)
        {
            // fact1 is pixels per model length unit: it shrinks for deep beams so the drawing
            // fits, and it is capped for shallow ones. For example a Depth of 24 gives 120 / 24 =
            // 5, Math.Min picks 5, and the extra 1.1 makes 5.5 pixels per unit.
            double fact1;
            // Units other than exactly "us" take the second branch, which changes only the cap,
            // not the 120 / Depth term.
            if (_momentConnectionsModel.UnitsVariables.Units == "us")
            {
                // With "us" the scale can never exceed 14 * 1.1 = 15.4 pixels per unit, which
                // limits how large a shallow beam is drawn.
                fact1 = Math.Min(14, 120 / _momentConnectionsModel.Properties.Depth) * 1.1;
            }
            else
            {
                // Same formula with a lower cap, so for shallow beams this branch ends at about
                // 6.06 pixels per unit.
                fact1 = Math.Min(5.511811023622047, 120 / _momentConnectionsModel.Properties.Depth) * 1.1;
            }

            // The canvas size is fixed, and anything placed outside 240 by 180 is clipped. The
            // origin used below is t1 = 70, the x of the support face where the beam and
            // connectors begin, and t2 = 90, the vertical middle of the 180-pixel height, on which
            // the beam web is centred.
            Image img = new Bitmap(240, 180, PixelFormat.Format24bppRgb);
            // g draws into img for the rest of the method and is disposed near the end, before the
            // image is returned.
            Graphics g = Graphics.FromImage(img);

            // The white background matters because the HSS hole is later painted white to open up
            // the tube.
            g.Clear(Color.White);
            // p1 outlines every shape; the two red pens are used only for the flange-plate edge
            // and weld lines.
            Pen p1 = new Pen(Color.Black, 1);
            // p2r draws the three welded edges, and p3r draws the thicker line at the plate's
            // support end.
            Pen p2r = new Pen(Color.Red, 2);
            Pen p3r = new Pen(Color.Red, 3);

            // Centres text horizontally on the given point; used for the flange-plate dimensions,
            // the CL mark and the beam designation.
            StringFormat centerStringFormat = new StringFormat();
            centerStringFormat.Alignment = StringAlignment.Center;

            // title is used only for the continuity plate note; 792 / 96 = 8.25 pt and 792 / 120 =
            // 6.6 pt.
            Font title = new Font("Microsoft Sans Serif", (float)(792d / currentDPI));
            // 672 / 96 = 7 pt, and 672 / 120 = 5.6 pt.
            Font label = new Font("Microsoft Sans Serif", 672f / currentDPI);

            // c4 fills every added part: continuity plates, angles, single plate, tee and flange
            // plate. c3 fills the support steel, c2 and c1 the beam flange and web, and bolt fills
            // both the bolt circles and the weld-like marks.
            SolidBrush c4 = new SolidBrush(Color.Yellow);
            // c1 is an opaque green given as explicit ARGB and is used only for the beam web band.
            SolidBrush c1 = new SolidBrush(Color.FromArgb(255, 0, 231, 127));
            SolidBrush c2 = new SolidBrush(Color.SpringGreen);
            SolidBrush c3 = new SolidBrush(Color.DarkTurquoise);
            // c3g is the lighter fill for the wide band of a Beam-Web support, behind the web
            // strip that uses c3.
            SolidBrush c3g = new SolidBrush(Color.Turquoise);
            SolidBrush bolt = new SolidBrush(Color.Red);
            // white paints the HSS inner hole back to the background colour.
            SolidBrush white = new SolidBrush(Color.White);

            //Scale factor
            double fact = fact1;

            //Horizontal translation
            int t1 = 70;

            //Vertical translation
            int t2 = 90;

            //Thickness of the connected element
            double tw_;
            // tw_ is the support plate the connector bears against, and it is used only for the x
            // extent of Weld3. It is the flange thickness for a Column-Flange support and the web
            // thickness for every other support type.
            if (_momentConnectionsModel.Geometry.SupportType == "Column-Flange")
            {
                // For a Column-Flange support the beam meets the column flange, so that thickness
                // lies just left of t1.
                tw_ = _momentConnectionsModel.Properties.Tf_support;
            }
            else
            {
                // Column-Web, Beam-Web, HSS-Column and any unrecognised type all use Tw_support
                // here.
                tw_ = _momentConnectionsModel.Properties.Tw_support;
            }

            //Thickness of the shear connector
            double tc_;
            // tc_ is the thickness of the connector leg on the beam side of the support face, and
            // it too is used only by Weld3.
            if (_momentConnectionsModel.Geometry.ShearConnectionType == "Tee")
            {
                // A tee bears on the support with its flange, so the flange thickness is used.
                tc_ = _momentConnectionsModel.Properties.Tf_tee;
            }
            else
            {
                // Any type other than "Tee" takes the computed ConnectorThickness, including the
                // angle and plate types.
                tc_ = _momentConnectionsModel.Calculations.ConnectorThickness;
            }

            //Support column flange
            Rectangle CC_Support = new Rectangle(
                t1 - System.Convert.ToInt16(_momentConnectionsModel.Properties.Depth_support * fact),
                t2 - System.Convert.ToInt16(_momentConnectionsModel.Properties.Bf_support / 2 * fact),
                System.Convert.ToInt16(_momentConnectionsModel.Properties.Depth_support * fact),
                System.Convert.ToInt16(_momentConnectionsModel.Properties.Bf_support * fact));

            //Support column web
            Rectangle CC_Support_web = new Rectangle(
                t1 - System.Convert.ToInt16(_momentConnectionsModel.Properties.Tw_support / 2 * fact) - System.Convert.ToInt16(_momentConnectionsModel.Properties.Bf_support / 2 * fact),
                t2 - System.Convert.ToInt16(_momentConnectionsModel.Properties.Depth_support / 2 * fact),
                System.Convert.ToInt16(_momentConnectionsModel.Properties.Bf_support * fact),
                System.Convert.ToInt16(_momentConnectionsModel.Properties.Depth_support * fact));

            //Beam web
            Rectangle SC_Support = new Rectangle(
                t1 - System.Convert.ToInt16(_momentConnectionsModel.Properties.Tw_support / 2 * fact) - System.Convert.ToInt16(_momentConnectionsModel.Properties.Bf_support / 2 * fact),
                -2,
                System.Convert.ToInt16(_momentConnectionsModel.Properties.Bf_support * fact),
                250);

            //Beam flange
            Rectangle SS_Support = new Rectangle(
                t1 - System.Convert.ToInt16(_momentConnectionsModel.Properties.Tw_support * fact),
                -2,
                System.Convert.ToInt16(_momentConnectionsModel.Properties.Tw_support * fact),
                250);

            //Supported beam flange
            Rectangle SB = new Rectangle(
                t1 + System.Convert.ToInt16(_momentConnectionsModel.Calculations.BeamSetback_Use * fact),
                t2 - System.Convert.ToInt16(_momentConnectionsModel.Properties.Bf / 2 * fact),
                System.Convert.ToInt16(200 * fact),
                System.Convert.ToInt16(_momentConnectionsModel.Properties.Bf * fact));

            //Supported beam web
            Rectangle SW = new Rectangle(
                t1 + System.Convert.ToInt16(_momentConnectionsModel.Calculations.BeamSetback_Use * fact),
                t2 - System.Convert.ToInt16(_momentConnectionsModel.Properties.Tw / 2 * fact),
                System.Convert.ToInt16(200 * fact),
                System.Convert.ToInt16(_momentConnectionsModel.Properties.Tw * fact));

            //Shear connection to web
            Rectangle Weld1 = new Rectangle(
                t1 + System.Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorWidth * fact)
                        - System.Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorHorizontalEdge * fact)
                        - System.Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 4 * fact),
                SW.Top - 2,
                System.Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * fact),
                System.Convert.ToInt16((_momentConnectionsModel.Properties.Tw + _momentConnectionsModel.Calculations.ConnectorThickness) * fact) + 4);

            //Shear connecton to support
            Rectangle Weld2 = new Rectangle(
                t1 + System.Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorWidth * fact)
                        - System.Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorHorizontalEdge * fact)
                        - System.Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 4 * fact),
                SW.Top - System.Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorThickness * fact) - 2,
                System.Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * fact),
                System.Convert.ToInt16((_momentConnectionsModel.Properties.Tw + 2 * _momentConnectionsModel.Calculations.ConnectorThickness) * fact) + 4);

            //Shear connector
            Rectangle Weld3 = new Rectangle(
                t1 - System.Convert.ToInt16(tw_ * fact) - 2,
                t2 - 2,
                System.Convert.ToInt16(tw_ * fact) + System.Convert.ToInt16(tc_ * fact) + 4,
                System.Convert.ToInt16((_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * fact)));

            //Support HSS outline
            Rectangle CC_Support_HSS = new Rectangle(
                t1 - System.Convert.ToInt16(_momentConnectionsModel.Calculations.HSS_ColumnDepth * fact),
                t2 - System.Convert.ToInt16(_momentConnectionsModel.Calculations.HSS_ColumnWidth / 2 * fact),
                System.Convert.ToInt16(_momentConnectionsModel.Calculations.HSS_ColumnDepth * fact),
                System.Convert.ToInt16(_momentConnectionsModel.Calculations.HSS_ColumnWidth * fact));

            //Support HSS inner hole
            Rectangle CC_Support_HSS_Hole = new Rectangle(
                CC_Support_HSS.Left + System.Convert.ToInt16(_momentConnectionsModel.Properties.t_HSS_support * fact),
                CC_Support_HSS.Top + System.Convert.ToInt16(_momentConnectionsModel.Properties.t_HSS_support * fact),
                CC_Support_HSS.Width - System.Convert.ToInt16(2 * _momentConnectionsModel.Properties.t_HSS_support * fact) - 1,
                CC_Support_HSS.Height - System.Convert.ToInt16(2 * _momentConnectionsModel.Properties.t_HSS_support * fact) - 1);

            //Connector plate
            Rectangle CPL;

            // CPL is the single plate lying against the lower face of the beam web (its top edge
            // is SW.Bottom); it is drawn only for a Single-Plate shear connection.
            if (_momentConnectionsModel.Geometry.ThroughPlate == false)
            {
                // A normal plate starts at the support face t1 and runs PlateWidth to the right.
                CPL = new Rectangle(t1,
                    SW.Bottom,
                    System.Convert.ToInt16(_momentConnectionsModel.Geometry.PlateWidth * fact),
                    System.Convert.ToInt16(_momentConnectionsModel.Geometry.PlateThickness * fact));
            }
            else
            {
                // A through plate starts at the far side of the HSS outline and runs across the
                // full tube depth plus PlateWidth. Example: an HSS 55 pixels deep and a PlateWidth
                // of 5 at 5.5 pixels per unit gives 27.5, rounded to 28, so the plate is 83 pixels
                // long.
                CPL = new Rectangle(
                    CC_Support_HSS.Left,
                    SW.Bottom,
                    CC_Support_HSS.Width + System.Convert.ToInt16(_momentConnectionsModel.Geometry.PlateWidth * fact),
                    System.Convert.ToInt16(_momentConnectionsModel.Geometry.PlateThickness * fact));
            }

            //Flange plate
            Rectangle FPL = new Rectangle(
                t1,
                t2 - System.Convert.ToInt16(_momentConnectionsModel.Geometry.FlangePlateWidth / 2 * fact),
                System.Convert.ToInt16(_momentConnectionsModel.Calculations.FlangePlateLength * fact),
                System.Convert.ToInt16(_momentConnectionsModel.Geometry.FlangePlateWidth * fact));

            //Flange plate holes
            Rectangle FPL_Bolts = new Rectangle(
                FPL.Right - System.Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_MomentConn / 2 * fact),
                FPL.Top - System.Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_MomentConn / 2 * fact),
                System.Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_MomentConn * fact),
                System.Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_MomentConn * fact));

            //Angle bottom leg
            System.Drawing.Drawing2D.GraphicsPath PATH_Angle_STL_Bottom = new System.Drawing.Drawing2D.GraphicsPath(
                    new[] {
                        new Point(t1, SW.Bottom),
                        new Point(t1 + System.Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorWidth * fact), SW.Bottom),
                        new Point(t1 + System.Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorWidth * fact), SW.Bottom + System.Convert.ToInt16(_momentConnectionsModel.Geometry.AngleThickness * fact)),
                        new Point(t1 + System.Convert.ToInt16(_momentConnectionsModel.Geometry.AngleThickness * fact), SW.Bottom + System.Convert.ToInt16(_momentConnectionsModel.Geometry.AngleThickness * fact)),
                        new Point(t1 + System.Convert.ToInt16(_momentConnectionsModel.Geometry.AngleThickness * fact), SW.Bottom + System.Convert.ToInt16(_momentConnectionsModel.Geometry.AngleLegOnSupportDim * fact)),
                        new Point(t1, SW.Bottom + System.Convert.ToInt16(_momentConnectionsModel.Geometry.AngleLegOnSupportDim * fact)),
                        new Point(t1, SW.Bottom)
                    },
                    new byte[] { 0, 1, 1, 1, 1, 1, 1 });

            //Angle top leg
            System.Drawing.Drawing2D.GraphicsPath PATH_Angle_STL_Top = new System.Drawing.Drawing2D.GraphicsPath(
                    new[] {
                        new Point(t1, SW.Top),
                        new Point(t1 + System.Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorWidth * fact), SW.Top),
                        new Point(t1 + System.Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorWidth * fact), SW.Top - System.Convert.ToInt16(_momentConnectionsModel.Geometry.AngleThickness * fact)),
                        new Point(t1 + System.Convert.ToInt16(_momentConnectionsModel.Geometry.AngleThickness * fact), SW.Top - System.Convert.ToInt16(_momentConnectionsModel.Geometry.AngleThickness * fact)),
                        new Point(t1 + System.Convert.ToInt16(_momentConnectionsModel.Geometry.AngleThickness * fact), SW.Top - System.Convert.ToInt16(_momentConnectionsModel.Geometry.AngleLegOnSupportDim * fact)),
                        new Point(t1, SW.Top - System.Convert.ToInt16(_momentConnectionsModel.Geometry.AngleLegOnSupportDim * fact)),
                        new Point(t1, SW.Top)
                    },
                    new byte[] { 0, 1, 1, 1, 1, 1, 1 });

            //Tee
            System.Drawing.Drawing2D.GraphicsPath PATH_Tee = new System.Drawing.Drawing2D.GraphicsPath(
                    new[] {
                        new Point(t1 + System.Convert.ToInt16(_momentConnectionsModel.Properties.Tf_tee * fact), SW.Bottom),
                        new Point(t1 + System.Convert.ToInt16(_momentConnectionsModel.Properties.Depth_tee * fact), SW.Bottom),
                        new Point(t1 + System.Convert.ToInt16(_momentConnectionsModel.Properties.Depth_tee * fact), SW.Bottom + System.Convert.ToInt16(_momentConnectionsModel.Properties.Tw_tee * fact)),
                        new Point(t1 + System.Convert.ToInt16(_momentConnectionsModel.Properties.Tf_tee * fact), SW.Bottom + System.Convert.ToInt16(_momentConnectionsModel.Properties.Tw_tee * fact)),
                        new Point(t1 + System.Convert.ToInt16(_momentConnectionsModel.Properties.Tf_tee * fact), SW.Bottom + System.Convert.ToInt16(_momentConnectionsModel.Properties.Tw_tee / 2 * fact) + System.Convert.ToInt16(_momentConnectionsModel.Properties.Bf_tee / 2 * fact)),
                        new Point(t1, SW.Bottom + System.Convert.ToInt16(_momentConnectionsModel.Properties.Tw_tee / 2 * fact) + System.Convert.ToInt16(_momentConnectionsModel.Properties.Bf_tee / 2 * fact)),
                        new Point(t1, SW.Bottom + System.Convert.ToInt16(_momentConnectionsModel.Properties.Tw_tee / 2 * fact) - System.Convert.ToInt16(_momentConnectionsModel.Properties.Bf_tee / 2 * fact)),
                        new Point(t1 + System.Convert.ToInt16(_momentConnectionsModel.Properties.Tf_tee * fact), SW.Bottom + System.Convert.ToInt16(_momentConnectionsModel.Properties.Tw_tee / 2 * fact) - System.Convert.ToInt16(_momentConnectionsModel.Properties.Bf_tee / 2 * fact)),
                        new Point(t1 + System.Convert.ToInt16(_momentConnectionsModel.Properties.Tf_tee * fact), SW.Bottom)
                    },
                    new byte[] { 0, 1, 1, 1, 1, 1, 1, 1, 1 });

            //I-shape
            System.Drawing.Drawing2D.GraphicsPath PATH_I_Shape = new System.Drawing.Drawing2D.GraphicsPath(
                    new[] {
                        new Point(CC_Support.Left, CC_Support.Top),
                        new Point(CC_Support.Left + System.Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * fact), CC_Support.Top),
                        new Point(CC_Support.Left + System.Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * fact), t2
                                - System.Convert.ToInt16((_momentConnectionsModel.Properties.Tw_support / 2) * fact)),
                        new Point(CC_Support.Right - System.Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * fact), t2
                                - System.Convert.ToInt16((_momentConnectionsModel.Properties.Tw_support / 2) * fact)),
                        new Point(CC_Support.Right - System.Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * fact), CC_Support.Top),
                        new Point(CC_Support.Right, CC_Support.Top),
                        new Point(CC_Support.Right, CC_Support.Bottom),
                        new Point(CC_Support.Right - System.Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * fact), CC_Support.Bottom),
                        new Point(CC_Support.Right - System.Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * fact), t2
                                + System.Convert.ToInt16(_momentConnectionsModel.Properties.Tw_support / 2 * fact)),
                        new Point(CC_Support.Left + System.Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * fact), t2
                                + System.Convert.ToInt16(_momentConnectionsModel.Properties.Tw_support / 2 * fact)),
                        new Point(CC_Support.Left + System.Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * fact), CC_Support.Bottom),
                        new Point(CC_Support.Left, CC_Support.Bottom),
                        new Point(CC_Support.Left, CC_Support.Top)
                    },
                    new byte[] { 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 });

            //Column-web
            System.Drawing.Drawing2D.GraphicsPath PATH_COLUMNWEB = new System.Drawing.Drawing2D.GraphicsPath(
                    new[] {
                        new Point(CC_Support_web.Left, CC_Support_web.Top),
                        new Point(CC_Support_web.Right,CC_Support_web.Top),
                        new Point(CC_Support_web.Right, CC_Support_web.Top
                                + System.Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * fact)),
                        new Point(t1,CC_Support_web.Top
                                + System.Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * fact)),
                        new Point(t1,CC_Support_web.Bottom
                                - System.Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * fact)),
                        new Point(CC_Support_web.Right, CC_Support_web.Bottom
                                - System.Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * fact)),
                        new Point(CC_Support_web.Right,CC_Support_web.Bottom),
                        new Point(CC_Support_web.Left,CC_Support_web.Bottom),
                        new Point(CC_Support_web.Left, CC_Support_web.Bottom
                                - System.Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * fact)),
                        new Point(t1 - System.Convert.ToInt16(_momentConnectionsModel.Properties.Tw_support * fact),CC_Support_web.Bottom
                                - System.Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * fact)),
                        new Point(t1 - System.Convert.ToInt16(_momentConnectionsModel.Properties.Tw_support * fact), CC_Support_web.Top
                                + System.Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * fact)),
                        new Point(CC_Support_web.Left, CC_Support_web.Top
                                + System.Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * fact)),
                        new Point(CC_Support_web.Left, CC_Support_web.Top)
                    },
                    new byte[] { 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 });

            //Continuity plates
            if (_momentConnectionsModel.Geometry.ContinuityPlates == "y")
            {
                // CC_Support spans the full support depth to the left of t1 and its flange width
                // centred on t2. It is filled before the support so that the support shape paints
                // over it. With a Column-Flange support, only the four pockets between the flanges
                // and the web stay yellow.
                g.FillRectangle(c4, CC_Support);
                g.DrawRectangle(p1, CC_Support);
            }

            //Support
            if (_momentConnectionsModel.Geometry.SupportType == "Column-Flange")
            {
                g.FillPath(c3, PATH_I_Shape);
                g.DrawPath(p1, PATH_I_Shape);
            }
            else if (_momentConnectionsModel.Geometry.SupportType == "Column-Web")
            {
                // Here the column is turned. Its flanges, each Tf_support thick, run across the
                // top and bottom of CC_Support_web, which is Depth_support tall and centred on t2.
                // The web lies between t1 - Tw_support and t1, so the beam meets the web face.
                g.FillPath(c3, PATH_COLUMNWEB);
                g.DrawPath(p1, PATH_COLUMNWEB);
            }
            else if (_momentConnectionsModel.Geometry.SupportType == "Beam-Web")
            {
                // A Beam-Web support is drawn as two strips that run past the canvas, starting at
                // y = -2 with a height of 250, so they leave both the top and bottom edges.
                // SC_Support is Bf_support wide and centred on the web centre line; SS_Support is
                // the web itself, from t1 - Tw_support to t1.
                g.FillRectangle(c3g, SC_Support);
                // Filled after the wider band so the web strip stays visible on top of it.
                g.FillRectangle(c3, SS_Support);
                g.DrawRectangle(p1, SC_Support);
                g.DrawRectangle(p1, SS_Support);
            }
            else if (_momentConnectionsModel.Geometry.SupportType == "HSS-Column")
            {
                // The tube is filled solid and then its hole is painted white; reversing these two
                // fills would hide the hole. The hole is inset by t_HSS_support on each side and
                // made one pixel smaller still. For a depth of 10, t of 0.5 and 5.5 pixels per
                // unit, the outline is 55 wide, the inset rounds 2.75 to 3, and the hole is 55 - 6
                // - 1 = 48 wide.
                g.FillRectangle(c3, CC_Support_HSS);
                g.FillRectangle(white, CC_Support_HSS_Hole);
                g.DrawRectangle(p1, CC_Support_HSS);
                g.DrawRectangle(p1, CC_Support_HSS_Hole);
            }

            //Beam
            g.FillRectangle(c2, SB);
            // SB and SW both start at t1 + BeamSetback_Use and are 200 units long, so the beam
            // runs off the right edge. The flange band SB is filled first so that the narrower web
            // band SW, Tw tall and centred on t2, stays on top.
            g.FillRectangle(c1, SW);
            // Outlines come after both fills so that neither fill covers the other's edge.
            g.DrawRectangle(p1, SB);
            g.DrawRectangle(p1, SW);

            // Shear connectors are drawn only when the moment connection is not flange-plated;
            // with flange plates, the only connector drawn is a single plate on an HSS column,
            // handled below.
            if (_momentConnectionsModel.Geometry.MomentConnectionType != "Flange-Plated")
            {
                // Both angle types draw the lower angle, below the web; only Double-Angle adds the
                // mirrored one above it.
                if (_momentConnectionsModel.Geometry.ShearConnectionType == "Single-Angle" || _momentConnectionsModel.Geometry.ShearConnectionType == "Double-Angle")
                {
                    // PATH_Angle_STL_Bottom is an L shape. One leg, AngleThickness thick, runs
                    // along the web's lower face out to ConnectorWidth; the other lies against the
                    // support face and runs AngleLegOnSupportDim down from the web.
                    g.FillPath(c4, PATH_Angle_STL_Bottom);
                    g.DrawPath(p1, PATH_Angle_STL_Bottom);

                    if (_momentConnectionsModel.Geometry.ShearConnectionType == "Double-Angle")
                    {
                        // PATH_Angle_STL_Top mirrors the lower angle about the web, measured
                        // upward from SW.Top.
                        g.FillPath(c4, PATH_Angle_STL_Top);
                        g.DrawPath(p1, PATH_Angle_STL_Top);
                    }
                }
                else if (_momentConnectionsModel.Geometry.ShearConnectionType == "Single-Plate")
                {
                    // CPL is the plate built above, so the ThroughPlate setting changes how far it
                    // reaches to the left.
                    g.FillRectangle(c4, CPL);
                    g.DrawRectangle(p1, CPL);
                }
                else
                {
                    // Any other ShearConnectionType, not only "Tee", falls through to the tee
                    // outline. Its stem lies along the web's lower face from Tf_tee to Depth_tee,
                    // and its flange, Tf_tee thick against the support, spans Bf_tee centred on
                    // the stem's mid-line.
                    g.FillPath(c4, PATH_Tee);
                    g.DrawPath(p1, PATH_Tee);
                }
            }
            else
            {
                // With flange plates, a connector is drawn only for an HSS-Column support with a
                // Single-Plate connection; every other combination shows no shear connector.
                if (_momentConnectionsModel.Geometry.SupportType == "HSS-Column")
                {
                    if (_momentConnectionsModel.Geometry.ShearConnectionType == "Single-Plate")
                    {
                        g.FillRectangle(c4, CPL);
                        g.DrawRectangle(p1, CPL);
                    }
                }
            }

            // FPL starts at the support face, is FlangePlateLength long and FlangePlateWidth wide
            // about t2. It is drawn after the beam so that it covers the flange band.
            if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated")
            {
                g.FillRectangle(c4, FPL);
                g.DrawRectangle(p1, FPL);

                // The thick red line marks the plate's end at the support, for both welded and
                // bolted plates. The +1 shifts the 3-pixel stroke so it covers the outline and two
                // pixels inside the plate.
                g.DrawLine(p3r, FPL.Left + 1, FPL.Top, FPL.Left + 1, FPL.Bottom);

                // A welded plate gets red lines on three edges: the full right end, plus the top
                // and bottom edges from where the beam starts (t1 + BeamSetback_Use) to the right
                // end. This matches the "3 SIDES" note.
                if (_momentConnectionsModel.Geometry.FlangePlateConn == "Welded")
                {
                    //Right
                    g.DrawLine(p2r, FPL.Right, FPL.Top, FPL.Right, FPL.Bottom);
                    //Top
                    g.DrawLine(p2r, FPL.Left + System.Convert.ToInt16(_momentConnectionsModel.Calculations.BeamSetback_Use * fact), FPL.Top, FPL.Right, FPL.Top);
                    //Bottom
                    g.DrawLine(p2r, FPL.Left + System.Convert.ToInt16(_momentConnectionsModel.Calculations.BeamSetback_Use * fact), FPL.Bottom, FPL.Right, FPL.Bottom);

                    //Annotation
                    g.TranslateTransform(-FPL.Width + 40, 0);
                    // After the shift just applied, FPL.Right lands at FPL.Left + 40 on the
                    // canvas, so the note hangs from a point 40 pixels into the plate whatever its
                    // length. The leader runs diagonally to (Right + 30, Bottom + 25) and then 50
                    // pixels along a level reference line.
                    g.DrawLine(p1, FPL.Right, FPL.Bottom, FPL.Right + 10 + 20, FPL.Bottom + 10 + 15);
                    g.DrawLine(p1, FPL.Right + 10 + 20, FPL.Bottom + 10 + 15, FPL.Right + 10 + 20 + 50, FPL.Bottom + 10 + 15);
                    // These two lines form the open tail at the reference line's right end,
                    // reaching 10 pixels above and below it.
                    g.DrawLine(p1, FPL.Right + 10 + 20 + 50, FPL.Bottom + 10 + 15, FPL.Right + 10 + 20 + 50 + 10, FPL.Bottom + 10 + 15 - 10);
                    g.DrawLine(p1, FPL.Right + 10 + 20 + 50, FPL.Bottom + 10 + 15, FPL.Right + 10 + 20 + 50 + 10, FPL.Bottom + 10 + 15 + 10);
                    // The three short lines make a small arrowhead at the leader's start on the
                    // plate.
                    g.DrawLine(p1, FPL.Right, FPL.Bottom, FPL.Right + 4, FPL.Bottom + 7);
                    g.DrawLine(p1, FPL.Right, FPL.Bottom, FPL.Right + 7, FPL.Bottom + 3);
                    g.DrawLine(p1, FPL.Right + 4, FPL.Bottom + 6, FPL.Right + 7, FPL.Bottom + 3);
                    // A vertical line and a diagonal between 60 and 70 pixels past the start form
                    // a triangle hanging below the reference line.
                    g.DrawLine(p1, FPL.Right + 50 + 10, FPL.Bottom + 10 + 15, FPL.Right + 50 + 10, FPL.Bottom + 20 + 15);
                    g.DrawLine(p1, FPL.Right + 60 + 10, FPL.Bottom + 10 + 15, FPL.Right + 50 + 10, FPL.Bottom + 20 + 15);

                    // The weld size text sits over the reference line and "3 SIDES" sits near the
                    // tail; both are still placed in the shifted coordinates.
                    g.DrawString(_momentConnectionsModel.Materials.WeldSizeString_FlangePlateToBeam, label, Brushes.Black, FPL.Right + 27 + 10, FPL.Bottom + 10 + 6 + 9);
                    g.DrawString("3 SIDES", label, Brushes.Black, FPL.Right + 70 + 10 + 10, FPL.Bottom + 10 + 6 + 3);
                    // Reset before the dimension lines, which use unshifted plate coordinates.
                    g.ResetTransform();
                }

                // Extension lines rise from 10 to 25 pixels above each plate end.
                g.DrawLine(p1, FPL.Left, FPL.Top - 10, FPL.Left, FPL.Top - 10 - 15);
                g.DrawLine(p1, FPL.Right, FPL.Top - 10, FPL.Right, FPL.Top - 10 - 15);
                // The dimension line at Top - 21 overshoots both extension lines by 4 pixels.
                g.DrawLine(p1, FPL.Left - 4, FPL.Top - 21, FPL.Right + 4, FPL.Top - 21);

                // Short slashes crossing the dimension line at each end mark its limits.
                g.DrawLine(p1, FPL.Left - 3, FPL.Top - 21 + 3, FPL.Left + 3, FPL.Top - 21 - 3);
                g.DrawLine(p1, FPL.Right - 3, FPL.Top - 21 + 3, FPL.Right + 3, FPL.Top - 21 - 3);

                // The length is printed centred over the plate, 13 pixels above the dimension
                // line, with one decimal and the model's Inches unit text.
                g.DrawString(_momentConnectionsModel.Calculations.FlangePlateLength.ToString("F1") + " " + _momentConnectionsModel.UnitsVariables.Inches, label, Brushes.Black, new PointF(FPL.Left + FPL.Width / 2, FPL.Top - 21 - 13), centerStringFormat);

                // The width goes on a second line at the dimension line's height, under the
                // length, so the pair reads as length x width.
                g.DrawString("x " + _momentConnectionsModel.Geometry.FlangePlateWidth.ToString("F1") + " " + _momentConnectionsModel.UnitsVariables.Inches, label, Brushes.Black, new PointF(FPL.Left + FPL.Width / 2, FPL.Top - 21 - 13 + 13), centerStringFormat);
            }

            // This block draws the shear connection's bolt marks; these rectangles use the red
            // bolt brush.
            if (_momentConnectionsModel.Geometry.MomentConnectionType != "Flange-Plated")
            {
                // For "B-B" or "W-B", a mark is drawn through the beam web. Weld1 and Weld2 are
                // BoltDiameter_ShearConn / 2 wide and centred ConnectorHorizontalEdge back from
                // the connector's outer end.
                if (_momentConnectionsModel.Calculations.ConnectionCondition == "B-B" || _momentConnectionsModel.Calculations.ConnectionCondition == "W-B")
                {
                    //Support-Shear connection
                    if (_momentConnectionsModel.Geometry.ShearConnectionType == "Double-Angle")
                    {
                        // For two angles, the mark starts ConnectorThickness above the web and
                        // spans Tw plus both thicknesses, so it crosses both angles, with 2 pixels
                        // over at each end.
                        g.FillRectangle(bolt, Weld2);
                        g.DrawRectangle(p1, Weld2);
                    }
                    else
                    {
                        // Otherwise Weld1 starts 2 pixels above the web and spans Tw plus one
                        // ConnectorThickness, reaching through the web into the single connector
                        // below it.
                        g.FillRectangle(bolt, Weld1);
                        g.DrawRectangle(p1, Weld1);
                    }
                }

                // For "B-B" or "B-W", marks are drawn through the support. Weld3 spans from 2
                // pixels left of the support plate (tw_) to 2 pixels past the connector leg (tc_),
                // and its top starts 2 pixels above t2, so each use below only shifts it
                // vertically.
                if (_momentConnectionsModel.Calculations.ConnectionCondition == "B-B" || _momentConnectionsModel.Calculations.ConnectionCondition == "B-W")
                {
                    //Weld-Beam Web
                    if (_momentConnectionsModel.Geometry.ShearConnectionType == "Single-Angle" || _momentConnectionsModel.Geometry.ShearConnectionType == "Double-Angle")
                    {
                        // The shift puts the mark AngleHorizontalEdge in from the tip of the
                        // support leg, which ends Tw/2 + AngleLegOnSupportDim below t2. Example:
                        // Tw 0.5, leg 4, edge 1.5 at 5.5 pixels per unit gives (0.25 + 4 - 1.5) *
                        // 5.5 = 15.125, drawn 15 pixels down.
                        g.TranslateTransform(0,
                                            System.Convert.ToInt16((_momentConnectionsModel.Properties.Tw / 2 + _momentConnectionsModel.Geometry.AngleLegOnSupportDim - _momentConnectionsModel.Geometry.AngleHorizontalEdge) * fact));
                        g.FillRectangle(bolt, Weld3);
                        g.DrawRectangle(p1, Weld3);
                        // A reset must follow each mark, because the next TranslateTransform would
                        // otherwise add to this shift.
                        g.ResetTransform();

                        if (_momentConnectionsModel.Geometry.ShearConnectionType == "Double-Angle")
                        {
                            // The second angle lies on the other side of the web, so the whole
                            // offset changes sign.
                            g.TranslateTransform(0,
                                                System.Convert.ToInt16((-_momentConnectionsModel.Properties.Tw / 2 - _momentConnectionsModel.Geometry.AngleLegOnSupportDim + _momentConnectionsModel.Geometry.AngleHorizontalEdge) * fact));
                            // Same Weld3 rectangle, placed by the negated offset; in the example
                            // above, 15 pixels up.
                            g.FillRectangle(bolt, Weld3);
                            g.DrawRectangle(p1, Weld3);
                            g.ResetTransform();
                        }
                    }
                    else if (_momentConnectionsModel.Geometry.ShearConnectionType == "Tee")
                    {
                        // The tee flange is centred Tw/2 + Tw_tee/2 below t2 and reaches Bf_tee/2
                        // each way; this first mark sits ConnectorHorizontalEdge in from its lower
                        // tip.
                        g.TranslateTransform(0,
                                            System.Convert.ToInt16((_momentConnectionsModel.Properties.Tw / 2 + _momentConnectionsModel.Properties.Tw_tee / 2 + _momentConnectionsModel.Properties.Bf_tee / 2 - _momentConnectionsModel.Calculations.ConnectorHorizontalEdge) * fact));
                        g.FillRectangle(bolt, Weld3);
                        g.DrawRectangle(p1, Weld3);
                        g.ResetTransform();

                        // The second mark mirrors the first about the flange centre,
                        // ConnectorHorizontalEdge in from the upper tip.
                        g.TranslateTransform(0,
                                            System.Convert.ToInt16((_momentConnectionsModel.Properties.Tw / 2 + _momentConnectionsModel.Properties.Tw_tee / 2 - _momentConnectionsModel.Properties.Bf_tee / 2 + _momentConnectionsModel.Calculations.ConnectorHorizontalEdge) * fact));
                        g.FillRectangle(bolt, Weld3);
                        g.DrawRectangle(p1, Weld3);
                        // Reset so that the flange-plate bolts below start from an unshifted
                        // transform.
                        g.ResetTransform();
                    }
                }
            }

            //Moment plate bolts
            if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated" && _momentConnectionsModel.Geometry.FlangePlateConn == "Bolted")
            {
                // FPL_Bolts is a bolt circle centred on the plate's top-right corner. This shift
                // moves it LongEdge_FlangePlate to the left and TransvEdge_FlangePlate down,
                // giving the first bolt of the upper row.
                g.TranslateTransform(-System.Convert.ToInt16(_momentConnectionsModel.Geometry.LongEdge_FlangePlate * fact),
                                    System.Convert.ToInt16(_momentConnectionsModel.Geometry.TransvEdge_FlangePlate * fact));
                g.FillEllipse(bolt, FPL_Bolts);
                g.DrawEllipse(p1, FPL_Bolts);

                // TranslateTransform adds to the current shift, so each pass moves one more
                // BoltSpacing_FlangePlate to the left. The loop draws BoltRows_FlangePlate - 1
                // extra bolts, so 0 or 1 leaves just the first. Example: 3 rows at spacing 3 and
                // 5.5 pixels per unit: each step of 16.5 rounds to even as 16, so bolts sit 0, 16
                // and 32 pixels left of the first.
                for (int i = 1; i < _momentConnectionsModel.Geometry.BoltRows_FlangePlate; i++)
                {
                    g.TranslateTransform(-System.Convert.ToInt16(_momentConnectionsModel.Geometry.BoltSpacing_FlangePlate * fact), 0);
                    g.FillEllipse(bolt, FPL_Bolts);
                    g.DrawEllipse(p1, FPL_Bolts);
                }

                // Clears the accumulated row shift so the lower row starts again from the plate
                // corner.
                g.ResetTransform();

                // FPL.Height minus the edge distance puts the lower row TransvEdge_FlangePlate
                // above the plate's bottom edge, mirroring the upper row.
                g.TranslateTransform(-System.Convert.ToInt16(_momentConnectionsModel.Geometry.LongEdge_FlangePlate * fact),
                                                    FPL.Height - System.Convert.ToInt16(_momentConnectionsModel.Geometry.TransvEdge_FlangePlate * fact));
                g.FillEllipse(bolt, FPL_Bolts);
                g.DrawEllipse(p1, FPL_Bolts);

                for (int i = 1; i < _momentConnectionsModel.Geometry.BoltRows_FlangePlate; i++)
                {
                    // The same cumulative leftward step as the upper loop, so both rows line up
                    // bolt for bolt.
                    g.TranslateTransform(-System.Convert.ToInt16(_momentConnectionsModel.Geometry.BoltSpacing_FlangePlate * fact), 0);
                    g.FillEllipse(bolt, FPL_Bolts);
                    g.DrawEllipse(p1, FPL_Bolts);
                }
                // Reset before the leader and labels, which use absolute coordinates.
                g.ResetTransform();

                // The bolt leader starts at FPL.Left plus (BeamSetback_Use + LongEdge_FlangePlate)
                // scaled, TransvEdge_FlangePlate above the plate bottom. It then runs down and
                // right to 25 pixels below the plate.
                g.DrawLine(p1, FPL.Left + System.Convert.ToInt16((_momentConnectionsModel.Calculations.BeamSetback_Use + _momentConnectionsModel.Geometry.LongEdge_FlangePlate) * fact),
                    FPL.Bottom - System.Convert.ToInt16(_momentConnectionsModel.Geometry.TransvEdge_FlangePlate * fact),
                    FPL.Left + System.Convert.ToInt16((_momentConnectionsModel.Calculations.BeamSetback_Use + _momentConnectionsModel.Geometry.LongEdge_FlangePlate) * fact) + 20,
                        FPL.Bottom + 25);
                // A 10-pixel level stroke at the leader's end carries the text.
                g.DrawLine(p1, FPL.Left + System.Convert.ToInt16((_momentConnectionsModel.Calculations.BeamSetback_Use + _momentConnectionsModel.Geometry.LongEdge_FlangePlate) * fact) + 20,
                    FPL.Bottom + 25,
                    FPL.Left + System.Convert.ToInt16((_momentConnectionsModel.Calculations.BeamSetback_Use + _momentConnectionsModel.Geometry.LongEdge_FlangePlate) * fact) + 20 + 10,
                        FPL.Bottom + 25);

                // The text starts 15 pixels past the leader's bend and 7 pixels above its level
                // stroke, and it always appends an inch mark to the model's diameter string.
                g.DrawString(_momentConnectionsModel.Materials.BoltDiameterString_MomentConn + "\" DIAM BOLTS", label, Brushes.Black,
                    FPL.Left + System.Convert.ToInt16((_momentConnectionsModel.Calculations.BeamSetback_Use + _momentConnectionsModel.Geometry.LongEdge_FlangePlate) * fact) + 20 + 15,
                    FPL.Bottom + 25 + 5 - 12);
            }

            // The centre line mark and the beam designation share x = 210 (t1 + 140), placed just
            // above and just below the web.
            g.DrawString("CL", label, Brushes.Black, 210, t2 - 14, centerStringFormat);
            g.DrawString(_momentConnectionsModel.Properties.BeamDesignation, label, Brushes.Black, t1 + 140, t2 + 2, centerStringFormat);
            // The support name and designation are placed from CC_Support's top for every support
            // type: the name 42 pixels above it and the designation 26 pixels above it.
            g.DrawString("Support", label, Brushes.Black, 0, CC_Support.Top - 14 - 28);
            g.DrawString(_momentConnectionsModel.Properties.SupportDesignation, label, Brushes.Black, 0, CC_Support.Top + 4 - 30);
            // The continuity plate note is printed only when the plates were drawn. It uses the
            // larger title font at x = t1 - 57, under CC_Support.
            if (_momentConnectionsModel.Geometry.ContinuityPlates == "y")
            {
                // With flange plates, the printed thickness is FlangePlateThickness; otherwise it
                // is the beam flange thickness Tf. Both use two decimals.
                if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated")
                {
                    g.DrawString(_momentConnectionsModel.Geometry.FlangePlateThickness.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches,
                        title, Brushes.Black, t1 - 57, CC_Support.Bottom + 5);
                    // The caption sits 13 pixels below the thickness line.
                    g.DrawString("Cont. PL", title, Brushes.Black, t1 - 57, CC_Support.Bottom + 18);
                }
                else
                {
                    g.DrawString(_momentConnectionsModel.Properties.Tf.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches,
                        title, Brushes.Black, t1 - 57, CC_Support.Bottom + 5);
                    g.DrawString("Cont. PL", title, Brushes.Black, t1 - 57, CC_Support.Bottom + 18);
                }
            }

            // Everything created above except img is released here. No drawing follows, so the
            // order among these calls does not matter, including g going before label.
            title.Dispose();
            c4.Dispose();
            c1.Dispose();
            c2.Dispose();
            c3.Dispose();
            c3g.Dispose();
            bolt.Dispose();
            white.Dispose();
            p1.Dispose();
            p2r.Dispose();
            p3r.Dispose();
            // g must be disposed before img is used elsewhere, since it holds the bitmap open for
            // drawing.
            g.Dispose();
            label.Dispose();
            PATH_I_Shape.Dispose();
            PATH_Angle_STL_Bottom.Dispose();
            PATH_Angle_STL_Top.Dispose();
            PATH_Tee.Dispose();
            PATH_COLUMNWEB.Dispose();
            centerStringFormat.Dispose();

            // The bitmap stays open and is the caller's to dispose.
            return img;
        }
    }
}
