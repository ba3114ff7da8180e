/*
 * Renders a 240 by 240 pixel side-view drawing of a beam framing into its support, built from a
 * single MomentConnectionsModel. The drawing shows the support, the beam, the shear connector
 * plate, flange plates, bolts, welds, dimensions and labels. Graph4 first works out a
 * pixels-per-unit scale from the beam depth, then builds each shape as a Rectangle or GraphicsPath
 * in absolute pixels, then paints them back to front so later fills cover earlier ones. Repeated
 * features such as bolt rows are drawn by shifting the Graphics transform and redrawing the same
 * rectangle, so each such block has to end in ResetTransform before absolute drawing resumes. One
 * pen, _Pen1, is shared by nearly every outline and is switched to dashed and back, and every GDI
 * object except the returned bitmap is disposed at the end.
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
        /// Returns a new bitmap that the caller owns and must dispose. currentDPI only sets the
        /// label font size. Every branch tests exact, case-sensitive strings in the model (support
        /// type, connection types, "y" flags, condition codes such as "B-B"), so any other spelling
        /// silently skips that feature.
        /// </summary>
        public Image Graph4(MomentConnectionsModel _momentConnectionsModel, int currentDPI)
        {
            // Pixels per model length unit. 120 / Depth would make the beam 120 px tall, the 1.1
            // factor enlarges that to about 132 px of the 240 px image, and the cap stops shallow
            // beams being blown up. Example in "us" units: Depth 18 gives min(14, 6.67) × 1.1 =
            // 7.33, and Depth 6 gives 120 / 6 = 20, capped to 14, so 15.4.
            double _Scale;
            // Only the exact string "us" selects the larger cap; every other Units value takes the
            // smaller one.
            if (_momentConnectionsModel.UnitsVariables.Units == "us")
            {
                _Scale = Math.Min(14, 120 / _momentConnectionsModel.Properties.Depth) * 1.1;
            }
            else
            {
                // With this cap a shallow section is limited to about 6.06 px per unit once the
                // 1.1 factor is applied.
                _Scale = Math.Min(5.511811023622047, 120 / _momentConnectionsModel.Properties.Depth) * 1.1;
            }

            // The canvas is a fixed 240 × 240 whatever the DPI. Shapes that run past an edge, such
            // as the 300 px wide beam or the support box starting at x −5, are simply clipped.
            Image _Image = new Bitmap(240, 240, PixelFormat.Format24bppRgb);
            // Every draw call below goes through this Graphics. Its transform is shifted and reset
            // several times, so plain coordinates mean absolute pixels only after a
            // ResetTransform.
            Graphics _Graphic = Graphics.FromImage(_Image);

            _Graphic.Clear(Color.White);

            // A 1 px outline pen shared by almost every shape and dimension. Its DashStyle is set
            // to Dash for the centre lines and has to go back to Solid straight after, or all
            // later outlines would come out dashed.
            Pen _Pen1 = new Pen(Color.Black, 1);
            // A 2 px red pen used only for the weld lines.
            Pen _Pen4 = new Pen(Color.Red, 2);
            // Point size shrinks as DPI grows, so text keeps about the same pixel height. At 96
            // DPI this gives 7 pt, and at 120 DPI 5.6 pt.
            Font _Font2 = new Font("Microsoft Sans Serif", (float)(672d / currentDPI));
            // Centre alignment is passed only to texts placed by their midpoint, such as the beam
            // labels at x 210 and some dimension values, so the x given there is the middle of the
            // text.
            StringFormat _StringFormat = new StringFormat();
            _StringFormat.Alignment = StringAlignment.Center;
            // Every plate uses this fill: connector, doubler, continuity, through and flange
            // plates.
            SolidBrush _Yellow = new SolidBrush(Color.Yellow);
            // This fill is painted over the whole beam first. _WebBeam is painted over it in
            // _BeamFill next, so this colour stays visible only in the two flanges.
            SolidBrush _BeamFlangeFill = new SolidBrush(Color.FromArgb(255, 0, 231, 127));
            SolidBrush _BeamFill = new SolidBrush(Color.SpringGreen);
            // The support is drawn in two shades: the outer box or flange band in _SupportFill,
            // and the inner part painted over it in _NoFill.
            SolidBrush _SupportFill = new SolidBrush(Color.DarkTurquoise);
            // Despite its name this is a solid Turquoise brush, used for the lighter inner shade
            // of the support.
            SolidBrush _NoFill = new SolidBrush(Color.Turquoise);
            // Fills holes, bolt bars, bevel triangles and the 5 px corner squares.
            SolidBrush _Red = new SolidBrush(Color.Red);
            // Copes are cut by repainting part of the beam in the background colour.
            SolidBrush _White = new SolidBrush(Color.White);

            // The support outline ends at this x, and the beam begins BeamSetback_Use × _Scale to
            // the right of it, so this x is also the zero of the setback dimension.
            int _BeamLeftPos = 70; // distancia en pantalla del lado izquierdo de la viga
            // 120 is half the 240 px height, so the beam and its centre line sit in the middle of
            // the image. The vertical positions of the beam, connector and HSS are all offsets
            // from it.
            int _BeamCLPos = 120; // distancia en pantalla de CL de la viga

            // dimensiones exteriores del alma del soporte
            Rectangle _SupportOut = new Rectangle(-5, -2, _BeamLeftPos + 5, 250);

            // dimensiones del alma del soporte
            Rectangle _SupportIn;
            // _SupportOut spans x −5 to 70 and y −2 to 248, past three image edges, so only its
            // right side shows. _SupportIn is the same box narrowed by the flange or wall
            // thickness, so the strip left between _SupportIn.Right and x 70 is that thickness in
            // pixels; for example t 0.5 at scale 7.33 gives round(3.67) = 4 px, putting
            // _SupportIn.Right at 66. Convert.ToInt16 rounds to the nearest pixel and throws
            // OverflowException beyond 32767.
            if (_momentConnectionsModel.Geometry.SupportType == "HSS-Column")
                _SupportIn = new Rectangle(_SupportOut.Left, _SupportOut.Top, _SupportOut.Width - Convert.ToInt16(_momentConnectionsModel.Properties.t_HSS_support * _Scale), _SupportOut.Height);
            else
                _SupportIn = new Rectangle(_SupportOut.Left, _SupportOut.Top, _SupportOut.Width - Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * _Scale), _SupportOut.Height);

            // dimensiones de la placa 'through'
            Rectangle _ThroughPlate = new Rectangle(_SupportIn.Right, _SupportIn.Top, _SupportOut.Width - _SupportIn.Width, _SupportIn.Height);

            // dimensiones exteriores del HSS (tubo)
            Rectangle _HSS_Out = new Rectangle(_BeamLeftPos - Convert.ToInt16(_momentConnectionsModel.Properties.b_HSS_support * _Scale), _BeamCLPos - Convert.ToInt16(_momentConnectionsModel.Properties.Ht_HSS_support / 2 * _Scale), Convert.ToInt16(_momentConnectionsModel.Properties.b_HSS_support * _Scale), Convert.ToInt16(_momentConnectionsModel.Properties.Ht_HSS_support * _Scale));

            // dimensiones interiors del HSS (tubo)
            Rectangle _HSS_In = new Rectangle(_HSS_Out.Left + Convert.ToInt16(_momentConnectionsModel.Properties.t_HSS_support * _Scale), _HSS_Out.Top + Convert.ToInt16(_momentConnectionsModel.Properties.t_HSS_support * _Scale), _HSS_Out.Width - Convert.ToInt16(2 * _momentConnectionsModel.Properties.t_HSS_support * _Scale) - 1, _HSS_Out.Height - Convert.ToInt16(2 * _momentConnectionsModel.Properties.t_HSS_support * _Scale) - 1);

            // dimensiones totales de las alas y el alma del soporte
            Rectangle _Column = new Rectangle(_BeamLeftPos - Convert.ToInt16(_momentConnectionsModel.Properties.Tw_support / 2 * _Scale) - Convert.ToInt16(_momentConnectionsModel.Properties.Bf_support / 2 * _Scale), -2, Convert.ToInt16(_momentConnectionsModel.Properties.Bf_support * _Scale), 250);

            // dimensiones totales del CG
            Rectangle _Web = new Rectangle(_BeamLeftPos - Convert.ToInt16(_momentConnectionsModel.Properties.Tw_support * _Scale), -2, Convert.ToInt16(_momentConnectionsModel.Properties.Tw_support * _Scale), 250);

            // dimenensiones exteriores de las alas de la viga
            Rectangle _WingsBeamOut = new Rectangle(_BeamLeftPos - Convert.ToInt16(_momentConnectionsModel.Properties.Tw_support / 2 * _Scale) - Convert.ToInt16(_momentConnectionsModel.Properties.Bf_support / 2 * _Scale), _BeamCLPos - Convert.ToInt16(_momentConnectionsModel.Properties.Depth / 2 * _Scale), Convert.ToInt16(_momentConnectionsModel.Properties.Bf_support * _Scale), Convert.ToInt16(_momentConnectionsModel.Properties.Depth_support * _Scale));

            // dimensions of beam
            Rectangle _Beam = new Rectangle(_BeamLeftPos + Convert.ToInt16(_momentConnectionsModel.Calculations.BeamSetback_Use * _Scale), _BeamCLPos - Convert.ToInt16(_momentConnectionsModel.Properties.Depth / 2 * _Scale), 300, Convert.ToInt16(_momentConnectionsModel.Properties.Depth * _Scale));

            // Web strip of the beam: beam height minus one flange thickness top and bottom.
            // Painted over _BeamFlangeFill, it leaves only the flanges showing in that colour.
            // Example: Depth 18, Tf 0.5, scale 7.33 gives a web height of round(17 * 7.33) = 125
            // px.
            Rectangle _WebBeam = new Rectangle(_Beam.Left, _Beam.Top + Convert.ToInt16(_momentConnectionsModel.Properties.Tf * _Scale), _Beam.Width, Convert.ToInt16((_momentConnectionsModel.Properties.Depth - 2 * _momentConnectionsModel.Properties.Tf) * _Scale));

            // dimenesions of connector
            Rectangle _Connector = new Rectangle(_BeamLeftPos, _BeamCLPos - Convert.ToInt16((_momentConnectionsModel.Calculations.ConnectorLength / 2 + _momentConnectionsModel.Calculations.ConnectorEccToBeamCL) * _Scale), Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorWidth * _Scale), Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorLength * _Scale));

            // _Beam starts at the setback right of x 70, is centred on y 120 and is 300 px wide,
            // so it runs off the right edge. _Connector starts at the support face and is raised
            // by ConnectorEccToBeamCL, with top = 120 − (ConnectorLength/2 + ecc) × scale.
            // Example: L 9, ecc 1.5 and scale 7.33 give a top of 120 − 44 = 76 and a height of 66,
            // so the connector's centre at 109 is 11 px above the beam centre line; a negative ecc
            // lowers it instead. _Column, _Web and _WingsBeamOut centre a Bf_support-wide flange
            // on a web whose right face is x 70.
            Rectangle _TeeColumn;
            // _ShearBolt is a bolt shank seen from the side: a bar half a bolt diameter tall,
            // centred on the first bolt row. It spans the support flange and the connector leg,
            // plus 2 px beyond each end.
            Rectangle _ShearBolt;
            // Only the exact string "Tee" uses the tee flange thickness. Every other type,
            // Single-Plate included, uses ConnectorThickness for both the outlined leg and the
            // bolt bar length.
            if (_momentConnectionsModel.Geometry.ShearConnectionType == "Tee")
            {
                // _TeeColumn shares the connector's top-left corner and height, so it outlines
                // only the leg thickness lying against the support.
                _TeeColumn = new Rectangle(_Connector.Left, _Connector.Top, Convert.ToInt16(_momentConnectionsModel.Properties.Tf_tee * _Scale), _Connector.Height);
                // dimensions of shear bolt on tee support
                _ShearBolt = new Rectangle(_SupportIn.Right - 2, _Connector.Top + Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge * _Scale) - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 4 * _Scale), Convert.ToInt16((_momentConnectionsModel.Properties.Tf_support + _momentConnectionsModel.Properties.Tf_tee) * _Scale) + 4, Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * _Scale));
            }
            else
            {
                _TeeColumn = new Rectangle(_Connector.Left, _Connector.Top, Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorThickness * _Scale), _Connector.Height);
                // The bar's top is Top + VerticalEdge − d/4 and its height is d/2. Example:
                // VerticalEdge 1.5, d 0.75 and scale 7.33 give 76 + 11 − 1 = 86 with height 3,
                // centred at about 87, the first bolt row.
                _ShearBolt = new Rectangle(_SupportIn.Right - 2, _Connector.Top + Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge * _Scale) - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 4 * _Scale), Convert.ToInt16((_momentConnectionsModel.Properties.Tf_support + _momentConnectionsModel.Calculations.ConnectorThickness) * _Scale) + 4, Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * _Scale));
            }

            // dimensions of holes in connector
            Rectangle _Hole1 = new Rectangle(_Connector.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorHorizontalEdge * _Scale) - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * _Scale), _Connector.Top + Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge * _Scale) - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * _Scale), Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn * _Scale), Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn * _Scale));

            // dimensions of copes in beam
            Rectangle _CopeTop = new Rectangle(_Beam.Left, _Beam.Top, Convert.ToInt16(_momentConnectionsModel.Geometry.CopeLengthTop * _Scale), Convert.ToInt16(_momentConnectionsModel.Geometry.CopeHeightTop * _Scale));

            // _Hole1, just above, is a circle one bolt diameter wide, centred HorizontalEdge in
            // from the connector's right edge and VerticalEdge down from its top. It marks the
            // first bolt row, and later rows reuse it through a transform. _CopeBottom is anchored
            // on the beam's bottom edge and is one pixel taller, so its white fill also covers the
            // bottom row of the beam outline.
            Rectangle _CopeBottom = new Rectangle(_Beam.Left, _Beam.Bottom - Convert.ToInt16(_momentConnectionsModel.Geometry.CopeHeightBottom * _Scale), Convert.ToInt16(_momentConnectionsModel.Geometry.CopeLengthBottom * _Scale), Convert.ToInt16(_momentConnectionsModel.Geometry.CopeHeightBottom * _Scale) + 1);

            // dimensions of flange plate
            Rectangle _PlateTop = new Rectangle(_SupportOut.Right, _Beam.Top - Convert.ToInt16(_momentConnectionsModel.Geometry.FlangePlateThickness * _Scale), Convert.ToInt16(_momentConnectionsModel.Calculations.FlangePlateLength * _Scale), Convert.ToInt16(_momentConnectionsModel.Geometry.FlangePlateThickness * _Scale));
            // _PlateTop sits directly on top of the beam and _PlateBottom directly under it. Both
            // start at the support face, x 70, and run FlangePlateLength × scale to the right.
            Rectangle _PlateBottom = new Rectangle(_SupportOut.Right, _Beam.Bottom, Convert.ToInt16(_momentConnectionsModel.Calculations.FlangePlateLength * _Scale), Convert.ToInt16(_momentConnectionsModel.Geometry.FlangePlateThickness * _Scale));

            // dimensions of bolt on flange plate
            Rectangle _FPBoltTop = new Rectangle(_PlateTop.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_MomentConn / 4 * _Scale), _PlateTop.Top - 2, Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_MomentConn / 2 * _Scale), _PlateTop.Height + Convert.ToInt16(_momentConnectionsModel.Properties.Tf * _Scale) + 4);

            // dimensions of bolt on flange plate
            Rectangle _FPBoltBot = new Rectangle(_PlateTop.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_MomentConn / 4 * _Scale), _PlateBottom.Top - Convert.ToInt16(_momentConnectionsModel.Properties.Tf * _Scale) - 2, Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_MomentConn / 2 * _Scale), _PlateTop.Height + Convert.ToInt16(_momentConnectionsModel.Properties.Tf * _Scale) + 4);

            // dimensions of doubler plate
            Rectangle _DoublerPlateTop;
            Rectangle _DoublerPlateBot;
            Rectangle _DoublerPlate;

            // _DoublerPlateTop and _DoublerPlateBot mark continuity plates across the inner
            // support. _DoublerPlate is a taller band reaching 2.5 × Kdes_support beyond them
            // above and below. Example: Kdes 1.0 at scale 7.33 puts its top 18 px above, and its
            // height gains round(36.65) = 37 px, so it reaches 19 px below, because each part is
            // rounded separately.
            if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated")
            {
                // With flange plates, the continuity plates line up with those plates.
                // _DoublerPlateBot reuses _PlateTop.Height, as both plates share one
                // FlangePlateThickness.
                _DoublerPlateTop = new Rectangle(_SupportIn.Left, _PlateTop.Top, _SupportIn.Width, _PlateTop.Height);
                _DoublerPlateBot = new Rectangle(_SupportIn.Left, _PlateBottom.Top, _SupportIn.Width, _PlateTop.Height);
                // The band starts 2.5 × Kdes_support above the top flange plate and covers both
                // plates, the beam depth and the same extension again below.
                _DoublerPlate = new Rectangle(_SupportIn.Left, _PlateTop.Top - Convert.ToInt16(2.5 * _momentConnectionsModel.Properties.Kdes_support * _Scale), _SupportIn.Width, _PlateTop.Height + _Beam.Height + _PlateBottom.Height + Convert.ToInt16(2.5 * _momentConnectionsModel.Properties.Kdes_support * _Scale * 2));
            }
            else
            {
                // Without flange plates, the continuity plates line up with the beam flanges and
                // are one Tf thick each.
                _DoublerPlateTop = new Rectangle(_SupportIn.Left, _Beam.Top, _SupportIn.Width, Convert.ToInt16(_momentConnectionsModel.Properties.Tf * _Scale));
                _DoublerPlateBot = new Rectangle(_SupportIn.Left, _Beam.Bottom - Convert.ToInt16(_momentConnectionsModel.Properties.Tf * _Scale), _SupportIn.Width, Convert.ToInt16(_momentConnectionsModel.Properties.Tf * _Scale));
                _DoublerPlate = new Rectangle(_SupportIn.Left, _Beam.Top - Convert.ToInt16(2.5 * _momentConnectionsModel.Properties.Kdes_support * _Scale), _SupportIn.Width, _Beam.Height + Convert.ToInt16(2.5 * _momentConnectionsModel.Properties.Kdes_support * _Scale * 2));
            }

            // 5 px squares at the beam's top-left and bottom-left corners, filled red only for the
            // "Welded Flange" moment connection type.
            Rectangle _LeastBearingRadiusForColumn = new Rectangle(_Beam.Left, _Beam.Top, 5, 5);
            Rectangle _LeastBearingRadiusForBeam = new Rectangle(_Beam.Left, _Beam.Bottom - 5, 5, 5);

            // column flange with stiffener
            GraphicsPath _ColumnFlangeWithStiff = new GraphicsPath(
                new Point[] {
                            new Point(_WingsBeamOut.Left, _WingsBeamOut.Top),
                            new Point(_WingsBeamOut.Right, _WingsBeamOut.Top),
                            new Point(_WingsBeamOut.Right, _WingsBeamOut.Top + Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * _Scale)),
                            new Point(_BeamLeftPos, _WingsBeamOut.Top + Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * _Scale)),
                            new Point(_BeamLeftPos, _WingsBeamOut.Bottom - Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * _Scale)),
                            new Point(_WingsBeamOut.Right, _WingsBeamOut.Bottom - Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * _Scale)),
                            new Point(_WingsBeamOut.Right, _WingsBeamOut.Bottom),
                            new Point(_WingsBeamOut.Left, _WingsBeamOut.Bottom),
                            new Point(_WingsBeamOut.Left, _WingsBeamOut.Bottom - Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * _Scale)),
                            new Point(_BeamLeftPos - Convert.ToInt16(_momentConnectionsModel.Properties.Tw_support * _Scale), _WingsBeamOut.Bottom - Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * _Scale)),
                            new Point(_BeamLeftPos - Convert.ToInt16(_momentConnectionsModel.Properties.Tw_support * _Scale), _WingsBeamOut.Top + Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * _Scale)),
                            new Point(_WingsBeamOut.Left, _WingsBeamOut.Top + Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * _Scale)),
                            new Point(_WingsBeamOut.Left, _WingsBeamOut.Top)
                }, new byte[] { 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 }); // lineto

            // Endplate Bevel (arrow)
            GraphicsPath _EndPlateBevelTop = new GraphicsPath(
                new Point[] {
                            new Point(_SupportOut.Right, _PlateTop.Top),
                            new Point(_SupportOut.Right, _PlateTop.Top - 6),
                            new Point(_SupportOut.Right + 6, _PlateTop.Top),
                            new Point(_SupportOut.Right, _PlateTop.Top)
                }, new byte[] { 0, 1, 1, 1 }); // LineTo


            // In these byte arrays, 0 starts a figure and 1 draws a straight line to the point.
            // _ColumnFlangeWithStiff traces an I-shape: a top band Tf_support deep across the full
            // _WingsBeamOut width, a web between x 70 − Tw_support and 70, and a matching bottom
            // band, with its top level with the beam top. The bevel paths are 6 px right triangles
            // at the support face, one above and one below the top flange plate; the bottom plate
            // reuses them through a translation.
            GraphicsPath _EndPlateBevelBottom = new GraphicsPath(
                new Point[] {
                            new Point(_SupportOut.Right, _PlateTop.Bottom),
                            new Point(_SupportOut.Right + 6, _PlateTop.Bottom),
                            new Point(_SupportOut.Right, _PlateTop.Bottom + 6),
                            new Point(_SupportOut.Right, _PlateTop.Bottom)
                }, new byte[] { 0, 1, 1, 1 });

            // fill and draw CG
            if (_momentConnectionsModel.Geometry.SupportType == "Column-Web")
            {
                // For Column-Web, the full flange-width band is filled in the light shade and the
                // web strip in the darker one. Both are drawn before the beam, so where the flange
                // reaches right of x 70 the beam paints over it.
                _Graphic.FillRectangle(_NoFill, _Column);
                _Graphic.FillRectangle(_SupportFill, _Web);
                _Graphic.DrawRectangle(_Pen1, _Column);
                _Graphic.DrawRectangle(_Pen1, _Web);
            }

            // The whole beam is filled in the flange colour first and the web strip second,
            // leaving only the flanges in that colour. Swapping the two fills would hide the
            // flanges.
            _Graphic.FillRectangle(_BeamFlangeFill, _Beam);
            _Graphic.FillRectangle(_BeamFill, _WebBeam);
            _Graphic.DrawRectangle(_Pen1, _Beam);
            // The web strip's outline provides the inner face line of each flange.
            _Graphic.DrawRectangle(_Pen1, _WebBeam);

            // copes
            if (_momentConnectionsModel.Geometry.BeamIsCopedTop == "y")
            {
                // Only the two inner edges of the cope are redrawn, so the cut-away corner stays
                // open. This step has to follow the beam fill, which it erases.
                _Graphic.FillRectangle(_White, _CopeTop);
                _Graphic.DrawLine(_Pen1, _CopeTop.Left, _CopeTop.Bottom, _CopeTop.Right, _CopeTop.Bottom);
                _Graphic.DrawLine(_Pen1, _CopeTop.Right, _CopeTop.Top, _CopeTop.Right, _CopeTop.Bottom);
            }

            // Only the exact string "y" turns a cope on; any other value, including "Y", leaves
            // the beam uncut.
            if (_momentConnectionsModel.Geometry.BeamIsCopedBottom == "y")
            {
                _Graphic.FillRectangle(_White, _CopeBottom);
                _Graphic.DrawLine(_Pen1, _CopeBottom.Left, _CopeBottom.Top, _CopeBottom.Right, _CopeBottom.Top);
                // The vertical edge stops one pixel short because the cope rectangle was made one
                // pixel taller than its height.
                _Graphic.DrawLine(_Pen1, _CopeBottom.Right, _CopeBottom.Top, _CopeBottom.Right, _CopeBottom.Bottom - 1);
            }

            // Column-Flange and HSS-Column draw the same two-shade box; the HSS case differs only
            // in _SupportIn having used the wall thickness. Column-Web was drawn before the beam,
            // and any other SupportType draws no support at this point.
            if (_momentConnectionsModel.Geometry.SupportType == "Column-Flange")
            {
                _Graphic.FillRectangle(_SupportFill, _SupportOut);
                _Graphic.FillRectangle(_NoFill, _SupportIn);
                _Graphic.DrawRectangle(_Pen1, _SupportOut);
                _Graphic.DrawRectangle(_Pen1, _SupportIn);
            }
            else if (_momentConnectionsModel.Geometry.SupportType == "Beam-Web")
            {
                // The I-shape is drawn after the beam, so its flange bands, which reach right of x
                // 70 when Bf_support exceeds Tw_support, sit over the beam end.
                _Graphic.FillPath(_SupportFill, _ColumnFlangeWithStiff);
                _Graphic.DrawPath(_Pen1, _ColumnFlangeWithStiff);
            }
            else if (_momentConnectionsModel.Geometry.SupportType == "HSS-Column")
            {
                _Graphic.FillRectangle(_SupportFill, _SupportOut);
                _Graphic.FillRectangle(_NoFill, _SupportIn);
                _Graphic.DrawRectangle(_Pen1, _SupportOut);
                _Graphic.DrawRectangle(_Pen1, _SupportIn);
            }

            // doubler plate
            if (_momentConnectionsModel.Geometry.DoublerPlateThickness > 0f)
            {
                // A doubler plate is shown only for Column-Flange supports with a positive
                // thickness. It is drawn before the continuity plates so those end up on top.
                if (_momentConnectionsModel.Geometry.SupportType == "Column-Flange")
                {
                    _Graphic.FillRectangle(_Yellow, _DoublerPlate);
                    _Graphic.DrawRectangle(_Pen1, _DoublerPlate);
                }
            }

            // continuity plates
            if (_momentConnectionsModel.Geometry.ContinuityPlates == "y")
            {
                // Continuity plates are drawn for any support type when the flag is "y", at the
                // heights chosen by the Flange-Plated test earlier.
                _Graphic.FillRectangle(_Yellow, _DoublerPlateTop);
                _Graphic.DrawRectangle(_Pen1, _DoublerPlateTop);
                _Graphic.FillRectangle(_Yellow, _DoublerPlateBot);
                _Graphic.DrawRectangle(_Pen1, _DoublerPlateBot);
            }

            // shear connector plate
            _Graphic.FillRectangle(_Yellow, _Connector);
            // The connector is drawn after the beam, so the plate sits over the beam web.
            _Graphic.DrawRectangle(_Pen1, _Connector);
            // The extra outline marks the leg against the support for "Tee" and for every other
            // type except "Single-Plate".
            if (_momentConnectionsModel.Geometry.ShearConnectionType != "Single-Plate")
            {
                _Graphic.DrawRectangle(_Pen1, _TeeColumn);
            }

            // The through plate is drawn only for an HSS column with a single plate and
            // ThroughPlate set. The connector band is painted across the whole support width
            // first, then _ThroughPlate repaints the wall strip in the support colour, so the
            // plate shows inside the tube while the wall stays on top.
            if (_momentConnectionsModel.Geometry.SupportType == "HSS-Column" && _momentConnectionsModel.Geometry.ShearConnectionType == "Single-Plate")
            {
                if (_momentConnectionsModel.Geometry.ThroughPlate == true)
                {
                    _Graphic.FillRectangle(_Yellow, _SupportOut.Left, _Connector.Top, _SupportOut.Width, _Connector.Height);
                    _Graphic.DrawRectangle(_Pen1, _SupportOut.Left, _Connector.Top, _SupportOut.Width, _Connector.Height);
                    _Graphic.FillRectangle(_SupportFill, _ThroughPlate);
                    _Graphic.DrawRectangle(_Pen1, _ThroughPlate);
                }
            }

            // flange plates
            if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated")
            {
                // Fill and outline of the top plate, followed by its two bevel triangles at the
                // support face.
                _Graphic.FillRectangle(_Yellow, _PlateTop);
                _Graphic.DrawRectangle(_Pen1, _PlateTop);
                _Graphic.FillPath(_Red, _EndPlateBevelTop);
                _Graphic.DrawPath(_Pen1, _EndPlateBevelTop);
                _Graphic.FillPath(_Red, _EndPlateBevelBottom);
                _Graphic.DrawPath(_Pen1, _EndPlateBevelBottom);

                // Translating by _Beam.Height + _PlateTop.Height moves the bevel paths down to the
                // bottom plate, because PlateTop.Top + PlateTop.Height + Beam.Height equals
                // Beam.Bottom, which is _PlateBottom.Top.
                _Graphic.FillRectangle(_Yellow, _PlateBottom);
                _Graphic.DrawRectangle(_Pen1, _PlateBottom);
                _Graphic.TranslateTransform(0, _Beam.Height + _PlateTop.Height);
                _Graphic.FillPath(_Red, _EndPlateBevelTop);
                _Graphic.DrawPath(_Pen1, _EndPlateBevelTop);
                _Graphic.FillPath(_Red, _EndPlateBevelBottom);
                _Graphic.DrawPath(_Pen1, _EndPlateBevelBottom);

                // Reset before the bolt rows, which build up their own shifts from zero.
                _Graphic.ResetTransform();
            }

            // bolts and holes on connector plate
            if (_momentConnectionsModel.Calculations.ConnectionCondition == "B-B" || _momentConnectionsModel.Calculations.ConnectionCondition == "W-B")
            {
                // First bolt row, in the untransformed position. Holes on the connector are drawn
                // only for conditions "B-B" and "W-B", and the bar through the support only for
                // "B-B" and "B-W", so "W-W" draws neither.
                _Graphic.FillEllipse(_Red, _Hole1);
                _Graphic.DrawEllipse(_Pen1, _Hole1);
            }

            if (_momentConnectionsModel.Calculations.ConnectionCondition == "B-B" || _momentConnectionsModel.Calculations.ConnectionCondition == "B-W")
            {
                _Graphic.FillRectangle(_Red, _ShearBolt);
                _Graphic.DrawRectangle(_Pen1, _ShearBolt);
            }

            // 1st hole below the top one
            _Graphic.TranslateTransform(0, Convert.ToInt16(_momentConnectionsModel.Geometry.BoltVerticalSpacing * _Scale));

            // Row 2 is drawn after one spacing shift, without checking BoltRows; the loop below
            // covers rows 3 to BoltRows.
            if (_momentConnectionsModel.Calculations.ConnectionCondition == "B-B" || _momentConnectionsModel.Calculations.ConnectionCondition == "W-B")
            {
                _Graphic.FillEllipse(_Red, _Hole1);
                _Graphic.DrawEllipse(_Pen1, _Hole1);
            }

            if (_momentConnectionsModel.Calculations.ConnectionCondition == "B-B" || _momentConnectionsModel.Calculations.ConnectionCondition == "B-W")
            {
                _Graphic.FillRectangle(_Red, _ShearBolt);
                _Graphic.DrawRectangle(_Pen1, _ShearBolt);
            }

            // additional holes on connector
            for (int counter = 3; counter <= _momentConnectionsModel.Geometry.BoltRows; counter++)
            {
                // Each pass adds one more spacing to the accumulated transform, so row n sits n −
                // 1 shifts below row 1. The shift is rounded per row: spacing 3 at scale 7.33
                // gives round(21.99) = 22 px, so BoltRows 3 puts rows at +0, +22 and +44. The body
                // never runs when BoltRows is below 3.
                _Graphic.TranslateTransform(0, Convert.ToInt16(_momentConnectionsModel.Geometry.BoltVerticalSpacing * _Scale));

                if (_momentConnectionsModel.Calculations.ConnectionCondition == "B-B" || _momentConnectionsModel.Calculations.ConnectionCondition == "W-B")
                {
                    _Graphic.FillEllipse(_Red, _Hole1);
                    _Graphic.DrawEllipse(_Pen1, _Hole1);
                }

                if (_momentConnectionsModel.Calculations.ConnectionCondition == "B-B" || _momentConnectionsModel.Calculations.ConnectionCondition == "B-W")
                {
                    _Graphic.FillRectangle(_Red, _ShearBolt);
                    _Graphic.DrawRectangle(_Pen1, _ShearBolt);
                }
            }

            // Clears the accumulated row shifts before the flange-plate bolts, which are placed
            // from the plate end.
            _Graphic.ResetTransform();

            // draw holes on flange plate connection
            if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated")
            {
                if (_momentConnectionsModel.Geometry.FlangePlateConn == "Bolted")
                {
                    // The bolt bars are built centred on the plate's right end. Shifting left by
                    // LongEdge_FlangePlate puts the first bolt that far in from the end.
                    _Graphic.TranslateTransform(-Convert.ToInt16(_momentConnectionsModel.Geometry.LongEdge_FlangePlate * _Scale), 0f);
                    _Graphic.FillRectangle(_Red, _FPBoltTop);
                    _Graphic.DrawRectangle(_Pen1, _FPBoltTop);

                    // The bottom bar starts Tf above the bottom plate's top, so it crosses the
                    // beam's bottom flange and the plate. Its height reuses _PlateTop.Height,
                    // since both plates share one thickness.
                    _Graphic.FillRectangle(_Red, _FPBoltBot);
                    _Graphic.DrawRectangle(_Pen1, _FPBoltBot);

                    // Each pass shifts one more BoltSpacing_FlangePlate toward the support.
                    // BoltRows_FlangePlate n gives n bolt lines for n ≥ 1, and a single line
                    // otherwise.
                    for (int counter = 1; counter < _momentConnectionsModel.Geometry.BoltRows_FlangePlate; counter++)
                    {
                        _Graphic.TranslateTransform(-Convert.ToInt16(_momentConnectionsModel.Geometry.BoltSpacing_FlangePlate * _Scale), 0f);
                        _Graphic.FillRectangle(_Red, _FPBoltTop);
                        _Graphic.DrawRectangle(_Pen1, _FPBoltTop);

                        _Graphic.FillRectangle(_Red, _FPBoltBot);
                        _Graphic.DrawRectangle(_Pen1, _FPBoltBot);
                    }

                    // Reset before the dimensions, which use absolute coordinates.
                    _Graphic.ResetTransform();
                }
            }

            // draw dashed lines for different components
            _Pen1.DashStyle = DashStyle.Dash;
            // The beam centre line sits at Beam.Top + Beam.Height/2, within a pixel of y 120 after
            // rounding, and starts 12 px left of the support face.
            _Graphic.DrawLine(_Pen1, _Connector.Left - 12, _Beam.Top + _Beam.Height / 2, _Beam.Right, _Beam.Top + _Beam.Height / 2); // cl of beam
            // A separate connector centre line is drawn only when the connector is offset from the
            // beam; at ecc 0 it would lie on the beam's line.
            if (_momentConnectionsModel.Calculations.ConnectorEccToBeamCL != 0)
            {
                _Graphic.DrawLine(_Pen1, _Connector.Left - 12, _Connector.Top + _Connector.Height / 2, _Connector.Right + 31, _Connector.Top + _Connector.Height / 2); // cl of connector
            }

            // _Pen1 is shared, so it has to return to Solid before the remaining dimension lines.
            _Pen1.DashStyle = DashStyle.Solid;

            // beam label
            _Graphic.DrawString("CL", _Font2, Brushes.Black, new PointF(210f, _BeamCLPos - 14), _StringFormat);
            // The "CL" tag sits 14 px above the centre line and the beam designation 2 px below
            // it, both centred on x 210 near the right edge.
            _Graphic.DrawString(_momentConnectionsModel.Properties.BeamDesignation, _Font2, Brushes.Black, new PointF(210f, _BeamCLPos + 2), _StringFormat);

            // support label
            _Graphic.DrawString("Support", _Font2, Brushes.Black, 0, _Connector.Top - 14 - 30);
            // The support labels are left-aligned at x 0, 44 and 26 px above the connector top, so
            // they move with the connector's eccentricity.
            _Graphic.DrawString(_momentConnectionsModel.Properties.SupportDesignation, _Font2, Brushes.Black, 0, _Connector.Top + 4 - 30);

            // TeeStem setback
            if (_momentConnectionsModel.Calculations.ConnectorEccToBeamCL > 0)
            {
                // The eccentricity dimension lies on x = Connector.Right + 25, running from the
                // connector centre to the beam centre line with a 4 px overrun and a slanted 6 px
                // tick at each end. The text goes at the midpoint, 120 − ecc/2 × scale − 5; for
                // example ecc 1.5 at 7.33 gives 120 − 5 − 5 = 110.
                _Graphic.DrawLine(_Pen1, _Connector.Right + 25, _Connector.Top + _Connector.Height / 2 - 4, _Connector.Right + 25, _BeamCLPos + 4); // vertical line
                _Graphic.DrawLine(_Pen1, _Connector.Right + 25 - 3, _Connector.Top + _Connector.Height / 2 + 3, _Connector.Right + 25 + 3, _Connector.Top + _Connector.Height / 2 - 3); // bottom tick
                _Graphic.DrawLine(_Pen1, _Connector.Right + 25 - 3, _BeamCLPos + 3, _Connector.Right + 25 + 3, _BeamCLPos - 3); //// top tick
                _Graphic.DrawString(_momentConnectionsModel.Calculations.ConnectorEccToBeamCL.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, _Font2, Brushes.Black, _Connector.Right + 32, _BeamCLPos - Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorEccToBeamCL / 2 * _Scale) - 5);
            }
            else if (_momentConnectionsModel.Calculations.ConnectorEccToBeamCL < 0)
            {
                // With negative eccentricity the connector is below the centre line, so the
                // overrun points the other way. The same midpoint formula now adds, and the value
                // is printed as its absolute size.
                _Graphic.DrawLine(_Pen1, _Connector.Right + 25, _Connector.Top + _Connector.Height / 2 + 4, _Connector.Right + 25, _BeamCLPos - 4); // vertical line
                _Graphic.DrawLine(_Pen1, _Connector.Right + 25 - 3, _Connector.Top + _Connector.Height / 2 + 3, _Connector.Right + 25 + 3, _Connector.Top + _Connector.Height / 2 - 3); // bottom tick
                _Graphic.DrawLine(_Pen1, _Connector.Right + 25 - 3, _BeamCLPos + 3, _Connector.Right + 25 + 3, _BeamCLPos - 3); //// top tick
                _Graphic.DrawString(Math.Abs(_momentConnectionsModel.Calculations.ConnectorEccToBeamCL).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, _Font2, Brushes.Black, _Connector.Right + 32, _BeamCLPos - Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorEccToBeamCL / 2 * _Scale) - 5);
            }

            // Edge-distance and spacing dimensions are drawn for every condition except "W-W"; W-W
            // only gets a half-length dimension in the else branch.
            if (_momentConnectionsModel.Calculations.ConnectionCondition != "W-W")
            {
                // For zero or upward eccentricity the dimensions measure down from the connector
                // top, staying clear of the eccentricity dimension, which then lies below the
                // connector centre. A lowered connector measures up from its bottom instead.
                if (_momentConnectionsModel.Calculations.ConnectorEccToBeamCL >= 0)
                {
                    // vertical edge distance to first bolt
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 25, _Connector.Top + Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge * _Scale) + 4, _Connector.Right + 25, _Connector.Top - 4); //// vertical line
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 5, _Connector.Top, _Connector.Right + 30, _Connector.Top); //// top tick
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 25 - 3, _Connector.Top + 3, _Connector.Right + 25 + 3, _Connector.Top - 3); //// bottom tick

                    // Shifting down by the edge distance redraws the same two tick lines at the
                    // first bolt row. When BoltRows is 2 or fewer, this shift stays active through
                    // the text that follows.
                    _Graphic.TranslateTransform(0, Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge * _Scale));
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 5, _Connector.Top, _Connector.Right + 30, _Connector.Top); //// top tick
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 25 - 3, _Connector.Top + 3, _Connector.Right + 25 + 3, _Connector.Top - 3); //// bottom tick

                    // The spacing between rows 1 and 2 is dimensioned only when BoltRows is above
                    // 2.
                    if (_momentConnectionsModel.Geometry.BoltRows > 2)
                    {
                        // vertical separation of bolts
                        _Graphic.DrawLine(_Pen1, _Connector.Right + 25, _Connector.Top + Convert.ToInt16(_momentConnectionsModel.Geometry.BoltVerticalSpacing * _Scale) + 4, _Connector.Right + 25, _Connector.Top - 4); //// vertical line

                        // A second shift moves the ticks to row 2, and the reset then returns to
                        // absolute coordinates for the texts.
                        _Graphic.TranslateTransform(0, Convert.ToInt16(_momentConnectionsModel.Geometry.BoltVerticalSpacing * _Scale));
                        _Graphic.DrawLine(_Pen1, _Connector.Right + 5, _Connector.Top, _Connector.Right + 30, _Connector.Top); //// top tick
                        _Graphic.DrawLine(_Pen1, _Connector.Right + 25 - 3, _Connector.Top + 3, _Connector.Right + 25 + 3, _Connector.Top - 3); //// bottom tick
                        _Graphic.ResetTransform();

                        // vertical setback to bolts in connector plate
                        _Graphic.DrawString(_momentConnectionsModel.Geometry.BoltVerticalSpacing.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, _Font2, Brushes.Black, _Connector.Right + 32, _Connector.Top + Convert.ToInt16((_momentConnectionsModel.Calculations.ConnectorVerticalEdge + _momentConnectionsModel.Geometry.BoltVerticalSpacing / 2) * _Scale) - 5);

                        // The spacing text above sits midway between rows 1 and 2, and this edge
                        // text sits midway between the connector top and the first bolt, each
                        // lifted 5 px.
                        _Graphic.DrawString(_momentConnectionsModel.Calculations.ConnectorVerticalEdge.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, _Font2, Brushes.Black, _Connector.Right + 32, _Connector.Top + Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge / 2 * _Scale) - 5);
                    }
                    else
                    {
                        // No reset has happened in this branch, so the text still carries the
                        // VerticalEdge shift. Written as Top − VE/2 × scale, it lands near Top +
                        // VE/2 × scale, the same midpoint as the branch above. Example: VE 1.5 at
                        // 7.33 gives −5 − 5 + 11 = Top + 1, against Top + 0 there.
                        _Graphic.DrawString(_momentConnectionsModel.Calculations.ConnectorVerticalEdge.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, _Font2, Brushes.Black, _Connector.Right + 32, _Connector.Top - Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge / 2 * _Scale) - 5);
                    }
                }
                else
                {
                    // vertical edge distance to last bolt
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 25, _Connector.Bottom - Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge * _Scale) - 4, _Connector.Right + 25, _Connector.Bottom + 4); //// vertical line
                    // This mirrors the branch above, measured up from the connector bottom with
                    // negative shifts.
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 5, _Connector.Bottom, _Connector.Right + 30, _Connector.Bottom); //// top tick
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 25 - 3, _Connector.Bottom + 3, _Connector.Right + 25 + 3, _Connector.Bottom - 3); //// bottom tick

                    _Graphic.TranslateTransform(0, -Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge * _Scale));
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 5, _Connector.Bottom, _Connector.Right + 30, _Connector.Bottom); //// top tick
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 25 - 3, _Connector.Bottom + 3, _Connector.Right + 25 + 3, _Connector.Bottom - 3); //// bottom tick

                    // The spacing dimension again needs more than two rows, and it lies between
                    // the two lowest rows drawn here.
                    if (_momentConnectionsModel.Geometry.BoltRows > 2)
                    {
                        // vertical separation of bolts
                        _Graphic.DrawLine(_Pen1, _Connector.Right + 25, _Connector.Bottom - Convert.ToInt16(_momentConnectionsModel.Geometry.BoltVerticalSpacing * _Scale) - 4, _Connector.Right + 25, _Connector.Bottom + 4); //// vertical line

                        _Graphic.TranslateTransform(0, -Convert.ToInt16(_momentConnectionsModel.Geometry.BoltVerticalSpacing * _Scale));
                        _Graphic.DrawLine(_Pen1, _Connector.Right + 5, _Connector.Bottom, _Connector.Right + 30, _Connector.Bottom); //// top tick
                        _Graphic.DrawLine(_Pen1, _Connector.Right + 25 - 3, _Connector.Bottom + 3, _Connector.Right + 25 + 3, _Connector.Bottom - 3); //// bottom tick
                        _Graphic.ResetTransform();

                        // vertical setback to bolts in connector plate
                        _Graphic.DrawString(_momentConnectionsModel.Geometry.BoltVerticalSpacing.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, _Font2, Brushes.Black, _Connector.Right + 32, _Connector.Bottom - Convert.ToInt16((_momentConnectionsModel.Calculations.ConnectorVerticalEdge + _momentConnectionsModel.Geometry.BoltVerticalSpacing / 2) * _Scale) - 5);

                        _Graphic.DrawString(_momentConnectionsModel.Calculations.ConnectorVerticalEdge.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, _Font2, Brushes.Black, _Connector.Right + 32, _Connector.Bottom - Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge / 2 * _Scale) - 5);
                    }
                    else
                    {
                        // As in the top-measured case, the −VerticalEdge shift is still active, so
                        // adding VE/2 here ends up about VE/2 above the bottom.
                        _Graphic.DrawString(_momentConnectionsModel.Calculations.ConnectorVerticalEdge.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, _Font2, Brushes.Black, _Connector.Right + 32, _Connector.Bottom + Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge / 2 * _Scale) - 5);
                    }
                }
            }
            // just the vertical edge
            else
            {
                // W-W has no bolts, so a single dimension runs from the connector top to its
                // centre.
                _Graphic.DrawLine(_Pen1, _Connector.Right + 25, _Connector.Top + _Connector.Height / 2 + 4, _Connector.Right + 25, _Connector.Top - 4);
                _Graphic.DrawLine(_Pen1, _Connector.Right + 5, _Connector.Top, _Connector.Right + 30, _Connector.Top);
                _Graphic.DrawLine(_Pen1, _Connector.Right + 25 - 3, _Connector.Top + 3, _Connector.Right + 25 + 3, _Connector.Top - 3);

                // The text shows half of ConnectorLengthWelded and is placed at a quarter of the
                // drawn connector height, halfway along that line.
                _Graphic.DrawString((_momentConnectionsModel.Calculations.ConnectorLengthWelded / 2).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, _Font2, Brushes.Black, _Connector.Right + 32, _Connector.Top + _Connector.Height / 4 - 3); // vertical setback from hole to center
            }

            // This reset is needed for the two BoltRows ≤ 2 branches above, which leave their
            // shift in place.
            _Graphic.ResetTransform();

            // horizontal setback to bolts in connector plate
            if (_momentConnectionsModel.Calculations.ConnectionCondition == "B-B" || _momentConnectionsModel.Calculations.ConnectionCondition == "W-B")
            {
                // The horizontal edge distance runs from the bolt centre, at x Hole1.Right − d/2 ×
                // scale, to the connector's right edge. For zero or upward eccentricity it goes
                // below the connector, and when the connector bottom is within 19 px of the beam
                // bottom the whole dimension drops 15 px to clear the bottom flange.
                if (_momentConnectionsModel.Calculations.ConnectorEccToBeamCL >= 0)
                {
                    if (_Connector.Bottom + 4 < _Beam.Bottom - 15)
                    {
                        _Graphic.DrawLine(_Pen1, _Hole1.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * _Scale), _Connector.Bottom + 5, _Hole1.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * _Scale), _Connector.Bottom + 16);
                        _Graphic.DrawLine(_Pen1, _Connector.Right, _Connector.Bottom + 5, _Connector.Right, _Connector.Bottom + 16);
                        _Graphic.DrawLine(_Pen1, _Hole1.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * _Scale) - 4, _Connector.Bottom + 16 - 4, _Connector.Right + 4, _Connector.Bottom + 16 - 4);
                        _Graphic.DrawLine(_Pen1, _Hole1.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * _Scale) - 3, _Connector.Bottom + 16 - 4 + 3, _Hole1.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * _Scale) + 3, _Connector.Bottom + 16 - 4 - 3);
                        _Graphic.DrawLine(_Pen1, _Connector.Right - 3, _Connector.Bottom + 16 - 4 + 3, _Connector.Right + 3, _Connector.Bottom + 16 - 4 - 3);
                        // The text starts 7 px right of the connector edge, just past the
                        // dimension's right end.
                        _Graphic.DrawString(_momentConnectionsModel.Calculations.ConnectorHorizontalEdge.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, _Font2, Brushes.Black, _Connector.Right + 7, _Connector.Bottom + 4); // horizontal dimension to left edge
                    }
                    else
                    {
                        // The same dimension with every y moved 15 px lower.
                        _Graphic.DrawLine(_Pen1, _Hole1.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * _Scale), _Connector.Bottom + 5, _Hole1.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * _Scale), _Connector.Bottom + 16 + 15);
                        _Graphic.DrawLine(_Pen1, _Connector.Right, _Connector.Bottom + 5, _Connector.Right, _Connector.Bottom + 16 + 15);
                        _Graphic.DrawLine(_Pen1, _Hole1.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * _Scale) - 4, _Connector.Bottom + 16 + 15 - 4, _Connector.Right + 4, _Connector.Bottom + 16 + 15 - 4);
                        _Graphic.DrawLine(_Pen1, _Hole1.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * _Scale) - 3, _Connector.Bottom + 16 + 15 - 4 + 3, _Hole1.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * _Scale) + 3, _Connector.Bottom + 16 + 15 - 4 - 3);
                        _Graphic.DrawLine(_Pen1, _Connector.Right - 3, _Connector.Bottom + 16 + 15 - 4 + 3, _Connector.Right + 3, _Connector.Bottom + 16 + 15 - 4 - 3);
                        _Graphic.DrawString(_momentConnectionsModel.Calculations.ConnectorHorizontalEdge.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, _Font2, Brushes.Black, _Connector.Right + 7, _Connector.Bottom + 4 + 15); // horizontal dimension to left edge
                    }
                }
                else if (_Connector.Top - 16 > _Beam.Top + 5)  // top holes below top web of beam
                {
                    // With downward eccentricity the dimension goes 16 px above the connector when
                    // that still leaves more than 5 px below the beam top; otherwise the else
                    // branch raises it above the beam top itself.
                    _Graphic.DrawLine(_Pen1, _Hole1.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * _Scale), _Connector.Top - 5, _Hole1.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * _Scale), _Connector.Top - 16);
                    _Graphic.DrawLine(_Pen1, _Connector.Right, _Connector.Top - 5, _Connector.Right, _Connector.Top - 16);
                    _Graphic.DrawLine(_Pen1, _Hole1.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * _Scale) - 4, _Connector.Top - 16 + 4, _Connector.Right + 4, _Connector.Top - 16 + 4);
                    _Graphic.DrawLine(_Pen1, _Hole1.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * _Scale) - 3, _Connector.Top - 16 + 4 + 3, _Hole1.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * _Scale) + 3, _Connector.Top - 16 + 4 - 3);
                    _Graphic.DrawLine(_Pen1, _Connector.Right - 3, _Connector.Top - 16 + 4 + 3, _Connector.Right + 3, _Connector.Top - 16 + 4 - 3);
                    _Graphic.DrawString(_momentConnectionsModel.Calculations.ConnectorHorizontalEdge.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, _Font2, Brushes.Black, _Connector.Right + 7, _Connector.Top - 16); // horizontal dimension to top right corner
                }
                else
                {
                    // Here the extension lines run up from the connector to 16 px above the beam,
                    // so the dimension sits clear of the top flange.
                    _Graphic.DrawLine(_Pen1, _Hole1.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * _Scale), _Connector.Top - 5, _Hole1.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * _Scale), _Beam.Top - 16);
                    _Graphic.DrawLine(_Pen1, _Connector.Right, _Connector.Top - 5, _Connector.Right, _Beam.Top - 16);
                    _Graphic.DrawLine(_Pen1, _Hole1.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * _Scale) - 4, _Beam.Top - 16 + 4, _Connector.Right + 4, _Beam.Top - 16 + 4);
                    _Graphic.DrawLine(_Pen1, _Hole1.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * _Scale) - 3, _Beam.Top - 16 + 4 + 3, _Hole1.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * _Scale) + 3, _Beam.Top - 16 + 4 - 3);
                    _Graphic.DrawLine(_Pen1, _Connector.Right - 3, _Beam.Top - 16 + 4 + 3, _Connector.Right + 3, _Beam.Top - 16 + 4 - 3);
                    _Graphic.DrawString(_momentConnectionsModel.Calculations.ConnectorHorizontalEdge.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, _Font2, Brushes.Black, _Connector.Right + 7, _Beam.Top - 16); // horizontal dimension to top right corner
                }
            }

            // draw horizontal dimensions for connector plates
            if (_momentConnectionsModel.Calculations.ConnectionCondition == "B-B" || _momentConnectionsModel.Calculations.ConnectionCondition == "W-B")
            {
                // The connector width runs from x 70 to the connector's right edge, 22 px below
                // the connector, or 15 px lower when the connector bottom is within 29 px of the
                // beam bottom. The threshold is 10 px larger than the edge-distance test because
                // this dimension sits 10 px further down.
                if (_Connector.Bottom + 14 < _Beam.Bottom - 15)
                {
                    // horizontal dimension for connector plate width (extended down)
                    _Graphic.DrawLine(_Pen1, _Connector.Right, _Connector.Bottom + 5, _Connector.Right, _Connector.Bottom + 26);
                    // Only the right extension line is drawn; the dimension line's left end
                    // reaches 4 px past x 70, the support face.
                    _Graphic.DrawLine(_Pen1, _Connector.Left - 4, _Connector.Bottom + 26 - 4, _Connector.Right + 4, _Connector.Bottom + 26 - 4);
                    _Graphic.DrawLine(_Pen1, _Connector.Left - 3, _Connector.Bottom + 26 - 4 + 3, _Connector.Left + 3, _Connector.Bottom + 26 - 4 - 3); // V on left
                    _Graphic.DrawLine(_Pen1, _Connector.Right - 3, _Connector.Bottom + 26 - 4 + 3, _Connector.Right + 3, _Connector.Bottom + 26 - 4 - 3); // V on right
                    _Graphic.DrawString(_momentConnectionsModel.Calculations.ConnectorWidth.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, _Font2, Brushes.Black, _Connector.Right + 7, _Connector.Bottom + 14);
                }
                else
                {
                    // horizontal dimension for connector plate width (extended down)
                    _Graphic.DrawLine(_Pen1, _Connector.Right, _Connector.Bottom + 5, _Connector.Right, _Connector.Bottom + 26 + 15);
                    _Graphic.DrawLine(_Pen1, _Connector.Left - 4, _Connector.Bottom + 26 + 15 - 4, _Connector.Right + 4, _Connector.Bottom + 26 + 15 - 4);
                    _Graphic.DrawLine(_Pen1, _Connector.Left - 3, _Connector.Bottom + 26 + 15 - 4 + 3, _Connector.Left + 3, _Connector.Bottom + 26 + 15 - 4 - 3); // V on left
                    _Graphic.DrawLine(_Pen1, _Connector.Right - 3, _Connector.Bottom + 26 + 15 - 4 + 3, _Connector.Right + 3, _Connector.Bottom + 26 + 15 - 4 - 3); // V on right
                    _Graphic.DrawString(_momentConnectionsModel.Calculations.ConnectorWidth.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, _Font2, Brushes.Black, _Connector.Right + 7, _Connector.Bottom + 14 + 15);
                }
            }
            else // W-W
            {
                // horizontal dimension for connector plate width (extended down)
                _Graphic.DrawLine(_Pen1, _Connector.Right, _Connector.Bottom + 15, _Connector.Right, _Beam.Bottom + 16);
                // This branch is taken for every condition other than B-B and W-B. The dimension
                // sits 12 px below the beam's bottom edge, since no hole dimension is drawn for
                // these conditions.
                _Graphic.DrawLine(_Pen1, _Connector.Left - 4, _Beam.Bottom + 16 - 4, _Connector.Right + 4, _Beam.Bottom + 16 - 4);
                _Graphic.DrawLine(_Pen1, _Connector.Left - 3, _Beam.Bottom + 16 - 4 + 3, _Connector.Left + 3, _Beam.Bottom + 16 - 4 - 3); // V on left
                _Graphic.DrawLine(_Pen1, _Connector.Right - 3, _Beam.Bottom + 16 - 4 + 3, _Connector.Right + 3, _Beam.Bottom + 16 - 4 - 3); // V on right
                // The text is centred on the connector's midpoint, 2 px below the dimension line.
                _Graphic.DrawString(_momentConnectionsModel.Calculations.ConnectorWidth.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, _Font2, Brushes.Black, _Connector.Left + _Connector.Width / 2, _Beam.Bottom + 16 - 4 + 2, _StringFormat); // horizontal dimension to left edge
            }

            // horzontal dimension for beam setback from W or E or HSS-support
            _Graphic.DrawLine(_Pen1, _Beam.Left, _Beam.Top - 5 - 15, _Beam.Left, _Beam.Top - 16 - 15);
            // The beam setback dimension sits in a band 27 px above the beam top: extension lines
            // at x 70 and at the beam's left end, a dimension line starting 6 px left of the
            // support face, and a tick at each end. The flange-plate dimensions below reuse the
            // same band.
            _Graphic.DrawLine(_Pen1, _BeamLeftPos, _Beam.Top - 5 - 15, _BeamLeftPos, _Beam.Top - 16 - 15);
            _Graphic.DrawLine(_Pen1, _SupportOut.Right - 6, _Beam.Top - 12 - 15, _Beam.Left + 4, _Beam.Top - 12 - 15);
            _Graphic.DrawLine(_Pen1, _SupportOut.Right - 3, _Beam.Top - 12 + 3 - 15, _SupportOut.Right + 3, _Beam.Top - 12 - 3 - 15); // arrow for support
            _Graphic.DrawLine(_Pen1, _Beam.Left - 3, _Beam.Top - 12 + 3 - 15, _Beam.Left + 3, _Beam.Top - 12 - 3 - 15); // arrow for beam
            // The text begins at the beam's left end, 43 px above the beam top.
            _Graphic.DrawString(_momentConnectionsModel.Calculations.BeamSetback_Use.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, _Font2, Brushes.Black, _Beam.Left, _Beam.Top - 28 - 15);

            // bolt spacing and setback for flange plates
            if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated")
            {
                if (_momentConnectionsModel.Geometry.FlangePlateConn == "Bolted")
                {
                    // Three extension lines: at the plate end, one LongEdge in, and one
                    // BoltSpacing further in, which are the first two bolt lines from the end.
                    // Only the end distance and that single spacing are dimensioned, whatever
                    // BoltRows_FlangePlate is.
                    _Graphic.DrawLine(_Pen1, _PlateTop.Right - Convert.ToInt16((_momentConnectionsModel.Geometry.LongEdge_FlangePlate + _momentConnectionsModel.Geometry.BoltSpacing_FlangePlate) * _Scale), _Beam.Top - 5 - 15, _PlateTop.Right - Convert.ToInt16((_momentConnectionsModel.Geometry.LongEdge_FlangePlate + _momentConnectionsModel.Geometry.BoltSpacing_FlangePlate) * _Scale), _Beam.Top - 16 - 15);
                    _Graphic.DrawLine(_Pen1, _PlateTop.Right - Convert.ToInt16(_momentConnectionsModel.Geometry.LongEdge_FlangePlate * _Scale), _Beam.Top - 5 - 15, _PlateTop.Right - Convert.ToInt16(_momentConnectionsModel.Geometry.LongEdge_FlangePlate * _Scale), _Beam.Top - 16 - 15);
                    _Graphic.DrawLine(_Pen1, _PlateTop.Right, _Beam.Top - 5 - 15, _PlateTop.Right, _Beam.Top - 16 - 15);

                    // One dimension line covers both segments with a 5 px overrun at each end, and
                    // a tick marks each of the three extension lines.
                    _Graphic.DrawLine(_Pen1, _PlateTop.Right - Convert.ToInt16((_momentConnectionsModel.Geometry.LongEdge_FlangePlate + _momentConnectionsModel.Geometry.BoltSpacing_FlangePlate) * _Scale) - 5, _Beam.Top - 12 - 15, _PlateTop.Right + 5, _Beam.Top - 12 - 15); // left right arrows
                    _Graphic.DrawLine(_Pen1, _PlateTop.Right - Convert.ToInt16((_momentConnectionsModel.Geometry.LongEdge_FlangePlate + _momentConnectionsModel.Geometry.BoltSpacing_FlangePlate) * _Scale) - 3, _Beam.Top - 12 + 3 - 15, _PlateTop.Right - Convert.ToInt16((_momentConnectionsModel.Geometry.LongEdge_FlangePlate + _momentConnectionsModel.Geometry.BoltSpacing_FlangePlate) * _Scale) + 3, _Beam.Top - 12 - 3 - 15);
                    _Graphic.DrawLine(_Pen1, _PlateTop.Right - Convert.ToInt16(_momentConnectionsModel.Geometry.LongEdge_FlangePlate * _Scale) - 3, _Beam.Top - 12 + 3 - 15, _PlateTop.Right - Convert.ToInt16(_momentConnectionsModel.Geometry.LongEdge_FlangePlate * _Scale) + 3, _Beam.Top - 12 - 3 - 15);
                    _Graphic.DrawLine(_Pen1, _PlateTop.Right - 3, _Beam.Top - 12 + 3 - 15, _PlateTop.Right + 3, _Beam.Top - 12 - 3 - 15);

                    // The spacing text is centred between the two inner extension lines and nudged
                    // 5 px left; the end-distance text is centred on its segment and nudged 15 px
                    // right, which keeps the two labels apart.
                    _Graphic.DrawString(_momentConnectionsModel.Geometry.BoltSpacing_FlangePlate.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, _Font2, Brushes.Black, (_PlateTop.Right - Convert.ToInt16((_momentConnectionsModel.Geometry.LongEdge_FlangePlate + _momentConnectionsModel.Geometry.BoltSpacing_FlangePlate) * _Scale) + _PlateTop.Right - Convert.ToInt16(_momentConnectionsModel.Geometry.LongEdge_FlangePlate * _Scale)) / 2 - 5, _Beam.Top - 28 - 15, _StringFormat);
                    _Graphic.DrawString(_momentConnectionsModel.Geometry.LongEdge_FlangePlate.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, _Font2, Brushes.Black, (_PlateTop.Right + _PlateTop.Right - Convert.ToInt16(_momentConnectionsModel.Geometry.LongEdge_FlangePlate * _Scale)) / 2 + 15, _Beam.Top - 28 - 15, _StringFormat);
                }
            }

            // end of dimensions
            if (_momentConnectionsModel.Geometry.ShearConnectionType == "Single-Plate")
            {
                // A red line in the weld pen, 2 px inside the connector's left edge and running
                // its full height.
                _Graphic.DrawLine(_Pen4, _Connector.Left + 2, _Connector.Bottom, _Connector.Left + 2, _Connector.Top);
            }

            // Welding for WWC and BWC conditions
            if (_momentConnectionsModel.Calculations.ConnectionCondition == "B-W" || _momentConnectionsModel.Calculations.ConnectionCondition == "W-W")
            {
                // On the beam side, a red line runs along the connector's right edge, with returns
                // along its top and bottom that run WeldBeamTop_a and WeldBeamBottom_b × scale
                // back into the plate.
                _Graphic.DrawLine(_Pen4, _Connector.Right + 2, _Connector.Bottom + 2, _Connector.Right + 2, _Connector.Top - 2);
                _Graphic.DrawLine(_Pen4, _Connector.Right + 3, _Connector.Top - 1, _Connector.Right - Convert.ToInt16(_momentConnectionsModel.Geometry.WeldBeamTop_a * _Scale), _Connector.Top - 1);
                _Graphic.DrawLine(_Pen4, _Connector.Right + 3, _Connector.Bottom + 2, _Connector.Right - Convert.ToInt16(_momentConnectionsModel.Geometry.WeldBeamBottom_b * _Scale), _Connector.Bottom + 2);

                if (_momentConnectionsModel.Calculations.ConnectorEccToBeamCL >= 0)
                {
                    if (_momentConnectionsModel.Calculations.ConnectorEccToBeamCL == 0)
                    {
                        _Graphic.TranslateTransform(0, -10);
                    }
                    else
                    {
                        // A zero translation, which leaves the drawing unchanged.
                        _Graphic.TranslateTransform(0, 0);
                    }

                    _Graphic.DrawLine(_Pen1, _Connector.Right + 2, _Connector.Bottom - 20, _Connector.Right + 30, _Connector.Bottom + 5);
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 30, _Connector.Bottom + 5, _Connector.Right + 70, _Connector.Bottom + 5);
                    // These three short lines form the arrowhead at the leader's start.
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 2, _Connector.Bottom - 20, _Connector.Right + 2 + 4, _Connector.Bottom - 20 + 7);
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 2, _Connector.Bottom - 20, _Connector.Right + 2 + 7, _Connector.Bottom - 20 + 3);
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 2 + 4, _Connector.Bottom - 20 + 6, _Connector.Right + 2 + 7, _Connector.Bottom - 20 + 3);
                    // A vertical and a slanted line hanging under the reference line form the weld
                    // mark.
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 50, _Connector.Bottom + 5, _Connector.Right + 50, _Connector.Bottom + 15);
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 60, _Connector.Bottom + 5, _Connector.Right + 50, _Connector.Bottom + 15);
                    _Graphic.DrawString(_momentConnectionsModel.Materials.WeldSizeString, _Font2, Brushes.Black, _Connector.Right + 27, _Connector.Bottom + 5);

                    // The reset undoes the 10 px lift before the next leader.
                    _Graphic.ResetTransform();
                }
                else
                {
                    // Downward eccentricity draws the mirrored leader above the connector top.
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 2, _Connector.Top + 20, _Connector.Right + 30, _Connector.Top - 5);
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 30, _Connector.Top - 5, _Connector.Right + 70, _Connector.Top - 5);
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 2, _Connector.Top + 20, _Connector.Right + 2 + 4, _Connector.Top + 20 - 7);
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 2, _Connector.Top + 20, _Connector.Right + 2 + 7, _Connector.Top + 20 - 3);
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 2 + 4, _Connector.Top + 20 - 6, _Connector.Right + 2 + 7, _Connector.Top + 20 - 3);
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 50, _Connector.Top - 5, _Connector.Right + 50, _Connector.Top + 5);
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 60, _Connector.Top - 5, _Connector.Right + 50, _Connector.Top + 5);
                    _Graphic.DrawString(_momentConnectionsModel.Materials.WeldSizeString, _Font2, Brushes.Black, _Connector.Right + 27, _Connector.Top - 5);

                    _Graphic.ResetTransform();
                }

                // A second leader, for the bottom return, shifted 17 px left and 22 px down, whose
                // reference line would land at Connector.Bottom + 47. If that y falls in the band
                // from 10 px above the web bottom to 3 px below the beam, the else branch
                // lengthens the leader by 20 px. Example: Depth 18 at 7.33 gives a beam bottom of
                // 186 and a web bottom of 183, so the band is 173 to 189; a connector bottom of
                // 142 lands at 189, inside it.
                if (_Connector.Bottom + 25 + 22 < _WebBeam.Bottom - 10 || _Connector.Bottom + 25 + 22 > _Beam.Bottom + 3)
                {
                    _Graphic.TranslateTransform(-17, 22);
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 2, _Connector.Bottom - 20, _Connector.Right + 30 + 20, _Connector.Bottom + 5 + 20);
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 30 + 20, _Connector.Bottom + 5 + 20, _Connector.Right + 70 + 20, _Connector.Bottom + 5 + 20);
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 2, _Connector.Bottom - 20, _Connector.Right + 2 + 4, _Connector.Bottom - 20 + 7);
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 2, _Connector.Bottom - 20, _Connector.Right + 2 + 7, _Connector.Bottom - 20 + 3);
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 2 + 4, _Connector.Bottom - 20 + 6, _Connector.Right + 2 + 7, _Connector.Bottom - 20 + 3);
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 50 + 20, _Connector.Bottom + 5 + 20, _Connector.Right + 50 + 20, _Connector.Bottom + 15 + 20);
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 60 + 20, _Connector.Bottom + 5 + 20, _Connector.Right + 50 + 20, _Connector.Bottom + 15 + 20);
                    _Graphic.DrawString(_momentConnectionsModel.Materials.WeldSizeString, _Font2, Brushes.Black, _Connector.Right + 27 + 20, _Connector.Bottom + 5 + 20);
                    // The return length is printed with one decimal after the weld size.
                    _Graphic.DrawString(_momentConnectionsModel.Geometry.WeldBeamBottom_b.ToString("F1"), _Font2, Brushes.Black, _Connector.Right + 35 + 20 + 25, _Connector.Bottom + 5 + 20);
                }
                else
                {
                    // In the extended leader, every point past the start moves another 20 px right
                    // and down.
                    _Graphic.TranslateTransform(-17, 22);
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 2, _Connector.Bottom - 20, _Connector.Right + 30 + 20 + 20, _Connector.Bottom + 5 + 20 + 20);
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 30 + 20 + 20, _Connector.Bottom + 5 + 20 + 20, _Connector.Right + 70 + 20 + 20, _Connector.Bottom + 5 + 20 + 20);
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 2, _Connector.Bottom - 20, _Connector.Right + 2 + 4, _Connector.Bottom - 20 + 7);
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 2, _Connector.Bottom - 20, _Connector.Right + 2 + 7, _Connector.Bottom - 20 + 3);
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 2 + 4, _Connector.Bottom - 20 + 6, _Connector.Right + 2 + 7, _Connector.Bottom - 20 + 3);
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 50 + 20 + 20, _Connector.Bottom + 5 + 20 + 20, _Connector.Right + 50 + 20 + 20, _Connector.Bottom + 15 + 20 + 20);
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 60 + 20 + 20, _Connector.Bottom + 5 + 20 + 20, _Connector.Right + 50 + 20 + 20, _Connector.Bottom + 15 + 20 + 20);
                    _Graphic.DrawString(_momentConnectionsModel.Materials.WeldSizeString, _Font2, Brushes.Black, _Connector.Right + 27 + 20 + 20, _Connector.Bottom + 5 + 20 + 20);
                    _Graphic.DrawString(_momentConnectionsModel.Geometry.WeldBeamBottom_b.ToString("F1"), _Font2, Brushes.Black, _Connector.Right + 35 + 20 + 25 + 20, _Connector.Bottom + 5 + 20 + 20);
                }

                // Clears the −17, 22 shift before the top leader.
                _Graphic.ResetTransform();
                if (_Connector.Top - 35 < _Beam.Top - 10 || _Connector.Top - 35 > _WebBeam.Top + 3)
                {
                    _Graphic.TranslateTransform(-17, 0);
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 5, _Connector.Top - 2, _Connector.Right + 30 + 20, _Connector.Top - 5 - 30);
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 30 + 20, _Connector.Top - 5 - 30, _Connector.Right + 70 + 20, _Connector.Top - 5 - 30);
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 5, _Connector.Top - 2, _Connector.Right + 5 + 5, _Connector.Top - 2 - 6);
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 5, _Connector.Top - 2, _Connector.Right + 5 + 8, _Connector.Top - 2 - 3);
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 5 + 5, _Connector.Top - 2 - 6, _Connector.Right + 5 + 8, _Connector.Top - 2 - 3);
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 50 + 20, _Connector.Top - 5 - 30, _Connector.Right + 50 + 20, _Connector.Top - 5 - 30 + 10);
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 60 + 20, _Connector.Top - 5 - 30, _Connector.Right + 50 + 20, _Connector.Top - 5 - 30 + 10);
                    _Graphic.DrawString(_momentConnectionsModel.Materials.WeldSizeString, _Font2, Brushes.Black, _Connector.Right + 27 + 20, _Connector.Top - 5 - 30);
                    _Graphic.DrawString(_momentConnectionsModel.Geometry.WeldBeamTop_a.ToString("F1"), _Font2, Brushes.Black, _Connector.Right + 35 + 20 + 25, _Connector.Top - 5 - 30);
                    _Graphic.ResetTransform();
                }
                else
                {
                    _Graphic.TranslateTransform(-17, 0);
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 5, _Connector.Top - 2, _Connector.Right + 30 + 20 + 20, _Connector.Top - 5 - 30 - 20);
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 30 + 20 + 20, _Connector.Top - 5 - 30 - 20, _Connector.Right + 70 + 20 + 20, _Connector.Top - 5 - 30 - 20);
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 5, _Connector.Top - 2, _Connector.Right + 5 + 5, _Connector.Top - 2 - 6);
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 5, _Connector.Top - 2, _Connector.Right + 5 + 8, _Connector.Top - 2 - 3);
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 5 + 5, _Connector.Top - 2 - 6, _Connector.Right + 5 + 8, _Connector.Top - 2 - 3);
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 50 + 20 + 20, _Connector.Top - 5 - 30 - 20, _Connector.Right + 50 + 20 + 20, _Connector.Top - 5 - 30 - 20 + 10);
                    _Graphic.DrawLine(_Pen1, _Connector.Right + 60 + 20 + 20, _Connector.Top - 5 - 30 - 20, _Connector.Right + 50 + 20 + 20, _Connector.Top - 5 - 30 - 20 + 10);
                    _Graphic.DrawString(_momentConnectionsModel.Materials.WeldSizeString, _Font2, Brushes.Black, _Connector.Right + 27 + 20 + 20, _Connector.Top - 5 - 30 - 20);
                    _Graphic.DrawString(_momentConnectionsModel.Geometry.WeldBeamTop_a.ToString("F1"), _Font2, Brushes.Black, _Connector.Right + 35 + 20 + 25 + 20, _Connector.Top - 5 - 30 - 20);
                    _Graphic.ResetTransform();
                }
            }

            // Welding for flange plated beam
            if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated")
            {
                _Graphic.DrawLine(_Pen1, _SupportOut.Right + 2, _PlateBottom.Bottom + 2, _SupportOut.Right + 10 + 20, _PlateBottom.Bottom + 10 + 20);
                _Graphic.DrawLine(_Pen1, _SupportOut.Right + 10 + 20, _PlateBottom.Bottom + 10 + 20, _SupportOut.Right + 70 + 10, _PlateBottom.Bottom + 10 + 20);
                _Graphic.DrawLine(_Pen1, _SupportOut.Right + 2, _PlateBottom.Bottom + 2, _SupportOut.Right + 2 + 4, _PlateBottom.Bottom + 7 + 2);
                _Graphic.DrawLine(_Pen1, _SupportOut.Right + 2, _PlateBottom.Bottom + 2, _SupportOut.Right + 2 + 7, _PlateBottom.Bottom + 3 + 2);
                _Graphic.DrawLine(_Pen1, _SupportOut.Right + 2 + 4, _PlateBottom.Bottom + 6 + 2, _SupportOut.Right + 2 + 7, _PlateBottom.Bottom + 3 + 2);
                // Weld marks are drawn below and above the reference line, followed by the
                // plate-to-column weld size and the words EACH and FLANGE.
                _Graphic.DrawLine(_Pen1, _SupportOut.Right + 50 + 10, _PlateBottom.Bottom + 10 + 20, _SupportOut.Right + 50 + 10, _PlateBottom.Bottom + 20 + 20);
                _Graphic.DrawLine(_Pen1, _SupportOut.Right + 60 + 10, _PlateBottom.Bottom + 10 + 20, _SupportOut.Right + 50 + 10, _PlateBottom.Bottom + 20 + 20);
                // These two lines repeat the mark on the upper side of the reference line.
                _Graphic.DrawLine(_Pen1, _SupportOut.Right + 50 + 10, _PlateBottom.Bottom + 10 + 20, _SupportOut.Right + 50 + 10, _PlateBottom.Bottom + 30 - 10);
                _Graphic.DrawLine(_Pen1, _SupportOut.Right + 60 + 10, _PlateBottom.Bottom + 10 + 20, _SupportOut.Right + 50 + 10, _PlateBottom.Bottom + 30 - 10);
                _Graphic.DrawString(_momentConnectionsModel.Materials.WeldSizeString_FlangePlateToColumn, _Font2, Brushes.Black, _SupportOut.Right + 27 + 10, _PlateBottom.Bottom + 10 + 20);
                // Two lines open from the end of the reference line toward the EACH and FLANGE
                // text.
                _Graphic.DrawLine(_Pen1, _SupportOut.Right + 70 + 10, _PlateBottom.Bottom + 10 + 20, _SupportOut.Right + 70 + 20, _PlateBottom.Bottom + 10 + 20 - 10);
                _Graphic.DrawLine(_Pen1, _SupportOut.Right + 70 + 10, _PlateBottom.Bottom + 10 + 20, _SupportOut.Right + 70 + 20, _PlateBottom.Bottom + 10 + 20 + 10);
                _Graphic.DrawString("EACH", _Font2, Brushes.Black, _SupportOut.Right + 70 + 20, _PlateBottom.Bottom + 10 + 20 - 10);
                _Graphic.DrawString("FLANGE", _Font2, Brushes.Black, _SupportOut.Right + 70 + 20, _PlateBottom.Bottom + 10 + 20);

                // Welded flange plates add red lines along each plate's contact face with the
                // beam, from the beam's left end to the plate's right end.
                if (_momentConnectionsModel.Geometry.FlangePlateConn == "Welded")
                {
                    _Graphic.DrawLine(_Pen4, _Beam.Left, _PlateTop.Bottom - 1, _PlateTop.Right, _PlateTop.Bottom - 1);
                    _Graphic.DrawLine(_Pen4, _Beam.Left, _PlateBottom.Top + 2, _PlateBottom.Right, _PlateBottom.Top + 2);
                }
            }

            // fill dots
            if (_momentConnectionsModel.Geometry.MomentConnectionType == "Welded Flange")
            {
                // Only the exact "Welded Flange" type gets the two red corner squares.
                _Graphic.FillRectangle(_Red, _LeastBearingRadiusForColumn);
                _Graphic.FillRectangle(_Red, _LeastBearingRadiusForBeam);
            }

            // The Graphics is disposed before the image is returned, which completes all drawing
            // on the bitmap; the bitmap itself is left for the caller. Brushes.Black is a shared
            // stock brush that is not created here, so it is left alone.
            _Graphic.Dispose();
            _Pen1.Dispose();
            _Pen4.Dispose();
            _Yellow.Dispose();
            _BeamFlangeFill.Dispose();
            _Red.Dispose();
            _Font2.Dispose();
            _StringFormat.Dispose();
            _BeamFill.Dispose();
            _SupportFill.Dispose();
            _NoFill.Dispose();
            _White.Dispose();
            _ColumnFlangeWithStiff.Dispose();
            _EndPlateBevelTop.Dispose();
            _EndPlateBevelBottom.Dispose();
            return _Image;
        }
    }
}
