/*
 * Renders the report graphs into the model's image slots and draws each printed page's header and
 * footer. DrawGraphImages picks the view methods from the connection and shear types and stores
 * their bitmaps in the model's GraphImages. Header and Footer only read the model and draw on the
 * print event's Graphics between x 100 and 750. Fonts and string formats are created per call and
 * disposed before returning.
 */
using System;
using System.Drawing.Printing;
using System.Drawing;
using MomentConnectionsManager.Models;


namespace MomentConnectionsManager.Services
{
	public class ReportService
	{
		/// <summary>
		/// One GraphServices is shared by every DrawGraphImages call on this instance.
		/// </summary>
		protected readonly GraphServices _graphServices = new();
		/// <summary>
		/// Fills GraphImage4 to GraphImage7 with the side, front and top views and the design
		/// summary, drawn for the display's DPI. Graph7 receives the governing capacities.
		/// </summary>
		public void DrawGraphImages(MomentConnectionsModel _momentConnectionsModel, ref double phi_Rn_Min, ref double phi_Mn_Min)
		{
			int currentDPI;
			// Reads the desktop's horizontal DPI from a screen Graphics that is disposed at once.
			// The graph methods scale their font sizes by this value.
			using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
			{
				currentDPI = (int)graphics.DpiX;
			}
			GraphImages graphImages = _momentConnectionsModel.GraphImages;
			// Only the exact string "End Plate" selects the end-plate views. In the other branch,
			// "Tee" and "Single-Plate" pick their front views, and every other value, null
			// included, falls to Graph5.
			if (_momentConnectionsModel.Geometry.MomentConnectionType == "End Plate")
			{
				graphImages.GraphImage4 = _graphServices.Graph4_EndPlate(_momentConnectionsModel, currentDPI);
				graphImages.GraphImage5 = _graphServices.Graph5_EndPlate(_momentConnectionsModel, currentDPI);
				graphImages.GraphImage6 = _graphServices.Graph6_EndPlate(_momentConnectionsModel, currentDPI);
			}
			else
			{
				graphImages.GraphImage4 = _graphServices.Graph4(_momentConnectionsModel, currentDPI);
				graphImages.GraphImage5 = _momentConnectionsModel.Geometry.ShearConnectionType switch
				{
					"Tee" => _graphServices.Graph5a(_momentConnectionsModel, currentDPI),
					"Single-Plate" => _graphServices.Graph5b(_momentConnectionsModel, currentDPI),
					_ => _graphServices.Graph5(_momentConnectionsModel, currentDPI)
				};
				graphImages.GraphImage6 = _graphServices.Graph6(_momentConnectionsModel, currentDPI);
			}
			// The summary image is drawn for every connection type, after the other three.
			graphImages.GraphImage7 = _graphServices.Graph7(_momentConnectionsModel, currentDPI, ref phi_Rn_Min, ref phi_Mn_Min);
		}
		/// <summary>
		/// Draws a company block, project fields, page and date, then a title strip between double
		/// rules at y 156 and 178. The company block has three layouts: a wide logo, another logo,
		/// or no logo. Address and city appear only in the last two.
		/// </summary>
		public void Header(PrintPageEventArgs e, MomentConnectionsModel _momentConnectionsModel)
		{
			
			StringFormat drawFormatCenter = new()
			{
				Alignment = StringAlignment.Center
			};
			StringFormat drawFormatRight = new()
			{
				Alignment = StringAlignment.Far
			};
			StringFormat drawFormat1 = new(StringFormatFlags.FitBlackBox);
			Font drawFont1 = new("Arial", 10);
			Font drawFont11 = new("Arial", 10, FontStyle.Bold);
			Font drawFont9 = new("Arial", 9, FontStyle.Bold);
			Font drawFont8 = new("Arial", 8, FontStyle.Bold);
			Font drawFontItalic = new("Arial", 10, FontStyle.Italic);
			Font drawFont12 = new("Arial", 12, FontStyle.Bold);
			SizeF stringSize;
			// Both widths are measured up front. The name is drawn in the first of bold 10 or bold
			// 9 that is narrower than its box; otherwise bold 8 is used, even if it does not fit.
			stringSize = e.Graphics.MeasureString(_momentConnectionsModel.GlobalVariables.CompanyName, drawFont11);
			SizeF stringSize9;
			stringSize9 = e.Graphics.MeasureString(_momentConnectionsModel.GlobalVariables.CompanyName, drawFont9);
			// The logo branch runs only when IncludeLogo is exactly "y" and a logo is set.
			// Otherwise the name, address and city start at x 100.
			if (_momentConnectionsModel.GlobalVariables.IncludeLogo == "y" && _momentConnectionsModel.GlobalVariables.Logo != null)
			{
				double scaleHeaderLogo;
				// A logo more than twice as wide as tall is fitted to 240 pixels wide and 30 tall
				// when the name goes below it at y 135, or 50 tall when it does not. For example,
				// a 600 by 200 logo with the name gets min(30/200, 240/600) = 0.15, giving 90 by
				// 30.
				if ((Convert.ToDouble(_momentConnectionsModel.GlobalVariables.Logo.Width) / Convert.ToDouble(_momentConnectionsModel.GlobalVariables.Logo.Height)) > 2.0)
				{
					if (_momentConnectionsModel.GlobalVariables.IncludeCompanyName == "y")
					{
						scaleHeaderLogo = Math.Min(30 / (float)_momentConnectionsModel.GlobalVariables.Logo.Height, 240 / (float)_momentConnectionsModel.GlobalVariables.Logo.Width);
						Rectangle rect1 = new(100, 135, 250, 15);
						if (stringSize.Width < rect1.Width)
						{
							e.Graphics.DrawString(_momentConnectionsModel.GlobalVariables.CompanyName, drawFont11, Brushes.Green, rect1, drawFormat1);
						}
						else if (stringSize9.Width < rect1.Width)
						{
							e.Graphics.DrawString(_momentConnectionsModel.GlobalVariables.CompanyName, drawFont9, Brushes.Green, rect1, drawFormat1);
						}
						else
						{
							e.Graphics.DrawString(_momentConnectionsModel.GlobalVariables.CompanyName, drawFont8, Brushes.Green, rect1, drawFormat1);
						}
					}
					else
					{
						scaleHeaderLogo = Math.Min(50 / (float)_momentConnectionsModel.GlobalVariables.Logo.Height, 240 / (float)_momentConnectionsModel.GlobalVariables.Logo.Width);
					}
					e.Graphics.DrawString("Project:", drawFont1, Brushes.Black, 360, 100);
					e.Graphics.DrawString("Engineer:", drawFont1, Brushes.Black, 360, 120);
					e.Graphics.DrawString("Descrip:", drawFont1, Brushes.Black, 360, 140);
					e.Graphics.DrawString(_momentConnectionsModel.GlobalVariables.Project, drawFont1, Brushes.Black, 425, 100);
					e.Graphics.DrawString(_momentConnectionsModel.GlobalVariables.Engineer, drawFont1, Brushes.Black, 425, 120);
					e.Graphics.DrawString(_momentConnectionsModel.GlobalVariables.Description, drawFont1, Brushes.Black, 425, 140);
				}
				else
				{
					// Other logos have their longer side scaled to 55, so a 200 by 100 logo
					// becomes 55 by 27 after truncation. The name, address and city then sit
					// beside it at x 160, and the project fields move right to 385 and 450.
					scaleHeaderLogo = 55 / (float)Math.Max(_momentConnectionsModel.GlobalVariables.Logo.Width, _momentConnectionsModel.GlobalVariables.Logo.Height);
					if (_momentConnectionsModel.GlobalVariables.IncludeCompanyName == "y")
					{
						Rectangle rect1 = new(160, 100, 215, 15);
						if (stringSize.Width < rect1.Width)
						{
							e.Graphics.DrawString(_momentConnectionsModel.GlobalVariables.CompanyName, drawFont11, Brushes.Green, rect1, drawFormat1);
						}
						else if (stringSize9.Width < rect1.Width)
						{
							e.Graphics.DrawString(_momentConnectionsModel.GlobalVariables.CompanyName, drawFont9, Brushes.Green, rect1, drawFormat1);
						}
						else
						{
							e.Graphics.DrawString(_momentConnectionsModel.GlobalVariables.CompanyName, drawFont8, Brushes.Green, rect1, drawFormat1);
						}
						e.Graphics.DrawString(_momentConnectionsModel.GlobalVariables.Address, drawFont1, Brushes.Green, 160, 120);
						e.Graphics.DrawString(_momentConnectionsModel.GlobalVariables.City, drawFont1, Brushes.Green, 160, 140);
					}
					e.Graphics.DrawString("Project:", drawFont1, Brushes.Black, 385, 100);
					e.Graphics.DrawString("Engineer:", drawFont1, Brushes.Black, 385, 120);
					e.Graphics.DrawString("Descrip:", drawFont1, Brushes.Black, 385, 140);
					e.Graphics.DrawString(_momentConnectionsModel.GlobalVariables.Project, drawFont1, Brushes.Black, 450, 100);
					e.Graphics.DrawString(_momentConnectionsModel.GlobalVariables.Engineer, drawFont1, Brushes.Black, 450, 120);
					e.Graphics.DrawString(_momentConnectionsModel.GlobalVariables.Description, drawFont1, Brushes.Black, 450, 140);
				}
				// Math.Max keeps each side at least 1. The whole source image is then mapped into
				// the rectangle at (100, 100).
				int width = (int)Math.Max(_momentConnectionsModel.GlobalVariables.Logo.Width * scaleHeaderLogo, 1.0);
				int height = (int)Math.Max(_momentConnectionsModel.GlobalVariables.Logo.Height * scaleHeaderLogo, 1.0);
				e.Graphics.DrawImage(_momentConnectionsModel.GlobalVariables.Logo, new Rectangle(100, 100, width, height), new Rectangle(0, 0, _momentConnectionsModel.GlobalVariables.Logo.Width, _momentConnectionsModel.GlobalVariables.Logo.Height), GraphicsUnit.Pixel);
			}
			else
			{
				Rectangle rect2 = new(100, 100, 250, 15);
				if (stringSize.Width < rect2.Width)
				{
					e.Graphics.DrawString(_momentConnectionsModel.GlobalVariables.CompanyName, drawFont11, Brushes.Green, rect2, drawFormat1);
				}
				else if (stringSize9.Width < rect2.Width)
				{
					e.Graphics.DrawString(_momentConnectionsModel.GlobalVariables.CompanyName, drawFont9, Brushes.Green, rect2, drawFormat1);
				}
				else
				{
					e.Graphics.DrawString(_momentConnectionsModel.GlobalVariables.CompanyName, drawFont8, Brushes.Green, rect2, drawFormat1);
				}
				e.Graphics.DrawString(_momentConnectionsModel.GlobalVariables.Address, drawFont1, Brushes.Green, 100, 120);
				e.Graphics.DrawString(_momentConnectionsModel.GlobalVariables.City, drawFont1, Brushes.Green, 100, 140);
				e.Graphics.DrawString("Project:", drawFont1, Brushes.Black, 360, 100);
				e.Graphics.DrawString("Engineer:", drawFont1, Brushes.Black, 360, 120);
				e.Graphics.DrawString("Descrip:", drawFont1, Brushes.Black, 360, 140);
				e.Graphics.DrawString(_momentConnectionsModel.GlobalVariables.Project, drawFont1, Brushes.Black, 425, 100);
				e.Graphics.DrawString(_momentConnectionsModel.GlobalVariables.Engineer, drawFont1, Brushes.Black, 425, 120);
				e.Graphics.DrawString(_momentConnectionsModel.GlobalVariables.Description, drawFont1, Brushes.Black, 425, 140);
			}
			// The page number is a blank to fill by hand; Footer prints the page count.
			e.Graphics.DrawString("Page # ___", drawFont1, Brushes.Black, 750, 100, drawFormatRight);
			// This is today's date in the current culture's short format.
			e.Graphics.DrawString(DateTime.Today.ToShortDateString(), drawFont1, Brushes.Black, 750, 120, drawFormatRight);
			e.Graphics.DrawLine(Pens.Black, new Point(100, 156), new Point(750, 156));
			e.Graphics.DrawLine(Pens.Black, new Point(100, 158), new Point(750, 158));
			e.Graphics.DrawString("ALNORIO Steel " + _momentConnectionsModel.GlobalVariables.Version, drawFontItalic, Brushes.Red, 100, 160);
			e.Graphics.DrawString("MOMENT CONNECTION DESIGN", drawFont12, Brushes.Red, 425, 159, drawFormatCenter);
			e.Graphics.DrawString("www.bravelin.com", drawFontItalic, Brushes.Red, 750, 160, drawFormatRight);
			e.Graphics.DrawLine(Pens.Black, new Point(100, 178), new Point(750, 178));
			e.Graphics.DrawLine(Pens.Black, new Point(100, 180), new Point(750, 180));
			drawFormatCenter.Dispose();
			drawFormatRight.Dispose();
			drawFormat1.Dispose();
			drawFont1.Dispose();
			drawFont11.Dispose();
			drawFont9.Dispose();
			drawFont8.Dispose();
			drawFontItalic.Dispose();
			drawFont12.Dispose();
		}
		/// <summary>
		/// Writes "page of TotalPages" at the bottom right and, when Demo is "y", the watermark.
		/// The page value is only read here.
		/// </summary>
		public void Footer(PrintPageEventArgs e, MomentConnectionsModel _momentConnectionsModel, ref int page)
		{
			
			StringFormat drawFormatRight = new()
			{
				Alignment = StringAlignment.Far
			};
			Font drawFont8 = new("Arial", 8);
			// Clears any transform left by the page body, so the footer lands at fixed page
			// coordinates.
			e.Graphics.ResetTransform();
            e.Graphics.DrawString(page.ToString() + " of " + _momentConnectionsModel.GlobalVariables.TotalPages.ToString(), drawFont8, Brushes.Black, 750, 1040, drawFormatRight);
			if (_momentConnectionsModel.GlobalVariables.Demo == "y")
			{
				// This interpolation mode stays set on the Graphics after the method returns. The
				// watermark is drawn at 1.5 times its pixel size from (200, 300), so a 300 by 200
				// image covers 450 by 300.
				e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
				int width = (int)Math.Max(_momentConnectionsModel.GlobalVariables.Watermark.Width * 1.5, 1.0);
				int height = (int)Math.Max(_momentConnectionsModel.GlobalVariables.Watermark.Height * 1.5, 1.0);
				e.Graphics.DrawImage(_momentConnectionsModel.GlobalVariables.Watermark, new Rectangle(200, 300, width, height), new Rectangle(0, 0, _momentConnectionsModel.GlobalVariables.Watermark.Width, _momentConnectionsModel.GlobalVariables.Watermark.Height), GraphicsUnit.Pixel);
			}
			drawFormatRight.Dispose();
			drawFont8.Dispose();
		}
	}
}
