/*
 * Draws the final condensed-report page: four view images from the model's GraphImages laid out in
 * a two-by-two grid, with centered captions under three of them, then the footer. Page3 runs
 * inside a PrintPage handler. It shifts the whole page up by 120 units, sizes each drawing box
 * from an image's own pixel size, and sets HasMorePages to false so printing stops after this
 * page.
 */
using MomentConnectionsManager.Models;
using System;
using System.Drawing;
using System.Drawing.Printing;

namespace MomentConnectionsManager.Services
{
    public partial class CondensedReportService:ReportService
    {
        #region Page3
        public void Page3(PrintPageEventArgs e, MomentConnectionsModel _momentConnectionsModel, ref int page)
        {
            StringFormat _stringFormatCenter = new StringFormat();
            _stringFormatCenter.Alignment = StringAlignment.Center;

            StringFormat _stringFormatRight = new StringFormat();
            _stringFormatRight.Alignment = StringAlignment.Far;

            Font _fontHeading = new Font("Microsoft Sans Serif", 10.0F, FontStyle.Bold | FontStyle.Underline);

            // Moves the origin up 120 units, so every y coordinate below prints 120 units higher;
            // the top row at 360 lands at 240.
            e.Graphics.TranslateTransform(0, -120);
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            int _graphImageWidth;
            int _graphImageHeight;

            // FRONT VIEW
            _graphImageWidth = System.Math.Max(_momentConnectionsModel.GraphImages.GraphImage5.Width, 1);
            // Max with 1 keeps each box at least one pixel wide and tall even if the image reports
            // a zero size.
            _graphImageHeight = System.Math.Max(_momentConnectionsModel.GraphImages.GraphImage5.Height, 1);
            e.Graphics.DrawImage(_momentConnectionsModel.GraphImages.GraphImage5, new Rectangle(130, 360, _graphImageWidth, _graphImageHeight), new Rectangle(0, 0, _momentConnectionsModel.GraphImages.GraphImage5.Width, _momentConnectionsModel.GraphImages.GraphImage5.Height), GraphicsUnit.Pixel);
            // The caption's x is the box's left edge plus half its width, centered by the format,
            // so a 300-pixel-wide image gives x = 280. Its y sits 20 units below the box's bottom
            // edge.
            e.Graphics.DrawString("FRONT VIEW", _fontHeading, Brushes.Black, 130 + Convert.ToInt16(_graphImageWidth / 2), Convert.ToInt16(360 + _graphImageHeight + 20), _stringFormatCenter);

            // SIDE VIEW
            e.Graphics.DrawImage(_momentConnectionsModel.GraphImages.GraphImage4, new Rectangle(490, 360, _graphImageWidth, _graphImageHeight), new Rectangle(0, 0, _momentConnectionsModel.GraphImages.GraphImage4.Width, _momentConnectionsModel.GraphImages.GraphImage4.Height), GraphicsUnit.Pixel);
            // The side view was drawn into a box the size of the front view image, so its caption
            // uses that same width and height.
            e.Graphics.DrawString("SIDE VIEW", _fontHeading, Brushes.Black, 490 + Convert.ToInt16(_graphImageWidth / 2), Convert.ToInt16(360 + _graphImageHeight + 20), _stringFormatCenter);


            // TOP VIEW
            int _graphImageWidth1 = System.Math.Max(_momentConnectionsModel.GraphImages.GraphImage6.Width, 1);
            int _graphImageHeight1 = System.Math.Max(_momentConnectionsModel.GraphImages.GraphImage6.Height, 1);
            e.Graphics.DrawImage(_momentConnectionsModel.GraphImages.GraphImage6, new Rectangle(490, 700, _graphImageWidth1, _graphImageHeight1), new Rectangle(0, 0, _momentConnectionsModel.GraphImages.GraphImage6.Width, _momentConnectionsModel.GraphImages.GraphImage6.Height), GraphicsUnit.Pixel);
            // For Column-Flange supports the caption is raised 25 units toward the image.
            if (_momentConnectionsModel.Geometry.SupportType == "Column-Flange")
            {
                e.Graphics.DrawString("TOP VIEW", _fontHeading, Brushes.Black, 490 + Convert.ToInt16(_graphImageWidth1 / 2), Convert.ToInt16(700 + _graphImageHeight1 + 20) - 25, _stringFormatCenter);
            }
            else
            {
                e.Graphics.DrawString("TOP VIEW", _fontHeading, Brushes.Black, 490 + Convert.ToInt16(_graphImageWidth1 / 2), Convert.ToInt16(700 + _graphImageHeight1 + 20), _stringFormatCenter);
            }

            int _graphImageWidth2 = System.Math.Max(_momentConnectionsModel.GraphImages.GraphImage7.Width, 1);
            int _graphImageHeight2 = System.Math.Max(_momentConnectionsModel.GraphImages.GraphImage7.Height, 1);
            // The fourth image fills the bottom-left cell and has no caption.
            e.Graphics.DrawImage(_momentConnectionsModel.GraphImages.GraphImage7, new Rectangle(120, 700, _graphImageWidth2, _graphImageHeight2), new Rectangle(0, 0, _momentConnectionsModel.GraphImages.GraphImage7.Width, _momentConnectionsModel.GraphImages.GraphImage7.Height), GraphicsUnit.Pixel);


            Footer(e, _momentConnectionsModel, ref page);

            // Clearing this ends the print job after this page.
            e.HasMorePages = false;
            // Frees the objects created at the top of the method, then the page's Graphics.
            _stringFormatCenter.Dispose();
            _stringFormatRight.Dispose();
            _fontHeading.Dispose();
            e.Graphics.Dispose();
        }
        #endregion

    }
}
