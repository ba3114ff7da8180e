/*
 * Prints a PrintDocument onto bitmaps without a printer and reads the pixels back for the report
 * and graph tests. Print raises the document's protected hooks by reflection on blank letter-size
 * pages; Any, Colors and Same then let tests look for a colour in a fixed area, count colours or
 * compare two images pixel by pixel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using Xunit;

// Mono's System.Drawing and Windows Forms are not safe to use from two threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MomentConnectionsManager.Tests
{
    /// <summary>
    /// Prints documents on bitmaps and reads their pixels.
    /// </summary>
    internal static class Drawing
    {
        /// <summary>
        /// Raises the document's own BeginPrint, then PrintPage on a new letter-size page until a
        /// page asks for no more.
        /// </summary>
        public static List<Bitmap> Print(PrintDocument document)
        {
            // BeginPrint is raised first, as in a real print job, so the document's setup runs
            // before its first page.
            Raise(document, "OnBeginPrint", new PrintEventArgs());
            List<Bitmap> pages = new();
            PrintPageEventArgs e;
            // The five-page cap ends the loop should a document keep HasMorePages set.
            do
            {
                // 850 by 1100 is a letter page at the PrintDocument's 100 units per inch; the
                // margin box leaves one inch on each side, 100 + 650 + 100 = 850.
                Bitmap page = new(850, 1100);
                Graphics graphics = Graphics.FromImage(page);
                graphics.Clear(Color.White);
                e = new PrintPageEventArgs(graphics, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), null);
                Raise(document, "OnPrintPage", e);
                pages.Add(page);
            }
            while (e.HasMorePages && pages.Count < 5);
            return pages;
        }

        private static void Raise(PrintDocument document, string method, EventArgs e)
        {
            // Invoking the base method on the instance still dispatches to any override.
            typeof(PrintDocument).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(document, new object[] { e });
        }

        public static bool Red(Color c) => c.R > 150 && c.G < 100 && c.B < 100;

        public static bool Green(Color c) => c.G > 90 && c.R < 80 && c.B < 80;

        /// <summary>
        /// Stops at the first passing pixel; an empty area gives false.
        /// </summary>
        public static bool Any(Image image, Rectangle area, Func<Color, bool> test)
        {
            Bitmap bitmap = (Bitmap)image;
            for (int x = area.Left; x < area.Right; x++)
            {
                for (int y = area.Top; y < area.Bottom; y++)
                {
                    if (test(bitmap.GetPixel(x, y)))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Counts the distinct colours of an image: a blank one has one.
        /// </summary>
        public static int Colors(Image image)
        {
            Bitmap bitmap = (Bitmap)image;
            HashSet<int> colors = new();
            for (int x = 0; x < bitmap.Width; x++)
            {
                for (int y = 0; y < bitmap.Height; y++)
                {
                    // ToArgb keeps alpha, so pixels differing only in transparency count as
                    // separate colours.
                    colors.Add(bitmap.GetPixel(x, y).ToArgb());
                }
            }
            return colors.Count;
        }

        public static bool Same(Image first, Image second)
        {
            Bitmap a = (Bitmap)first;
            Bitmap b = (Bitmap)second;
            // Checking sizes first keeps GetPixel on b inside its bounds.
            if (a.Size != b.Size)
            {
                return false;
            }
            for (int x = 0; x < a.Width; x++)
            {
                for (int y = 0; y < a.Height; y++)
                {
                    if (a.GetPixel(x, y) != b.GetPixel(x, y))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
