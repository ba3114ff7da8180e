/*
 * Draws one page of a detailed printed report for a moment connection. When loads are not
 * precombined, it shifts the drawing upward and places four graph images with bold underlined
 * captions centred beneath three of them. It then always draws the footer and marks this as the
 * last page.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Drawing.Printing;
using MomentConnectionsManager.Models;

namespace MomentConnectionsManager.Services
{
    public partial class DetailedReportService : ReportService
    {
        public DetailedReportService()
        {
        }

        /// <summary>
        /// The page counter is handed to Footer by reference, so Footer sees the same variable the
        /// caller holds.
        /// </summary>
        public void Page70(PrintPageEventArgs e, MomentConnectionsModel _momentConnectionsModel, ref int page)
        {
            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            StringFormat strFormat3 = new StringFormat();
            strFormat3.Alignment = StringAlignment.Far;

            Font graphBoldFont = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold | FontStyle.Underline);

            if (_momentConnectionsModel.Loads.PreCombined == "n")
            {
                // This shift applies to every later drawing call in this branch. For example, an
                // image placed at y 360 lands at y 240 on the page.
                e.Graphics.TranslateTransform(0, -120); 
                e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                // The size is clamped to at least 1 so the destination rectangle is never empty. A
                // zero-width image is drawn one pixel wide.
                int useImage5Width = Math.Max(_momentConnectionsModel.GraphImages.GraphImage5.Width, 1);
                int useImage5Height = Math.Max(_momentConnectionsModel.GraphImages.GraphImage5.Height, 1);
                e.Graphics.DrawImage(_momentConnectionsModel.GraphImages.GraphImage5, new System.Drawing.Rectangle(130, 360, useImage5Width, useImage5Height),
                       new System.Drawing.Rectangle(0, 0, _momentConnectionsModel.GraphImages.GraphImage5.Width, _momentConnectionsModel.GraphImages.GraphImage5.Height), GraphicsUnit.Pixel);
                // The caption is centred under the image, 20 units below it. For a 300 by 200
                // image, it sits at x 280 and y 580 before the upward shift.
                e.Graphics.DrawString("FRONT VIEW", graphBoldFont, Brushes.Black, 130 + (Convert.ToInt16(useImage5Width / 2)), (Convert.ToInt16(360 + useImage5Height + 20)), strFormat);

                // The destination uses image 5's size rather than image 4's. Image 4 is therefore
                // scaled to match the front view, which is why bicubic interpolation was set.
                e.Graphics.DrawImage(_momentConnectionsModel.GraphImages.GraphImage4, new System.Drawing.Rectangle(490, 360, useImage5Width, useImage5Height),
                       new System.Drawing.Rectangle(0, 0, _momentConnectionsModel.GraphImages.GraphImage4.Width, _momentConnectionsModel.GraphImages.GraphImage4.Height), GraphicsUnit.Pixel);
                e.Graphics.DrawString("SIDE VIEW", graphBoldFont, Brushes.Black, 490 + (Convert.ToInt16(useImage5Width / 2)), (Convert.ToInt16((360 + useImage5Height + 20))), strFormat);

                int useImage6Width = Math.Max(_momentConnectionsModel.GraphImages.GraphImage6.Width, 1);
                int useImage6Height = Math.Max(_momentConnectionsModel.GraphImages.GraphImage6.Height, 1);
                e.Graphics.DrawImage(_momentConnectionsModel.GraphImages.GraphImage6, new System.Drawing.Rectangle(490, 700, useImage6Width, useImage6Height),
                       new System.Drawing.Rectangle(0, 0, _momentConnectionsModel.GraphImages.GraphImage6.Width, _momentConnectionsModel.GraphImages.GraphImage6.Height), GraphicsUnit.Pixel);
                // For a column-flange support, the top-view caption is raised by 25 units. The
                // other branch keeps the usual 20-unit gap below the image.
                if (_momentConnectionsModel.Geometry.SupportType == "Column-Flange")
                {
                    e.Graphics.DrawString("TOP VIEW", graphBoldFont, Brushes.Black, 490 + (Convert.ToInt16(useImage6Width / 2)), Convert.ToInt16((700 + useImage6Height + 20)) - 25, strFormat);
                }
                else
                {
                    e.Graphics.DrawString("TOP VIEW", graphBoldFont, Brushes.Black, 490 + (Convert.ToInt16(useImage6Width / 2)), Convert.ToInt16((700 + useImage6Height + 20)), strFormat);
                }
                int useImage7Width = Math.Max(_momentConnectionsModel.GraphImages.GraphImage7.Width, 1);
                int useImage7Height = Math.Max(_momentConnectionsModel.GraphImages.GraphImage7.Height, 1);
                // Image 7 is drawn to the left of image 6 and gets no caption.
                e.Graphics.DrawImage(_momentConnectionsModel.GraphImages.GraphImage7, new System.Drawing.Rectangle(120, 700, useImage7Width, useImage7Height),
                      new System.Drawing.Rectangle(0, 0, _momentConnectionsModel.GraphImages.GraphImage7.Width, _momentConnectionsModel.GraphImages.GraphImage7.Height), GraphicsUnit.Pixel);
            }
            // The footer is drawn whether or not the graphs were drawn.
            Footer(e, _momentConnectionsModel, ref page);

            // Setting this to false stops the print job after this page.
            e.HasMorePages = false;
            strFormat.Dispose();
            strFormat3.Dispose();
            graphBoldFont.Dispose();
            e.Graphics.Dispose();
        }
        
    }
}
