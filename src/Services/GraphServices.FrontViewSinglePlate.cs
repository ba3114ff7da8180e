/*
 * Draws a 240 by 240 pixel front view of a beam connection from one MomentConnectionsModel and
 * returns it as a new bitmap that the caller owns. Every model dimension is multiplied by one
 * scale factor and laid out around the fixed centre point (120, 120), so the beam, support,
 * connector plate, flange plates and bolt markers share one pixel frame. Shapes are filled before
 * they are outlined and painted back to front: support, plate, beam, flange plates, then welds,
 * bolts, centre lines and dimension text. Repeated bolts and dimension ticks reuse one rectangle
 * shifted with TranslateTransform, and each such group ends with ResetTransform so the next group
 * starts from unshifted coordinates.
 */
using MomentConnectionsManager.Models;
using System;
using System.Drawing;
using System.Linq;

namespace MomentConnectionsManager.Services
{
    public partial class GraphServices
    {
        /// <summary>
        /// The code only reads from the model. Settings such as SupportType, ConnectionCondition
        /// and MomentConnectionType are compared as exact strings, so a value that matches none of
        /// the tested strings leaves that feature out of the picture. currentDPI only sets the text
        /// size, as 96 * 7 / currentDPI points: 7 at 96 and 3.5 at 192. It must be positive.
        /// </summary>
        public Image Graph5b(MomentConnectionsModel _momentConnectionsModel, int currentDPI)
        {
            //This is the Multiplier to Scale the picture

            double GraphMultiplier;

            // The scale factor, in pixels per model length unit, fits the beam depth into 120
            // pixels (half the image), caps it so shallow beams are not blown up, then enlarges it
            // by 10 percent. With us units and Depth 24, 120 / 24 = 5, which is below the cap of
            // 14, so the factor is 5 * 1.1 = 5.5. With Depth 6 the ratio of 20 is capped to 14,
            // giving 15.4. Any Units value other than exactly "us" takes the branch with the lower
            // cap.
            if (_momentConnectionsModel.UnitsVariables.Units == "us")
            {
                GraphMultiplier = (Math.Min(14, (120 / _momentConnectionsModel.Properties.Depth))) * 1.1;
            }
            else
            {
                GraphMultiplier = (Math.Min(5.511811023622047, (120 / _momentConnectionsModel.Properties.Depth))) * 1.1;
            }

            ///////////////////////////////////

            int GraphSize = 240;                            //240x240 pixel image
            // Unlike the other GDI objects created here, the bitmap is returned to the caller
            // undisposed. At 24 bits per pixel there is no alpha channel, so clearing to white
            // gives an opaque background.
            Image g1Bitmap = new Bitmap(GraphSize, GraphSize, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics g1 = Graphics.FromImage(g1Bitmap);
            g1.Clear(Color.White);

            // Its DashStyle is switched to Dash for the centre lines further down and back to
            // Solid straight after, because every later outline and dimension line draws with this
            // same pen.
            Pen GraphPen = new Pen(Color.Black, 1);       //Pen used to generate gen graphs. Don't ever change this.
            Pen RedPen = new Pen(Color.Red, 2);
            StringFormat RightString = new StringFormat();      //String projection to the right to dynamically puts text to the right of a string
            // Far alignment makes the given x the right end of the text, so labels drawn with
            // RightString end just left of the point they name.
            RightString.Alignment = StringAlignment.Far;
            StringFormat CenterString = new StringFormat();      //String projection to the center to dynamically center text on a point
            CenterString.Alignment = StringAlignment.Center;

            //Fonts to use and brushes to use 
            Font TinyFont = new Font("Microsoft Sans Serif", (float)(96d * 7 / currentDPI));

            // Each brush created here is disposed at the end of the method. Brushes.Black, used
            // for text, is a shared system brush that is not created here, so it is not in the
            // dispose list.
            SolidBrush YellowBrush = new SolidBrush(Color.Yellow);
            SolidBrush MediumSpringGreenBrush = new SolidBrush(Color.FromArgb(255, 0, 231, 127));
            SolidBrush DarkTurqBrush = new SolidBrush(Color.DarkTurquoise);
            SolidBrush TurquoiseBrush = new SolidBrush(Color.Turquoise);
            SolidBrush RedBrush = new SolidBrush(Color.Red);
            SolidBrush BlackBrush = new SolidBrush(Color.Black);

            ////////////////////////////////////////

            //Standard center points
            int yPointC = 120;
            // Every shape is placed relative to this centre. The beam section is centred on it
            // both ways, so with a factor of 5.5 a beam of Depth 24 runs from y = 54 to y = 186.
            int xPointC = 120;

            //Rectangles to be drawn

            Rectangle HorColSection = new Rectangle((xPointC - Convert.ToInt16(_momentConnectionsModel.Properties.Bf_support / 2 * GraphMultiplier)), -2, Convert.ToInt16(_momentConnectionsModel.Properties.Bf_support * GraphMultiplier), Convert.ToInt16(250 * GraphMultiplier));
            // Each offset and size goes through Convert.ToInt16 on its own, which rounds halves to
            // even and throws OverflowException outside the Int16 range, so edges can be a pixel
            // away from exact scaling. With factor 5.5, Bf 10 and Depth 24: left = 120 - 28 (27.5
            // rounds to 28) = 92, width 55, top 54, height 132. The box therefore spans 92 to 147,
            // not exactly symmetric about x = 120.
            Rectangle HorBeamSection = new Rectangle((xPointC - Convert.ToInt16(_momentConnectionsModel.Properties.Bf / 2 * GraphMultiplier)), (yPointC - Convert.ToInt16(_momentConnectionsModel.Properties.Depth / 2 * GraphMultiplier)), Convert.ToInt16(_momentConnectionsModel.Properties.Bf * GraphMultiplier), Convert.ToInt16(_momentConnectionsModel.Properties.Depth * GraphMultiplier));
            // Supporting beam seen in section. It is 300 pixels wide starting at x = -30, so it
            // runs past both image edges. Its top lines up with the top of the supported beam, and
            // its height is the scaled Depth_support.
            Rectangle VerBeamSupportSection = new Rectangle((xPointC - 150), (yPointC - Convert.ToInt16(_momentConnectionsModel.Properties.Depth / 2 * GraphMultiplier)), 300, Convert.ToInt16(_momentConnectionsModel.Properties.Depth_support * GraphMultiplier));
            // Inner band of that support, inset by the scaled Tf_support at top and bottom.
            // Filling it lighter over the darker outer rectangle leaves the two flanges as dark
            // strips.
            Rectangle CenterVBS = new Rectangle((xPointC - 150), (yPointC - Convert.ToInt16(_momentConnectionsModel.Properties.Depth / 2 * GraphMultiplier) + Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * GraphMultiplier)), 300, Convert.ToInt16(_momentConnectionsModel.Properties.Depth_support * GraphMultiplier) - Convert.ToInt16(2 * _momentConnectionsModel.Properties.Tf_support * GraphMultiplier));

            // Column seen edge on: its width is the scaled support depth centred on x = 120. A top
            // at -2 and a height of 250 scaled units push both ends outside the image, so only its
            // sides show.
            Rectangle VerColSection = new Rectangle((xPointC - Convert.ToInt16(_momentConnectionsModel.Properties.Depth_support / 2 * GraphMultiplier)), -2, Convert.ToInt16(_momentConnectionsModel.Properties.Depth_support * GraphMultiplier), Convert.ToInt16(250 * GraphMultiplier));
            // Same column with its left and right sides pulled in by the scaled Tf_support,
            // leaving the region between the two flanges.
            Rectangle CenterVCS = new Rectangle((xPointC - Convert.ToInt16(_momentConnectionsModel.Properties.Depth_support / 2 * GraphMultiplier)) + Convert.ToInt16(_momentConnectionsModel.Properties.Tf_support * GraphMultiplier), -2, Convert.ToInt16(_momentConnectionsModel.Properties.Depth_support * GraphMultiplier) - Convert.ToInt16(2 * _momentConnectionsModel.Properties.Tf_support * GraphMultiplier), Convert.ToInt16(250 * GraphMultiplier));

            // Connector plate rectangle. Its right edge sits 2 pixels left of the beam web's left
            // face (centre minus half the scaled Tw). Its vertical centre is raised from y = 120
            // by the scaled ConnectorEccToBeamCL, so a positive eccentricity moves the plate up in
            // the image. With factor 5.5, ConnectorLength 18 and eccentricity 0: half the length,
            // 49.5, rounds to 50, so top = 70 and height = 99.
            Rectangle ConnElement = new Rectangle(xPointC - Convert.ToInt16(_momentConnectionsModel.Properties.Tw / 2 * GraphMultiplier) - Convert.ToInt16(_momentConnectionsModel.Geometry.PlateThickness * GraphMultiplier) - 2,
                                                    yPointC - Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorLength / 2 * GraphMultiplier) - Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorEccToBeamCL * GraphMultiplier),
                                                    Convert.ToInt16(_momentConnectionsModel.Geometry.PlateThickness * GraphMultiplier),
                                                    Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorLength * GraphMultiplier));     //Lateral Plate
            // Marker for the top shear bolt, drawn as a thin horizontal bar through plate and web.
            // It starts 2 pixels left of the plate and spans the scaled Tw plus ConnectorThickness
            // plus 4 pixels. Its centre is ConnectorVerticalEdge below the plate top; its height
            // is half the bolt diameter, centred by first stepping up a quarter diameter. Lower
            // bolts reuse this rectangle through vertical translations.
            Rectangle lbp = new Rectangle(ConnElement.Left - 2,
                                            ConnElement.Top + Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge * GraphMultiplier) - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 4 * GraphMultiplier),
                                            Convert.ToInt16((_momentConnectionsModel.Properties.Tw + _momentConnectionsModel.Calculations.ConnectorThickness) * GraphMultiplier) + 4,
                                            Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * GraphMultiplier));    //Shear Plate Representation

            Rectangle SupportHorCol;
            // Only the HSS support draws this. "Short Face" gives the tube b_HSS_support as its
            // visible width, and any other ConnectingFace value uses Ht_HSS_support. Like the
            // column, it runs from y = -2 past the bottom of the image.
            if (_momentConnectionsModel.Geometry.ConnectingFace == "Short Face")  //Rectangle for the HSS hor generation. Details in else part of if statement below
                SupportHorCol = new Rectangle((xPointC - Convert.ToInt16(_momentConnectionsModel.Properties.b_HSS_support / 2 * GraphMultiplier)), -2, Convert.ToInt16(_momentConnectionsModel.Properties.b_HSS_support * GraphMultiplier), Convert.ToInt16(250 * GraphMultiplier));
            else
                SupportHorCol = new Rectangle((xPointC - Convert.ToInt16(_momentConnectionsModel.Properties.Ht_HSS_support / 2 * GraphMultiplier)), -2, Convert.ToInt16(_momentConnectionsModel.Properties.Ht_HSS_support * GraphMultiplier), Convert.ToInt16(250 * GraphMultiplier));

            // Top flange plate, centred on x = 120 and the scaled FlangePlateWidth wide, placed so
            // its bottom edge touches the top of the beam section.
            Rectangle FlangePlateLarge = new Rectangle(xPointC - Convert.ToInt16(_momentConnectionsModel.Geometry.FlangePlateWidth / 2 * GraphMultiplier),
                                                        HorBeamSection.Top - Convert.ToInt16(_momentConnectionsModel.Geometry.FlangePlateThickness * GraphMultiplier),
                                                        Convert.ToInt16(_momentConnectionsModel.Geometry.FlangePlateWidth * GraphMultiplier),
                                                        Convert.ToInt16(_momentConnectionsModel.Geometry.FlangePlateThickness * GraphMultiplier));
            // Bottom flange plate with the same width and thickness as the top one. Its top edge
            // is on the beam's bottom edge, so the two plates mirror each other about the beam.
            Rectangle FlangePlateSmall = new Rectangle(xPointC - Convert.ToInt16(_momentConnectionsModel.Geometry.FlangePlateWidth / 2 * GraphMultiplier),
                                                        HorBeamSection.Bottom,
                                            Convert.ToInt16(_momentConnectionsModel.Geometry.FlangePlateWidth * GraphMultiplier),
                                            Convert.ToInt16(_momentConnectionsModel.Geometry.FlangePlateThickness * GraphMultiplier));
            // Bolt marker through the top flange plate and beam flange. It is centred on the
            // plate's right edge (right minus a quarter diameter, half a diameter wide) and
            // reaches from 2 pixels above the plate to 2 pixels below the flange. It is translated
            // left before drawing, so the bolt lands at the edge distance in from the plate edge.
            Rectangle lbf = new Rectangle(FlangePlateLarge.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_MomentConn / 4 * GraphMultiplier),
                                        FlangePlateLarge.Top - 2,
                                        Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_MomentConn / 2 * GraphMultiplier),
                                        FlangePlateLarge.Height + Convert.ToInt16(_momentConnectionsModel.Properties.Tf * GraphMultiplier) + 4);    //Rep of MF bolts on top flange
            // Same marker for the bottom flange. It starts 2 pixels above the inside face of the
            // bottom flange and ends 2 pixels below the bottom plate. It takes its x and height
            // from the top plate, which has the same size as the bottom one.
            Rectangle hbf = new Rectangle(FlangePlateLarge.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_MomentConn / 4 * GraphMultiplier),
                                        FlangePlateSmall.Top - Convert.ToInt16(_momentConnectionsModel.Properties.Tf * GraphMultiplier) - 2,
                                        Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_MomentConn / 2 * GraphMultiplier),
                                        FlangePlateLarge.Height + Convert.ToInt16(_momentConnectionsModel.Properties.Tf * GraphMultiplier) + 4);    //Rep of MF bolts on bottom flange

            //Points & Paths to be drawn

            Point[] pts = {
                                new Point(HorBeamSection.Left, HorBeamSection.Top), 
                                new Point(HorBeamSection.Right, HorBeamSection.Top), 
                                new Point(HorBeamSection.Right, HorBeamSection.Top + Convert.ToInt16(_momentConnectionsModel.Properties.Tf * GraphMultiplier)),
                                new Point(xPointC + Convert.ToInt16(_momentConnectionsModel.Properties.Tw / 2 * GraphMultiplier), HorBeamSection.Top + Convert.ToInt16(_momentConnectionsModel.Properties.Tf * GraphMultiplier)),
                                new Point(xPointC + Convert.ToInt16(_momentConnectionsModel.Properties.Tw / 2 * GraphMultiplier), HorBeamSection.Bottom - Convert.ToInt16(_momentConnectionsModel.Properties.Tf * GraphMultiplier)),
                                new Point(HorBeamSection.Right, HorBeamSection.Bottom - Convert.ToInt16(_momentConnectionsModel.Properties.Tf * GraphMultiplier)),
                                new Point(HorBeamSection.Right, HorBeamSection.Bottom),
                                new Point(HorBeamSection.Left, HorBeamSection.Bottom),
                                new Point(HorBeamSection.Left, HorBeamSection.Bottom - Convert.ToInt16(_momentConnectionsModel.Properties.Tf * GraphMultiplier)),
                                new Point(xPointC - Convert.ToInt16(_momentConnectionsModel.Properties.Tw / 2 * GraphMultiplier), HorBeamSection.Bottom - Convert.ToInt16(_momentConnectionsModel.Properties.Tf * GraphMultiplier)),
                                new Point(xPointC - Convert.ToInt16(_momentConnectionsModel.Properties.Tw / 2 * GraphMultiplier), HorBeamSection.Top + Convert.ToInt16(_momentConnectionsModel.Properties.Tf * GraphMultiplier)),
                                new Point(HorBeamSection.Left, HorBeamSection.Top + Convert.ToInt16(_momentConnectionsModel.Properties.Tf * GraphMultiplier)),
                                new Point(HorBeamSection.Left, HorBeamSection.Top),
                                };

            // Thirteen points trace the I-shaped outline clockwise from the top-left corner:
            // across the top flange, down its right tip, in to the web, down the web, out along
            // the bottom flange and back round. The last point repeats the first. The type array
            // needs one entry per point, 13 here: 0 starts the figure and each 1 is a straight
            // line. Adding or removing a point therefore needs a matching entry.
            System.Drawing.Drawing2D.GraphicsPath BeamPath = new System.Drawing.Drawing2D.GraphicsPath(pts,
                                         new byte[] {0,  //0 = beginning of path
                                                1,  //1= STRAIGHT line from point to point - 2 bytes or more implies multiple polylines, first segment from point 0 to point 1, segment 2 starts where segment 1 finished etc
                                                1,
                                                1,
                                                1,
                                                1,
                                                1,
                                                1,
                                                1,
                                                1,
                                                1,
                                                1,
                                                1});


            //Azimuth Arrow
            Point[] AzPoints = {
                                new Point(0, 0), 
                                new Point(8, 5), 
                                new Point(0, 8),
                                new Point(0, 0)};

            // Small triangle with its tip 8 pixels right of the origin, used as an arrowhead. It
            // is built at (0, 0) and moved into place with TranslateTransform when drawn; its 4
            // points need 4 type bytes.
            System.Drawing.Drawing2D.GraphicsPath AzPath = new System.Drawing.Drawing2D.GraphicsPath(AzPoints,
                                         new byte[] {0,  //0 = beginning of path
                                                1,  //1= STRAIGHT line from point to point - 2 bytes or more implies multiple polylines, first segment from point 0 to point 1, segment 2 starts where segment 1 finished etc
                                                1,
                                                1});

            //Drawing

            if (_momentConnectionsModel.Geometry.SupportType == "Column-Flange")
            {
                // Column-Flange support: a column strip as wide as Bf_support, running through the
                // whole image height behind the beam.
                g1.FillRectangle(TurquoiseBrush, HorColSection);     //Col
                g1.DrawRectangle(GraphPen, HorColSection);
            }
            else if (_momentConnectionsModel.Geometry.SupportType == "Beam-Web")
            {
                // Beam-Web support: the dark outer rectangle first, then the lighter band on top,
                // then both outlines, so the outlines are not hidden by the later fill.
                g1.FillRectangle(DarkTurqBrush, VerBeamSupportSection);     //Beam
                g1.FillRectangle(TurquoiseBrush, CenterVBS);
                g1.DrawRectangle(GraphPen, VerBeamSupportSection);
                g1.DrawRectangle(GraphPen, CenterVBS);
            }
            else if (_momentConnectionsModel.Geometry.SupportType == "HSS-Column")
            {
                // A SupportType that matches none of the three tested strings leaves only the
                // white background behind the beam.
                g1.FillRectangle(TurquoiseBrush, SupportHorCol);     //HSS Col
                g1.DrawRectangle(GraphPen, SupportHorCol);
            }

            // The plate is painted before the beam, so where the two overlap the beam section
            // covers the plate. Its red outline sets it apart from the black beam outline.
            g1.FillRectangle(YellowBrush, ConnElement);     //General Vertical Connection
            g1.DrawRectangle(RedPen, ConnElement);
            g1.FillPath(MediumSpringGreenBrush, BeamPath);      //Generic beam section
            g1.DrawPath(GraphPen, BeamPath);

            // The flange plate rectangles are built in every case but painted only here, after the
            // beam, so they sit over its flange outlines.
            if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated")   //Flange plates if it's flange plated
            {
                g1.FillRectangle(YellowBrush, FlangePlateLarge);        //Generic top flange plate
                g1.DrawRectangle(RedPen, FlangePlateLarge);
                g1.FillRectangle(YellowBrush, FlangePlateSmall);        //Generic bottom flange plate
                g1.DrawRectangle(RedPen, FlangePlateSmall);
            }

            //Drawing dimension and geometry lines below with definitions

            if (_momentConnectionsModel.Calculations.ConnectionCondition == "W-B" || _momentConnectionsModel.Calculations.ConnectionCondition == "W-W")
            {

                // These red lines are drawn after the beam, so they sit on top of its black
                // outline.
                g1.DrawLine(RedPen, HorBeamSection.Left, HorBeamSection.Top, HorBeamSection.Right, HorBeamSection.Top);          //Lines on top and bottom flange of beam for W-B & W-W condition, doesn't show up if its B-W/B
                g1.DrawLine(RedPen, HorBeamSection.Left, HorBeamSection.Bottom, HorBeamSection.Right, HorBeamSection.Bottom);
                // The side of the weld callout follows the eccentricity. Zero or negative draws
                // the leader from near the plate's bottom-left; positive draws it from the
                // top-left, shifted. The label text goes at the far end of the horizontal leader,
                // 70 to 80 pixels left of the plate.
                if (_momentConnectionsModel.Calculations.ConnectorEccToBeamCL <= 0)
                {
                    // Slanted leader from 2 pixels left of the plate and 20 above its bottom, down
                    // to a shelf line at the plate bottom that runs 50 pixels further left. The
                    // next three lines form the small triangular arrowhead at the plate end.
                    g1.DrawLine(GraphPen, ConnElement.Left - 2, ConnElement.Bottom - 20, ConnElement.Left - 30, ConnElement.Bottom);   //For the weld arrows
                    g1.DrawLine(GraphPen, ConnElement.Left - 30, ConnElement.Bottom, ConnElement.Left - 80, ConnElement.Bottom);
                    g1.DrawLine(GraphPen, ConnElement.Left - 2, ConnElement.Bottom - 20, ConnElement.Left - 2 - 4, ConnElement.Bottom - 20 + 7);
                    g1.DrawLine(GraphPen, ConnElement.Left - 2, ConnElement.Bottom - 20, ConnElement.Left - 2 - 7, ConnElement.Bottom - 20 + 3);
                    g1.DrawLine(GraphPen, ConnElement.Left - 2 - 4, ConnElement.Bottom - 20 + 6, ConnElement.Left - 2 - 7, ConnElement.Bottom - 20 + 3);

                    // Short vertical and slanted strokes standing on the shelf line form the weld
                    // symbol, hanging below the shelf.
                    g1.DrawLine(GraphPen, ConnElement.Left - 45 - 10, ConnElement.Bottom, ConnElement.Left - 45 - 10, ConnElement.Bottom + 10);     //For the weld dimensions plotting
                    g1.DrawLine(GraphPen, ConnElement.Left - 35 - 10, ConnElement.Bottom, ConnElement.Left - 45 - 10, ConnElement.Bottom + 10);

                    g1.DrawLine(GraphPen, ConnElement.Left - 45 - 10, ConnElement.Bottom, ConnElement.Left - 45 - 10, ConnElement.Bottom + 10);    //For the weld dimensions plotting
                    g1.DrawLine(GraphPen, ConnElement.Left - 35 - 10, ConnElement.Bottom, ConnElement.Left - 45 - 10, ConnElement.Bottom + 10);
                    // The same strokes mirrored above the shelf, so the symbol shows on both sides
                    // of the line.
                    g1.DrawLine(GraphPen, ConnElement.Left - 45 - 10, ConnElement.Bottom, ConnElement.Left - 45 - 10, ConnElement.Bottom - 10);
                    g1.DrawLine(GraphPen, ConnElement.Left - 35 - 10, ConnElement.Bottom, ConnElement.Left - 45 - 10, ConnElement.Bottom - 10);

                    // The weld size text sits under the far end of the shelf, and WeldSizeString
                    // is drawn as given.
                    g1.DrawString(_momentConnectionsModel.Materials.WeldSizeString, TinyFont, Brushes.Black, ConnElement.Left - 70 - 10, ConnElement.Bottom);
                }
                else
                {
                    // The whole callout is shifted 7 pixels left and 30 down before drawing. The
                    // shift applies to every line and the text in this branch until the
                    // ResetTransform below.
                    g1.TranslateTransform(-7, 30);
                    //For the weld arrows
                    g1.DrawLine(GraphPen, ConnElement.Left + 5, ConnElement.Top - 2, ConnElement.Left - 15 - 10, ConnElement.Top - 20);
                    // Shelf line from the end of the slanted leader out to 70 pixels left of the
                    // plate, 20 pixels above its top before the shift.
                    g1.DrawLine(GraphPen, ConnElement.Left - 15 - 10, ConnElement.Top - 20, ConnElement.Left - 70, ConnElement.Top - 20);
                    // These three strokes close a small arrowhead at the point where the leader
                    // meets the plate.
                    g1.DrawLine(GraphPen, ConnElement.Left + 5, ConnElement.Top - 2, ConnElement.Left + 5 - 5, ConnElement.Top - 2 - 5);
                    g1.DrawLine(GraphPen, ConnElement.Left + 5, ConnElement.Top - 2, ConnElement.Left + 5 - 7, ConnElement.Top - 2 - 2);
                    g1.DrawLine(GraphPen, ConnElement.Left + 5 - 5, ConnElement.Top - 2 - 5, ConnElement.Left + 5 - 7, ConnElement.Top - 2 - 2);

                    //For the weld dimensions plotting
                    g1.DrawLine(GraphPen, ConnElement.Left - 45, ConnElement.Top - 20, ConnElement.Left - 45, ConnElement.Top - 20 + 10);
                    // Weld symbol strokes below and then above the shelf, 35 to 45 pixels left of
                    // the plate.
                    g1.DrawLine(GraphPen, ConnElement.Left - 35, ConnElement.Top - 20, ConnElement.Left - 45, ConnElement.Top - 20 + 10);
                    g1.DrawLine(GraphPen, ConnElement.Left - 45, ConnElement.Top - 20, ConnElement.Left - 45, ConnElement.Top - 20 - 10);
                    g1.DrawLine(GraphPen, ConnElement.Left - 35, ConnElement.Top - 20, ConnElement.Left - 45, ConnElement.Top - 20 - 10);

                    // Text starts 1 pixel below the shelf at its left end; it is moved by the same
                    // transform as the lines.
                    g1.DrawString(_momentConnectionsModel.Materials.WeldSizeString, TinyFont, Brushes.Black, ConnElement.Left - 70, ConnElement.Top - 20 + 1);

                    // The reset is needed so the welded flange callout and the bolt markers are
                    // not moved by (-7, 30).
                    g1.ResetTransform();
                }
            }
            // This is checked independently of the connection condition, so a welded flange
            // callout can appear together with the weld callout above.
            if (_momentConnectionsModel.Geometry.MomentConnectionType == "Welded Flange")   //For Welded flange with CJP
            {
                // Drawn 1 pixel above and 2 below the beam's edges, just outside the outline,
                // unlike the W-B and W-W lines, which sit on the edges.
                g1.DrawLine(RedPen, HorBeamSection.Left, HorBeamSection.Top - 1, HorBeamSection.Right, HorBeamSection.Top - 1);          //Lines on top and bottom flange of beam
                g1.DrawLine(RedPen, HorBeamSection.Left, HorBeamSection.Bottom + 2, HorBeamSection.Right, HorBeamSection.Bottom + 2);

                // Shifts everything in this block left by the beam width less 15, so points
                // written relative to HorBeamSection.Right land 15 pixels right of its left edge.
                // For a beam from x = 92 to 147 (width 55), the callout starts at 147 - 55 + 15 =
                // 107.
                g1.TranslateTransform(-HorBeamSection.Width + 15, 0);
                // The leader runs from the bottom flange corner down and right to a shelf at
                // Bottom + 25 that reaches Right + 70. Two short strokes then fan out to the right
                // from the shelf end.
                g1.DrawLine(GraphPen, HorBeamSection.Right, HorBeamSection.Bottom, HorBeamSection.Right + 10 + 20, HorBeamSection.Bottom + 10 + 15);   //For the weld arrows
                g1.DrawLine(GraphPen, HorBeamSection.Right + 10 + 20, HorBeamSection.Bottom + 10 + 15, HorBeamSection.Right + 70, HorBeamSection.Bottom + 10 + 15);
                g1.DrawLine(GraphPen, HorBeamSection.Right + 70, HorBeamSection.Bottom + 10 + 15, HorBeamSection.Right + 70 + 10, HorBeamSection.Bottom + 10 + 15 - 10);
                g1.DrawLine(GraphPen, HorBeamSection.Right + 70, HorBeamSection.Bottom + 10 + 15, HorBeamSection.Right + 70 + 10, HorBeamSection.Bottom + 10 + 15 + 10);

                // These three strokes close the arrowhead at the flange corner where the leader
                // starts.
                g1.DrawLine(GraphPen, HorBeamSection.Right, HorBeamSection.Bottom, HorBeamSection.Right + 4, HorBeamSection.Bottom + 7);
                g1.DrawLine(GraphPen, HorBeamSection.Right, HorBeamSection.Bottom, HorBeamSection.Right + 7, HorBeamSection.Bottom + 3);
                g1.DrawLine(GraphPen, HorBeamSection.Right + 4, HorBeamSection.Bottom + 6, HorBeamSection.Right + 7, HorBeamSection.Bottom + 3);

                //For the weld dimensions plotting
                g1.DrawLine(GraphPen, HorBeamSection.Right + 50, HorBeamSection.Bottom + 10 + 15, HorBeamSection.Right + 50, HorBeamSection.Bottom + 20 + 15);
                // Weld symbol stroke pair standing below the shelf, 50 pixels along.
                g1.DrawLine(GraphPen, HorBeamSection.Right + 50, HorBeamSection.Bottom + 10 + 15, HorBeamSection.Right + 60, HorBeamSection.Bottom + 20 + 15);

                // Two lines of text placed 10 pixels apart to the right of the fanned end. The
                // text is fixed and not taken from the model.
                g1.DrawString("CJP  EA", TinyFont, Brushes.Black, HorBeamSection.Right + 70 + 10, HorBeamSection.Bottom + 10 + 4);
                g1.DrawString("FLANGE", TinyFont, Brushes.Black, HorBeamSection.Right + 70 + 10, HorBeamSection.Bottom + 10 + 14);
                // Vertical line rising 17 pixels from the start of the shelf; the triangle is
                // drawn at its top next.
                g1.DrawLine(GraphPen, HorBeamSection.Right + 10 + 20, HorBeamSection.Bottom + 10 + 15, HorBeamSection.Right + 10 + 20, HorBeamSection.Bottom + 10 + 15 - 17);

                // This translation is added to the one from the start of the block, so the
                // triangle's origin lands at the top of that vertical line in the already shifted
                // frame.
                g1.TranslateTransform(HorBeamSection.Right + 10 + 20, HorBeamSection.Bottom + 10 + 15 - 17);
                g1.FillPath(BlackBrush, AzPath);

                // Clears both stacked shifts before the bolts are drawn.
                g1.ResetTransform();
            }

            // Shear bolts are drawn only for conditions that end with B (B-B, W-B), bolted to the
            // beam. Everything below still runs for other conditions, so only the visible bolts
            // change.
            if (_momentConnectionsModel.Calculations.ConnectionCondition == "B-B" || _momentConnectionsModel.Calculations.ConnectionCondition == "W-B")
            {
                // lbp itself marks the first row, at ConnectorVerticalEdge below the plate top.
                g1.FillRectangle(RedBrush, lbp);        //Start generating shear tab bolts. First bolt
                g1.DrawRectangle(GraphPen, lbp);
            }

            // Translations accumulate, so each step moves the next marker one more scaled
            // BoltVerticalSpacing down from the one before it.
            g1.TranslateTransform(0, Convert.ToInt16(_momentConnectionsModel.Geometry.BoltVerticalSpacing * GraphMultiplier)); //For the rest of the bolts in shear conn.
            if (_momentConnectionsModel.Calculations.ConnectionCondition == "B-B" || _momentConnectionsModel.Calculations.ConnectionCondition == "W-B")
            {
                g1.FillRectangle(RedBrush, lbp);        //Second row
                g1.DrawRectangle(GraphPen, lbp);
            }

            // The loop covers rows 3 to BoltRows, because the first two rows are drawn before it.
            // BoltRows 4 runs the loop for i = 3 and 4, giving four markers in total.
            for (int i = 3; i < _momentConnectionsModel.Geometry.BoltRows + 1; i++)
            {
                g1.TranslateTransform(0, Convert.ToInt16(_momentConnectionsModel.Geometry.BoltVerticalSpacing * GraphMultiplier));
                if (_momentConnectionsModel.Calculations.ConnectionCondition == "B-B" || _momentConnectionsModel.Calculations.ConnectionCondition == "W-B")
                {
                    g1.FillRectangle(RedBrush, lbp);        //Rest other rows
                    g1.DrawRectangle(GraphPen, lbp);
                }
            }
            // Clears the summed row offsets, so the flange bolts and later lines use plain
            // coordinates.
            g1.ResetTransform();

            // Only bolted flange plates get flange bolt markers. lbf and hbf both start centred on
            // the plate's right edge.
            if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated" && _momentConnectionsModel.Geometry.FlangePlateConn == "Bolted")   //MF bolt representation on the flanges
            {
                // First pair: shifted left by the scaled TransvEdge_FlangePlate, so the top and
                // bottom markers sit that far in from the plate's right edge.
                g1.TranslateTransform(-Convert.ToInt16(_momentConnectionsModel.Geometry.TransvEdge_FlangePlate * GraphMultiplier), 0);

                g1.FillRectangle(RedBrush, lbf);
                g1.DrawRectangle(GraphPen, lbf);
                g1.FillRectangle(RedBrush, hbf);
                g1.DrawRectangle(GraphPen, hbf);
                g1.ResetTransform();

                // Second pair: shifted left by the plate width minus the edge distance, which puts
                // them the same distance in from the plate's left edge. With a plate 60 pixels
                // wide and an edge distance of 8, the shifts are 8 and 52, so each bolt sits 8
                // pixels inside its end.
                g1.TranslateTransform(-FlangePlateLarge.Width + Convert.ToInt16(_momentConnectionsModel.Geometry.TransvEdge_FlangePlate * GraphMultiplier), 0);

                g1.FillRectangle(RedBrush, lbf);
                g1.DrawRectangle(GraphPen, lbf);
                g1.FillRectangle(RedBrush, hbf);
                g1.DrawRectangle(GraphPen, hbf);
                // The reset keeps the second shift from reaching the centre lines below.
                g1.ResetTransform();
            }

            // Beam centre line, dashed, drawn at the beam's mid-height from 70 pixels left of the
            // beam to 30 pixels right of it.
            GraphPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            g1.DrawLine(GraphPen, HorBeamSection.Left - 70, HorBeamSection.Top + HorBeamSection.Height / 2, HorBeamSection.Right + 30, HorBeamSection.Top + HorBeamSection.Height / 2);
            // A second dashed line through the plate's mid-height is drawn only when the plate is
            // off the beam centre line, that is, for nonzero eccentricity.
            if (_momentConnectionsModel.Calculations.ConnectorEccToBeamCL != 0)
            {
                g1.DrawLine(GraphPen, ConnElement.Left - 12, ConnElement.Top + ConnElement.Height / 2, HorBeamSection.Right + 25 + 6, ConnElement.Top + ConnElement.Height / 2);
            }
            // GraphPen is shared, so without restoring Solid every later dimension line would be
            // dashed.
            GraphPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

            // Both labels use RightString, so the given x is where the text ends. "CL" sits just
            // above the centre line and the beam designation just below it, left of the beam.
            g1.DrawString("CL", TinyFont, Brushes.Black, HorBeamSection.Left - 20 - 10, yPointC - 14, RightString);
            g1.DrawString(_momentConnectionsModel.Properties.BeamDesignation, TinyFont, Brushes.Black, HorBeamSection.Left - 5 - 10, yPointC + 2, RightString);

            // Eccentricity dimension in a column 25 pixels right of the beam: a vertical line from
            // the plate's centre to y = 120, with slanted ticks at both ends. The value is printed
            // to two decimals with the UnitsVariables.Inches text appended, placed halfway
            // between. With eccentricity 2 and factor 5.5, the label y is 120 - 6 (5.5 rounds to
            // 6) - 5 = 109.
            if (_momentConnectionsModel.Calculations.ConnectorEccToBeamCL > 0)     //for the little eccentricity arrows on the left side
            {
                g1.DrawLine(GraphPen, HorBeamSection.Right + 25, ConnElement.Top + ConnElement.Height / 2 - 4, HorBeamSection.Right + 25, yPointC + 4);
                g1.DrawLine(GraphPen, HorBeamSection.Right + 25 - 3, ConnElement.Top + ConnElement.Height / 2 + 3, HorBeamSection.Right + 25 + 3, ConnElement.Top + ConnElement.Height / 2 - 3);
                g1.DrawLine(GraphPen, HorBeamSection.Right + 25 - 3, yPointC + 3, HorBeamSection.Right + 25 + 3, yPointC - 3);
                g1.DrawString(_momentConnectionsModel.Calculations.ConnectorEccToBeamCL.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, TinyFont, Brushes.Black, HorBeamSection.Right + 32, yPointC - Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorEccToBeamCL / 2 * GraphMultiplier) - 5);
            }
            else if (_momentConnectionsModel.Calculations.ConnectorEccToBeamCL < 0)  //for the little eccentricity arrows on the right side
            {
                // A negative eccentricity puts the plate below the centre line. The line's end
                // offsets are swapped round, and Math.Abs keeps the printed value positive.
                g1.DrawLine(GraphPen, HorBeamSection.Right + 25, ConnElement.Top + ConnElement.Height / 2 + 4, HorBeamSection.Right + 25, yPointC - 4);
                g1.DrawLine(GraphPen, HorBeamSection.Right + 25 - 3, ConnElement.Top + ConnElement.Height / 2 + 3, HorBeamSection.Right + 25 + 3, ConnElement.Top + ConnElement.Height / 2 - 3);
                g1.DrawLine(GraphPen, HorBeamSection.Right + 25 - 3, yPointC + 3, HorBeamSection.Right + 25 + 3, yPointC - 3);
                g1.DrawString(Math.Abs(_momentConnectionsModel.Calculations.ConnectorEccToBeamCL).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, TinyFont, Brushes.Black, HorBeamSection.Right + 32, yPointC - Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorEccToBeamCL / 2 * GraphMultiplier) - 5);
            }

            // Every condition except W-W gets edge distance and bolt spacing dimensions; W-W gets
            // a single dimension tied to the weld length instead.
            if (_momentConnectionsModel.Calculations.ConnectionCondition != "W-W")   //if it's not W-W. Dimension lines for plate
            {
                // Zero or positive eccentricity measures from the plate's top edge downward;
                // negative eccentricity measures from its bottom edge upward.
                if (_momentConnectionsModel.Calculations.ConnectorEccToBeamCL >= 0)  //for plates on the left
                {
                    //For upper bolt lines
                    g1.DrawLine(GraphPen, HorBeamSection.Right + 25, ConnElement.Top + Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge * GraphMultiplier) + 4, HorBeamSection.Right + 25, ConnElement.Top - 4);
                    // Extension line and tick at the plate top; the vertical line above already
                    // runs from there to the first bolt row.
                    g1.DrawLine(GraphPen, HorBeamSection.Right + 5, ConnElement.Top, HorBeamSection.Right + 30, ConnElement.Top);
                    g1.DrawLine(GraphPen, HorBeamSection.Right + 25 - 3, ConnElement.Top + 3, HorBeamSection.Right + 25 + 3, ConnElement.Top - 3);
                    // Shifts down by the edge distance, so the same two draw calls put an
                    // extension line and tick at the first bolt row. The shift stays active in the
                    // single-row branch below, so that label's subtracted half edge still lands
                    // near the midpoint. An edge of 1.5 with factor 5.5 gives Top + 8 - 4 - 5 =
                    // Top - 1.
                    g1.TranslateTransform(0, Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge * GraphMultiplier));
                    g1.DrawLine(GraphPen, HorBeamSection.Right + 5, ConnElement.Top, HorBeamSection.Right + 30, ConnElement.Top);
                    g1.DrawLine(GraphPen, HorBeamSection.Right + 25 - 3, ConnElement.Top + 3, HorBeamSection.Right + 25 + 3, ConnElement.Top - 3);

                    // With more than two rows, a second dimension from the first to the second
                    // bolt row is added; further rows get no dimension of their own.
                    if (_momentConnectionsModel.Geometry.BoltRows > 2)      //For the rest of the bolts if there are multiple rows
                    {
                        // Vertical line from the first bolt row down one spacing, drawn while the
                        // edge distance shift is still active.
                        g1.DrawLine(GraphPen, HorBeamSection.Right + 25, ConnElement.Top + Convert.ToInt16(_momentConnectionsModel.Geometry.BoltVerticalSpacing * GraphMultiplier) + 4, HorBeamSection.Right + 25, ConnElement.Top - 4);
                        g1.TranslateTransform(0, Convert.ToInt16(_momentConnectionsModel.Geometry.BoltVerticalSpacing * GraphMultiplier));
                        g1.DrawLine(GraphPen, HorBeamSection.Right + 5, ConnElement.Top, HorBeamSection.Right + 30, ConnElement.Top);
                        g1.DrawLine(GraphPen, HorBeamSection.Right + 25 - 3, ConnElement.Top + 3, HorBeamSection.Right + 25 + 3, ConnElement.Top - 3);
                        // The reset here means the two labels that follow spell out their full
                        // offsets from the plate top.
                        g1.ResetTransform();

                        // The spacing label is centred at the edge distance plus half the spacing
                        // below the plate top; the edge label is centred at half the edge
                        // distance.
                        g1.DrawString(_momentConnectionsModel.Geometry.BoltVerticalSpacing.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, TinyFont, Brushes.Black, HorBeamSection.Right + 32, ConnElement.Top + Convert.ToInt16((_momentConnectionsModel.Calculations.ConnectorVerticalEdge + _momentConnectionsModel.Geometry.BoltVerticalSpacing / 2) * GraphMultiplier) - 5);     //For the 2nd bolt spacing dimension text
                        g1.DrawString(_momentConnectionsModel.Calculations.ConnectorVerticalEdge.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, TinyFont, Brushes.Black, HorBeamSection.Right + 32, ConnElement.Top + Convert.ToInt16((_momentConnectionsModel.Calculations.ConnectorVerticalEdge / 2) * GraphMultiplier) - 5); //For the 1st bolt spacing dimension text
                    }
                    else
                        g1.DrawString(_momentConnectionsModel.Calculations.ConnectorVerticalEdge.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, TinyFont, Brushes.Black, HorBeamSection.Right + 32, ConnElement.Top - Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge / 2 * GraphMultiplier) - 5);    //For the 1st bolt spacing dimension text in case of just one line
                }
                else   //for plates on the right. Follows exact same format as above, so no comments like above
                {
                    //For upper bolt lines
                    g1.DrawLine(GraphPen, HorBeamSection.Right + 25, ConnElement.Bottom - Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge * GraphMultiplier) - 4, HorBeamSection.Right + 25, ConnElement.Bottom + 4);
                    g1.DrawLine(GraphPen, HorBeamSection.Right + 5, ConnElement.Bottom, HorBeamSection.Right + 30, ConnElement.Bottom);
                    g1.DrawLine(GraphPen, HorBeamSection.Right + 25 - 3, ConnElement.Bottom + 3, HorBeamSection.Right + 25 + 3, ConnElement.Bottom - 3);
                    // The same steps as the left-hand case, with negated offsets, so the ticks
                    // climb upward from the plate bottom.
                    g1.TranslateTransform(0, -Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge * GraphMultiplier));
                    g1.DrawLine(GraphPen, HorBeamSection.Right + 5, ConnElement.Bottom, HorBeamSection.Right + 30, ConnElement.Bottom);
                    g1.DrawLine(GraphPen, HorBeamSection.Right + 25 - 3, ConnElement.Bottom + 3, HorBeamSection.Right + 25 + 3, ConnElement.Bottom - 3);
                    if (_momentConnectionsModel.Geometry.BoltRows > 2)
                    {
                        g1.DrawLine(GraphPen, HorBeamSection.Right + 25, ConnElement.Bottom - Convert.ToInt16(_momentConnectionsModel.Geometry.BoltVerticalSpacing * GraphMultiplier) - 4, HorBeamSection.Right + 25, ConnElement.Bottom + 4);
                        // Second shift up by one spacing for the tick at the second bolt row
                        // counted from the bottom.
                        g1.TranslateTransform(0, -Convert.ToInt16(_momentConnectionsModel.Geometry.BoltVerticalSpacing * GraphMultiplier));
                        g1.DrawLine(GraphPen, HorBeamSection.Right + 5, ConnElement.Bottom, HorBeamSection.Right + 30, ConnElement.Bottom);
                        g1.DrawLine(GraphPen, HorBeamSection.Right + 25 - 3, ConnElement.Bottom + 3, HorBeamSection.Right + 25 + 3, ConnElement.Bottom - 3);
                        // As on the left, the labels after this reset give their full offsets from
                        // the plate bottom.
                        g1.ResetTransform();

                        g1.DrawString(_momentConnectionsModel.Geometry.BoltVerticalSpacing.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, TinyFont, Brushes.Black, HorBeamSection.Right + 32, ConnElement.Bottom - Convert.ToInt16((_momentConnectionsModel.Calculations.ConnectorVerticalEdge + _momentConnectionsModel.Geometry.BoltVerticalSpacing / 2) * GraphMultiplier) - 5);
                        g1.DrawString(_momentConnectionsModel.Calculations.ConnectorVerticalEdge.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, TinyFont, Brushes.Black, HorBeamSection.Right + 32, ConnElement.Bottom - Convert.ToInt16((_momentConnectionsModel.Calculations.ConnectorVerticalEdge / 2) * GraphMultiplier) - 5);
                    }
                    else
                        g1.DrawString(_momentConnectionsModel.Calculations.ConnectorVerticalEdge.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, TinyFont, Brushes.Black, HorBeamSection.Right + 32, ConnElement.Bottom + Convert.ToInt16(_momentConnectionsModel.Calculations.ConnectorVerticalEdge / 2 * GraphMultiplier) - 5);
                }
            }
            else  //only for W-W. Dimension lines for weld
            {
                // Weld case: one dimension from the plate top to its mid-height, labelled with
                // half of ConnectorLengthWelded rather than the drawn plate height, with the text
                // at a quarter of the plate height.
                g1.DrawLine(GraphPen, HorBeamSection.Right + 25, ConnElement.Top + ConnElement.Height / 2 + 4, HorBeamSection.Right + 25, ConnElement.Top - 4);
                g1.DrawLine(GraphPen, HorBeamSection.Right + 5, ConnElement.Top, HorBeamSection.Right + 30, ConnElement.Top);
                g1.DrawLine(GraphPen, HorBeamSection.Right + 25 - 3, ConnElement.Top + 3, HorBeamSection.Right + 25 + 3, ConnElement.Top - 3);
                g1.DrawString((_momentConnectionsModel.Calculations.ConnectorLengthWelded / 2).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, TinyFont, Brushes.Black, HorBeamSection.Right + 32, ConnElement.Top + ConnElement.Height / 4 - 3);
            }


            // Clears whatever translation the branches above left active, since the single-row
            // cases do not reset on their own.
            g1.ResetTransform();

            // Every top dimension below is drawn 10 pixels higher than the coordinates written in
            // it.
            g1.TranslateTransform(0, -10);      //Lines for top dimensions
            //For B-B and B-W
            if (_momentConnectionsModel.Calculations.ConnectionCondition == "B-B" || _momentConnectionsModel.Calculations.ConnectionCondition == "B-W")
            {
                // Horizontal edge distance from a point half a bolt diameter left of lbp's right
                // end to the plate's left edge, on a row at beam top minus 12, or minus 22 after
                // the lift.
                g1.DrawLine(GraphPen, lbp.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * GraphMultiplier), HorBeamSection.Top - 5, lbp.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * GraphMultiplier), HorBeamSection.Top - 16);
                g1.DrawLine(GraphPen, lbp.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * GraphMultiplier) + 4, HorBeamSection.Top - 16 + 4, ConnElement.Left - 4, HorBeamSection.Top - 16 + 4);
                g1.DrawLine(GraphPen, lbp.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * GraphMultiplier) - 3, HorBeamSection.Top - 16 + 4 + 3, lbp.Right - Convert.ToInt16(_momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 * GraphMultiplier) + 3, HorBeamSection.Top - 16 + 4 - 3);
                g1.DrawLine(GraphPen, ConnElement.Left - 3, HorBeamSection.Top - 16 + 4 + 3, ConnElement.Left + 3, HorBeamSection.Top - 16 + 4 - 3);
                // Right-aligned, so the value ends 7 pixels left of the plate.
                g1.DrawString(_momentConnectionsModel.Calculations.ConnectorHorizontalEdge.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, TinyFont, Brushes.Black, ConnElement.Left - 7, HorBeamSection.Top - 20, RightString);
            }
            //For all cases
            g1.DrawLine(GraphPen, ConnElement.Left, HorBeamSection.Top - 5, ConnElement.Left, HorBeamSection.Top - 26);  
            // Plate thickness dimension for every condition: extension lines at both plate edges,
            // a line running 4 pixels past each, and ticks, one row higher than the edge distance
            // row.
            g1.DrawLine(GraphPen, ConnElement.Right, HorBeamSection.Top - 5, ConnElement.Right, HorBeamSection.Top - 26); 
            g1.DrawLine(GraphPen, ConnElement.Right + 4, HorBeamSection.Top - 26 + 4, ConnElement.Left - 4, HorBeamSection.Top - 26 + 4);
            g1.DrawLine(GraphPen, ConnElement.Right - 3, HorBeamSection.Top - 26 + 4 + 3, ConnElement.Right + 3, HorBeamSection.Top - 26 + 4 - 3);
            g1.DrawLine(GraphPen, ConnElement.Left - 3, HorBeamSection.Top - 26 + 4 + 3, ConnElement.Left + 3, HorBeamSection.Top - 26 + 4 - 3);
            //For B-B and B-W
            if (_momentConnectionsModel.Calculations.ConnectionCondition == "B-B" || _momentConnectionsModel.Calculations.ConnectionCondition == "B-W")
            {
                // When the edge distance label sits below, the thickness text goes one row higher
                // and right-aligned left of the plate; other conditions centre it over the plate.
                g1.DrawString(_momentConnectionsModel.Geometry.PlateThickness.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, TinyFont, Brushes.Black, ConnElement.Left - 7, HorBeamSection.Top - 30, RightString);
            }
            //For the other cases
            else
            {
                g1.DrawString(_momentConnectionsModel.Geometry.PlateThickness.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, TinyFont, Brushes.Black, ConnElement.Left + ConnElement.Width / 2, HorBeamSection.Top - 26 - 10, CenterString);
            }

            // Flange plate edge distance on the same row as the plate thickness, measured between
            // the outer flange bolt line and the plate's right edge, with the value to the right.
            if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated" && _momentConnectionsModel.Geometry.FlangePlateConn == "Bolted")   //For flange plate end distance dimensions
            {
                g1.DrawLine(GraphPen, FlangePlateLarge.Right - Convert.ToInt16(_momentConnectionsModel.Geometry.TransvEdge_FlangePlate * GraphMultiplier), HorBeamSection.Top - 5, FlangePlateLarge.Right - Convert.ToInt16(_momentConnectionsModel.Geometry.TransvEdge_FlangePlate * GraphMultiplier), HorBeamSection.Top - 26);
                g1.DrawLine(GraphPen, FlangePlateLarge.Right, HorBeamSection.Top - 5, FlangePlateLarge.Right, HorBeamSection.Top - 26);
                g1.DrawLine(GraphPen, FlangePlateLarge.Right - Convert.ToInt16(_momentConnectionsModel.Geometry.TransvEdge_FlangePlate * GraphMultiplier) - 4, HorBeamSection.Top - 26 + 4, FlangePlateLarge.Right + 4, HorBeamSection.Top - 26 + 4);
                g1.DrawLine(GraphPen, FlangePlateLarge.Right - Convert.ToInt16(_momentConnectionsModel.Geometry.TransvEdge_FlangePlate * GraphMultiplier) - 3, HorBeamSection.Top - 26 + 4 + 3, FlangePlateLarge.Right - Convert.ToInt16(_momentConnectionsModel.Geometry.TransvEdge_FlangePlate * GraphMultiplier) + 3, HorBeamSection.Top - 26 + 4 - 3);
                g1.DrawLine(GraphPen, FlangePlateLarge.Right - 3, HorBeamSection.Top - 26 + 4 + 3, FlangePlateLarge.Right + 3, HorBeamSection.Top - 26 + 4 - 3);
                g1.DrawString(_momentConnectionsModel.Geometry.TransvEdge_FlangePlate.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, TinyFont, Brushes.Black, FlangePlateLarge.Right + 5, HorBeamSection.Top - 30);  //For flange plate end distance dimensions value
            }

            // Clears the 10 pixel lift before the Graphics object is released.
            g1.ResetTransform();

            // The Graphics, pens, brushes, string formats, font and paths are all released here,
            // while g1Bitmap is left for the caller to dispose.
            g1.Dispose();
            GraphPen.Dispose();
            RedPen.Dispose();
            YellowBrush.Dispose();
            MediumSpringGreenBrush.Dispose();
            RedBrush.Dispose();
            RightString.Dispose();
            CenterString.Dispose();
            TinyFont.Dispose();
            DarkTurqBrush.Dispose();
            TurquoiseBrush.Dispose();
            BlackBrush.Dispose();
            BeamPath.Dispose();
            AzPath.Dispose();

            return g1Bitmap;
        }
    }
}
