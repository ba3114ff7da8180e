/*
 * Draws two small side-view sketches of a beam-to-support moment connection with System.Drawing
 * and returns each as a 24-bit bitmap. Graph1 paints a fixed base picture of support, beam, a
 * yellow angle and three bolts. It then reads the connection type, the flange plate connection and
 * the flange plate bolt row count from the model to add flange plates with either bolts or weld
 * lines. Graph1_EndPlate takes no input and draws a fixed end-plate picture with eight bolts,
 * sloped stiffeners and P and M load arrows. In both, coordinates are hard-coded pixels partly
 * scaled by a local widen factor, shapes are painted in order so later ones cover earlier ones,
 * and repeats use cumulative translate transforms reset after each group.
 */
using MomentConnectionsManager.Models;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace MomentConnectionsManager.Services
{
    public partial class GraphServices
    {

        /// <summary>
        /// The model and its Geometry must be non-null, or the first type check throws
        /// NullReferenceException; both string checks are exact, case-sensitive comparisons.
        /// </summary>
        public Image Graph1(MomentConnectionsModel _momentConnectionsModel)
        {
            
            // Sizes are scaled by widen and rounded to nearest by Convert.ToInt16, e.g.
            // 47*1.3=61.1→61 and 89*1.3=115.7→116. The unscaled offsets such as +7 and +13 stay
            // fixed, so changing widen changes proportions, not just size.
            double widen = 1.3;
            // Several shapes run past this 230x200 canvas and are clipped: r4 is 260 tall, and r6
            // is 270 wide starting at x 60.
            Image bmp = new Bitmap(230 , 200, PixelFormat.Format24bppRgb);

            Graphics g = Graphics.FromImage(bmp);
            g.Clear(Color.WhiteSmoke);

            Pen p = new Pen(Color.Black, 1);
            Pen red = new Pen(Color.Red, 2);

            Font f1 = new Font("Microsoft Sans Serif", 8);

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;

            //define colors
            SolidBrush yellowBrush = new SolidBrush(Color.Yellow);
            SolidBrush FinPlateBrush = new SolidBrush(Color.FromArgb(255, 0, 231, 127));
            SolidBrush column_beamBrush = new SolidBrush(Color.SpringGreen);
            SolidBrush angle_BeamBrush = new SolidBrush(Color.DarkTurquoise);
            SolidBrush angle_SupportBrush = new SolidBrush(Color.Turquoise);
            SolidBrush redBrush = new SolidBrush(Color.Red);

            //define Co-ordinates
            int x = 60; int y = 40;

            //define Co-ordinates of Rectangles
            Rectangle r4 = new Rectangle(x - 2 - 60, -2, Convert.ToInt16(47 * widen), Convert.ToInt16(200 * widen));
            // r5 is 53 wide against r4's 61 and is painted after it, so only an 8-pixel darker
            // strip of r4 shows at the support face.
            Rectangle r5 = new Rectangle(x - 2 - 60, -2, Convert.ToInt16(41 * widen), Convert.ToInt16(200 * widen));
            // r6 resolves to (60,40,270,130), so its bottom is 170 and its centre line is y 105.
            Rectangle r6 = new Rectangle(x, y, Convert.ToInt16(208 * widen), Convert.ToInt16(100 * widen));
            // r7 is inset 7 from r6's top and 116 tall, leaving 7-pixel strips of r6 at y 40..47
            // and 163..170.
            Rectangle r7 = new Rectangle(x, y + 7, Convert.ToInt16(208 * widen), Convert.ToInt16(89 * widen));
            Rectangle r8 = new Rectangle(x, y + 13, Convert.ToInt16(30 * widen), Convert.ToInt16(65 * widen));
            Rectangle r9 = new Rectangle(x, r8.Top, Convert.ToInt16(4 * widen), Convert.ToInt16(65 * widen));
            // r10 is an 8x8 bolt head at (79,63); r11 is an 18x4 bar starting 11 pixels left of
            // r8, so it crosses into the support.
            Rectangle r10 = new Rectangle(x + 19, r8.Top + 10, Convert.ToInt16(6 * widen), Convert.ToInt16(6 * widen));
            Rectangle r11 = new Rectangle(r8.Left - 11, r8.Top + 12, Convert.ToInt16(14 * widen), Convert.ToInt16(3 * widen));

            // topplate is (59,31,130,9): it starts at the support face r4.Right and its bottom is
            // 40, touching r6.Top.
            Rectangle topplate = new Rectangle(r4.Right, r6.Top - Convert.ToInt16(7 * widen) , Convert.ToInt16(100 * widen), Convert.ToInt16(7 * widen));
            // bottomplate is (59,170,130,9), starting at r6.Bottom.
            Rectangle bottomplate = new Rectangle(r4.Right , r6.Bottom , Convert.ToInt16(100 * widen), Convert.ToInt16(7 * widen));

            // topplatebolt is (186,29,5,21): it starts 2 above the plate and runs through the
            // 9-pixel plate into the beam's top strip, ending at y 50.
            Rectangle topplatebolt = new Rectangle(topplate.Right- Convert.ToInt16(2 * widen), topplate.Top-2, Convert.ToInt16(4 * widen), topplate.Height + Convert.ToInt16(6 * widen) + 4);
            // The bottom bolt's top is 170-8-2=160, so it mirrors the top bolt about the bottom
            // plate and ends at 181.
            Rectangle bottomplatebolt = new Rectangle(topplate.Right - Convert.ToInt16(2 * widen), bottomplate.Top - Convert.ToInt16(6 * widen) - 2, Convert.ToInt16(4 * widen), bottomplate.Height + Convert.ToInt16(6 * widen) + 4);

            //draw Diamond gusset also draw dimond
            GraphicsPath bdgp = new GraphicsPath(new Point[] {
                new Point(r4.Right,topplate.Top),
                new Point(r4.Right, topplate.Top - 7),
                new Point(r4.Right + 7, topplate.Top),
                new Point(r4.Right, topplate.Top)
            },
                new byte[] { (byte)PathPointType.Start,
                        (byte)PathPointType.Line,
                        (byte)PathPointType.Line,
                        (byte)PathPointType.Line
                        }
                );
            // tdgp is the triangle (59,40),(66,40),(59,47), which sits in the beam's top corner at
            // the support face. bdgp above is (59,31),(59,24),(66,31), on top of the top plate.
            // Both repeat their start point to close the outline.
            GraphicsPath tdgp = new GraphicsPath(new Point[] {
                new Point(r4.Right,topplate.Top+ topplate.Height),
                new Point(r4.Right + 7, topplate.Top + topplate.Height),
                new Point(r4.Right, topplate.Top + topplate.Height + 7),
                new Point(r4.Right, topplate.Top + topplate.Height)
            },
                new byte[] { (byte)PathPointType.Start,
                        (byte)PathPointType.Line,
                        (byte)PathPointType.Line,
                        (byte)PathPointType.Line
                        }
                );

            //draw objects on the screen
            g.FillRectangle(angle_BeamBrush, r4);
            g.FillRectangle(angle_SupportBrush, r5);
            g.DrawRectangle(p, r4);
            g.DrawRectangle(p, r5);
            // r7 is painted over r6, so r6's colour remains only in the top and bottom strips.
            g.FillRectangle(FinPlateBrush, r6);

            g.FillRectangle(column_beamBrush, r7);

            g.DrawRectangle(p, r6);
            g.DrawRectangle(p, r7);

            // These corner triangles are drawn whatever the connection type.
            g.FillPath(redBrush, tdgp);
           
            g.DrawPath(p, tdgp);

            // The shift of 130+9=139 moves bdgp from y 24..31 to 163..170, the beam's bottom
            // corner, mirroring tdgp. The reset afterwards keeps later shapes at their own
            // coordinates.
            g.TranslateTransform(0, r6.Height + topplate.Height);
            g.FillPath(redBrush, bdgp);
            
            g.DrawPath(p, bdgp);
            g.ResetTransform();

            // The angle is painted after the beam so it covers it.
            g.FillRectangle(yellowBrush, r8);
            g.DrawRectangle(p, r8);
            g.DrawRectangle(p, r9);

            // Any other value, including null, leaves out the plates and their bolts or welds.
            if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated")
            {
                // The top plate covers nothing already drawn, and the triangles are repainted so
                // their outlines show beside it.
                g.FillRectangle(yellowBrush, topplate);
                g.DrawRectangle(p, topplate);
                g.FillPath(redBrush, bdgp);
                g.DrawPath(p, bdgp);

                g.FillPath(redBrush, tdgp);
                g.DrawPath(p, tdgp);

                g.FillRectangle(yellowBrush, bottomplate);
                g.DrawRectangle(p, bottomplate);
                

                // With the 139 shift, bdgp lands again at the beam's bottom corner, and tdgp moves
                // to y 179..186, just under the bottom plate.
                g.TranslateTransform(0, r6.Height + topplate.Height);
                g.FillPath(redBrush, bdgp);
                g.DrawPath(p, bdgp);

                g.FillPath(redBrush, tdgp);
                g.DrawPath(p, tdgp);
                g.ResetTransform();
            }
            
            //also fill incase of end plate
            g.FillEllipse(redBrush, r10);
            g.DrawEllipse(p, r10);
            g.FillRectangle(redBrush, r11);
            g.DrawRectangle(p, r11);
            // Translations accumulate, so the three bolt copies sit 28 apart: heads at y 63, 91
            // and 119.
            g.TranslateTransform(0, 28);
            g.FillEllipse(redBrush, r10);
            g.DrawEllipse(p, r10);
            g.FillRectangle(redBrush, r11);
            g.DrawRectangle(p, r11);
            g.TranslateTransform(0, 28);
            g.FillEllipse(redBrush, r10);
            g.DrawEllipse(p, r10);
            g.FillRectangle(redBrush, r11);
            g.DrawRectangle(p, r11);
            g.ResetTransform();

            if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated")
            {

                string m = _momentConnectionsModel.Geometry.FlangePlateConn;
                // Any value other than exactly "Bolted", including null, takes the weld-line
                // branch.
                if (m == "Bolted")
                {
                    // 12*1.3=15.6 rounds to 16, so the first bolt pair is drawn at x 170.
                    g.TranslateTransform(-Convert.ToInt16(12 * widen), 0);
                    g.FillRectangle(redBrush, topplatebolt);
                    g.DrawRectangle(p, topplatebolt);
                    g.FillRectangle(redBrush, bottomplatebolt);
                    g.DrawRectangle(p, bottomplatebolt);


                    // Each pass adds a further 30-pixel left shift (23*1.3=29.9→30) on top of the
                    // last. Three rows put pairs at x 170, 140 and 110, and a count of 1 or less
                    // still leaves the first pair.
                    for (int n = 1; n < _momentConnectionsModel.Geometry.BoltRows_FlangePlate; n++)
                    {
                        g.TranslateTransform(-Convert.ToInt16(23 * widen), 0);
                        g.FillRectangle(redBrush, topplatebolt);
                        g.DrawRectangle(p, topplatebolt);
                        g.FillRectangle(redBrush, bottomplatebolt);
                        g.DrawRectangle(p, bottomplatebolt);
                    }
                    g.ResetTransform();
                }
                else
                {
                    // These 2-pixel red lines run from x 60 to 189, at y 39 inside the top plate
                    // and y 172 inside the bottom plate.
                    g.DrawLine(red, r6.Left , topplate.Bottom -1, topplate.Right , topplate.Bottom - 1);
                    g.DrawLine(red, r6.Left, bottomplate.Top + 2, topplate.Right, bottomplate.Top + 2);

                }
            }

            //Draw centerline
            p.DashStyle = DashStyle.Dash;
            // The float arithmetic keeps a half-pixel centre for odd heights; here the line lies
            // at y 105.
            g.DrawLine(p, (float)r6.Left, (float)r6.Top + (float)r6.Height / 2, (float)r6.Right, (float)r6.Top + (float)r6.Height / 2);
            p.DashStyle = DashStyle.Solid;


            //write texts
            g.DrawString("CL", f1, Brushes.Black, r8.Right + 110 - 20, r8.Top + 2 + 22 + 15);
            // With r8.Right 99, "CL" lands at (189,92) and "Beam" at (184,106), one on each side
            // of the y 105 centre line.
            g.DrawString("Beam", f1, Brushes.Black, r8.Right + 110 - 25, r8.Top + 2 + 22 + 15 +14);
            g.DrawString("Angle", f1, Brushes.Black, r8.Right -8 + 5 + 8, r8.Top + 22);
            g.DrawString("Support", f1, Brushes.Black, r4.Left + 7, r8.Top + 30);

            //dispose
            g.Dispose();
            // The Graphics is released before returning so all drawing is committed. The bitmap is
            // not disposed here: the caller owns it.
            p.Dispose();
            red.Dispose();
            f1.Dispose();

            yellowBrush.Dispose();
            FinPlateBrush.Dispose();
            redBrush.Dispose();
            sf.Dispose();
            column_beamBrush.Dispose();
            angle_BeamBrush.Dispose();
            angle_SupportBrush.Dispose();
            bdgp.Dispose();
            tdgp.Dispose();

            return bmp;
        }

        /// <summary>
        /// No input is read, so every call returns the same picture.
        /// </summary>
        public Image Graph1_EndPlate()
        {

            // At 1.1, 57 becomes 62.7→63, 208 becomes 228.8→229 and 38 becomes 41.8→42.
            double widen = 1.1;
            Image bmp = new Bitmap(230, 220, PixelFormat.Format24bppRgb);

            Graphics g = Graphics.FromImage(bmp);
            g.Clear(Color.White);

            Pen p = new Pen(Color.Black, 1);
            Pen pen3 = new Pen(Color.Black, 2);

            Font f1 = new Font("Microsoft Sans Serif", 8);

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;

            //define colors
            SolidBrush yellowBrush = new SolidBrush(Color.Yellow);
            SolidBrush FinPlate = new SolidBrush(Color.FromArgb(255, 0, 231, 127));
            SolidBrush column_beamBrush = new SolidBrush(Color.SpringGreen);
            SolidBrush angle_BeamBrush = new SolidBrush(Color.DarkTurquoise);
            SolidBrush angle_SupportBrush = new SolidBrush(Color.Turquoise);
            SolidBrush redBrush = new SolidBrush(Color.Red);

            //define Co-ordinates
            int x = 70; int y = 55;

            //define Co-ordinates of Rectangles
            Rectangle r4 = new Rectangle(x - 2 - 60-10, -2, Convert.ToInt16(57 * widen), Convert.ToInt16(220 * widen));
            Rectangle r5 = new Rectangle(x - 2 - 60-10, -2, Convert.ToInt16(51 * widen), Convert.ToInt16(220 * widen));
            // r6 is (66,55,229,110); it starts 5 pixels right of r4.Right=61, and the end plate
            // drawn later covers that gap.
            Rectangle r6 = new Rectangle(r4.Right+5, y, Convert.ToInt16(208 * widen), Convert.ToInt16(100 * widen));
            // The height here is a fixed 96 rather than scaled, leaving 7-pixel strips at the top
            // and bottom of r6.
            Rectangle r7 = new Rectangle(r4.Right+5, y + 7, Convert.ToInt16(208 * widen), 100-4);
            // endplate resolves to (61,13,8,194) and reaches 42 above and below the beam, since
            // 76*1.1=83.6 rounds to 84 = 2*42.
            Rectangle endplate = new Rectangle(r4.Right , r6.Top -Convert.ToInt16(38 * widen), Convert.ToInt16(7 * widen), r6.Height + Convert.ToInt16(76 * widen));
            // endplatebolt is (51,21,20,3): it starts 3 pixels inside the support and crosses the
            // plate to x 71.
            Rectangle endplatebolt = new Rectangle(r5.Right-3, endplate.Top + 8, Convert.ToInt16(18 * widen), Convert.ToInt16(3 * widen));

            // A chevron with its tip at the origin and opening right; it is placed by a translate
            // before drawing.
            GraphicsPath arrowHead = new GraphicsPath(new Point[] {

                new Point(8,-8),
                new Point(0,0),
                new Point(8,8)},
                new byte[] {(byte)PathPointType.Start,
                            (byte)PathPointType.Line,
                            (byte)PathPointType.Line
                }
                );

            // The horizontal run is (13-55)/0.577 = -72.8, which rounds to -73, so the sloped edge
            // reaches x 69+73=142. The points are (69,13),(73,13),(142,51),(142,55),(69,55),
            // giving a 4-pixel-thick slope from the plate top down to the beam top.
            GraphicsPath bdgpK = new GraphicsPath(new Point[] {

                new Point(endplate.Right,endplate.Top),
                new Point(endplate.Right + 4, endplate.Top),
                new Point(endplate.Right - Convert.ToInt16((endplate.Top-r6.Top)/0.577), r6.Top-4),
                new Point(endplate.Right - Convert.ToInt16((endplate.Top-r6.Top)/0.577), r6.Top),
                new Point(endplate.Right , r6.Top),
                new Point(endplate.Right , endplate.Top)},
                new byte[] {(byte)PathPointType.Start,
                            (byte)PathPointType.Line,
                            (byte)PathPointType.Line,
                            (byte)PathPointType.Line,
                            (byte)PathPointType.Line,
                            (byte)PathPointType.Line
                }
                );
            // The mirrored shape reuses the top gap for the bottom. That holds only because the
            // bottom gap, 207-165, is also 42. Its points are
            // (69,207),(73,207),(142,169),(142,165),(69,165).
            GraphicsPath tdgpK = new GraphicsPath(new Point[] {

                new Point(endplate.Right,endplate.Bottom),
                new Point(endplate.Right + 4, endplate.Bottom),
                new Point(endplate.Right - Convert.ToInt16((endplate.Top-r6.Top)/0.577), r6.Bottom + 4),
                new Point(endplate.Right - Convert.ToInt16((endplate.Top-r6.Top)/0.577), r6.Bottom),
                new Point(endplate.Right , r6.Bottom),
                new Point(endplate.Right , endplate.Bottom)},
                new byte[] {(byte)PathPointType.Start,
                            (byte)PathPointType.Line,
                            (byte)PathPointType.Line,
                            (byte)PathPointType.Line,
                            (byte)PathPointType.Line,
                            (byte)PathPointType.Line
                }
                );

            //draw objects on the screen
            g.FillRectangle(angle_BeamBrush, r4);
            g.FillRectangle(angle_SupportBrush, r5);
            g.DrawRectangle(p, r4);
            g.DrawRectangle(p, r5);

            g.FillRectangle(FinPlate, r6);
            g.FillRectangle(column_beamBrush, r7);
            g.DrawRectangle(p, r6);
            g.DrawRectangle(p, r7);

            // The plate is painted after the beam and covers r6's first 3 columns.
            g.FillRectangle(yellowBrush, endplate);
            g.DrawRectangle(p, endplate);
            g.FillPath(yellowBrush, bdgpK);
            g.DrawPath(p, bdgpK);

            g.FillPath(yellowBrush, tdgpK);
            g.DrawPath(p, tdgpK);
            

            g.FillRectangle(redBrush, endplatebolt);
            g.DrawRectangle(p, endplatebolt);
            // The cumulative shifts of 22, 28, 22, 30, 22, 28 and 22 put the eight bolt tops at y
            // 21, 43, 71, 93, 123, 145, 173 and 195: four above the y 110 centre line and four
            // below.
            g.TranslateTransform(0, 22);
            g.FillRectangle(redBrush, endplatebolt);
            g.DrawRectangle(p, endplatebolt);
            g.TranslateTransform(0, 28);
            g.FillRectangle(redBrush, endplatebolt);
            g.DrawRectangle(p, endplatebolt);
            g.TranslateTransform(0, 22);
            g.FillRectangle(redBrush, endplatebolt);
            g.DrawRectangle(p, endplatebolt);

            g.TranslateTransform(0, 30);
            g.FillRectangle(redBrush, endplatebolt);
            g.DrawRectangle(p, endplatebolt);
            g.TranslateTransform(0, 22);
            g.FillRectangle(redBrush, endplatebolt);
            g.DrawRectangle(p, endplatebolt);
            g.TranslateTransform(0, 28);
            g.FillRectangle(redBrush, endplatebolt);
            g.DrawRectangle(p, endplatebolt);
            g.TranslateTransform(0, 22);
            g.FillRectangle(redBrush, endplatebolt);
            g.DrawRectangle(p, endplatebolt);
            g.ResetTransform();

            //Draw centerline
            
            p.DashStyle = DashStyle.Dash;
            // The centre line runs at y 55+110/2 = 110.
            g.DrawLine(p, (float)r6.Left, (float)r6.Top + (float)r6.Height / 2, (float)r6.Right, (float)r6.Top + (float)r6.Height / 2);
            p.DashStyle = DashStyle.Solid;

            //draw Moment and Carrying load
            g.TranslateTransform(8, 0);
            // With the 8-pixel shift, the shaft runs at x 79 from y 20 to 55. The two head strokes
            // meet at (79,55), pointing down onto the beam top, and "P" sits at (84,15).
            g.DrawLine(pen3, r6.Left + 5, r6.Top - 35, r6.Left + 5, r6.Top);
            g.DrawLine(pen3, r6.Left + 5 - 7, r6.Top - 7, r6.Left + 5, r6.Top);
            g.DrawLine(pen3, r6.Left + 5, r6.Top, r6.Left + 5 + 7, r6.Top - 7);
            g.DrawString("P", f1, Brushes.Black, r6.Left +10, r6.Top - 40);
            g.ResetTransform();

            // The box (66,90,40,40) is centred on the y 110 centre line.
            Rectangle M = new Rectangle(r6.Left, r6.Top + r6.Height / 2 - 20, 40, 40);

            // In GDI+ (y down), angle 90 is the bottom of the box, and the negative sweep turns
            // through the right side to the top, drawing the right half-circle.
            g.DrawArc(pen3, M, 90, -180);
            // This moves the chevron tip to (85,129), the arc's bottom end, with the point facing
            // left.
            g.TranslateTransform(M.Left + M.Width / 2 - 1, M.Bottom - 1);
            g.DrawPath(pen3, arrowHead);
            g.ResetTransform();
            g.DrawString("M", f1, Brushes.Black, M.Right, M.Top - 5);

            //write texts
            g.DrawString("CL", f1, Brushes.Black, r6.Right - 105, r6.Top + r6.Height / 2 - 14);
            // "CL" at (190,96) and "Beam" at (183,111) fall on either side of the centre line.
            g.DrawString("Beam", f1, Brushes.Black, r6.Right - 112, r6.Top + r6.Height / 2 + 1);

            g.DrawString("Support", f1, Brushes.Black, r4.Left + 5, r6.Top + 45);

            //dispose
            g.Dispose();
            // The bitmap is returned undisposed for the caller to own; every other drawing object
            // created here is released.
            p.Dispose();
            pen3.Dispose();
            f1.Dispose();

            yellowBrush.Dispose();
            FinPlate.Dispose();
            redBrush.Dispose();
            sf.Dispose();
            column_beamBrush.Dispose();
            angle_BeamBrush.Dispose();
            angle_SupportBrush.Dispose();
            arrowHead.Dispose();
            bdgpK.Dispose();
            tdgpK.Dispose();

            return bmp;
        }
    }
}
