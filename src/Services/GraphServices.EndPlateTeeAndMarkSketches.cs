/*
 * Renders three fixed schematic sketches as bitmaps. The first shows an I-shaped section bolted
 * through a tall plate with stiffeners. The second shows two half-plates around the same I-shape,
 * with red brackets and leader annotations. The third is a small detail of bars, plates and red
 * marks. Each method runs on its own: it allocates a bitmap, paints background shapes first and
 * annotations last with GDI+, disposes its Graphics, pens, brushes, font and paths, and returns
 * the bitmap for the caller to own. Geometry is hard-coded in pixels, a local s scales only the
 * lengths passed through Convert.ToInt16 (rounded to the nearest integer), and since no state is
 * shared, call order does not matter.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace MomentConnectionsManager.Services
{
    public partial class GraphServices
    {
        //mark graph
        //end plate
        public Image Graph2_EndPlate()
        {
            // Only lengths wrapped in Convert.ToInt16 are scaled, such as plate height and hole
            // size. Hole spacing and label offsets are fixed, so lowering s shrinks the plate but
            // not the bolt rows, which can push holes past its edges.
            double s = 1.1; 
            // 24-bit RGB with no alpha channel. The bitmap is returned undisposed, so the caller
            // must release it.
            Image img = new Bitmap(220, 230, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics g = Graphics.FromImage(img);
            g.Clear(Color.White);
            // This one pen draws outlines, leaders and the dashed centre line, so its DashStyle is
            // switched to dashed and back around that line.
            var PN = new Pen(Color.Black, 1);
            var BF = new Font("Microsoft Sans Serif", 8);
            var BS = new SolidBrush(Color.Yellow);
            var BS2 = new SolidBrush(Color.FromArgb(255, 0, 231, 127));
            var BS5 = new SolidBrush(Color.Turquoise);
            var BS6 = new SolidBrush(Color.Red);

            // c01 is the horizontal centre all parts are laid out around, and r0 is the top of the
            // I-shape.
            var c01 = 100;
            var r0 = 60;
            // Starts at y -2 and is 242 px tall (220 × 1.1), more than the 230-px bitmap, so only
            // its side edges show.
            var web = new Rectangle(c01 - 47, -2, 94, Convert.ToInt16(220*s));
            // Bounding box of the I-shape: x 76–124, y 60–170 (100 × 1.1 = 110 tall). The path
            // below is built from its edges.
            var flange = new System.Drawing.Rectangle(c01-24, r0, 48, Convert.ToInt16(100*s));
            // Extends 42 px (38 × 1.1 rounded) above the I-shape box and 84 px (76 × 1.1 rounded)
            // in total height beyond it, giving x 70–130, y 18–212, so bolt rows fit past both
            // bars.
            var endplate = new System.Drawing.Rectangle(c01 - 30, r0-Convert.ToInt16(38*s), 60, flange.Height + Convert.ToInt16(76*s));
            // Template for every hole: 7 × 7 px (6.6 rounds to 7) at (80, 24), 10 px in from the
            // plate's left edge and 6 px below its top. Copies are placed by translating the
            // Graphics, not by moving this rectangle.
            var bolderhole = new Rectangle(endplate.Left+10, endplate.Top+ 6, Convert.ToInt16(6*s), Convert.ToInt16(6*s));
            // Each strip is 4 px wide and centred on the plate (x 98–102). The upper one fills the
            // 42 px between the plate top and the I-shape top, and the lower one runs from the
            // I-shape bottom (170) to the plate bottom (212).
            var vertstiffupper = new System.Drawing.Rectangle(endplate.Left + endplate.Width/2-2, endplate.Top, 4, Convert.ToInt16(flange.Top - endplate.Top));
            //vertsiff below
            var vertstifflower = new System.Drawing.Rectangle(endplate.Left + endplate.Width/2-2, flange.Bottom, 4,  Convert.ToInt16(endplate.Bottom-flange.Bottom));

            //flange
            GraphicsPath grp = new GraphicsPath(new System.Drawing.Point[]
            {
                new System.Drawing.Point(c01 - flange.Width/2, flange.Top),
                new System.Drawing.Point(c01 + flange.Width/2, flange.Top),
                new System.Drawing.Point(c01 + flange.Width/2, flange.Top + 6),
                new System.Drawing.Point(c01 + 2, flange.Top + 6),
                new System.Drawing.Point(c01 + 2, flange.Bottom - 6),
                new System.Drawing.Point(c01 + flange.Width/2, flange.Bottom - 6),
                new System.Drawing.Point(c01 + flange.Width/2, flange.Bottom),
                new System.Drawing.Point(c01 - flange.Width/2, flange.Bottom),
                new System.Drawing.Point(c01 - flange.Width/2, flange.Bottom - 6),
                new System.Drawing.Point(c01 - 2, flange.Bottom - 6),
                new System.Drawing.Point(c01 - 2, flange.Top + 6),
                new System.Drawing.Point(c01 - flange.Width/2, flange.Top + 6),
                new System.Drawing.Point(c01 - flange.Width/2, flange.Top)
            }, new byte[] { 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 });

            // Layers are painted back to front: background rectangle, plate, strips, I-shape, then
            // holes. Each later fill hides the earlier ones where they overlap.
            g.FillRectangle(BS5, web);
            g.DrawRectangle(PN, web);

            g.FillRectangle(BS, endplate);
            g.DrawRectangle(PN, endplate);

            g.FillRectangle(BS, vertstiffupper);
            g.DrawRectangle(PN, vertstiffupper);

            g.FillRectangle(BS, vertstifflower);
            g.DrawRectangle(PN, vertstifflower);

            g.FillPath(BS2, grp);
            g.DrawPath(PN, grp);

            // Left column of eight holes. TranslateTransform accumulates, so offsets 22, 28, 22,
            // 30, 22, 28, 22 give hole tops at y 24, 46, 74, 96, 126, 148, 176 and 198. The 28-px
            // gaps straddle the top bar (60–66) and bottom bar (164–170), and the last hole ends
            // at 205, inside the plate bottom of 212.
            g.FillEllipse(BS6, bolderhole);
            g.DrawEllipse(PN, bolderhole);
            g.TranslateTransform(0, 22);
            g.FillEllipse(BS6, bolderhole);
            g.DrawEllipse(PN, bolderhole);
            g.TranslateTransform(0, 28);
            g.FillEllipse(BS6, bolderhole);
            g.DrawEllipse(PN, bolderhole);
            g.TranslateTransform(0, 22);
            g.FillEllipse(BS6, bolderhole);
            g.DrawEllipse(PN, bolderhole);
            g.TranslateTransform(0, 30);
            g.FillEllipse(BS6, bolderhole);
            g.DrawEllipse(PN, bolderhole);
            g.TranslateTransform(0, 22);
            g.FillEllipse(BS6, bolderhole);
            g.DrawEllipse(PN, bolderhole);
            g.TranslateTransform(0, 28);
            g.FillEllipse(BS6, bolderhole);
            g.DrawEllipse(PN, bolderhole);
            g.TranslateTransform(0, 22);
            g.FillEllipse(BS6, bolderhole);
            g.DrawEllipse(PN, bolderhole);

            // Must reset before the second column, or its offsets would be added to the 174 px
            // already applied.
            g.ResetTransform();

            // Shifts the same template 32 px right (60 − 28), to x 112–119, which leaves 11 px to
            // the plate edge at 130. The vertical sequence then repeats the left column's exactly.
            g.TranslateTransform(endplate.Width - 28, 0);
            g.FillEllipse(BS6, bolderhole);
            g.DrawEllipse(PN, bolderhole);
            g.TranslateTransform(0, 22);
            g.FillEllipse(BS6, bolderhole);
            g.DrawEllipse(PN, bolderhole);
            g.TranslateTransform(0, 28);
            g.FillEllipse(BS6, bolderhole);
            g.DrawEllipse(PN, bolderhole);
            g.TranslateTransform(0, 22);
            g.FillEllipse(BS6, bolderhole);
            g.DrawEllipse(PN, bolderhole);
            g.TranslateTransform(0, 30);
            g.FillEllipse(BS6, bolderhole);
            g.DrawEllipse(PN, bolderhole);
            g.TranslateTransform(0, 22);
            g.FillEllipse(BS6, bolderhole);
            g.DrawEllipse(PN, bolderhole);
            g.TranslateTransform(0, 28);
            g.FillEllipse(BS6, bolderhole);
            g.DrawEllipse(PN, bolderhole);
            g.TranslateTransform(0, 22);
            g.FillEllipse(BS6, bolderhole);
            g.DrawEllipse(PN, bolderhole);

            g.ResetTransform();


            // Dashed line at the I-shape's mid-height, y = 60 + 110 / 2 = 115, from x 26 to 178.
            // The CL and Beam labels sit just above and below its right end.
            PN.DashStyle = DashStyle.Dash;
            g.DrawLine(PN, flange.Left - 50, flange.Top + flange.Height/2, flange.Right+54, flange.Top + flange.Height/2);
            PN.DashStyle = DashStyle.Solid;
            g.DrawString("CL", BF, Brushes.Black, flange.Right + 54 - 20, flange.Top + flange.Height/2 - 13);
            g.DrawString("Beam", BF, Brushes.Black, flange.Right + 54 - 25, flange.Top + flange.Height/2 + 2);

            // Dimension above the plate. Extension ticks rise from y 13 to 2 at x 119 (130 − 11,
            // the outer edge of the right hole column) and at the plate edge, x 130. The dimension
            // line at y 6 overshoots both, and two 45° slashes mark its ends.
            g.DrawLine(PN, endplate.Right - Convert.ToInt16(10*s), endplate.Top - 5, endplate.Right - Convert.ToInt16(10*s), endplate.Top - 16);
            g.DrawLine(PN, endplate.Right, endplate.Top - 5, endplate.Right, endplate.Top - 16);
            g.DrawLine(PN, endplate.Right - Convert.ToInt16(10*s) - 4, endplate.Top - 16 + 4, endplate.Right + 4, endplate.Top - 16 + 4);
            g.DrawLine(PN, endplate.Right-Convert.ToInt16(10*s) - 3, endplate.Top - 16 + 4 + 3, endplate.Right - Convert.ToInt16(10*s) + 3, endplate.Top - 16 + 4 - 3);
            g.DrawLine(PN, endplate.Right - 3, endplate.Top - 16 + 4 + 3, endplate.Right + 3, endplate.Top - 16 + 4 - 3);
            g.DrawString("Edge", BF, Brushes.Black, endplate.Right + 5, endplate.Top - 15);

            //upper bolts
            g.TranslateTransform(-15, 20);
            // With the (-15, 20) shift, the leader starts at (87, 170) on the bottom edge of the
            // lower bar and bends into a reference line at y 195. The next three strokes draw a
            // small open arrowhead at the start point.
            g.DrawLine(PN, c01 + 2, flange.Bottom - 20, c01 + 30, flange.Bottom+5);
            g.DrawLine(PN, c01 + 30, flange.Bottom+5, c01 + 50+20, flange.Bottom+5);
            g.DrawLine(PN, c01 + 2, flange.Bottom - 20, c01 + 2 + 4, flange.Bottom - 20+7);
            g.DrawLine(PN, c01 + 2, flange.Bottom - 20, c01 + 2 +7, flange.Bottom -20+ 3);
            g.DrawLine(PN, c01 + 2+4, flange.Bottom - 20+6, c01 + 2+ 7, flange.Bottom -20+ 3);
            // A vertical and a slanted stroke meet 15 px below the reference line, closing a
            // triangle with it. The two diagonals at the line's right end open into a fork, where
            // the two-line label is written.
            g.DrawLine(PN, c01 + 50, flange.Bottom+5, c01 + 50, flange.Bottom + 5 + 15);
            g.DrawLine(PN, c01 + 50, flange.Bottom+5, c01 + 50 + 10, flange.Bottom + 5 + 15);
            g.DrawLine(PN, c01 + 50+20, flange.Bottom+5, c01 + 50+20 + 10, flange.Bottom+5 + 10);
            g.DrawLine(PN, c01 + 50 + 20, flange.Bottom+5, c01 + 50+20 + 10, flange.Bottom+5 - 10);
            g.DrawString("Each", BF, Brushes.Black, c01 + 50+20+10, flange.Bottom+5 - 13);
            g.DrawString("Flange", BF, Brushes.Black, c01 + 50+20+10, flange.Bottom + 5);

            // Reset so the next leader's shift is not added to (-15, 20).
            g.ResetTransform();

            // Second leader, shifted (-3, -70). Its arrow tip lands at (95, 122) beside the left
            // side of the stem, its reference line runs left to x 25 at y 142, and triangles sit
            // both above and below that line at x 47–57, labelled w.
            g.TranslateTransform(-3, -70);
            g.DrawLine(PN, c01-2, endplate.Bottom - 20, c01-2-25, endplate.Bottom);
            g.DrawLine(PN, c01-2-25, endplate.Bottom, c01-2-25-45, endplate.Bottom);
            g.DrawLine(PN, c01 - 2, endplate.Bottom - 20, c01 - 2 - 4, endplate.Bottom - 20 + 7);
            g.DrawLine(PN, c01 - 2, endplate.Bottom - 20, c01 - 2 - 7, endplate.Bottom - 20 + 3);
            g.DrawLine(PN, c01 - 2 - 4, endplate.Bottom - 20 + 6, c01 - 2 - 7, endplate.Bottom - 20 + 3);
            g.DrawLine(PN, c01-45-5, endplate.Bottom, c01-45-5, endplate.Bottom + 10);
            g.DrawLine(PN, c01-35-5, endplate.Bottom, c01-45-5, endplate.Bottom + 10);
            g.DrawLine(PN, c01-45-5, endplate.Bottom, c01-45-5, endplate.Bottom - 10);
            g.DrawLine(PN, c01-35-5, endplate.Bottom, c01-45-5, endplate.Bottom - 10);
            g.DrawString("w", BF, Brushes.Black, c01-60-5, endplate.Bottom);

            // Only the drawing objects are released here; img is handed back to the caller intact.
            g.Dispose();
            PN.Dispose();
            BF.Dispose();
            BS.Dispose();
            BS2.Dispose();
            BS6.Dispose();
            BS5.Dispose();
            grp.Dispose();
            return img;

        }

        public Image Graph2b()
        {
            // Scales the background height, the I-shape height (130 px, y 40–170) and the plates'
            // height (65 × 1.3).
            double s = 1.3;
            Image img = new Bitmap(220, 200, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics g = Graphics.FromImage(img);
            g.Clear(Color.WhiteSmoke);
            var PN = new Pen(Color.Black, 1);
            var PN3 = new Pen(Color.Red, 2);
            var BF = new Font("Microsoft Sans Serif", 8);
            var BS = new SolidBrush(Color.Yellow);
            var BS2 = new SolidBrush(Color.FromArgb(255, 0, 231, 127));
            var BS5 = new SolidBrush(Color.Turquoise);

            var c01 = 100;
            var r0 = 40;
            // 260 px tall from y -2, again running past the 200-px bitmap.
            System.Drawing.Rectangle web = new System.Drawing.Rectangle(c01 - 47, -2, 94, Convert.ToInt16(200*s));
            System.Drawing.Rectangle flange = new System.Drawing.Rectangle(c01-24, r0, 48, Convert.ToInt16(100*s));
            // Left plate, x 61–98, starting 13 px below the I-shape top. The right plate is this
            // same rectangle drawn with a 32-px shift (x 93–130), so the two overlap by 5 px and
            // the later one covers the left one's right border.
            System.Drawing.Rectangle endplate = new System.Drawing.Rectangle(c01 - 39, r0+13, 37, Convert.ToInt16(65*s));
            // Same left, top and height but 32 wide, and only outlined, so its right edge
            // coincides with x 93, the shifted plate's left edge.
            System.Drawing.Rectangle endplate2 = new System.Drawing.Rectangle(c01 - 39, endplate.Top, 32, Convert.ToInt16(65*s));
            //flange
            GraphicsPath grp = new GraphicsPath(new System.Drawing.Point[]
            {
                new System.Drawing.Point(c01 - flange.Width/2, flange.Top),
                new System.Drawing.Point(c01 + flange.Width/2, flange.Top),
                new System.Drawing.Point(c01 + flange.Width/2, flange.Top + 6),
                new System.Drawing.Point(c01 + 2, flange.Top + 6),
                new System.Drawing.Point(c01 + 2, flange.Bottom - 6),
                new System.Drawing.Point(c01 + flange.Width/2, flange.Bottom - 6),
                new System.Drawing.Point(c01 + flange.Width/2, flange.Bottom),
                new System.Drawing.Point(c01 - flange.Width/2, flange.Bottom),
                new System.Drawing.Point(c01 - flange.Width/2, flange.Bottom - 6),
                new System.Drawing.Point(c01 - 2, flange.Bottom - 6),
                new System.Drawing.Point(c01 - 2, flange.Top + 6),
                new System.Drawing.Point(c01 - flange.Width/2, flange.Top + 6),
                new System.Drawing.Point(c01 - flange.Width/2, flange.Top)
            }, new byte[] { 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 });

            // The plates are painted before the I-shape, so the stem and bars cover their middle
            // and yellow shows on each side.
            g.FillRectangle(BS5, web);
            g.DrawRectangle(PN, web);

            g.FillRectangle(BS, endplate);
            g.DrawRectangle(PN, endplate);

            g.DrawRectangle(PN, endplate2);

            g.TranslateTransform(32, 0);
            g.FillRectangle(BS, endplate);
            g.DrawRectangle(PN, endplate);

            // Reset before drawing the path, whose points are absolute coordinates.
            g.ResetTransform();

            g.FillPath(BS2, grp);
            g.DrawPath(PN, grp);
            g.TranslateTransform(0, 28);
            g.TranslateTransform(0, 28);
            g.ResetTransform();

            // Centre line at y 40 + 65 = 105. The CL and Beam labels are placed right of the
            // background rectangle, from x 157.
            PN.DashStyle = DashStyle.Dash;
            g.DrawLine(PN, flange.Left - 50, flange.Top + flange.Height/2, flange.Right+54, flange.Top + flange.Height/2);
            PN.DashStyle = DashStyle.Solid;
            g.DrawString("CL", BF, Brushes.Black, web.Right+10, endplate.Top+2+22+15);
            g.DrawString("Beam", BF, Brushes.Black, web.Right+5, endplate.Top+2+22+15+14);
            // Tee label at x 28, left of the background. A short line at y 80 from x 51 to 71
            // leads from it into the left plate.
            g.DrawString("Tee", BF, Brushes.Black, web.Left-25, endplate.Top+20);
            g.DrawLine(PN, web.Left-2, endplate.Top+27, endplate.Left+10, endplate.Top+27);
            g.DrawString("Support", BF, Brushes.Black, endplate.Right-18, flange.Bottom + 10);

            // Red 2-px bracket outside the left plate: a vertical just left of its edge, a 12-px
            // leg along the top and a 20-px leg along the bottom.
            g.DrawLine(PN3, endplate.Left-1, endplate.Bottom+2, endplate.Left-1, endplate.Top-2);
            g.DrawLine(PN3, endplate.Left-2, endplate.Top-1, endplate.Left+10, endplate.Top-1);
            g.DrawLine(PN3, endplate.Left-2, endplate.Bottom+2, endplate.Left+18, endplate.Bottom+2);

            // Mirror bracket. Under the 32-px shift, endplate.Right + 2 lands at x 132, just
            // outside the right plate, and the legs point back left.
            g.TranslateTransform(32, 0);
            g.DrawLine(PN3, endplate.Right+2, endplate.Bottom+2, endplate.Right+2, endplate.Top-2);
            g.DrawLine(PN3, endplate.Right+3, endplate.Top-1, endplate.Right-10, endplate.Top-1);
            g.DrawLine(PN3, endplate.Right+3, endplate.Bottom+2, endplate.Right-18, endplate.Bottom+2);
            g.ResetTransform();

            // Leader with an open arrowhead from 2 px left of the left plate, 20 px above its
            // bottom, bending into a reference line along the plate's bottom. That line runs to x
            // -9, so its far end is clipped, and the strokes at x 16–26 make a triangle below it,
            // labelled w.
            g.DrawLine(PN, endplate.Left-2, endplate.Bottom - 20, endplate.Left-25, endplate.Bottom);
            g.DrawLine(PN, endplate.Left-25, endplate.Bottom, endplate.Left-25-45, endplate.Bottom);
            g.DrawLine(PN, endplate.Left-2, endplate.Bottom - 20, endplate.Left-2 - 4, endplate.Bottom - 20 + 7);
            g.DrawLine(PN, endplate.Left-2, endplate.Bottom - 20, endplate.Left-2 - 7, endplate.Bottom - 20 + 3);
            g.DrawLine(PN, endplate.Left-2 - 4, endplate.Bottom - 20 + 6, endplate.Left-2 - 7, endplate.Bottom - 20 + 3);
            g.DrawLine(PN, endplate.Left-25-20, endplate.Bottom, endplate.Left-25-20, endplate.Bottom+10);
            g.DrawLine(PN, endplate.Left-25-10, endplate.Bottom, endplate.Left-25-20, endplate.Bottom+10);
            g.DrawString("w", BF, Brushes.Black, endplate.Left - 25-35, endplate.Bottom);

            g.TranslateTransform(15, 22);
            g.DrawLine(PN, endplate.Left-2, endplate.Bottom - 20, endplate.Left-25-5, endplate.Bottom+10);
            g.DrawLine(PN, endplate.Left-25-5, endplate.Bottom+10, endplate.Left-25-45, endplate.Bottom+10);
            g.DrawLine(PN, endplate.Left-2, endplate.Bottom - 20, endplate.Left-2 - 4, endplate.Bottom - 20 + 7);
            g.DrawLine(PN, endplate.Left-2, endplate.Bottom - 20, endplate.Left-2 - 7, endplate.Bottom - 20 + 3);
            g.DrawLine(PN, endplate.Left-2 - 4, endplate.Bottom - 20 + 6, endplate.Left-2 - 7, endplate.Bottom - 20 + 3);
            g.DrawLine(PN, endplate.Left-25-5-25, endplate.Bottom+10, endplate.Left-25-5-25, endplate.Bottom+10+10);
            g.DrawLine(PN, endplate.Left-25-5-15, endplate.Bottom+10, endplate.Left-25-5-25, endplate.Bottom+10+10);
            g.DrawString("w", BF, Brushes.Black, endplate.Left - 25 -45 , endplate.Bottom+10);
            g.DrawString("k", BF, Brushes.Black, endplate.Left - 25-17, endplate.Bottom + 10);

            g.ResetTransform();

            // Unshifted third leader: the tip at (66, 51) touches the red top leg just above the
            // plate and rises 18 px to a reference line at y 33. w and 2w label the triangle
            // beneath it.
            g.DrawLine(PN, endplate.Left+5, endplate.Top - 2, endplate.Left+5-20, endplate.Top-2 - 18);
            g.DrawLine(PN, endplate.Left+5-20, endplate.Top-2 - 18, endplate.Left+5-20-55, endplate.Top-2 - 18);
            g.DrawLine(PN, endplate.Left+5, endplate.Top-2, endplate.Left+5-4, endplate.Top-2 - 7);
            g.DrawLine(PN, endplate.Left+5, endplate.Top-2, endplate.Left+5-7, endplate.Top-2 - 4);
            g.DrawLine(PN, endplate.Left+5-4, endplate.Top-2 - 7, endplate.Left+5-7, endplate.Top-2 - 4);
            g.DrawLine(PN, endplate.Left-45, endplate.Top-2 - 18, endplate.Left-45, endplate.Top-2 - 18+10);
            g.DrawLine(PN, endplate.Left-35, endplate.Top-2 - 18, endplate.Left-45, endplate.Top-2 - 18+10);
            g.DrawString("w", BF, Brushes.Black, endplate.Left - 45-15, endplate.Top-2 - 18+1);
            g.DrawString("2w", BF, Brushes.Black, endplate.Left - 45+11, endplate.Top-2 - 18+1);

            g.Dispose();
            PN.Dispose();
            PN3.Dispose();
            BF.Dispose();
            BS.Dispose();
            BS2.Dispose();
            BS5.Dispose();
            grp.Dispose();
            return img;

        }

        public Image Graph3()
        {
            // Nearly every length is a multiple of s rounded to a whole pixel, so parts come out
            // near 70% of their written sizes.
            double s = 0.7;
            // Small 100 × 70 bitmap; much of the geometry runs past it and is clipped.
            Image img = new Bitmap(100, 70, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics g = Graphics.FromImage(img);
            g.Clear(Color.WhiteSmoke);
            var PN = new Pen(Color.Black, 1);
            var BS = new SolidBrush(Color.Yellow);
            var BS2 = new SolidBrush(Color.FromArgb(255, 0, 231, 127));
            var BS4 = new SolidBrush(Color.DarkTurquoise);
            var BS6 = new SolidBrush(Color.Red);
            var BS7 = new SolidBrush(Color.WhiteSmoke);

            var p1 = 35;
            var r0 = 33;
            // Vertical reference at x 35. It is never painted; web.Right is only the anchor that
            // the other parts are offset from.
            var web = new System.Drawing.Rectangle(p1, -2, Convert.ToInt16(5 * s), Convert.ToInt16(200 * s));
            // Horizontal bar starting about 6 px right of web.Right at y 33. At 140 px long it
            // runs off the right edge, and it is drawn with a further 4-px shift.
            var colFlange = new System.Drawing.Rectangle(Convert.ToInt16(web.Right + 9 * s), r0, Convert.ToInt16(200 * s), Convert.ToInt16(5 * s));
            // flangeR and mR sit at the origin and are positioned by transforms when drawn.
            var flangeR = new System.Drawing.Rectangle(0, 0, Convert.ToInt16(4 * s), Convert.ToInt16(16 * s));
            var mR = new Rectangle(0, 0, Convert.ToInt16(4 * s), Convert.ToInt16(18 * s));
            // flangeL and web2L are filled with the background colour, masking a 7-px strip at the
            // left edge and, after an 88-px shift, a 12-px strip at the right. Bars running off
            // either side therefore appear to stop short of the border.
            var flangeL = new System.Drawing.Rectangle(0, 0, 7, 70);

            var web2L = new System.Drawing.Rectangle(0, 0, 12, 70);
            // Yellow outline: a 4-px vertical bar from 17 px above to 21 px below
            // colFlange.Bottom, plus a 4-px leg under colFlange reaching web.Right + 25. With s =
            // 0.7, 6·s→4, 36·s→25, 30·s→21 and 24·s→17.
            GraphicsPath boltPlatel3 = new GraphicsPath(new System.Drawing.Point[] { new Point(web.Right + Convert.ToInt16(6 * s), colFlange.Bottom), new Point(web.Right + Convert.ToInt16(36 * s), colFlange.Bottom), new Point(web.Right + Convert.ToInt16(36 * s), colFlange.Bottom + Convert.ToInt16(6 * s)), new Point(web.Right + Convert.ToInt16(6 * s), (colFlange.Bottom + Convert.ToInt16(6 * s))), new Point(web.Right + Convert.ToInt16(6 * s), colFlange.Bottom + Convert.ToInt16(30 * s)), new Point(web.Right, colFlange.Bottom + Convert.ToInt16(30 * s)), new Point(web.Right, colFlange.Bottom - Convert.ToInt16(24 * s)), new Point(web.Right + Convert.ToInt16(6 * s), colFlange.Bottom - Convert.ToInt16(24 * s)), new Point(web.Right + Convert.ToInt16(6 * s), colFlange.Bottom) }, new byte[] { 0, 1, 1, 1, 1, 1, 1, 1, 1 });
            // Turquoise T on its side: a 5-px bar just left of web.Right spanning colFlange
            // mid-height ± 28 (40·s). Its arm is 4 px thick (±2, from 2.6·s) and reaches 70 px
            // further left, past the bitmap edge.
            GraphicsPath boltPlater = new GraphicsPath(new System.Drawing.Point[] {new System.Drawing.Point(web.Right, (colFlange.Top + (colFlange.Height/2 - Convert.ToInt16(40*s)))),
                                                                                    new System.Drawing.Point(web.Right, colFlange.Top + (colFlange.Height/2 + Convert.ToInt16(40*s))),
                                                                                    new System.Drawing.Point( web.Right - Convert.ToInt16(7*s),
                                                                                    colFlange.Top + (colFlange.Height/2 + Convert.ToInt16(40*s))), new System.Drawing.Point(web.Right - Convert.ToInt16(7*s),
                                                                                    colFlange.Top + (colFlange.Height/2 +Convert.ToInt16(2.6*s))),new System.Drawing.Point(web.Right - Convert.ToInt16(7*s) - 70, colFlange.Top + (colFlange.Height/2 +Convert.ToInt16(2.6*s))),new System.Drawing.Point(web.Right - Convert.ToInt16(7*s) - 70, colFlange.Top + (colFlange.Height/2 - Convert.ToInt16(2.6*s))),new System.Drawing.Point( web.Right - Convert.ToInt16(7*s), colFlange.Top + (colFlange.Height/2 - Convert.ToInt16(2.6*s))),new System.Drawing.Point(web.Right - Convert.ToInt16(7*s), (colFlange.Top + (colFlange.Height/2 - Convert.ToInt16(40*s)))), new System.Drawing.Point(web.Right, (colFlange.Top + (colFlange.Height/2 - Convert.ToInt16(40*s))))}, new byte[] { 0, 1, 1, 1, 1, 1, 1,1,1});
            g.FillPath(BS4, boltPlater);
            g.DrawPath(PN, boltPlater);
            g.TranslateTransform(Convert.ToInt16(6 * s), 0);
            g.FillRectangle(BS2, colFlange);
            g.DrawRectangle(PN, colFlange);
            g.ResetTransform();
            // The masks follow the turquoise T and colFlange but precede the yellow and red parts,
            // so only the first two are trimmed.
            g.FillRectangle(BS7, flangeL);
            g.TranslateTransform(88, 0);
            g.FillRectangle(BS7, web2L);
            g.ResetTransform();
            g.FillPath(BS, boltPlatel3);
            g.DrawPath(PN, boltPlatel3);
            // Red 3 × 11 mark at web.Right + 16 (23·s), starting 2 px above colFlange.Top (3·s
            // rounds to 2). It therefore crosses colFlange and the yellow leg beneath it.
            g.TranslateTransform(web.Right + Convert.ToInt16(23 * s), Convert.ToInt16(colFlange.Top - 3 * s));
            g.FillRectangle(BS6, flangeR);
            g.DrawRectangle(PN, flangeR);
            g.ResetTransform();

            // The 90° rotation maps (x, y) to (-y, x) before the translation. The 3 × 13 rectangle
            // thus lies flat, extending 13 px left of the anchor, from about web.Right − 7 to
            // web.Right + 6, 13 px below colFlange.Bottom, and crosses both vertical bars.
            g.TranslateTransform(Convert.ToInt16(web.Right + 8 * s), Convert.ToInt16(colFlange.Bottom + 18 * s));
            g.RotateTransform(90);
            g.FillRectangle(BS6, mR);
            g.DrawRectangle(PN, mR);
            g.ResetTransform();

            g.TranslateTransform(web.Right + Convert.ToInt16(17 * s), Convert.ToInt16(colFlange.Top - 7 * s));
            g.ResetTransform();


            // Same horizontal mark 12 px above colFlange.Bottom (17·s = 11.9 rounds to 12), also
            // crossing both vertical bars.
            g.TranslateTransform(Convert.ToInt16(web.Right + 8 * s), Convert.ToInt16(colFlange.Bottom - 17 * s));
            g.RotateTransform(90);
            g.FillRectangle(BS6, mR);
            g.DrawRectangle(PN, mR);
            g.ResetTransform();
            // Only drawing objects are disposed; img goes back to the caller.
            g.Dispose();
            PN.Dispose();
            BS.Dispose();
            BS2.Dispose();
            BS6.Dispose();
            BS4.Dispose();
            BS7.Dispose();
            boltPlatel3.Dispose();
            boltPlater.Dispose();
            return img;

        }
    }
}
