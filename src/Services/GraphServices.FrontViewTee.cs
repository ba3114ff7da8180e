/*
 * Draws a 240 by 240 pixel front view of a beam framed to a support through a tee connector, sized
 * from the dimensions and results in a MomentConnectionsModel, and returns it as a bitmap. Graph5a
 * first picks a pixel scale from the beam depth, then builds every rectangle and the beam outline
 * path relative to the canvas centre before painting anything. Painting runs in layers: support,
 * tee, beam section, bolts and bolt-row strips, dashed centre lines, then dimension lines with
 * labels, and, for welded tee flanges, red weld lines with callout leaders. Several stages shift
 * the Graphics transform and reset it, so each later stage starts from plain canvas coordinates.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using MomentConnectionsManager.Models;

namespace MomentConnectionsManager.Services
{
    public partial class GraphServices
    {
        /// <summary>
        /// currentDPI affects only the two font sizes; all geometry is in fixed pixels on a 240 px
        /// square, so the image size does not follow the DPI.
        /// </summary>
        public Image Graph5a(MomentConnectionsModel _momentConnectionsModel, int currentDPI)
        {
            // _scale is pixels per model length unit. Every model dimension is multiplied by it
            // and rounded to whole pixels with Convert.ToInt16, which rounds halves to even and
            // throws OverflowException when the product leaves the Int16 range.
            double _scale;
            // Scaling the drawing to fit biggest beam depend on algorithm
            if (_momentConnectionsModel.UnitsVariables.Units == "us")
            {
                // The unit test is an exact, case-sensitive match on "us"; any other value,
                // including null, takes the other branch. 120/Depth alone would make the beam 120
                // px tall; it is capped at 14 px per unit, then enlarged by 10%. Example: Depth 12
                // gives min(14, 10) * 1.1 = 11 px per unit, so the beam is 132 px tall; Depth 6
                // hits the cap, giving 14 * 1.1 = 15.4.
                _scale = Math.Min(14, 120d/_momentConnectionsModel.Properties.Depth) * 1.1;
            }
            else
            {
                // Same rule with a smaller cap. Whenever 120/Depth is below the cap, Depth *
                // _scale is 132 px before rounding in either branch.
                _scale = Math.Min(5.511811023622047, 120d/_momentConnectionsModel.Properties.Depth) * 1.1;
            }

            // A bitmap that we will draw to
            var  _tempImage= new Bitmap(240, 240, PixelFormat.Format24bppRgb);
            // Graphics class to draw with
            var  _gtemp= Graphics.FromImage(_tempImage);
            // Clear background
            _gtemp.Clear(Color.White);

            // The pens and brushes
            var _bPen = new Pen(Color.Black, 1);
            // _bPenFail is used only for the red weld lines along the tee flange edges. _bPen is
            // switched between dashed and solid further down, so its DashStyle at any call depends
            // on the order of the drawing steps.
            var _bPenFail = new Pen(Color.Red, 2);
           
            // The string formats
            var  _strRight= new StringFormat {Alignment = StringAlignment.Far};
            // With DrawString at a point, Far alignment makes the text end at that x and Center
            // centres it on x; the y is still the top of the text.
            var  _strCenter= new StringFormat {Alignment = StringAlignment.Center};
            // The fonts
            var _font = new Font("Microsoft Sans Serif", (float)(792d / currentDPI));
            // Sizes are in points divided by the DPI passed in: at 96 the main font is 792/96 =
            // 8.25 pt and _font9 is 672/96 = 7 pt; at 144 they drop to 5.5 and about 4.67 pt.
            var _font9 = new Font("Microsoft Sans Serif", (float)(672d / currentDPI));
            // The brushes
            var _bYellow = new SolidBrush(Color.Yellow);
            // Despite its name, _bWeld fills the beam's I-shaped section path. The turquoise
            // brushes fill the support, and red marks bolts and bolt-row strips.
            var _bWeld = new SolidBrush(Color.FromArgb(255, 0, 231, 127));
            var _bDarkTurquoise = new SolidBrush(Color.DarkTurquoise);
            var _bTurquoise = new SolidBrush(Color.Turquoise);
            var _bRed = new SolidBrush(Color.Red);

            // The drawing coordinates
            var _px = 120; // column at x
            // All shapes are laid out around this point, the centre of the canvas: x = _px is the
            // beam web centreline and y = _pyw its mid-depth. Screen y grows downward, so a
            // positive ConnectorEccToBeamCL, which is subtracted from y, raises the tee. The
            // rectangles below only compute geometry.
            var _pyw = 120; //beam at y

            //Beam Flange Rectangle
            var _rbf = new Rectangle(_px - Convert.ToInt16(_momentConnectionsModel.Properties.Bf_support / 2 * _scale), // from Beam column CL to left
                -2, // from Beam column CL upwards
                Convert.ToInt16(_momentConnectionsModel.Properties.Bf_support * _scale), // Width
                Convert.ToInt16(250 * _scale)); // Height

            // Beam Rectangle
            var _rcol = new Rectangle(_px - Convert.ToInt16(_momentConnectionsModel.Properties.Bf / 2 * _scale),
                _pyw - Convert.ToInt16(_momentConnectionsModel.Properties.Depth / 2 * _scale),
                Convert.ToInt16(_momentConnectionsModel.Properties.Bf * _scale),
                Convert.ToInt16(_momentConnectionsModel.Properties.Depth * _scale));

            // Support Rectangle -- Column?
            var _rbm = new Rectangle(_px - 150,
                _pyw - Convert.ToInt16(_momentConnectionsModel.Properties.Depth / 2 * _scale),
                300,
                Convert.ToInt16(_momentConnectionsModel.Properties.Depth_support * _scale));

            // Support Rectangle
            var _rwrz = new Rectangle(_px - 150,
                _pyw - Convert.ToInt16(_momentConnectionsModel.Properties.Depth / 2 * _scale) + Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * _scale),
                300,
                Convert.ToInt16(_momentConnectionsModel.Properties.Depth_support * _scale) - Convert.ToInt16(2 * _momentConnectionsModel.Properties.Tf_support * _scale));


            // Column Flange Rectangle
            var _rcf = new Rectangle(_px - Convert.ToInt16(_momentConnectionsModel.Properties.Depth_support / 2 * _scale),
                -2,
                Convert.ToInt16(_momentConnectionsModel.Properties.Depth_support * _scale),
                Convert.ToInt16(250 * _scale));

            // Column Flange WedRect
            var _rcwrz = new Rectangle(_px - Convert.ToInt16(_momentConnectionsModel.Properties.Depth_support / 2 * _scale) + Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * _scale),
                -2,
                Convert.ToInt16(_momentConnectionsModel.Properties.Depth_support * _scale) - Convert.ToInt16(2 * _momentConnectionsModel.Properties.Tf_support * _scale),
                Convert.ToInt16(250 * _scale));

            // Tee Rectangle
            var _rtbf = new Rectangle(
                _px - Convert.ToInt16(_momentConnectionsModel.Properties.Tw / 2 * _scale) - Convert.ToInt16(_momentConnectionsModel.Properties.Tw_tee / 2 * _scale) - Convert.ToInt16(_momentConnectionsModel.Properties.Bf_tee / 2 * _scale),
                _pyw - Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorLength / 2 * _scale) - Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorEccToBeamCL * _scale),
                Convert.ToInt16(_momentConnectionsModel.Properties.Bf_tee * _scale),
                Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorLength * _scale));

            // Tee Web Rectangle
            var _rtwrz = new Rectangle(_px - Convert.ToInt16(_momentConnectionsModel.Properties.Tw / 2 * _scale) - Convert.ToInt16(_momentConnectionsModel.Properties.Tw_tee * _scale),
                _rtbf.Top,
                Convert.ToInt16(_momentConnectionsModel.Properties.Tw_tee * _scale),
                _rtbf.Height);

            // Bolt
            var _rslb = new Rectangle(_rtbf.Left + Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorHorizontalEdge * _scale) - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * _scale),
                _rtbf.Top + Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge * _scale) - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * _scale),
                Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn * _scale),
                Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn * _scale));

            // WeldSupportRect
            var _rsb = new Rectangle(_rtwrz.Left - 2,
                _rtbf.Top + Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge * _scale) - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 4 * _scale),
                Convert.ToInt16((_momentConnectionsModel.Properties.Tw + _momentConnectionsModel.Calculations.ConnectorThickness) * _scale) + 4,
                Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * _scale));

            // Weld Size
            // Weld - path
            GraphicsPath _gpw = new GraphicsPath(
                new Point[] {
                new Point(_rcol.Left, _rcol.Top),
                 new Point(_rcol.Right, _rcol.Top),
                  new Point(_rcol.Right, _rcol.Top + Convert.ToInt16(_momentConnectionsModel.Properties.Tf * _scale)),
                   new Point(_px + Convert.ToInt16(_momentConnectionsModel.Properties.Tw/2 * _scale), _rcol.Top + Convert.ToInt16(_momentConnectionsModel.Properties.Tf * _scale)),
                    new Point(_px + Convert.ToInt16(_momentConnectionsModel.Properties.Tw/2 * _scale), _rcol.Bottom - Convert.ToInt16(_momentConnectionsModel.Properties.Tf * _scale)),
                     new Point(_rcol.Right, _rcol.Bottom - Convert.ToInt16(_momentConnectionsModel.Properties.Tf * _scale)),
                      new Point(_rcol.Right, _rcol.Bottom),
                       new Point(_rcol.Left, _rcol.Bottom),
                        new Point(_rcol.Left, _rcol.Bottom - Convert.ToInt16(_momentConnectionsModel.Properties.Tf * _scale)),
                         new Point(_px - Convert.ToInt16(_momentConnectionsModel.Properties.Tw/2 * _scale), _rcol.Bottom - Convert.ToInt16(_momentConnectionsModel.Properties.Tf * _scale)),
                          new Point(_px - Convert.ToInt16(_momentConnectionsModel.Properties.Tw/2 * _scale), _rcol.Top + Convert.ToInt16(_momentConnectionsModel.Properties.Tf * _scale)),
                           new Point(_rcol.Left, _rcol.Top + Convert.ToInt16(_momentConnectionsModel.Properties.Tf * _scale)),
                            new Point(_rcol.Left, _rcol.Top)
                }, new byte[] { 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 }
            );

            // SupportType chooses one of three backgrounds by exact string match; any value other
            // than "Column-Flange" or "Beam-Web" gets the third. Backgrounds are painted first so
            // that the tee and beam cover them.
            if (_momentConnectionsModel.Geometry.SupportType == "Column-Flange")
            {
                // _rbf is a strip Bf_support wide centred on _px. It starts 2 px above the canvas
                // and is 250 * _scale tall, so it runs past the bottom edge.
                _gtemp.FillRectangle(_bTurquoise, _rbf);
                _gtemp.DrawRectangle(_bPen, _rbf);
            }
            else
            {
                if (_momentConnectionsModel.Geometry.SupportType == "Beam-Web")
                {
                    // _rbm is a 300 px band, wider than the canvas, whose top is level with the
                    // beam top and whose height is Depth_support. _rwrz is the same band inset by
                    // Tf_support at top and bottom, so the darker colour shows only as two strips
                    // of that thickness.
                    _gtemp.FillRectangle(_bDarkTurquoise, _rbm);
                    _gtemp.FillRectangle(_bTurquoise, _rwrz);
                    _gtemp.DrawRectangle(_bPen, _rbm);
                    _gtemp.DrawRectangle(_bPen, _rwrz);
                }
                else
                {
                    // _rcf is Depth_support wide, centred on _px and taller than the canvas.
                    // _rcwrz is inset by Tf_support on each side, leaving two darker vertical
                    // strips of that width.
                    _gtemp.FillRectangle(_bDarkTurquoise, _rcf);
                    _gtemp.FillRectangle(_bTurquoise, _rcwrz);
                    _gtemp.DrawRectangle(_bPen, _rcf);
                    _gtemp.DrawRectangle(_bPen, _rcwrz);
                }
            }

            // tee
            _gtemp.FillRectangle(_bYellow, _rtbf);
            // _rtbf is Bf_tee wide and ConnectorLength tall. Its horizontal centre lies about Tw/2
            // + Tw_tee/2 left of _px, and its vertical centre lies ConnectorEccToBeamCL above
            // _pyw. Each term is rounded separately, so the centre can be off by a pixel. Example:
            // Bf_tee 8 at scale 11 gives an 88 px wide rectangle.
            _gtemp.DrawRectangle(_bPen, _rtbf);
            // _rtwrz is Tw_tee wide with the tee's top and height. Its right edge is _px -
            // Convert.ToInt16(Tw / 2 * _scale), the same value the beam path uses for the left
            // face of the web, so the two edges meet exactly.
            _gtemp.DrawRectangle(_bPen, _rtwrz);

            // The path traces the I-shaped section through thirteen points, starting at the
            // top-left corner. Point type 0 starts the figure and 1 draws a line; the last point
            // repeats the first instead of closing the figure. It is filled after the tee, so it
            // paints over any part of the tee inside the section.
            _gtemp.FillPath(_bWeld, _gpw);
            _gtemp.DrawPath(_bPen, _gpw);

            // draw bolts and weld supports
            if (_momentConnectionsModel.Calculations.ConnectionCondition == "B-B" || _momentConnectionsModel.Calculations.ConnectionCondition == "B-W")
            {
                // Bolts are drawn only when the condition's first letter is B ("B-B" or "B-W").
                // _rslb is a circle of diameter BoltDiameter_ShearConn, centred
                // ConnectorHorizontalEdge in from the tee's left edge and ConnectorVerticalEdge
                // down from its top.
                _gtemp.FillEllipse(_bRed, _rslb);
                _gtemp.DrawEllipse(_bPen, _rslb);

                // Shifting by the tee width minus twice the horizontal edge places the second bolt
                // the same edge distance in from the right side. Example: width 88 px and edge 1.5
                // at scale 11 give 88 - 33 = 55 px.
                _gtemp.TranslateTransform(Convert.ToInt16(_rtbf.Width - 2 * _momentConnectionsModel.Calculations.ConnectorHorizontalEdge * _scale), 0);
                _gtemp.FillEllipse(_bRed, _rslb);
                _gtemp.DrawEllipse(_bPen, _rslb);

                // This cancels the shift above with the same expression and rounding, so only
                // vertical offsets build up between rows.
                _gtemp.TranslateTransform(-Convert.ToInt16(_rtbf.Width - 2 * _momentConnectionsModel.Calculations.ConnectorHorizontalEdge * _scale), 0);
            }

            // Strips are drawn only when the second letter is B ("B-B" or "W-B"). _rsb is centred
            // on the bolt row and is half a bolt diameter tall, for example 4 px for 0.75 at scale
            // 11. It starts 2 px left of the tee web, and its width is the scaled Tw plus
            // ConnectorThickness plus 4 px.
            if (_momentConnectionsModel.Calculations.ConnectionCondition == "B-B" || _momentConnectionsModel.Calculations.ConnectionCondition == "W-B")
            {
                _gtemp.FillRectangle(_bRed, _rsb);
                _gtemp.DrawRectangle(_bPen, _rsb);
            }

            // additional bolts
            _gtemp.TranslateTransform(0, Convert.ToInt16(_momentConnectionsModel.Geometry.BoltVerticalSpacing * _scale));

            // Row two is drawn without checking BoltRows, so at least two rows appear whenever the
            // condition draws bolts or strips. The translate above has moved everything down by
            // one BoltVerticalSpacing.
            if (_momentConnectionsModel.Calculations.ConnectionCondition == "B-B" || _momentConnectionsModel.Calculations.ConnectionCondition == "B-W")
            {
                _gtemp.FillEllipse(_bRed, _rslb);
                _gtemp.DrawEllipse(_bPen, _rslb);

                _gtemp.TranslateTransform(Convert.ToInt16(_rtbf.Width - 2 * _momentConnectionsModel.Calculations.ConnectorHorizontalEdge * _scale), 0);
                _gtemp.FillEllipse(_bRed, _rslb);
                _gtemp.DrawEllipse(_bPen, _rslb);

                _gtemp.TranslateTransform(-Convert.ToInt16(_rtbf.Width - 2 * _momentConnectionsModel.Calculations.ConnectorHorizontalEdge * _scale), 0);
            }
            if (_momentConnectionsModel.Calculations.ConnectionCondition == "B-B" || _momentConnectionsModel.Calculations.ConnectionCondition == "W-B")
            {
                _gtemp.FillRectangle(_bRed, _rsb);
                _gtemp.DrawRectangle(_bPen, _rsb);
            }
            // i runs from 3 to BoltRows inclusive, adding one spacing per pass to the accumulated
            // shift. Example: BoltRows 4 runs i = 3 and 4, giving four rows in total; BoltRows of
            // 2 or less skips the loop.
            for (int i = 3; i < _momentConnectionsModel.Geometry.BoltRows + 1; i++)
            {
                _gtemp.TranslateTransform(0, Convert.ToInt16(_momentConnectionsModel.Geometry.BoltVerticalSpacing * _scale));

                if (_momentConnectionsModel.Calculations.ConnectionCondition == "B-B" || _momentConnectionsModel.Calculations.ConnectionCondition == "B-W")
                {
                    _gtemp.FillEllipse(_bRed, _rslb);
                    _gtemp.DrawEllipse(_bPen, _rslb);

                    _gtemp.TranslateTransform(Convert.ToInt16(_rtbf.Width - 2 * _momentConnectionsModel.Calculations.ConnectorHorizontalEdge * _scale), 0);
                    _gtemp.FillEllipse(_bRed, _rslb);
                    _gtemp.DrawEllipse(_bPen, _rslb);

                    _gtemp.TranslateTransform(-Convert.ToInt16(_rtbf.Width - 2 * _momentConnectionsModel.Calculations.ConnectorHorizontalEdge * _scale), 0);
                }
                if (_momentConnectionsModel.Calculations.ConnectionCondition == "B-B" || _momentConnectionsModel.Calculations.ConnectionCondition == "W-B")
                {
                    _gtemp.FillRectangle(_bRed, _rsb);
                    _gtemp.DrawRectangle(_bPen, _rsb);
                }
            }
            // Clears the accumulated vertical shift so the dimension stage uses plain canvas
            // coordinates.
            _gtemp.ResetTransform();

            /// drawing the center of beam, top tee flange dim line, etc
            _bPen.DashStyle = DashStyle.Dash;

            // The dashed centre line crosses the beam at mid-depth. It extends 70 px left of the
            // beam under the labels and 30 px right, past the dimension column at _rcol.Right +
            // 25.
            _gtemp.DrawLine(_bPen, _rcol.Left - 70, _rcol.Top + _rcol.Height / 2, _rcol.Right + 30, _rcol.Top + _rcol.Height / 2); // center

            // A second dashed line marks the tee's own mid-height. It is skipped at zero
            // eccentricity, where it would coincide with the beam centre line.
            if (_momentConnectionsModel.Calculations.ConnectorEccToBeamCL != 0)// for non centerline, when there is a gap between beam centerline and top edge of tee
            {
                _gtemp.DrawLine(_bPen, _rtbf.Left - 12, _rtbf.Top + _rtbf.Height / 2, _rcol.Right + 25 + 6, _rtbf.Top + _rtbf.Height / 2); //
            }

            // Restores the solid style; every later _bPen line is solid.
            _bPen.DashStyle = DashStyle.Solid;
            // "CL" ends 30 px left of the tee, 14 px above the centre line; the beam designation
            // sits just below the line and ends 15 px left of the tee.
            _gtemp.DrawString("CL", _font, Brushes.Black, _rtbf.Left - 20 - 10, _pyw - 14, _strRight);
            _gtemp.DrawString(_momentConnectionsModel.Properties.BeamDesignation, _font, Brushes.Black, _rtbf.Left - 5 - 10, _pyw + 2, _strRight);

            // A positive eccentricity puts the tee centre above _pyw, so the dimension runs from
            // the tee mid-height down to _pyw at x = _rcol.Right + 25. All vertical dimensions
            // share that column.
            if (_momentConnectionsModel.Calculations.ConnectorEccToBeamCL > 0) // for non centerline, when there is a gap between beam centerline and top edge of tee
            {
                // Beam CenterLine Line
                _gtemp.DrawLine(_bPen, _rcol.Right + 25, _rtbf.Top + _rtbf.Height / 2 - 4, _rcol.Right + 25, _pyw + 4);

                // Each end of a dimension gets a 6 px diagonal tick, from (x - 3, y + 3) to (x +
                // 3, y - 3).
                _gtemp.DrawLine(_bPen, _rcol.Right + 25 - 3, _rtbf.Top + _rtbf.Height / 2 + 3, _rcol.Right + 25 + 3, _rtbf.Top + _rtbf.Height / 2 - 3);
                _gtemp.DrawLine(_bPen, _rcol.Right + 25 - 3, _pyw + 3, _rcol.Right + 25 + 3, _pyw - 3);

                // The label sits halfway between the ends, ConnectorEccToBeamCL/2 scaled above
                // _pyw, and is lifted 5 px. UnitsVariables.Inches supplies the unit text.
                _gtemp.DrawString(_momentConnectionsModel.Calculations.ConnectorEccToBeamCL.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, _font9, Brushes.Black, _rcol.Right + 32, _pyw - Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorEccToBeamCL / 2 * _scale) - 5);
            }
            else if (_momentConnectionsModel.Calculations.ConnectorEccToBeamCL < 0)
            {
                // the same as above, only below center
                _gtemp.DrawLine(_bPen, _rcol.Right + 25, _rtbf.Top + _rtbf.Height / 2 + 4, _rcol.Right + 25, _pyw - 4);

                _gtemp.DrawLine(_bPen, _rcol.Right + 25 - 3, _rtbf.Top + _rtbf.Height / 2 + 3, _rcol.Right + 25 + 3, _rtbf.Top + _rtbf.Height / 2 - 3);
                _gtemp.DrawLine(_bPen, _rcol.Right + 25 - 3, _pyw + 3, _rcol.Right + 25 + 3, _pyw - 3);

                // The label shows the magnitude, but the y formula is unchanged: subtracting a
                // negative half-eccentricity moves the label below _pyw, again halfway. Example:
                // -2 at scale 11 gives y = _pyw + 11 - 5.
                _gtemp.DrawString(Math.Abs(_momentConnectionsModel.Calculations.ConnectorEccToBeamCL).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, _font9, Brushes.Black, _rcol.Right + 32, _pyw - Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorEccToBeamCL / 2 * _scale) - 5);
            }

            // Only "W-W" skips the bolt-row dimensions; it gets a single dimension of half the
            // welded length instead.
            if (_momentConnectionsModel.Calculations.ConnectionCondition != "W-W")
            {
                // At zero or positive eccentricity the distances are measured down from the tee
                // top; a negative value measures up from the tee bottom.
                if (_momentConnectionsModel.Calculations.ConnectorEccToBeamCL >= 0)
                {
                    // Bolt 1 vertical distance

                    _gtemp.DrawLine(_bPen, _rcol.Right + 25, _rtbf.Top + Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge * _scale) + 4, _rcol.Right + 25, _rtbf.Top - 4);
                    _gtemp.DrawLine(_bPen, _rcol.Right + 5, _rtbf.Top, _rcol.Right + 30, _rtbf.Top);
                    _gtemp.DrawLine(_bPen, _rcol.Right + 25 - 3, _rtbf.Top + 3, _rcol.Right + 25 + 3, _rtbf.Top - 3);
                    // The translate moves the next extension line and tick down to the first bolt
                    // row while reusing the same _rtbf.Top expression.
                    _gtemp.TranslateTransform(0, Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge * _scale));
                    _gtemp.DrawLine(_bPen, _rcol.Right + 5, _rtbf.Top, _rcol.Right + 30, _rtbf.Top);
                    _gtemp.DrawLine(_bPen, _rcol.Right + 25 - 3, _rtbf.Top + 3, _rcol.Right + 25 + 3, _rtbf.Top - 3);

                    // A spacing dimension is added only for more than two rows; with two or fewer,
                    // only the edge distance is shown.
                    if (_momentConnectionsModel.Geometry.BoltRows > 2)
                    {
                        // Bolt 2 vertical distance

                        _gtemp.DrawLine(_bPen, _rcol.Right + 25, _rtbf.Top + Convert.ToInt16(_momentConnectionsModel.Geometry.BoltVerticalSpacing * _scale) + 4, _rcol.Right + 25, _rtbf.Top - 4);
                        // Shifts down by one more spacing so the tick lands on the second row. The
                        // reset after it drops both shifts before the labels are drawn.
                        _gtemp.TranslateTransform(0, Convert.ToInt16(_momentConnectionsModel.Geometry.BoltVerticalSpacing * _scale));
                        _gtemp.DrawLine(_bPen, _rcol.Right + 5, _rtbf.Top, _rcol.Right + 30, _rtbf.Top);
                        _gtemp.DrawLine(_bPen, _rcol.Right + 25 - 3, _rtbf.Top + 3, _rcol.Right + 25 + 3, _rtbf.Top - 3);
                        _gtemp.ResetTransform();

                        // The labels sit at the midpoints of their spans: the spacing text at
                        // VerticalEdge + Spacing/2 below the tee top and the edge text at
                        // VerticalEdge/2, each lifted 5 px.
                        _gtemp.DrawString(_momentConnectionsModel.Geometry.BoltVerticalSpacing.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, _font9, Brushes.Black, _rcol.Right + 32, _rtbf.Top + Convert.ToInt16((_momentConnectionsModel.Calculations.ConnectorVerticalEdge + _momentConnectionsModel.Geometry.BoltVerticalSpacing / 2) * _scale) - 5);
                        _gtemp.DrawString(_momentConnectionsModel.Calculations.ConnectorVerticalEdge.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, _font9, Brushes.Black, _rcol.Right + 32, _rtbf.Top + Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge / 2 * _scale) - 5);
                    }
                    else
                    {
                        // The transform still holds the VerticalEdge shift, so the minus sign puts
                        // the text at the same midpoint as in the branch above. Example: edge 1.5
                        // at scale 11 shifts by Convert.ToInt16(16.5) = 16, and the text lands at
                        // top - 8 - 5 + 16, which is 3 px below the tee top.
                        _gtemp.DrawString(_momentConnectionsModel.Calculations.ConnectorVerticalEdge.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, _font9, Brushes.Black, _rcol.Right + 32, _rtbf.Top - Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge / 2 * _scale) - 5);
                    }
                }
                else
                {
                    // Mirror of the branch above: lines start at the tee bottom, and the shifts
                    // are negative so the ticks step upward by VerticalEdge and then by one
                    // spacing.
                    _gtemp.DrawLine(_bPen, _rcol.Right + 25, _rtbf.Bottom - Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge * _scale) - 4, _rcol.Right + 25, _rtbf.Bottom + 4);
                    _gtemp.DrawLine(_bPen, _rcol.Right + 5, _rtbf.Bottom, _rcol.Right + 30, _rtbf.Bottom);
                    _gtemp.DrawLine(_bPen, _rcol.Right + 25 - 3, _rtbf.Bottom + 3, _rcol.Right + 25 + 3, _rtbf.Bottom - 3);
                    _gtemp.TranslateTransform(0, -Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge * _scale));
                    _gtemp.DrawLine(_bPen, _rcol.Right + 5, _rtbf.Bottom, _rcol.Right + 30, _rtbf.Bottom);
                    _gtemp.DrawLine(_bPen, _rcol.Right + 25 - 3, _rtbf.Bottom + 3, _rcol.Right + 25 + 3, _rtbf.Bottom - 3);

                    if (_momentConnectionsModel.Geometry.BoltRows > 2)
                    {
                        // Bolt 2 vertical distance
                        _gtemp.DrawLine(_bPen, _rcol.Right + 25, _rtbf.Bottom - Convert.ToInt16(_momentConnectionsModel.Geometry.BoltVerticalSpacing * _scale) - 4, _rcol.Right + 25, _rtbf.Bottom + 4);
                        _gtemp.TranslateTransform(0, -Convert.ToInt16(_momentConnectionsModel.Geometry.BoltVerticalSpacing * _scale));
                        _gtemp.DrawLine(_bPen, _rcol.Right + 5, _rtbf.Bottom, _rcol.Right + 30, _rtbf.Bottom);
                        _gtemp.DrawLine(_bPen, _rcol.Right + 25 - 3, _rtbf.Bottom + 3, _rcol.Right + 25 + 3, _rtbf.Bottom - 3);
                        _gtemp.ResetTransform();

                        // Midpoints are measured up from the tee bottom, mirroring the labels for
                        // a tee above centre.
                        _gtemp.DrawString(_momentConnectionsModel.Geometry.BoltVerticalSpacing.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, _font9, Brushes.Black, _rcol.Right + 32, _rtbf.Bottom - Convert.ToInt16((_momentConnectionsModel.Calculations.ConnectorVerticalEdge + _momentConnectionsModel.Geometry.BoltVerticalSpacing / 2) * _scale) - 5);
                        _gtemp.DrawString(_momentConnectionsModel.Calculations.ConnectorVerticalEdge.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, _font9, Brushes.Black, _rcol.Right + 32, _rtbf.Bottom - Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge / 2 * _scale) - 5);
                    }
                    else
                    {
                        // The transform still carries the upward VerticalEdge shift, so the plus
                        // sign puts the text halfway between the tee bottom and the tick above it.
                        _gtemp.DrawString(_momentConnectionsModel.Calculations.ConnectorVerticalEdge.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, _font9, Brushes.Black, _rcol.Right + 32, _rtbf.Bottom + Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge / 2 * _scale) - 5);
                    }
                }
            }
            else
            {
                // Bolt 1 vertical distance
                _gtemp.DrawLine(_bPen, _rcol.Right + 25, _rtbf.Top + _rtbf.Height / 2 + 4, _rcol.Right + 25, _rtbf.Top - 4);
                // For "W-W" the dimension runs from the tee top to its mid-height.
                _gtemp.DrawLine(_bPen, _rcol.Right + 5, _rtbf.Top, _rcol.Right + 30, _rtbf.Top);
                _gtemp.DrawLine(_bPen, _rcol.Right + 25 - 3, _rtbf.Top + 3, _rcol.Right + 25 + 3, _rtbf.Top - 3);

                // The text shows ConnectorLengthWelded/2 and sits a quarter of the tee height
                // below its top.
                _gtemp.DrawString((_momentConnectionsModel.Calculations.ConnectorLengthWelded / 2).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, _font9, Brushes.Black, _rcol.Right + 32, _rtbf.Top + _rtbf.Height / 4 - 3);
            }

            // Clears the shift left by the two-row branches, which never reset, so the dimensions
            // above the beam start from plain coordinates.
            _gtemp.ResetTransform();
            //Bolt to tee web
            {
                // Edge distance of the left bolt: an extension line rises from the bolt centre
                // (_rslb.Right minus half the diameter) to 16 px above the beam top. The dimension
                // runs at _rcol.Top - 12 to the tee's left edge.
                if (_momentConnectionsModel.Calculations.ConnectionCondition == "B-B" || _momentConnectionsModel.Calculations.ConnectionCondition == "B-W")
                {
                    _gtemp.DrawLine(_bPen, _rslb.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * _scale), _rcol.Top - 5, _rslb.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * _scale), _rcol.Top - 16);
                    _gtemp.DrawLine(_bPen, _rslb.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * _scale) + 4, _rcol.Top - 16 + 4, _rtbf.Left - 4, _rcol.Top - 16 + 4);
                    _gtemp.DrawLine(_bPen, _rslb.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * _scale) - 3, _rcol.Top - 16 + 4 + 3, _rslb.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * _scale) + 3, _rcol.Top - 16 + 4 - 3);
                    _gtemp.DrawLine(_bPen, _rtbf.Left - 3, _rcol.Top - 16 + 4 + 3, _rtbf.Left + 3, _rcol.Top - 16 + 4 - 3);


                    // Right-aligned 7 px left of the tee at _rcol.Top - 20, one line below the
                    // width text, which bolted tees place at _rcol.Top - 30.
                    _gtemp.DrawString(_momentConnectionsModel.Calculations.ConnectorHorizontalEdge.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, _font9, Brushes.Black, _rtbf.Left - 7, _rcol.Top - 20, _strRight);
                }
            }

            // Extension lines at both tee edges run from 5 to 26 px above the beam top. The
            // dimension line between them at _rcol.Top - 22 overshoots each edge by 4 px, and
            // ticks mark the edges.
            _gtemp.DrawLine(_bPen, _rtbf.Left, _rcol.Top - 5, _rtbf.Left, _rcol.Top - 26);
            _gtemp.DrawLine(_bPen, _rtbf.Right, _rcol.Top - 5, _rtbf.Right, _rcol.Top - 26);
            _gtemp.DrawLine(_bPen, _rtbf.Right + 4, _rcol.Top - 26 + 4, _rtbf.Left - 4, _rcol.Top - 26 + 4);
            _gtemp.DrawLine(_bPen, _rtbf.Right - 3, _rcol.Top - 26 + 4 + 3, _rtbf.Right + 3, _rcol.Top - 26 + 4 - 3);
            _gtemp.DrawLine(_bPen, _rtbf.Left - 3, _rcol.Top - 26 + 4 + 3, _rtbf.Left + 3, _rcol.Top - 26 + 4 - 3);


            // With bolts, the width text moves to the left of the tee and stacks above the
            // edge-distance text. Otherwise it is centred over the tee at _rcol.Top - 36.
            if (_momentConnectionsModel.Calculations.ConnectionCondition == "B-B" || _momentConnectionsModel.Calculations.ConnectionCondition == "B-W")
            {
                _gtemp.DrawString(_momentConnectionsModel.Properties.Bf_tee.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, _font9, Brushes.Black, _rtbf.Left - 7, _rcol.Top - 30, _strRight);
            }
            else
            {
                _gtemp.DrawString(_momentConnectionsModel.Properties.Bf_tee.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, _font9, Brushes.Black, _rtbf.Left + _rtbf.Width / 2, _rcol.Top - 26 - 10, _strCenter);
            }

            // Weld marks are drawn only for "W-B" and "W-W", the two conditions that draw no
            // bolts.
            if (_momentConnectionsModel.Calculations.ConnectionCondition == "W-B" || _momentConnectionsModel.Calculations.ConnectionCondition == "W-W")
            {
                // Red lines trace the tee's left edge 1 px outside it. The return along the top is
                // 2 * WeldSize_ShearConn long and the one along the bottom is WeldSupportBottom_k
                // long, both scaled.
                _gtemp.DrawLine(_bPenFail, _rtbf.Left - 1, _rtbf.Bottom + 2, _rtbf.Left - 1, _rtbf.Top - 2);
                _gtemp.DrawLine(_bPenFail, _rtbf.Left - 2, _rtbf.Top - 1, _rtbf.Left + Convert.ToInt16(2 * _momentConnectionsModel.Calculations.WeldSize_ShearConn * _scale), _rtbf.Top - 1);
                _gtemp.DrawLine(_bPenFail, _rtbf.Left - 2, _rtbf.Bottom + 2, _rtbf.Left + Convert.ToInt16(_momentConnectionsModel.Geometry.WeldSupportBottom_k * _scale), _rtbf.Bottom + 2);

                // Same outline on the right edge, 2 px outside it, with the returns running
                // leftward.
                _gtemp.DrawLine(_bPenFail, _rtbf.Right + 2, _rtbf.Bottom + 2, _rtbf.Right + 2, _rtbf.Top - 2);
                _gtemp.DrawLine(_bPenFail, _rtbf.Right + 3, _rtbf.Top - 1, _rtbf.Right - Convert.ToInt16(2 * _momentConnectionsModel.Calculations.WeldSize_ShearConn * _scale), _rtbf.Top - 1);
                _gtemp.DrawLine(_bPenFail, _rtbf.Right + 3, _rtbf.Bottom + 2, _rtbf.Right - Convert.ToInt16(_momentConnectionsModel.Geometry.WeldSupportBottom_k * _scale), _rtbf.Bottom + 2);

                // At zero or negative eccentricity, an extra callout points near the tee's
                // bottom-left corner. Otherwise, a copy of the top callout is drawn 40 px lower
                // and 7 px left.
                if (_momentConnectionsModel.Calculations.ConnectorEccToBeamCL <= 0)
                {
                    // The leader runs from 2 px left of the tee and 20 px above its bottom, down
                    // to a horizontal reference line that ends 70 px left of the tee.
                    _gtemp.DrawLine(_bPen, _rtbf.Left - 2, _rtbf.Bottom - 20, _rtbf.Left - 25, _rtbf.Bottom);
                    _gtemp.DrawLine(_bPen, _rtbf.Left - 25, _rtbf.Bottom, _rtbf.Left - 70, _rtbf.Bottom);
                    // These three short lines form a small triangular arrowhead at the leader tip.
                    _gtemp.DrawLine(_bPen, _rtbf.Left - 2, _rtbf.Bottom - 20, _rtbf.Left - 2 - 4, _rtbf.Bottom - 20 + 7);
                    _gtemp.DrawLine(_bPen, _rtbf.Left - 2, _rtbf.Bottom - 20, _rtbf.Left - 2 - 7, _rtbf.Bottom - 20 + 3);
                    _gtemp.DrawLine(_bPen, _rtbf.Left - 2 - 4, _rtbf.Bottom - 20 + 6, _rtbf.Left - 2 - 7, _rtbf.Bottom - 20 + 3);

                    // The vertical at Left - 45 and the diagonal from Left - 35 form a small
                    // triangle hanging 10 px below the reference line.
                    _gtemp.DrawLine(_bPen, _rtbf.Left - 45, _rtbf.Bottom, _rtbf.Left - 45, _rtbf.Bottom + 10); // small vertical indent
                    _gtemp.DrawLine(_bPen, _rtbf.Left - 35, _rtbf.Bottom, _rtbf.Left - 45, _rtbf.Bottom + 10); // small vertical indent

                    // WeldSizeString is printed on the reference line, starting at its left end.
                    _gtemp.DrawString(_momentConnectionsModel.Materials.WeldSizeString, _font9, Brushes.Black, _rtbf.Left - 70, _rtbf.Bottom);
                }
                else
                {
                    // Every coordinate in this branch is shifted 7 px left and 40 px down until
                    // the reset below.
                    _gtemp.TranslateTransform(-7, 40);

                    _gtemp.DrawLine(_bPen, _rtbf.Left + 5, _rtbf.Top - 2, _rtbf.Left - 15, _rtbf.Top - 20);
                    _gtemp.DrawLine(_bPen, _rtbf.Left - 15, _rtbf.Top - 20, _rtbf.Left - 60, _rtbf.Top - 20);
                    _gtemp.DrawLine(_bPen, _rtbf.Left + 5, _rtbf.Top - 2, _rtbf.Left + 5 - 4, _rtbf.Top - 2 - 7);
                    _gtemp.DrawLine(_bPen, _rtbf.Left + 5, _rtbf.Top - 2, _rtbf.Left + 5 - 7, _rtbf.Top - 2 - 4);
                    _gtemp.DrawLine(_bPen, _rtbf.Left + 5 - 4, _rtbf.Top - 2 - 7, _rtbf.Left + 5 - 7, _rtbf.Top - 2 - 4);

                    _gtemp.DrawLine(_bPen, _rtbf.Left - 45 + 10, _rtbf.Top - 20, _rtbf.Left - 45 + 10, _rtbf.Top - 20 + 10); // small vertical indent
                    _gtemp.DrawLine(_bPen, _rtbf.Left - 35 + 10, _rtbf.Top - 20, _rtbf.Left - 45 + 10, _rtbf.Top - 20 + 10); // small vertical indent

                    // The text starts 10 px right of the reference line's end; with the shift, it
                    // sits 3 px right of and 40 px below the top callout's text.
                    _gtemp.DrawString(_momentConnectionsModel.Materials.WeldSizeString, _font9, Brushes.Black, _rtbf.Left - 70 + 10, _rtbf.Top - 20 + 1);

                    _gtemp.ResetTransform();
                }

                // The bottom callout is shifted 15 px right and 22 px down, so its tip lands at
                // (Left + 13, Bottom + 2), level with the bottom red return.
                _gtemp.TranslateTransform(15, 22);

                _gtemp.DrawLine(_bPen, _rtbf.Left - 2, _rtbf.Bottom - 20, _rtbf.Left - 30, _rtbf.Bottom + 10);
                _gtemp.DrawLine(_bPen, _rtbf.Left - 30, _rtbf.Bottom + 10, _rtbf.Left - 80, _rtbf.Bottom + 10);

                _gtemp.DrawLine(_bPen, _rtbf.Left - 2, _rtbf.Bottom - 20, _rtbf.Left - 2 - 4, _rtbf.Bottom - 20 + 7);
                _gtemp.DrawLine(_bPen, _rtbf.Left - 2, _rtbf.Bottom - 20, _rtbf.Left - 2 - 7, _rtbf.Bottom - 20 + 3);
                _gtemp.DrawLine(_bPen, _rtbf.Left - 2 - 4, _rtbf.Bottom - 20 + 6, _rtbf.Left - 2 - 7, _rtbf.Bottom - 20 + 3);

                _gtemp.DrawLine(_bPen, _rtbf.Left - 45 - 10, _rtbf.Bottom + 10, _rtbf.Left - 45 - 10, _rtbf.Bottom + 10 + 10); // small vertical indent
                _gtemp.DrawLine(_bPen, _rtbf.Left - 35 - 10, _rtbf.Bottom + 10, _rtbf.Left - 45 - 10, _rtbf.Bottom + 10 + 10); // small vertical indent

                // Prints WeldSizeString and, to its right, WeldSupportBottom_k to one decimal, the
                // same length used for the bottom return line.
                _gtemp.DrawString(_momentConnectionsModel.Materials.WeldSizeString, _font9, Brushes.Black, _rtbf.Left - 80, _rtbf.Bottom + 10);
                _gtemp.DrawString(_momentConnectionsModel.Geometry.WeldSupportBottom_k.ToString("F1"), _font9, Brushes.Black, _rtbf.Left - 42, _rtbf.Bottom + 10);

                // Removes the (15, 22) shift so the final callout uses plain coordinates.
                _gtemp.ResetTransform();

                _gtemp.DrawLine(_bPen, _rtbf.Left + 5, _rtbf.Top - 2, _rtbf.Left - 15, _rtbf.Top - 20);
                _gtemp.DrawLine(_bPen, _rtbf.Left - 15, _rtbf.Top - 20, _rtbf.Left - 70, _rtbf.Top - 20);
                _gtemp.DrawLine(_bPen, _rtbf.Left + 5, _rtbf.Top - 2, _rtbf.Left + 5 - 4, _rtbf.Top - 2 - 7);
                _gtemp.DrawLine(_bPen, _rtbf.Left + 5, _rtbf.Top - 2, _rtbf.Left + 5 - 7, _rtbf.Top - 2 - 4);
                _gtemp.DrawLine(_bPen, _rtbf.Left + 5 - 4, _rtbf.Top - 2 - 7, _rtbf.Left + 5 - 7, _rtbf.Top - 2 - 4);

                _gtemp.DrawLine(_bPen, _rtbf.Left - 45, _rtbf.Top - 20, _rtbf.Left - 45, _rtbf.Top - 20 + 10); // small vertical indent
                _gtemp.DrawLine(_bPen, _rtbf.Left - 35, _rtbf.Top - 20, _rtbf.Left - 45, _rtbf.Top - 20 + 10); // small vertical indent
                _gtemp.DrawString(_momentConnectionsModel.Materials.WeldSizeString, _font9, Brushes.Black, _rtbf.Left - 70, _rtbf.Top - 20 + 1);
                // Prints twice WeldSize_ShearConn to one decimal, the same length used for the top
                // return lines.
                _gtemp.DrawString((2 * _momentConnectionsModel.Calculations.WeldSize_ShearConn).ToString("F1"), _font9, Brushes.Black, _rtbf.Left - 34, _rtbf.Top - 20 + 1);


            }

            // Only the drawing objects are released; Brushes.Black is a shared system brush and is
            // left alone.
            _gtemp.Dispose();

            _bPen.Dispose();
            _bPenFail.Dispose();

            _font.Dispose();
            _bYellow.Dispose();
            _bWeld.Dispose();
            _bRed.Dispose();
            _strRight.Dispose();
            _strCenter.Dispose();
            _font9.Dispose();
            _bDarkTurquoise.Dispose();
            _bTurquoise.Dispose();
            _gpw.Dispose();

            // The bitmap is returned undisposed, so the caller owns it.
            return _tempImage;
        }
    }
}
