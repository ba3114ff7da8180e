/*
 * Draws a front elevation of a beam connection into a fixed 240 by 240 pixel bitmap. A scale in
 * pixels per model unit is derived from the beam depth, and every shape (support, beam section,
 * shear angles, flange plates, bolts) is first computed as a pixel rectangle or path around the
 * canvas centre. The shapes are then painted in layers so later items cover earlier ones: support,
 * angles, beam section, plates, bolts, then dimension chains, weld marks and labels. Graphics
 * transforms shift prebuilt rectangles to reuse them, for bolt rows, mirrored angles and offset
 * callouts, and each group resets the transform before the next one relies on plain pixel
 * coordinates. The text drawn comes from string and numeric fields of the model.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using MomentConnectionsManager.Models;

namespace MomentConnectionsManager.Services
{
    public partial class GraphServices
    {
        /// <summary>
        /// Creates a new bitmap on each call and returns it undisposed, so the caller owns it.
        /// Every other GDI object made here is disposed before returning. The model is only read.
        /// currentDPI affects nothing but the label font size, so the drawing itself has the same
        /// pixel layout at any DPI.
        /// </summary>
        public Image Graph5(MomentConnectionsModel _momentConnectionsModel, int currentDPI)
        {
            // scale is pixels per model length unit, chosen so the beam depth spans 110% of half
            // the canvas unless capped. Example: Depth 18 in "us" units gives 120 / 18 = 6.667,
            // under the cap of 14, times 1.1 = 7.333, so the depth spans 132 of the 240 pixels.
            // Depth 6 gives 20, which is capped to 14, so scale is 15.4 and the depth spans about
            // 92 pixels.
            double scale;
            // The comparison is exact and ordinal, so any Units value other than "us", including a
            // different case, takes this branch with the smaller cap.
            if (_momentConnectionsModel.UnitsVariables.Units == "us") { scale = Math.Min(14, 120 / _momentConnectionsModel.Properties.Depth) * 1.1; }
            else { scale = Math.Min(5.511811023622047, 120 / _momentConnectionsModel.Properties.Depth) * 1.1; }

            // Fixed pixel size with no alpha channel, so the white clear below makes an opaque
            // background. All coordinates that follow are absolute pixels on this canvas.
            Image bm = new Bitmap(240, 240, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            // The transform on gr is changed and reset many times below. After each
            // ResetTransform, drawing coordinates are again raw bitmap pixels.
            Graphics gr = Graphics.FromImage(bm);
            gr.Clear(Color.White);

            // p is shared by outlines, centre lines, dimension lines and leaders. Its dash style
            // is switched to dashed for the centre lines and set back to solid before the
            // dimensions, so everything drawn after that uses a solid line.
            Pen p = new Pen(Color.Black, 1);
            // The 2-pixel red pen marks flange plates and weld lines so they stand out from the
            // 1-pixel black outlines.
            Pen pboldred = new Pen(Color.Red, 2);
            // With Far alignment, a string drawn at a point ends at that x. The labels placed left
            // of the connector use this so they grow leftwards, away from the part.
            StringFormat drawFormatright = new StringFormat();
            drawFormatright.Alignment = StringAlignment.Far;
            // Center alignment centres the string on the given x. It is used for the leg-width
            // label when no horizontal edge label sits beside it.
            StringFormat drawFormatcenter = new StringFormat();
            drawFormatcenter.Alignment = StringAlignment.Center;
            // The point size is divided by the DPI. At 96 DPI this gives 672 / 96 = 7 pt.
            Font drawFontSmall = new Font("Microsoft Sans Serif", (float)(672d / currentDPI));
            SolidBrush drawBrushConnector = new SolidBrush(Color.Yellow);
            // Fill colour of the beam cross-section path.
            SolidBrush drawBrushSeat = new SolidBrush(Color.FromArgb(255, 0, 231, 127));
            SolidBrush drawBrushWeb = new SolidBrush(Color.DarkTurquoise);
            SolidBrush drawBrushColumn = new SolidBrush(Color.Turquoise);
            SolidBrush drawBrushBolt = new SolidBrush(Color.Red);

            // Canvas centre. The beam section is centred on this point, and every other shape is
            // offset from it or from the beam bounding box.
            int x_columncenter = 120;
            int y_columncenter = 120;

            // Convert.ToInt16 rounds each scaled length to the nearest pixel, with halves going to
            // even, and throws OverflowException beyond 32767. Each term is rounded on its own, so
            // sums can differ by a pixel from rounding the total. The support band starts at y =
            // -2 and runs 250 * scale tall, so its top and bottom edges fall off the canvas and
            // only its sides show.
            Rectangle spr = new Rectangle(x_columncenter - Convert.ToInt16(_momentConnectionsModel.Properties.Bf_support / 2 * scale), -2, Convert.ToInt16(_momentConnectionsModel.Properties.Bf_support * scale), Convert.ToInt16(250 * scale));
            // Bounding box of the beam section. Example with Bf 7.5, Depth 18 and scale 7.333:
            // width 55 and height 132, so Left is 120 - 27 = 93 and Top is 120 - 66 = 54. The
            // flange plates, dimensions and weld callouts are all placed from this box.
            Rectangle cr = new Rectangle(x_columncenter - Convert.ToInt16(_momentConnectionsModel.Properties.Bf / 2 * scale), y_columncenter - Convert.ToInt16(_momentConnectionsModel.Properties.Depth / 2 * scale), Convert.ToInt16(_momentConnectionsModel.Properties.Bf * scale), Convert.ToInt16(_momentConnectionsModel.Properties.Depth * scale));
            // The band is 300 pixels wide starting at x = -30, so its side edges lie off the
            // 240-pixel canvas. Its top is level with the beam top and its height is
            // Depth_support.
            Rectangle webr = new Rectangle(x_columncenter - 150, y_columncenter - Convert.ToInt16(_momentConnectionsModel.Properties.Depth / 2 * scale), 300, Convert.ToInt16(_momentConnectionsModel.Properties.Depth_support * scale));
            // Same band inset by Tf_support at top and bottom. Painted over the outer band, it
            // leaves only the two flange strips in the outer colour.
            Rectangle webincolumnr = new Rectangle(x_columncenter - 150, y_columncenter - Convert.ToInt16(_momentConnectionsModel.Properties.Depth / 2 * scale) + Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * scale), 300, (Convert.ToInt16(_momentConnectionsModel.Properties.Depth_support * scale) - Convert.ToInt16(2 * _momentConnectionsModel.Properties.Tf_support * scale)));
            // Connector outline left of the beam web. Its right edge is 120 - round(Tw / 2 *
            // scale), which is the left face of the web. Its vertical centre is moved up by
            // ConnectorEccToBeamCL * scale, because screen y grows downward, so a positive
            // eccentricity places the connector above the beam centre line.
            Rectangle connectionr = new Rectangle(x_columncenter - Convert.ToInt16(_momentConnectionsModel.Properties.Tw / 2 * scale) - Convert.ToInt16(_momentConnectionsModel.Geometry.AngleLegOnSupportDim * scale), y_columncenter - Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorLength / 2 * scale) - Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorEccToBeamCL * scale), Convert.ToInt16(_momentConnectionsModel.Geometry.AngleLegOnSupportDim * scale), Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorLength * scale));
            // Strip of width ConnectorThickness along the connector's right edge, the part lying
            // against the web. It shares the connector's top and height.
            Rectangle connection2r = new Rectangle(connectionr.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorThickness * scale), connectionr.Top, Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorThickness * scale), connectionr.Height);
            // Square bounding the first bolt circle. Its centre is ConnectorHorizontalEdge in from
            // the connector's left edge and ConnectorVerticalEdge down from its top. Later rows
            // reuse this rectangle through vertical translations.
            Rectangle boltr = new Rectangle(connectionr.Left + Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorHorizontalEdge * scale) - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * scale), connectionr.Top + Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge * scale) - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * scale), Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn * scale), Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn * scale));
            // Bar half the bolt diameter tall, centred on the first bolt row. It starts 2 pixels
            // left of the thickness strip and spans Tw + ConnectorThickness plus 4 pixels, so it
            // crosses the connector leg and the web with 2 pixels to spare at each end.
            Rectangle boltshankr = new Rectangle(connection2r.Left - 2, connectionr.Top + Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge * scale) - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 4 * scale), Convert.ToInt16((_momentConnectionsModel.Properties.Tw + _momentConnectionsModel.Calculations.ConnectorThickness) * scale) + 4, Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * scale));
            // Bolt circle mirrored across the web for the second angle. connectionr.Right + Width
            // + Tw*scale is the right edge of the mirrored angle. Subtracting the horizontal edge
            // distance and the radius puts the circle the same edge distance in from that side.
            Rectangle bolt2r = new Rectangle(connectionr.Right + connectionr.Width + Convert.ToInt16(_momentConnectionsModel.Properties.Tw * scale) - Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorHorizontalEdge * scale) - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * scale), connectionr.Top + Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge * scale) - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * scale), Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn * scale), Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn * scale));
            // Same bar as the single shank, but spanning two connector thicknesses plus the web,
            // so it crosses both legs and the web.
            Rectangle bolt2shankr = new Rectangle(connection2r.Left - 2, connectionr.Top + Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge * scale) - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 4 * scale), Convert.ToInt16((_momentConnectionsModel.Properties.Tw + 2 * _momentConnectionsModel.Calculations.ConnectorThickness) * scale) + 4, Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * scale));
            // Support band for an HSS support. Its width is b_HSS_support when ConnectingFace is
            // exactly "Short Face" and Ht_HSS_support for any other value. Like the column band,
            // it runs past the top and bottom of the canvas.
            Rectangle HSSFinPlater; if (_momentConnectionsModel.Geometry.ConnectingFace == "Short Face") { HSSFinPlater = new Rectangle(x_columncenter - Convert.ToInt16(_momentConnectionsModel.Properties.b_HSS_support / 2 * scale), -2, Convert.ToInt16(_momentConnectionsModel.Properties.b_HSS_support * scale), Convert.ToInt16(250 * scale)); }
            else { HSSFinPlater = new Rectangle(x_columncenter - Convert.ToInt16(_momentConnectionsModel.Properties.Ht_HSS_support / 2 * scale), -2, Convert.ToInt16(_momentConnectionsModel.Properties.Ht_HSS_support * scale), Convert.ToInt16(250 * scale)); }
            // Top plate sits directly on the beam: its bottom edge equals cr.Top. The bottom plate
            // below starts at cr.Bottom. Both are FlangePlateWidth wide and centred on the beam.
            Rectangle flangeplatetopr = new Rectangle(x_columncenter - Convert.ToInt16(_momentConnectionsModel.Geometry.FlangePlateWidth / 2 * scale), cr.Top - Convert.ToInt16(_momentConnectionsModel.Geometry.FlangePlateThickness * scale), Convert.ToInt16(_momentConnectionsModel.Geometry.FlangePlateWidth * scale), Convert.ToInt16(_momentConnectionsModel.Geometry.FlangePlateThickness * scale));
            Rectangle flangeplatebottomr = new Rectangle(x_columncenter - Convert.ToInt16(_momentConnectionsModel.Geometry.FlangePlateWidth / 2 * scale), cr.Bottom, Convert.ToInt16(_momentConnectionsModel.Geometry.FlangePlateWidth * scale), Convert.ToInt16(_momentConnectionsModel.Geometry.FlangePlateThickness * scale));
            // Vertical bar half the bolt diameter wide, centred on the top plate's right edge
            // (Left = Right - D/4). It runs from 2 pixels above the plate through the plate and
            // Tf, plus 2 pixels below. It is later shifted left by TransvEdge_FlangePlate, and the
            // shifted copy is what appears.
            Rectangle fpboltr = new Rectangle(flangeplatetopr.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_MomentConn / 4 * scale), flangeplatetopr.Top - 2, Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_MomentConn / 2 * scale), flangeplatetopr.Height + Convert.ToInt16(_momentConnectionsModel.Properties.Tf * scale) + 4);
            // Matching bar for the bottom plate. It starts Tf plus 2 pixels above the bottom
            // plate, inside the lower flange. The top plate's height is used because both plates
            // have the same thickness.
            Rectangle fpbolt2r = new Rectangle(flangeplatetopr.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_MomentConn / 4 * scale), flangeplatebottomr.Top - Convert.ToInt16(_momentConnectionsModel.Properties.Tf * scale) - 2, Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_MomentConn / 2 * scale), flangeplatetopr.Height + Convert.ToInt16(_momentConnectionsModel.Properties.Tf * scale) + 4);
            int x; int y;
            // Thirteen corners of the I-section outline, traced in screen space: across the top
            // flange, down its thickness, in to the web's right face, down to the bottom flange,
            // out, across the bottom, up, in to the web's left face, up, and out. The thirteenth
            // point repeats the first so the outline closes.
            Point[] myArray = new Point[13];

            x = cr.Left; y = cr.Top;
            myArray[0] = new Point(x, y);

            x = cr.Right; y = cr.Top;
            myArray[1] = new Point(x, y);
            x = cr.Right; y = cr.Top + Convert.ToInt16(_momentConnectionsModel.Properties.Tf * scale);
            myArray[2] = new Point(x, y);

            x = x_columncenter + Convert.ToInt16(_momentConnectionsModel.Properties.Tw / 2 * scale); y = cr.Top + Convert.ToInt16(_momentConnectionsModel.Properties.Tf * scale);
            myArray[3] = new Point(x, y);

            x = x_columncenter + Convert.ToInt16(_momentConnectionsModel.Properties.Tw / 2 * scale); y = cr.Bottom - Convert.ToInt16(_momentConnectionsModel.Properties.Tf * scale);
            myArray[4] = new Point(x, y);

            x = cr.Right; y = cr.Bottom - Convert.ToInt16(_momentConnectionsModel.Properties.Tf * scale);
            myArray[5] = new Point(x, y);

            x = cr.Right; y = cr.Bottom;
            myArray[6] = new Point(x, y);

            x = cr.Left; y = cr.Bottom;
            myArray[7] = new Point(x, y);

            x = cr.Left; y = cr.Bottom - Convert.ToInt16(_momentConnectionsModel.Properties.Tf * scale);
            myArray[8] = new Point(x, y);

            x = x_columncenter - Convert.ToInt16(_momentConnectionsModel.Properties.Tw / 2 * scale); y = cr.Bottom - Convert.ToInt16(_momentConnectionsModel.Properties.Tf * scale);
            myArray[9] = new Point(x, y);

            x = x_columncenter - Convert.ToInt16(_momentConnectionsModel.Properties.Tw / 2 * scale); y = cr.Top + Convert.ToInt16(_momentConnectionsModel.Properties.Tf * scale);
            myArray[10] = new Point(x, y);
            x = cr.Left; y = cr.Top + Convert.ToInt16(_momentConnectionsModel.Properties.Tf * scale);
            myArray[11] = new Point(x, y);
            x = cr.Left; y = cr.Top;
            myArray[12] = new Point(x, y);

            // A path type array gives each point's role: one Start then twelve Line entries. It
            // must match the point array one to one, which is why it has thirteen entries.
            byte b = (byte)PathPointType.Start;
            byte l = (byte)PathPointType.Line;
            byte[] typesArray = { b, l, l, l, l, l, l, l, l, l, l, l, l };

            GraphicsPath path1 = new GraphicsPath(myArray, typesArray);

            // The support is painted first so the connector and beam drawn later cover it. A
            // SupportType matching none of the three exact strings leaves the background without
            // any support.
            if (_momentConnectionsModel.Geometry.SupportType == "Column-Flange")
            {
                gr.FillRectangle(drawBrushColumn, spr);
                gr.DrawRectangle(p, spr);
            }
            else if (_momentConnectionsModel.Geometry.SupportType == "Beam-Web")
            {
                gr.FillRectangle(drawBrushWeb, webr);
                gr.FillRectangle(drawBrushColumn, webincolumnr);
                gr.DrawRectangle(p, webr);
                gr.DrawRectangle(p, webincolumnr);
            }
            else if (_momentConnectionsModel.Geometry.SupportType == "HSS-Column")
            {
                gr.FillRectangle(drawBrushColumn, HSSFinPlater);
                gr.DrawRectangle(p, HSSFinPlater);
            }

            // The connector is filled and outlined, then the thickness strip is outlined over it
            // to show the leg lying on the web.
            gr.FillRectangle(drawBrushConnector, connectionr);
            gr.DrawRectangle(p, connectionr);
            gr.DrawRectangle(p, connection2r);
            if (_momentConnectionsModel.Geometry.ShearConnectionType == "Double-Angle")
            {
                // Shifting by the connector width plus the scaled web thickness moves the
                // connector's left edge to roughly the web's right face. The same rectangle then
                // draws the second angle on the far side of the web.
                gr.TranslateTransform(connectionr.Width + Convert.ToInt16(_momentConnectionsModel.Properties.Tw * scale), 0);
                gr.FillRectangle(drawBrushConnector, connectionr);
                gr.DrawRectangle(p, connectionr);
                gr.ResetTransform();

                // Shifts the thickness strip by its own width plus Tw*scale. Its left edge then
                // lands at the right face of the web, on the near side of the mirrored angle.
                gr.TranslateTransform(connection2r.Width + Convert.ToInt16(_momentConnectionsModel.Properties.Tw * scale), 0);
                gr.DrawRectangle(p, connection2r);
                gr.ResetTransform();
            }

            // The beam section is painted after the support and angles. Wherever they overlap, the
            // section's fill and outline stay on top.
            gr.FillPath(drawBrushSeat, path1);
            gr.DrawPath(p, path1);

            // Plate fills and red outlines go above the beam. The bolts that pass through them are
            // added later, when the plates are bolted.
            if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated")
            {
                gr.FillRectangle(drawBrushConnector, flangeplatetopr);
                gr.DrawRectangle(pboldred, flangeplatetopr);
                gr.FillRectangle(drawBrushConnector, flangeplatebottomr);
                gr.DrawRectangle(pboldred, flangeplatebottomr);
            }

            // ConnectionCondition is compared as whole strings. "B-B" or "B-W" draws the bolt
            // circles on the angle leg, "B-B" or "W-B" draws the shanks through the web, and "W-W"
            // draws neither. These first two blocks draw row one at the untranslated position.
            if (_momentConnectionsModel.Calculations.ConnectionCondition == "B-B" ||
                _momentConnectionsModel.Calculations.ConnectionCondition == "B-W")
            {
                gr.FillEllipse(drawBrushBolt, boltr);
                gr.DrawEllipse(p, boltr);
                if (_momentConnectionsModel.Geometry.ShearConnectionType == "Double-Angle")
                {
                    gr.FillEllipse(drawBrushBolt, bolt2r);
                    gr.DrawEllipse(p, bolt2r);
                }
            }
            if (_momentConnectionsModel.Calculations.ConnectionCondition == "B-B" ||
                _momentConnectionsModel.Calculations.ConnectionCondition == "W-B")
            {
                gr.FillRectangle(drawBrushBolt, boltshankr);
                gr.DrawRectangle(p, boltshankr);
                if (_momentConnectionsModel.Geometry.ShearConnectionType == "Double-Angle")
                {
                    gr.FillRectangle(drawBrushBolt, bolt2shankr);
                    gr.DrawRectangle(p, bolt2shankr);
                }
            }

            // Row two is drawn after a shift of BoltVerticalSpacing * scale. Rows one and two are
            // drawn whatever BoltRows holds, and the loop below adds the rest.
            gr.TranslateTransform(0, Convert.ToInt16(_momentConnectionsModel.Geometry.BoltVerticalSpacing * scale));
            if (_momentConnectionsModel.Calculations.ConnectionCondition == "B-B" ||
                _momentConnectionsModel.Calculations.ConnectionCondition == "B-W")
            {
                gr.FillEllipse(drawBrushBolt, boltr);
                gr.DrawEllipse(p, boltr);
                if (_momentConnectionsModel.Geometry.ShearConnectionType == "Double-Angle")
                {
                    gr.FillEllipse(drawBrushBolt, bolt2r);
                    gr.DrawEllipse(p, bolt2r);
                }
            }
            if (_momentConnectionsModel.Calculations.ConnectionCondition == "B-B" ||
                _momentConnectionsModel.Calculations.ConnectionCondition == "W-B")
            {
                gr.FillRectangle(drawBrushBolt, boltshankr);
                gr.DrawRectangle(p, boltshankr);
                if (_momentConnectionsModel.Geometry.ShearConnectionType == "Double-Angle")
                {
                    gr.FillRectangle(drawBrushBolt, bolt2shankr);
                    gr.DrawRectangle(p, bolt2shankr);
                }
            }
            // Each pass adds another spacing to the transform, because successive translations add
            // up. Example: BoltRows 4 runs j = 3 and 4, so rows sit at offsets 0, s, 2s and 3s.
            // BoltRows of 2 or less skips the loop.
            for (int j = 3; j < _momentConnectionsModel.Geometry.BoltRows + 1; j++)
            {
                gr.TranslateTransform(0, Convert.ToInt16(_momentConnectionsModel.Geometry.BoltVerticalSpacing * scale));
                if (_momentConnectionsModel.Calculations.ConnectionCondition == "B-B" ||
                    _momentConnectionsModel.Calculations.ConnectionCondition == "B-W")
                {
                    gr.FillEllipse(drawBrushBolt, boltr);
                    gr.DrawEllipse(p, boltr);
                    if (_momentConnectionsModel.Geometry.ShearConnectionType == "Double-Angle")
                    {
                        gr.FillEllipse(drawBrushBolt, bolt2r);
                        gr.DrawEllipse(p, bolt2r);
                    }
                }
                if (_momentConnectionsModel.Calculations.ConnectionCondition == "B-B" ||
                    _momentConnectionsModel.Calculations.ConnectionCondition == "W-B")
                {
                    gr.FillRectangle(drawBrushBolt, boltshankr);
                    gr.DrawRectangle(p, boltshankr);
                    if (_momentConnectionsModel.Geometry.ShearConnectionType == "Double-Angle")
                    {
                        gr.FillRectangle(drawBrushBolt, bolt2shankr);
                        gr.DrawRectangle(p, bolt2shankr);
                    }
                }
            }
            // Clears the accumulated row offsets so the flange-plate bolts use raw coordinates.
            gr.ResetTransform();

            // Plate bolts are drawn only when both strings match exactly: plates are flange-plated
            // and their connection is "Bolted".
            if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated" && _momentConnectionsModel.Geometry.FlangePlateConn == "Bolted")
            {
                // Moves the bars from the plate's right edge to TransvEdge inside it. Example:
                // TransvEdge 1.5 at scale 7.333 rounds to 11 pixels, so the bolt centre sits 11
                // pixels left of the plate's right edge.
                gr.TranslateTransform(-Convert.ToInt16(_momentConnectionsModel.Geometry.TransvEdge_FlangePlate * scale), 0);
                gr.FillRectangle(drawBrushBolt, fpboltr);
                gr.DrawRectangle(p, fpboltr);
                gr.FillRectangle(drawBrushBolt, fpbolt2r);
                gr.DrawRectangle(p, fpbolt2r);
                gr.ResetTransform();

                // Shifting by minus the plate width plus TransvEdge puts the second pair
                // TransvEdge inside the plate's left edge. Example: a width of 59 pixels and an
                // edge of 11 give a shift of -48 from the right edge, which is 11 pixels in from
                // the left.
                gr.TranslateTransform(-flangeplatetopr.Width + Convert.ToInt16(_momentConnectionsModel.Geometry.TransvEdge_FlangePlate * scale), 0);
                gr.FillRectangle(drawBrushBolt, fpboltr);
                gr.DrawRectangle(p, fpboltr);
                gr.FillRectangle(drawBrushBolt, fpbolt2r);
                gr.DrawRectangle(p, fpbolt2r);
                gr.ResetTransform();
            }

            // Dashed centre line across the beam at mid-height, from 70 pixels left of the beam to
            // 30 pixels right of it. Height / 2 is integer division.
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            gr.DrawLine(p, cr.Left - 70, cr.Top + cr.Height / 2, cr.Right + 30, cr.Top + cr.Height / 2);
            // A second dashed line through the connector's mid-height, drawn only when the
            // connector is off the beam centre line.
            if (_momentConnectionsModel.Calculations.ConnectorEccToBeamCL != 0) { gr.DrawLine(p, connectionr.Left - 12, connectionr.Top + connectionr.Height / 2, cr.Right + 25 + 6, connectionr.Top + connectionr.Height / 2); }
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

            // Both labels are right-aligned and end left of the connector. "CL" sits just above
            // the centre line and the beam designation just below it.
            gr.DrawString("CL", drawFontSmall, Brushes.Black, connectionr.Left - 20 - 10, y_columncenter - 14, drawFormatright);
            gr.DrawString(_momentConnectionsModel.Properties.BeamDesignation, drawFontSmall, Brushes.Black, connectionr.Left - 5 - 10, y_columncenter + 2, drawFormatright);

            if (_momentConnectionsModel.Calculations.ConnectorEccToBeamCL > 0)
            {
                gr.DrawLine(p, cr.Right + 25, connectionr.Top + connectionr.Height / 2 - 4, cr.Right + 25, y_columncenter + 4);
                gr.DrawLine(p, cr.Right + 25 - 3, connectionr.Top + connectionr.Height / 2 + 3, cr.Right + 25 + 3, connectionr.Top + connectionr.Height / 2 - 3);
                gr.DrawLine(p, cr.Right + 25 - 3, y_columncenter + 3, cr.Right + 25 + 3, y_columncenter - 3);
                gr.DrawString((_momentConnectionsModel.Calculations.ConnectorEccToBeamCL).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFontSmall, Brushes.Black, cr.Right + 32, y_columncenter - Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorEccToBeamCL / 2 * scale) - 5);
            }
            else if (_momentConnectionsModel.Calculations.ConnectorEccToBeamCL < 0)
            {
                // Mirror of the positive case with the connector below the centre line. The
                // overshoot signs are flipped, and the value is printed without its sign. Because
                // the offset is negative, the label's y lands below the centre line, midway along
                // the dimension.
                gr.DrawLine(p, cr.Right + 25, connectionr.Top + connectionr.Height / 2 + 4, cr.Right + 25, y_columncenter - 4);
                gr.DrawLine(p, cr.Right + 25 - 3, connectionr.Top + connectionr.Height / 2 + 3, cr.Right + 25 + 3, connectionr.Top + connectionr.Height / 2 - 3);
                gr.DrawLine(p, cr.Right + 25 - 3, y_columncenter + 3, cr.Right + 25 + 3, y_columncenter - 3);
                gr.DrawString(Math.Abs(_momentConnectionsModel.Calculations.ConnectorEccToBeamCL).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFontSmall, Brushes.Black, cr.Right + 32, y_columncenter - Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorEccToBeamCL / 2 * scale) - 5);
            }

            // For every condition except "W-W", a chain of edge and spacing dimensions is drawn on
            // the same vertical line. It is measured down from the connector top when eccentricity
            // is zero or positive, and up from the connector bottom when it is negative.
            if (_momentConnectionsModel.Calculations.ConnectionCondition != "W-W")
            {
                if (_momentConnectionsModel.Calculations.ConnectorEccToBeamCL >= 0)
                {
                    // Extension line at the connector top, from 5 to 30 pixels right of the beam,
                    // with a dimension line overshooting 4 pixels past each end of the edge
                    // distance.
                    gr.DrawLine(p, cr.Right + 25, connectionr.Top + Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge * scale) + 4, cr.Right + 25, connectionr.Top - 4);
                    gr.DrawLine(p, cr.Right + 5, connectionr.Top, cr.Right + 30, connectionr.Top);
                    gr.DrawLine(p, cr.Right + 25 - 3, connectionr.Top + 3, cr.Right + 25 + 3, connectionr.Top - 3);

                    // The extension line and tick are redrawn at the first bolt row by translating
                    // down instead of recomputing y. This translation stays active into the next
                    // branch.
                    gr.TranslateTransform(0, Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge * scale));
                    gr.DrawLine(p, cr.Right + 5, connectionr.Top, cr.Right + 30, connectionr.Top);
                    gr.DrawLine(p, cr.Right + 25 - 3, connectionr.Top + 3, cr.Right + 25 + 3, connectionr.Top - 3);

                    // With more than two rows, only the first spacing is dimensioned, and both
                    // labels use explicit offsets after the reset. With two or fewer rows, the
                    // edge label's y is written as Top minus half the edge distance, but the
                    // edge-distance translation is still active. The net position is about Top +
                    // VE/2 - 5, which is midway.
                    if (_momentConnectionsModel.Geometry.BoltRows > 2)
                    {
                        // Drawn in the frame already shifted by the edge distance, so this segment
                        // runs from the first bolt row down one spacing, overshooting 4 pixels at
                        // each end.
                        gr.DrawLine(p, cr.Right + 25, connectionr.Top + Convert.ToInt16(_momentConnectionsModel.Geometry.BoltVerticalSpacing * scale) + 4, cr.Right + 25, connectionr.Top - 4);

                        gr.TranslateTransform(0, Convert.ToInt16(_momentConnectionsModel.Geometry.BoltVerticalSpacing * scale));
                        gr.DrawLine(p, cr.Right + 5, connectionr.Top, cr.Right + 30, connectionr.Top);
                        gr.DrawLine(p, cr.Right + 25 - 3, connectionr.Top + 3, cr.Right + 25 + 3, connectionr.Top - 3);
                        gr.ResetTransform();

                        gr.DrawString(_momentConnectionsModel.Geometry.BoltVerticalSpacing.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFontSmall, Brushes.Black, cr.Right + 32, connectionr.Top + Convert.ToInt16((_momentConnectionsModel.Calculations.ConnectorVerticalEdge + _momentConnectionsModel.Geometry.BoltVerticalSpacing / 2) * scale) - 5);
                        gr.DrawString(_momentConnectionsModel.Calculations.ConnectorVerticalEdge.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFontSmall, Brushes.Black, cr.Right + 32, connectionr.Top + Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge / 2 * scale) - 5);
                    }
                    else
                        gr.DrawString(_momentConnectionsModel.Calculations.ConnectorVerticalEdge.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFontSmall, Brushes.Black, cr.Right + 32, connectionr.Top - Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge / 2 * scale) - 5);
                }
                else
                {
                    // Bottom-anchored version of the same chain. Translations are negative, so
                    // each extension line steps upward from the connector bottom.
                    gr.DrawLine(p, cr.Right + 25, connectionr.Bottom - Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge * scale) - 4, cr.Right + 25, connectionr.Bottom + 4);
                    gr.DrawLine(p, cr.Right + 5, connectionr.Bottom, cr.Right + 30, connectionr.Bottom);
                    gr.DrawLine(p, cr.Right + 25 - 3, connectionr.Bottom + 3, cr.Right + 25 + 3, connectionr.Bottom - 3);

                    gr.TranslateTransform(0, -Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge * scale));
                    gr.DrawLine(p, cr.Right + 5, connectionr.Bottom, cr.Right + 30, connectionr.Bottom);
                    gr.DrawLine(p, cr.Right + 25 - 3, connectionr.Bottom + 3, cr.Right + 25 + 3, connectionr.Bottom - 3);

                    // As in the top-anchored case, the single-row label's y is written as Bottom
                    // plus half the edge distance. The negative translation still active brings it
                    // back to about Bottom - VE/2 - 5.
                    if (_momentConnectionsModel.Geometry.BoltRows > 2)
                    {
                        gr.DrawLine(p, cr.Right + 25, connectionr.Bottom - Convert.ToInt16(_momentConnectionsModel.Geometry.BoltVerticalSpacing * scale) - 4, cr.Right + 25, connectionr.Bottom + 4);

                        gr.TranslateTransform(0, -Convert.ToInt16(_momentConnectionsModel.Geometry.BoltVerticalSpacing * scale));
                        gr.DrawLine(p, cr.Right + 5, connectionr.Bottom, cr.Right + 30, connectionr.Bottom);
                        gr.DrawLine(p, cr.Right + 25 - 3, connectionr.Bottom + 3, cr.Right + 25 + 3, connectionr.Bottom - 3);
                        gr.ResetTransform();

                        gr.DrawString(_momentConnectionsModel.Geometry.BoltVerticalSpacing.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFontSmall, Brushes.Black, cr.Right + 32, connectionr.Bottom - Convert.ToInt16((_momentConnectionsModel.Calculations.ConnectorVerticalEdge + _momentConnectionsModel.Geometry.BoltVerticalSpacing / 2) * scale) - 5);
                        gr.DrawString(_momentConnectionsModel.Calculations.ConnectorVerticalEdge.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFontSmall, Brushes.Black, cr.Right + 32, connectionr.Bottom - Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge / 2 * scale) - 5);
                    }
                    else
                        gr.DrawString(_momentConnectionsModel.Calculations.ConnectorVerticalEdge.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFontSmall, Brushes.Black, cr.Right + 32, connectionr.Bottom + Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge / 2 * scale) - 5);
                }
            }
            else
            {
                // The "W-W" case has no bolt chain. It dimensions half of ConnectorLengthWelded
                // from the connector top down to its mid-height, with the label at a quarter of
                // the height.
                gr.DrawLine(p, cr.Right + 25, connectionr.Top + connectionr.Height / 2 + 4, cr.Right + 25, connectionr.Top - 4);
                gr.DrawLine(p, cr.Right + 5, connectionr.Top, cr.Right + 30, connectionr.Top);
                gr.DrawLine(p, cr.Right + 25 - 3, connectionr.Top + 3, cr.Right + 25 + 3, connectionr.Top - 3);
                gr.DrawString((_momentConnectionsModel.Calculations.ConnectorLengthWelded / 2).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFontSmall, Brushes.Black, cr.Right + 32, connectionr.Top + connectionr.Height / 4 - 3);
            }

            // Clears any translation left by the single-row paths above, which do not reset on
            // their own.
            gr.ResetTransform();

            // Shifts the horizontal dimensions above the beam up a further 10 pixels until the
            // next reset.
            gr.TranslateTransform(0, -10);

            if (_momentConnectionsModel.Calculations.ConnectionCondition == "B-B" || _momentConnectionsModel.Calculations.ConnectionCondition == "B-W")
            {
                // Bolt centre x is boltr.Right minus the radius. The edge dimension runs from it
                // to the connector's left edge at cr.Top - 12, or 22 pixels above the beam once
                // the shift is added. It is drawn only when bolt circles are shown.
                gr.DrawLine(p, boltr.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * scale), cr.Top - 5, boltr.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * scale), cr.Top - 16);
                gr.DrawLine(p, boltr.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * scale) + 4, cr.Top - 16 + 4, connectionr.Left - 4, cr.Top - 16 + 4);
                gr.DrawLine(p, boltr.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * scale) - 3, cr.Top - 16 + 4 + 3, boltr.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * scale) + 3, cr.Top - 16 + 4 - 3);
                gr.DrawLine(p, connectionr.Left - 3, cr.Top - 16 + 4 + 3, connectionr.Left + 3, cr.Top - 16 + 4 - 3);
                gr.DrawString(_momentConnectionsModel.Calculations.ConnectorHorizontalEdge.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFontSmall, Brushes.Black, connectionr.Left - 7, cr.Top - 20, drawFormatright);
            }

            gr.DrawLine(p, connectionr.Left, cr.Top - 5, connectionr.Left, cr.Top - 26);
            gr.DrawLine(p, connectionr.Right, cr.Top - 5, connectionr.Right, cr.Top - 26);
            gr.DrawLine(p, connectionr.Right + 4, cr.Top - 26 + 4, connectionr.Left - 4, cr.Top - 26 + 4);
            gr.DrawLine(p, connectionr.Right - 3, cr.Top - 26 + 4 + 3, connectionr.Right + 3, cr.Top - 26 + 4 - 3);
            gr.DrawLine(p, connectionr.Left - 3, cr.Top - 26 + 4 + 3, connectionr.Left + 3, cr.Top - 26 + 4 - 3);
            // When the edge-distance label occupies the left side, the width label is stacked 10
            // pixels above it, also right-aligned. Otherwise it is centred over the dimension
            // line.
            if (_momentConnectionsModel.Calculations.ConnectionCondition == "B-B" || _momentConnectionsModel.Calculations.ConnectionCondition == "B-W")
            {
                gr.DrawString(_momentConnectionsModel.Geometry.AngleLegOnSupportDim.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFontSmall, Brushes.Black, connectionr.Left - 7, cr.Top - 30, drawFormatright);
            }
            else
                gr.DrawString(_momentConnectionsModel.Geometry.AngleLegOnSupportDim.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFontSmall, Brushes.Black, connectionr.Left + connectionr.Width / 2, cr.Top - 26 - 10, drawFormatcenter);

            // Dimension from the plate's right edge to the shifted bolt position, matching the
            // TransvEdge shift used for the plate bolt bars. It is labelled just right of the
            // plate.
            if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated" && _momentConnectionsModel.Geometry.FlangePlateConn == "Bolted")
            {
                gr.DrawLine(p, flangeplatetopr.Right - Convert.ToInt16(_momentConnectionsModel.Geometry.TransvEdge_FlangePlate * scale), cr.Top - 5, flangeplatetopr.Right - Convert.ToInt16(_momentConnectionsModel.Geometry.TransvEdge_FlangePlate * scale), cr.Top - 26);
                gr.DrawLine(p, flangeplatetopr.Right, cr.Top - 5, flangeplatetopr.Right, cr.Top - 26);
                gr.DrawLine(p, flangeplatetopr.Right - Convert.ToInt16(_momentConnectionsModel.Geometry.TransvEdge_FlangePlate * scale) - 4, cr.Top - 26 + 4, flangeplatetopr.Right + 4, cr.Top - 26 + 4);
                gr.DrawLine(p, flangeplatetopr.Right - Convert.ToInt16(_momentConnectionsModel.Geometry.TransvEdge_FlangePlate * scale) - 3, cr.Top - 26 + 4 + 3, flangeplatetopr.Right - Convert.ToInt16(_momentConnectionsModel.Geometry.TransvEdge_FlangePlate * scale) + 3, cr.Top - 26 + 4 - 3);
                gr.DrawLine(p, flangeplatetopr.Right - 3, cr.Top - 26 + 4 + 3, flangeplatetopr.Right + 3, cr.Top - 26 + 4 - 3);
                gr.DrawString((_momentConnectionsModel.Geometry.TransvEdge_FlangePlate).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFontSmall, Brushes.Black, flangeplatetopr.Right + 5, cr.Top - 30);
            }

            // Ends the upward shift so the weld marks below use raw coordinates.
            gr.ResetTransform();

            // When ConnectionCondition is "W-B" or "W-W", weld lines are drawn. A red line runs
            // down the connector's left edge, with returns along its top of 2 * WeldSize_ShearConn
            // and along its bottom of WeldSupportBottom_k, both scaled.
            if (_momentConnectionsModel.Calculations.ConnectionCondition == "W-B" || _momentConnectionsModel.Calculations.ConnectionCondition == "W-W")
            {
                gr.DrawLine(pboldred, connectionr.Left - 1, connectionr.Bottom + 2, connectionr.Left - 1, connectionr.Top - 2);
                gr.DrawLine(pboldred, connectionr.Left - 2, connectionr.Top - 1, connectionr.Left + Convert.ToInt16(2 * _momentConnectionsModel.Calculations.WeldSize_ShearConn * scale), connectionr.Top - 1);
                gr.DrawLine(pboldred, connectionr.Left - 2, connectionr.Bottom + 2, connectionr.Left + Convert.ToInt16(_momentConnectionsModel.Geometry.WeldSupportBottom_k * scale), connectionr.Bottom + 2);
                if (_momentConnectionsModel.Geometry.ShearConnectionType == "Double-Angle")
                {
                    // Same shift used for the second angle, so the mirrored weld lines run down
                    // the far edge of its thickness strip, with returns pointing back toward the
                    // web.
                    gr.TranslateTransform(connectionr.Width + Convert.ToInt16(_momentConnectionsModel.Properties.Tw * scale), 0);
                    gr.DrawLine(pboldred, connection2r.Right + 2, connection2r.Bottom + 2, connection2r.Right + 2, connection2r.Top - 2);
                    gr.DrawLine(pboldred, connection2r.Right + 3, connection2r.Top - 1, connection2r.Right - Convert.ToInt16(2 * _momentConnectionsModel.Calculations.WeldSize_ShearConn * scale), connection2r.Top - 1);
                    gr.DrawLine(pboldred, connection2r.Right + 3, connection2r.Bottom + 2, connection2r.Right - Convert.ToInt16(_momentConnectionsModel.Geometry.WeldSupportBottom_k * scale), connection2r.Bottom + 2);
                    gr.ResetTransform();
                }
                // The first weld-size callout has a leader with a three-stroke arrowhead and a
                // small triangular mark under its reference line. It sits at the connector bottom
                // when eccentricity is zero or negative. Otherwise it uses the top-style leader
                // translated by (-7, 40).
                if (_momentConnectionsModel.Calculations.ConnectorEccToBeamCL <= 0)
                {
                    gr.DrawLine(p, connectionr.Left - 2, connectionr.Bottom - 20, connectionr.Left - 25, connectionr.Bottom);
                    gr.DrawLine(p, connectionr.Left - 25, connectionr.Bottom, connectionr.Left - 70, connectionr.Bottom);
                    gr.DrawLine(p, connectionr.Left - 2, connectionr.Bottom - 20, connectionr.Left - 2 - 4, connectionr.Bottom - 20 + 7);
                    gr.DrawLine(p, connectionr.Left - 2, connectionr.Bottom - 20, connectionr.Left - 2 - 7, connectionr.Bottom - 20 + 3);
                    gr.DrawLine(p, connectionr.Left - 2 - 4, connectionr.Bottom - 20 + 6, connectionr.Left - 2 - 7, connectionr.Bottom - 20 + 3);

                    gr.DrawLine(p, connectionr.Left - 45, connectionr.Bottom, connectionr.Left - 45, connectionr.Bottom + 10);
                    gr.DrawLine(p, connectionr.Left - 35, connectionr.Bottom, connectionr.Left - 45, connectionr.Bottom + 10);
                    gr.DrawString(_momentConnectionsModel.Materials.WeldSizeString, drawFontSmall, Brushes.Black, connectionr.Left - 70, connectionr.Bottom);
                }
                else
                {
                    gr.TranslateTransform(-7, 40);
                    gr.DrawLine(p, connectionr.Left + 5, connectionr.Top - 2, connectionr.Left - 15, connectionr.Top - 20);
                    gr.DrawLine(p, connectionr.Left - 15, connectionr.Top - 20, connectionr.Left - 60, connectionr.Top - 20);
                    gr.DrawLine(p, connectionr.Left + 5, connectionr.Top - 2, connectionr.Left + 5 - 4, connectionr.Top - 2 - 7);
                    gr.DrawLine(p, connectionr.Left + 5, connectionr.Top - 2, connectionr.Left + 5 - 7, connectionr.Top - 2 - 4);
                    gr.DrawLine(p, connectionr.Left + 5 - 4, connectionr.Top - 2 - 7, connectionr.Left + 5 - 7, connectionr.Top - 2 - 4);

                    gr.DrawLine(p, connectionr.Left - 45 + 10, connectionr.Top - 20, connectionr.Left - 45 + 10, connectionr.Top - 20 + 10);
                    gr.DrawLine(p, connectionr.Left - 35 + 10, connectionr.Top - 20, connectionr.Left - 45 + 10, connectionr.Top - 20 + 10);
                    gr.DrawString(_momentConnectionsModel.Materials.WeldSizeString, drawFontSmall, Brushes.Black, connectionr.Left - 70 + 10, connectionr.Top - 20 + 1);
                    gr.ResetTransform();
                }

                // The bottom-return callout is offset by (15, 22) so it clears the first callout.
                // Its second label prints WeldSupportBottom_k to one decimal.
                gr.TranslateTransform(15, 22);
                gr.DrawLine(p, connectionr.Left - 2, connectionr.Bottom - 20, connectionr.Left - 30, connectionr.Bottom + 10);
                gr.DrawLine(p, connectionr.Left - 30, connectionr.Bottom + 10, connectionr.Left - 80, connectionr.Bottom + 10);
                gr.DrawLine(p, connectionr.Left - 2, connectionr.Bottom - 20, connectionr.Left - 2 - 4, connectionr.Bottom - 20 + 7);
                gr.DrawLine(p, connectionr.Left - 2, connectionr.Bottom - 20, connectionr.Left - 2 - 7, connectionr.Bottom - 20 + 3);
                gr.DrawLine(p, connectionr.Left - 2 - 4, connectionr.Bottom - 20 + 6, connectionr.Left - 2 - 7, connectionr.Bottom - 20 + 3);

                gr.DrawLine(p, connectionr.Left - 45 - 10, connectionr.Bottom + 10, connectionr.Left - 45 - 10, connectionr.Bottom + 10 + 10);
                gr.DrawLine(p, connectionr.Left - 35 - 10, connectionr.Bottom + 10, connectionr.Left - 45 - 10, connectionr.Bottom + 10 + 10);
                gr.DrawString(_momentConnectionsModel.Materials.WeldSizeString, drawFontSmall, Brushes.Black, connectionr.Left - 80, connectionr.Bottom + 10);
                gr.DrawString(_momentConnectionsModel.Geometry.WeldSupportBottom_k.ToString("F1"), drawFontSmall, Brushes.Black, connectionr.Left - 42, connectionr.Bottom + 10);
                gr.ResetTransform();

                // The top-return callout is drawn in raw coordinates. Its second label is twice
                // the shear weld size, the same length used for the top return line.
                gr.DrawLine(p, connectionr.Left + 5, connectionr.Top - 2, connectionr.Left - 15, connectionr.Top - 20);
                gr.DrawLine(p, connectionr.Left - 15, connectionr.Top - 20, connectionr.Left - 70, connectionr.Top - 20);
                gr.DrawLine(p, connectionr.Left + 5, connectionr.Top - 2, connectionr.Left + 5 - 4, connectionr.Top - 2 - 7);
                gr.DrawLine(p, connectionr.Left + 5, connectionr.Top - 2, connectionr.Left + 5 - 7, connectionr.Top - 2 - 4);
                gr.DrawLine(p, connectionr.Left + 5 - 4, connectionr.Top - 2 - 7, connectionr.Left + 5 - 7, connectionr.Top - 2 - 4);

                gr.DrawLine(p, connectionr.Left - 45, connectionr.Top - 20, connectionr.Left - 45, connectionr.Top - 20 + 10);
                gr.DrawLine(p, connectionr.Left - 35, connectionr.Top - 20, connectionr.Left - 45, connectionr.Top - 20 + 10);
                gr.DrawString(_momentConnectionsModel.Materials.WeldSizeString, drawFontSmall, Brushes.Black, connectionr.Left - 70, connectionr.Top - 20 + 1);
                gr.DrawString((2 * _momentConnectionsModel.Calculations.WeldSize_ShearConn).ToString("F1"), drawFontSmall, Brushes.Black, connectionr.Left - 34, connectionr.Top - 20 + 1);
            }

            // When MomentConnectionType is exactly "Welded Flange", red lines are drawn along the
            // top and bottom of the beam box, with one labelled callout.
            if (_momentConnectionsModel.Geometry.MomentConnectionType == "Welded Flange")
            {
                gr.DrawLine(pboldred, cr.Left, cr.Top - 1, cr.Right, cr.Top - 1);
                gr.DrawLine(pboldred, cr.Left, cr.Bottom + 2, cr.Right, cr.Bottom + 2);

                // Shifting by -cr.Width + 15 starts the callout leader 15 pixels right of the
                // beam's bottom-left corner rather than its bottom-right corner.
                gr.TranslateTransform(-cr.Width + 15, 0);

                gr.DrawLine(p, cr.Right, cr.Bottom, cr.Right + 10 + 20, cr.Bottom + 10 + 15);
                gr.DrawLine(p, cr.Right + 10 + 20, cr.Bottom + 10 + 15, cr.Right + 70, cr.Bottom + 10 + 15);
                // Two strokes at the far end of the reference line form an open tail, and the two
                // text lines are placed just beyond it.
                gr.DrawLine(p, cr.Right + 70, cr.Bottom + 10 + 15, cr.Right + 70 + 10, cr.Bottom + 10 + 15 - 10);
                gr.DrawLine(p, cr.Right + 70, cr.Bottom + 10 + 15, cr.Right + 70 + 10, cr.Bottom + 10 + 15 + 10);
                gr.DrawLine(p, cr.Right, cr.Bottom, cr.Right + 4, cr.Bottom + 7);
                gr.DrawLine(p, cr.Right, cr.Bottom, cr.Right + 7, cr.Bottom + 3);
                gr.DrawLine(p, cr.Right + 4, cr.Bottom + 6, cr.Right + 7, cr.Bottom + 3);

                gr.DrawLine(p, cr.Right + 50, cr.Bottom + 10 + 15, cr.Right + 50, cr.Bottom + 20 + 15);
                gr.DrawLine(p, cr.Right + 50, cr.Bottom + 10 + 15, cr.Right + 60, cr.Bottom + 20 + 15);
                gr.DrawString("CJP  EA", drawFontSmall, Brushes.Black, cr.Right + 70 + 10, cr.Bottom + 10 + 4);
                gr.DrawString("FLANGE", drawFontSmall, Brushes.Black, cr.Right + 70 + 10, cr.Bottom + 10 + 14);
                gr.ResetTransform();
            }

            // Releases every GDI object created here except bm, which is returned to the caller.
            // Brushes.Black is a shared system brush and is not disposed here.
            gr.Dispose(); p.Dispose(); pboldred.Dispose(); drawBrushConnector.Dispose(); drawBrushSeat.Dispose(); drawBrushBolt.Dispose();
            drawFormatright.Dispose(); drawFormatcenter.Dispose(); drawFontSmall.Dispose(); drawBrushWeb.Dispose(); drawBrushColumn.Dispose(); path1.Dispose();

            return bm;
        }
    }
}
