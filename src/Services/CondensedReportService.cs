/*
 * Draws page two of a condensed moment-connection report from the values held in a
 * MomentConnectionsModel. It also returns the controlling moment limit state through ref
 * parameters. When Loads.PreCombined is "n", it prints a moment-strength table, then design-check
 * and geometric-constraint columns, and asks for another page. Otherwise it prints only the two
 * check columns plus four connection drawings and ends printing. Positions come from cumulative
 * TranslateTransform calls on fixed coordinates, so the order of translations fixes the layout.
 * Table rows are marked controlling by exact equality with phi_Mn_Min.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;
using Color = System.Drawing.Color;
using MomentConnectionsManager.Models;

namespace MomentConnectionsManager.Services
{
    public partial class CondensedReportService : ReportService
    {

        /// <summary>
        /// Renders one PrintPage event. Every number comes from _momentConnectionsModel, and
        /// phi_Mn_Min is only read. When a strength-table row's ratio equals phi_Mn_Min, the method
        /// writes that row's name into controllingLimitStateM and its Mn into controllingMn. It
        /// also writes Ω into controllingMOmega on the ASD path, or ϕ into controllingMPhi on the
        /// other path. If no row matches, those ref values keep whatever the caller passed in. page
        /// is passed on to Footer by reference and, on the strength-table path, set to 3
        /// afterwards.
        /// </summary>
        public void Page2(PrintPageEventArgs e, MomentConnectionsModel _momentConnectionsModel,
            ref int page, ref string controllingLimitState, ref string controllingLimitStateM,
            ref double phi_Rn_Min, ref double phi_Mn_Min, ref double controllingPhi,
            ref double controllingMPhi, ref double controllingOmega, ref double controllingMOmega,
            ref double controllingRn, ref double controllingMn)
        {

            // format centres a string on the x coordinate it is drawn at, and is used for section
            // headings and view captions. format1 aligns to the far edge, so the x passed with it
            // is the right edge of the text. That is how the Ω/ϕ, Mn and ratio columns line up on
            // their last digit at x 235, 279 and 320.
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            StringFormat format1 = new StringFormat();
            format1.Alignment = StringAlignment.Far;
            // myFont is the body text for labels, numbers and OK/NG marks, and myFont1 is its bold
            // form for section headings. myFont2, bold and underlined at 10 points, is used only
            // for the drawing captions in the non-precombined layout. All four fonts are disposed
            // at the end of the method, so no drawing may use them after that point.
            Font myFont = new Font("Microsoft Sans Serif", 8.25f);
            Font myFont1 = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            Font myFont2 = new Font("Microsoft Sans Serif", 10.0f, FontStyle.Bold | FontStyle.Underline);
            // This larger emoji font is used only for the green arrow that marks the controlling
            // row. Because it is 16 points against 8.25, the arrow is drawn at y 851 rather than
            // the row's 860 so that it sits level with the smaller row text.
            Font myFont10 = new Font("Segoe UI Emoji", 16f);


            // The comparison is an ordinary case-sensitive string equality. Only the exact value
            // "n" selects the strength table. Any other value, including "N", an empty string or
            // null, takes the else path, which prints only the check columns and drawings and ends
            // the print job.
            if (_momentConnectionsModel.Loads.PreCombined == "n")
            {
                // The translation is (80, -560), so content drawn at y 760 lands at y 200 on the
                // page and shifted 80 to the right. Example: the heading drawn at (170, 760) is
                // centred at page position (250, 200), and the double rule at y 775 and 777 lands
                // at 215 and 217.
                e.Graphics.TranslateTransform(80, -560);
                // The units string from UnitsVariables.K_ft is appended to the heading, so the
                // table's unit label follows the model's unit system. The same string is printed
                // again after the strength value in the summary line below the table.
                e.Graphics.DrawString("MOMENT CONNECTION STRENGTH (" + _momentConnectionsModel.UnitsVariables.K_ft + ")", myFont1,
                    Brushes.Green, 170, 760, format);
                // Two lines two units apart form a double underline beneath the heading. They span
                // x 20 to 320, which is the full width of the table columns whose right edge is
                // 320.
                e.Graphics.DrawLine(Pens.Black, new Point(20, 775), new Point(320, 775));
                e.Graphics.DrawLine(Pens.Black, new Point(20, 777), new Point(320, 777));

                // This adds a further -60, so the total vertical offset becomes -620. The column
                // header at y 840 therefore lands at page y 220, and the first table row at 860
                // lands at 240. All later row translations build on this offset.
                e.Graphics.TranslateTransform(0, -60);
                // The header wording depends on the design method. "ASD" labels the factor column
                // Ω and the ratio column Mn/Ω. Every other value gets ϕ and ϕMn. The same test
                // chooses whether each row below divides or multiplies, so headers and arithmetic
                // stay consistent.
                if (_momentConnectionsModel.Loads.DesignMethod == "ASD")
                {
                    e.Graphics.DrawString("Limit States", myFont, Brushes.DarkRed, 40, 840);
                    e.Graphics.DrawString("Ω", myFont, Brushes.DarkRed, 217, 840);
                    e.Graphics.DrawString("Mn", myFont, Brushes.DarkRed, 254, 840);
                    // The ratio header is right-aligned at x 321, one unit further right than the
                    // ϕMn header at 320. The numeric cells below use 320 for both methods.
                    e.Graphics.DrawString("Mn/Ω", myFont, Brushes.DarkRed, 321, 840, format1);
                }
                else
                {
                    e.Graphics.DrawString("Limit States", myFont, Brushes.DarkRed, 40, 840);
                    e.Graphics.DrawString("ϕ", myFont, Brushes.DarkRed, 217, 840);
                    e.Graphics.DrawString("Mn", myFont, Brushes.DarkRed, 254, 840);
                    e.Graphics.DrawString("ϕMn", myFont, Brushes.DarkRed, 320, 840, format1);
                }
                // The thin dark-red rule under the headers lands at page y 235, between the header
                // row at 220 and the first data row at 240.
                e.Graphics.DrawLine(Pens.DarkRed, new Point(20, 855), new Point(320, 855));

                // ASD rows compute the ratio as Mn divided by Ω, print it with one decimal, and
                // compare that same quotient against phi_Mn_Min. A match sets controllingMOmega.
                // The LRFD block further down mirrors each row with ϕ times Mn and sets
                // controllingMPhi instead.
                if (_momentConnectionsModel.Loads.DesignMethod == "ASD")
                {
                    // Any connection type other than "End Plate" gets 21 fixed rows covering
                    // flange-plated, welded-flange, column and HSS limit states. Each row is shown
                    // in black when it applies and in gray with N.A. when it does not. End-plate
                    // connections get their own eight rows in the else branch.
                    if (_momentConnectionsModel.Geometry.MomentConnectionType != "End Plate")
                    {
                        // The row applies only to a Flange-Plated connection whose FlangePlateConn
                        // is "Bolted". Every other combination reaching this point prints the gray
                        // N.A. form.
                        if ((_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated" && _momentConnectionsModel.Geometry.FlangePlateConn == "Bolted") ||
                            _momentConnectionsModel.Geometry.MomentConnectionType == "End Plate")
                        {
                            // Every row uses the same column layout: the name at x 20, then Ω with
                            // two decimals right-aligned at 235, then Mn with one decimal at 279,
                            // then the ratio with one decimal at 320. Every row is drawn at y 860,
                            // and only the translations between rows move it down the page.
                            e.Graphics.DrawString("Bolt Shear Rupture", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_boltShearRupture_FlangePlate).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_boltShearRupture_FlangePlate).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            // Worked example: Mn = 250.0 and Ω = 2.00 print a ratio of 125.0. If Ω
                            // were zero, the double division would give infinity, printed as the
                            // infinity symbol, rather than an exception.
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_boltShearRupture_FlangePlate /
                              _momentConnectionsModel.Calculations.Omega_boltShearRupture_FlangePlate).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            // This is an exact floating-point comparison, not a rounded one.
                            // phi_Mn_Min must therefore have been computed by the same division of
                            // the same two fields, or no arrow appears. Display rounding plays no
                            // part: 125.04 and 125.0 both print as "125.0" but are not equal.
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Mn_boltShearRupture_FlangePlate /
                              _momentConnectionsModel.Calculations.Omega_boltShearRupture_FlangePlate)
                            {
                                // The arrow is drawn just right of the ratio column, whose right
                                // edge is 320. Rows are evaluated top to bottom, so if two rows
                                // tie exactly with phi_Mn_Min, both get arrows. The ref outputs
                                // then hold the values of the later row.
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                // These assignments write straight into the caller's variables.
                                // The limit-state text set here can differ from the row label; for
                                // example, some rows add "of". Callers that match on
                                // controllingLimitStateM must use these exact strings.
                                controllingLimitStateM = "Bolt Shear Rupture";
                                controllingMOmega = _momentConnectionsModel.Calculations.Omega_boltShearRupture_FlangePlate;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_boltShearRupture_FlangePlate;
                            }
                        }
                        else
                        {
                            // Inactive rows are still drawn, so the table keeps the same 21 rows
                            // and positions for every flange connection type. The Ω value stays
                            // visible in gray while Mn and the ratio read N.A. This branch never
                            // compares against phi_Mn_Min, so an inactive row can never get the
                            // arrow or change the controlling outputs.
                            e.Graphics.DrawString("Bolt Shear Rupture", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_boltShearRupture_FlangePlate).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        // Each 20-unit translation moves the next row one line down, and these
                        // translations add up. Removing a row without its translation, or the
                        // reverse, shifts every later row, the closing rule and the summary lines
                        // that follow the table.
                        e.Graphics.TranslateTransform(0, 20);

                        // This row applies only to "Welded Flange" connections. It divides
                        // Mn_TensileYield_BeamFlange by Omega_TensileYield_FlangePlate, and both
                        // the printed ratio and the equality test use that same pair.
                        if (_momentConnectionsModel.Geometry.MomentConnectionType == "Welded Flange")
                        {
                            e.Graphics.DrawString("Tensile Yielding Beam Flange", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_TensileYield_FlangePlate).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_TensileYield_BeamFlange).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            // Worked example: Mn = 420.0 and Ω = 1.67 give 251.497..., printed as
                            // "251.5". phi_Mn_Min must equal the unrounded quotient for this row
                            // to be marked.
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_TensileYield_BeamFlange /
                                _momentConnectionsModel.Calculations.Omega_TensileYield_FlangePlate).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Mn_TensileYield_BeamFlange /
                                _momentConnectionsModel.Calculations.Omega_TensileYield_FlangePlate)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Tensile Yielding of Beam Flange";
                                controllingMOmega = _momentConnectionsModel.Calculations.Omega_TensileYield_FlangePlate;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_TensileYield_BeamFlange;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Tensile Yielding Beam Flange", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_TensileYield_FlangePlate).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        // Besides a bolted Flange-Plated connection, this row needs BeamFu·Afn to
                        // be less than Yt·BeamFy·Afg. Example: Fu 65 and Afn 4.0 give 260, while
                        // Yt 1.0, Fy 50 and Afg 6.0 give 300. Since 260 < 300, the row is active.
                        // If the two sides are equal, the strict test fails and the row prints
                        // gray.
                        if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated" &&
                            _momentConnectionsModel.Geometry.FlangePlateConn == "Bolted" &&
                            _momentConnectionsModel.Materials.BeamFu * _momentConnectionsModel.Calculations.Afn <
                            _momentConnectionsModel.Calculations.Yt * _momentConnectionsModel.Materials.BeamFy * _momentConnectionsModel.Calculations.Afg)
                        {
                            e.Graphics.DrawString("Tensile Rupture Beam Flange", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_tensileRuptureFlange).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_tensileRuptureFlange).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_tensileRuptureFlange /
                              _momentConnectionsModel.Calculations.Omega_tensileRuptureFlange).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            // The equality test uses Mn_tensileRuptureFlange divided by
                            // Omega_tensileRuptureFlange. When the rupture condition above is
                            // false, the row is never compared, even if these two fields hold
                            // non-zero values.
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Mn_tensileRuptureFlange /
                              _momentConnectionsModel.Calculations.Omega_tensileRuptureFlange)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Tensile Rupture of Beam Flange";
                                controllingMOmega = _momentConnectionsModel.Calculations.Omega_tensileRuptureFlange;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_tensileRuptureFlange;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Tensile Rupture Beam Flange", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_tensileRuptureFlange).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        // Bolt bearing at the flange plate uses the same activation rule as bolt
                        // shear rupture: Flange-Plated and Bolted. The next row, bearing at the
                        // beam flange, repeats that rule with its own Mn and Ω fields.
                        if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated" &&
                            _momentConnectionsModel.Geometry.FlangePlateConn == "Bolted")
                        {
                            e.Graphics.DrawString("Bolt Bearing at Flange Plate", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_holeBearing_FlangePlate).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_holeBearing_FlangePlate).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_holeBearing_FlangePlate /
                              _momentConnectionsModel.Calculations.Omega_holeBearing_FlangePlate).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            // Worked example: Mn_holeBearing_FlangePlate = 310.0 and Ω = 2.00 give
                            // 155.0. If phi_Mn_Min is 155.0 from the same division, the arrow
                            // appears and controllingLimitStateM becomes "Bolt Bearing at Flange
                            // Plate".
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Mn_holeBearing_FlangePlate /
                              _momentConnectionsModel.Calculations.Omega_holeBearing_FlangePlate)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Bolt Bearing at Flange Plate";
                                controllingMOmega = _momentConnectionsModel.Calculations.Omega_holeBearing_FlangePlate;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_holeBearing_FlangePlate;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Bolt Bearing at Flange Plate", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_holeBearing_FlangePlate).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        // This row uses Omega_holeBearing_BeamFlange and
                        // Mn_holeBearing_BeamFlange. It can be the controlling row only when the
                        // bolted flange-plate condition holds, exactly as for the flange-plate
                        // bearing row above it.
                        if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated" &&
                            _momentConnectionsModel.Geometry.FlangePlateConn == "Bolted")
                        {
                            e.Graphics.DrawString("Bolt Bearing at Beam Flange", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_holeBearing_BeamFlange).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_holeBearing_BeamFlange).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_holeBearing_BeamFlange /
                              _momentConnectionsModel.Calculations.Omega_holeBearing_BeamFlange).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Mn_holeBearing_BeamFlange /
                              _momentConnectionsModel.Calculations.Omega_holeBearing_BeamFlange)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Bolt Bearing at Beam Flange";
                                controllingMOmega = _momentConnectionsModel.Calculations.Omega_holeBearing_BeamFlange;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_holeBearing_BeamFlange;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Bolt Bearing at Beam Flange", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_holeBearing_BeamFlange).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        // Tensile yielding of the flange plate applies to every Flange-Plated
                        // connection, whether FlangePlateConn is "Bolted" or "Welded". The
                        // neighbouring rupture and block rows require "Bolted".
                        if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated")
                        {
                            e.Graphics.DrawString("Tensile Yielding Flange Plate", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_TensileYield_FlangePlate).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_TensileYield_FlangePlate).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_TensileYield_FlangePlate /
                                _momentConnectionsModel.Calculations.Omega_TensileYield_FlangePlate).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            // Worked example: Mn = 360.0 and Ω = 1.67 give 215.568..., printed as
                            // "215.6". The test compares the full quotient, not the rounded text.
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Mn_TensileYield_FlangePlate /
                                _momentConnectionsModel.Calculations.Omega_TensileYield_FlangePlate)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Tensile Yielding of Flange Plate";
                                controllingMOmega = _momentConnectionsModel.Calculations.Omega_TensileYield_FlangePlate;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_TensileYield_FlangePlate;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Tensile Yielding Flange Plate", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_TensileYield_FlangePlate).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        // Tensile rupture of the flange plate is active only for bolted flange
                        // plates. Welded flange plates print it gray with N.A.
                        if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated" &&
                            _momentConnectionsModel.Geometry.FlangePlateConn == "Bolted")
                        {
                            e.Graphics.DrawString("Tensile Rupture Flange Plate", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_TensileRupture_FlangePlate).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_TensileRupture_FlangePlate).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_TensileRupture_FlangePlate /
                              _momentConnectionsModel.Calculations.Omega_TensileRupture_FlangePlate).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Mn_TensileRupture_FlangePlate /
                              _momentConnectionsModel.Calculations.Omega_TensileRupture_FlangePlate)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Tensile Rupture of Flange Plate";
                                controllingMOmega = _momentConnectionsModel.Calculations.Omega_TensileRupture_FlangePlate;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_TensileRupture_FlangePlate;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Tensile Rupture Flange Plate", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_TensileRupture_FlangePlate).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        // Block rupture of the flange plate needs a bolted flange plate. Its label
                        // omits "Shear", although the fields it reads are the
                        // BlockShearRupture_FlangePlate pair.
                        if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated" &&
                            _momentConnectionsModel.Geometry.FlangePlateConn == "Bolted")
                        {
                            e.Graphics.DrawString("Block Rupture Flange Plate", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_BlockShearRupture_FlangePlate).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_BlockShearRupture_FlangePlate).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_BlockShearRupture_FlangePlate /
                                _momentConnectionsModel.Calculations.Omega_BlockShearRupture_FlangePlate).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Mn_BlockShearRupture_FlangePlate /
                                _momentConnectionsModel.Calculations.Omega_BlockShearRupture_FlangePlate)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Block Rupture of Flange Plate";
                                controllingMOmega = _momentConnectionsModel.Calculations.Omega_BlockShearRupture_FlangePlate;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_BlockShearRupture_FlangePlate;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Block Rupture Flange Plate", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_BlockShearRupture_FlangePlate).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }


                        e.Graphics.TranslateTransform(0, 20);

                        // Block rupture of the beam flange reads Omega_BlockShearRupture_Flange
                        // and Mn_BlockShearRupture_Flange, without a "Beam" suffix. It uses the
                        // same bolted flange-plate activation as the row above.
                        if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated" &&
                            _momentConnectionsModel.Geometry.FlangePlateConn == "Bolted")
                        {
                            e.Graphics.DrawString("Block Rupture Beam Flange", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_BlockShearRupture_Flange).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_BlockShearRupture_Flange).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_BlockShearRupture_Flange /
                                _momentConnectionsModel.Calculations.Omega_BlockShearRupture_Flange).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Mn_BlockShearRupture_Flange /
                                _momentConnectionsModel.Calculations.Omega_BlockShearRupture_Flange)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Block Rupture of Beam Flange";
                                controllingMOmega = _momentConnectionsModel.Calculations.Omega_BlockShearRupture_Flange;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_BlockShearRupture_Flange;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Block Rupture Beam Flange", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_BlockShearRupture_Flange).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        // The flange-plate-to-column weld applies to every Flange-Plated
                        // connection, bolted or welded to the beam. The flange-plate-to-beam weld
                        // in the next row applies only when FlangePlateConn is "Welded".
                        if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated")
                        {
                            e.Graphics.DrawString("Weld Flange Plate to Column", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_weldFlangePlate_ColumnFlange).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_weldFlangePlate_ColumnFlange).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_weldFlangePlate_ColumnFlange /
                                _momentConnectionsModel.Calculations.Omega_weldFlangePlate_ColumnFlange).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Mn_weldFlangePlate_ColumnFlange /
                                _momentConnectionsModel.Calculations.Omega_weldFlangePlate_ColumnFlange)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Weld of Flange Plate to Column Flange";
                                controllingMOmega = _momentConnectionsModel.Calculations.Omega_weldFlangePlate_ColumnFlange;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_weldFlangePlate_ColumnFlange;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Weld Flange Plate to Column", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_weldFlangePlate_ColumnFlange).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        // This row needs FlangePlateConn to equal "Welded" exactly, so it is the
                        // complement of the bolted rows above it. Any other FlangePlateConn value,
                        // such as an empty string, leaves both this row and the bolted rows gray.
                        if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated" &&
                            _momentConnectionsModel.Geometry.FlangePlateConn == "Welded")
                        {
                            // The label text keeps a trailing space after "Beam". The gray form at
                            // 381 draws the same string, so both forms print identically.
                            e.Graphics.DrawString("Weld Flange Plate to Beam ", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_weldFlangePlate_BeamFlange).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_weldFlangePlate_BeamFlange).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_weldFlangePlate_BeamFlange /
                                _momentConnectionsModel.Calculations.Omega_weldFlangePlate_BeamFlange).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Mn_weldFlangePlate_BeamFlange /
                                _momentConnectionsModel.Calculations.Omega_weldFlangePlate_BeamFlange)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Weld of Flange Plate to Beam Flange";
                                controllingMOmega = _momentConnectionsModel.Calculations.Omega_weldFlangePlate_BeamFlange;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_weldFlangePlate_BeamFlange;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Weld Flange Plate to Beam ", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_weldFlangePlate_BeamFlange).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        // Compression strength of the flange plate applies to all Flange-Plated
                        // connections. The test compares Mn_Compression_FlangePlate divided by
                        // Omega_Compression_FlangePlate against phi_Mn_Min.
                        if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated")
                        {
                            e.Graphics.DrawString("Compression Flange Plate", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_Compression_FlangePlate).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_Compression_FlangePlate).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_Compression_FlangePlate /
                                _momentConnectionsModel.Calculations.Omega_Compression_FlangePlate).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Mn_Compression_FlangePlate /
                                _momentConnectionsModel.Calculations.Omega_Compression_FlangePlate)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Compression Flange Plate Strength";
                                controllingMOmega = _momentConnectionsModel.Calculations.Omega_Compression_FlangePlate;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_Compression_FlangePlate;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Compression Flange Plate", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_Compression_FlangePlate).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        // Three conditions must all hold: the support is "Column-Flange",
                        // 0.15·Bf_support is less than FlangePlateWidth, and ContinuityPlates is
                        // "n". Example: Bf_support 12.0 gives 1.8, and with a plate width of 8.0
                        // the row is active. A plate width of 1.8 or less grays it.
                        if (_momentConnectionsModel.Geometry.SupportType == "Column-Flange" &&
                            0.15 * _momentConnectionsModel.Properties.Bf_support < _momentConnectionsModel.Geometry.FlangePlateWidth &&
                            _momentConnectionsModel.Geometry.ContinuityPlates == "n")
                        {
                            e.Graphics.DrawString("Column Flange Local Bending", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_ColumnFlangeLocalBending).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_ColumnFlangeLocalBending).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_ColumnFlangeLocalBending /
                                _momentConnectionsModel.Calculations.Omega_ColumnFlangeLocalBending).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Mn_ColumnFlangeLocalBending /
                                _momentConnectionsModel.Calculations.Omega_ColumnFlangeLocalBending)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Column Flange Local Bending";
                                controllingMOmega = _momentConnectionsModel.Calculations.Omega_ColumnFlangeLocalBending;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_ColumnFlangeLocalBending;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Column Flange Local Bending", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_ColumnFlangeLocalBending).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        // Column web local yielding applies to "Column-Flange" supports without
                        // continuity plates. Any ContinuityPlates value other than "n" grays the
                        // row, and so do HSS supports.
                        if (_momentConnectionsModel.Geometry.SupportType == "Column-Flange" &&
                        _momentConnectionsModel.Geometry.ContinuityPlates == "n")
                        {
                            e.Graphics.DrawString("Column Web Local Yielding", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_ColumnWebLocalYielding).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_ColumnWebLocalYielding).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_ColumnWebLocalYielding /
                                _momentConnectionsModel.Calculations.Omega_ColumnWebLocalYielding).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Mn_ColumnWebLocalYielding /
                                _momentConnectionsModel.Calculations.Omega_ColumnWebLocalYielding)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Column Web Local Yielding";
                                controllingMOmega = _momentConnectionsModel.Calculations.Omega_ColumnWebLocalYielding;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_ColumnWebLocalYielding;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Column Web Local Yielding", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_ColumnWebLocalYielding).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        // Column web crippling uses the same support and continuity-plate rule as
                        // web local yielding. Only the Mn and Ω fields differ.
                        if (_momentConnectionsModel.Geometry.SupportType == "Column-Flange" &&
                        _momentConnectionsModel.Geometry.ContinuityPlates == "n")
                        {
                            e.Graphics.DrawString("Column Web Local Crippling", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_ColumnWebLocalCrippling).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_ColumnWebLocalCrippling).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_ColumnWebLocalCrippling /
                                _momentConnectionsModel.Calculations.Omega_ColumnWebLocalCrippling).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Mn_ColumnWebLocalCrippling /
                                _momentConnectionsModel.Calculations.Omega_ColumnWebLocalCrippling)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Column Web Local Crippling";
                                controllingMOmega = _momentConnectionsModel.Calculations.Omega_ColumnWebLocalCrippling;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_ColumnWebLocalCrippling;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Column Web Local Crippling", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_ColumnWebLocalCrippling).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        // Web buckling adds a third requirement: ConnOtherSideSupport must be "y".
                        // A single-sided connection to a column flange without continuity plates
                        // therefore shows the yielding and crippling rows active but this row
                        // gray.
                        if (_momentConnectionsModel.Geometry.SupportType == "Column-Flange" &&
                            _momentConnectionsModel.Geometry.ConnOtherSideSupport == "y" &&
                            _momentConnectionsModel.Geometry.ContinuityPlates == "n")
                        {
                            e.Graphics.DrawString("Column Web Buckling", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_ColumnWebCompressionBuckling).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_ColumnWebCompressionBuckling).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_ColumnWebCompressionBuckling /
                                _momentConnectionsModel.Calculations.Omega_ColumnWebCompressionBuckling).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Mn_ColumnWebCompressionBuckling /
                                _momentConnectionsModel.Calculations.Omega_ColumnWebCompressionBuckling)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                // The controlling text is "Column Web Compression Buckling", while
                                // the printed label is "Column Web Buckling". The end-plate rows
                                // further down store "Column Web Buckling" instead.
                                controllingLimitStateM = "Column Web Compression Buckling";
                                controllingMOmega = _momentConnectionsModel.Calculations.Omega_ColumnWebCompressionBuckling;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_ColumnWebCompressionBuckling;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Column Web Buckling", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_ColumnWebCompressionBuckling).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        // Shear yielding of the column web depends only on the support being
                        // "Column-Flange". Continuity plates do not disable it, unlike the three
                        // web rows above.
                        if (_momentConnectionsModel.Geometry.SupportType == "Column-Flange")
                        {
                            e.Graphics.DrawString("Column Web Shear Yielding", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_ColumnWebShearYielding).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_ColumnWebShearYielding).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_ColumnWebShearYielding /
                                _momentConnectionsModel.Calculations.Omega_ColumnWebShearYielding).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Mn_ColumnWebShearYielding /
                                _momentConnectionsModel.Calculations.Omega_ColumnWebShearYielding)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Column Web Shear Yielding";
                                controllingMOmega = _momentConnectionsModel.Calculations.Omega_ColumnWebShearYielding;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_ColumnWebShearYielding;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Column Web Shear Yielding", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_ColumnWebShearYielding).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        // HSS column local yielding needs both an "HSS-Column" support and a
                        // "Welded Flange" connection. A flange-plated connection to an HSS column
                        // shows it gray.
                        if (_momentConnectionsModel.Geometry.SupportType == "HSS-Column" &&
                            _momentConnectionsModel.Geometry.MomentConnectionType == "Welded Flange")
                        {
                            e.Graphics.DrawString("HSS Column Local Yielding", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_HSSColumn_LocalYielding).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_HSSColumn_LocalYielding).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_HSSColumn_LocalYielding /
                                _momentConnectionsModel.Calculations.Omega_HSSColumn_LocalYielding).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Mn_HSSColumn_LocalYielding /
                                _momentConnectionsModel.Calculations.Omega_HSSColumn_LocalYielding)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "HSS Column Local Yielding";
                                controllingMOmega = _momentConnectionsModel.Calculations.Omega_HSSColumn_LocalYielding;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_HSSColumn_LocalYielding;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("HSS Column Local Yielding", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_HSSColumn_LocalYielding).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);
                        // The three remaining HSS rows (punching shear, sidewall yielding and
                        // sidewall crippling) depend only on the support type being "HSS-Column".
                        // They apply to both flange-plated and welded-flange connections.
                        if (_momentConnectionsModel.Geometry.SupportType == "HSS-Column")
                        {
                            e.Graphics.DrawString("HSS Column Punching Shear", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_HSSColumn_PunchingShear).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_HSSColumn_PunchingShear).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_HSSColumn_PunchingShear /
                                _momentConnectionsModel.Calculations.Omega_HSSColumn_PunchingShear).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            // Worked example: Mn_HSSColumn_PunchingShear = 198.0 and Ω = 2.00 give
                            // 99.0. If that is the printed allowable strength, this last-evaluated
                            // HSS row overrides any earlier tie in the ref outputs.
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Mn_HSSColumn_PunchingShear /
                                _momentConnectionsModel.Calculations.Omega_HSSColumn_PunchingShear)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "HSS Column Punching Shear";
                                controllingMOmega = _momentConnectionsModel.Calculations.Omega_HSSColumn_PunchingShear;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_HSSColumn_PunchingShear;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("HSS Column Punching Shear", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_HSSColumn_PunchingShear).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);
                        if (_momentConnectionsModel.Geometry.SupportType == "HSS-Column")
                        {
                            e.Graphics.DrawString("HSS Column Sidewall Yielding", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_HSSColumn_SidewallYielding).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_HSSColumn_SidewallYielding).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_HSSColumn_SidewallYielding /
                                _momentConnectionsModel.Calculations.Omega_HSSColumn_SidewallYielding).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Mn_HSSColumn_SidewallYielding /
                                _momentConnectionsModel.Calculations.Omega_HSSColumn_SidewallYielding)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "HSS Column Sidewall Yielding";
                                controllingMOmega = _momentConnectionsModel.Calculations.Omega_HSSColumn_SidewallYielding;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_HSSColumn_SidewallYielding;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("HSS Column Sidewall Yielding", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_HSSColumn_SidewallYielding).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);
                        // Sidewall crippling is the twenty-first and last flange-connection row.
                        // After it the accumulated vertical offset is -220, so its text sits at
                        // page y 640, just above the closing rule.
                        if (_momentConnectionsModel.Geometry.SupportType == "HSS-Column")
                        {
                            e.Graphics.DrawString("HSS Column Sidewall Crippling", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_HSSColumn_SidewallCrippling).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_HSSColumn_SidewallCrippling).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_HSSColumn_SidewallCrippling /
                                _momentConnectionsModel.Calculations.Omega_HSSColumn_SidewallCrippling).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Mn_HSSColumn_SidewallCrippling /
                                _momentConnectionsModel.Calculations.Omega_HSSColumn_SidewallCrippling)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "HSS Column Sidewall Crippling";
                                controllingMOmega = _momentConnectionsModel.Calculations.Omega_HSSColumn_SidewallCrippling;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_HSSColumn_SidewallCrippling;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("HSS Column Sidewall Crippling", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_HSSColumn_SidewallCrippling).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }
                    }
                    else
                    {
                        // End-plate connections use eight rows. Bolt tension rupture and end-plate
                        // flexural yielding have no activation condition, so they are always
                        // printed in black and always compared with phi_Mn_Min. The remaining six
                        // depend on the plate type or on continuity plates.
                        e.Graphics.DrawString("Bolt Tension Rupture", myFont, Brushes.Black, 20, 860);
                        e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_boltTensionRupture_EndPlate).ToString("F2"),
                            myFont, Brushes.Black, 235, 860, format1);
                        e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_boltTensionRupture_EndPlate).ToString("F1"),
                            myFont, Brushes.Black, 279, 860, format1);
                        e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_boltTensionRupture_EndPlate /
                          _momentConnectionsModel.Calculations.Omega_boltTensionRupture_EndPlate).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                        // Worked example: Mn_boltTensionRupture_EndPlate = 280.0 and Ω = 2.00 give
                        // 140.0. The exact-equality rule still applies.
                        if (phi_Mn_Min == _momentConnectionsModel.Calculations.Mn_boltTensionRupture_EndPlate /
                          _momentConnectionsModel.Calculations.Omega_boltTensionRupture_EndPlate)
                        {
                            e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                            controllingLimitStateM = "Bolt Tension Rupture";
                            controllingMOmega = _momentConnectionsModel.Calculations.Omega_boltTensionRupture_EndPlate;
                            controllingMn = _momentConnectionsModel.Calculations.Mn_boltTensionRupture_EndPlate;
                        }

                        // The end-plate path has seven translations in total, so the final
                        // vertical offset is -480, not the -220 of the flange path. Everything
                        // positioned after the table moves up accordingly.
                        e.Graphics.TranslateTransform(0, 20);

                        e.Graphics.DrawString("End Plate Flexural Yielding", myFont, Brushes.Black, 20, 860);
                        e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_flexuralYielding_EndPlate).ToString("F2"),
                            myFont, Brushes.Black, 235, 860, format1);
                        e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_flexuralYielding_EndPlate).ToString("F1"),
                            myFont, Brushes.Black, 279, 860, format1);
                        e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_flexuralYielding_EndPlate /
                          _momentConnectionsModel.Calculations.Omega_flexuralYielding_EndPlate).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                        // End-plate flexural yielding is tested like the bolt row, with
                        // Mn_flexuralYielding_EndPlate divided by Omega_flexuralYielding_EndPlate.
                        // Since both rows are always active, one of them is often the candidate
                        // when the stiffened or shear rows are gray.
                        if (phi_Mn_Min == _momentConnectionsModel.Calculations.Mn_flexuralYielding_EndPlate /
                          _momentConnectionsModel.Calculations.Omega_flexuralYielding_EndPlate)
                        {
                            e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                            controllingLimitStateM = "End Plate Flexural Yielding";
                            controllingMOmega = _momentConnectionsModel.Calculations.Omega_flexuralYielding_EndPlate;
                            controllingMn = _momentConnectionsModel.Calculations.Mn_flexuralYielding_EndPlate;
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        // End-plate shear yielding and shear rupture apply only when EndPlateType
                        // is exactly "4E". Any other plate type prints both gray. The stiffener
                        // checks in the design-check column use the opposite test.
                        if (_momentConnectionsModel.Geometry.EndPlateType == "4E")
                        {
                            e.Graphics.DrawString("End Plate Shear Yielding", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_shearYielding_EndPlate).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_shearYielding_EndPlate).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_shearYielding_EndPlate /
                              _momentConnectionsModel.Calculations.Omega_shearYielding_EndPlate).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Mn_shearYielding_EndPlate /
                              _momentConnectionsModel.Calculations.Omega_shearYielding_EndPlate)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "End Plate Shear Yielding";
                                controllingMOmega = _momentConnectionsModel.Calculations.Omega_shearYielding_EndPlate;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_shearYielding_EndPlate;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("End Plate Shear Yielding", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_shearYielding_EndPlate).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        // This uses the same "4E" activation as shear yielding. The ratio divides
                        // Mn_shearRupture_EndPlate by Omega_shearRupture_EndPlate.
                        if (_momentConnectionsModel.Geometry.EndPlateType == "4E")
                        {
                            e.Graphics.DrawString("End Plate Shear Rupture", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_shearRupture_EndPlate).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_shearRupture_EndPlate).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_shearRupture_EndPlate /
                              _momentConnectionsModel.Calculations.Omega_shearRupture_EndPlate).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Mn_shearRupture_EndPlate /
                              _momentConnectionsModel.Calculations.Omega_shearRupture_EndPlate)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "End Plate Shear Rupture";
                                controllingMOmega = _momentConnectionsModel.Calculations.Omega_shearRupture_EndPlate;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_shearRupture_EndPlate;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("End Plate Shear Rupture", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_shearRupture_EndPlate).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        // For end plates, column flange flexural yielding depends only on
                        // ContinuityPlates being "n". No support type is checked on this path.
                        if (_momentConnectionsModel.Geometry.ContinuityPlates == "n")
                        {
                            e.Graphics.DrawString("Column Flange Flexural Yielding", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_flexuralYielding_ColumnFlange).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_flexuralYielding_ColumnFlange).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_flexuralYielding_ColumnFlange /
                              _momentConnectionsModel.Calculations.Omega_flexuralYielding_ColumnFlange).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Mn_flexuralYielding_ColumnFlange /
                              _momentConnectionsModel.Calculations.Omega_flexuralYielding_ColumnFlange)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Column Flange Flexural Yielding";
                                controllingMOmega = _momentConnectionsModel.Calculations.Omega_flexuralYielding_ColumnFlange;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_flexuralYielding_ColumnFlange;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Column Flange Flexural Yielding", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_flexuralYielding_ColumnFlange).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);
                        // This end-plate row shares Omega_ColumnWebLocalYielding with the
                        // flange-connection row but takes its strength from
                        // Mn_ColumnWebLocalYielding_EndPlate. The printed ratio, the equality test
                        // and controllingMn all use the _EndPlate field.
                        if (_momentConnectionsModel.Geometry.ContinuityPlates == "n")
                        {
                            e.Graphics.DrawString("Column Web Local Yielding", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_ColumnWebLocalYielding).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_ColumnWebLocalYielding_EndPlate).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_ColumnWebLocalYielding_EndPlate /
                              _momentConnectionsModel.Calculations.Omega_ColumnWebLocalYielding).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Mn_ColumnWebLocalYielding_EndPlate /
                              _momentConnectionsModel.Calculations.Omega_ColumnWebLocalYielding)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Column Web Local Yielding";
                                controllingMOmega = _momentConnectionsModel.Calculations.Omega_ColumnWebLocalYielding;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_ColumnWebLocalYielding_EndPlate;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Column Web Local Yielding", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_ColumnWebLocalYielding).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);
                        // Web crippling on the end-plate path likewise pairs the shared
                        // Omega_ColumnWebLocalCrippling with Mn_ColumnWebLocalCrippling_EndPlate,
                        // and needs only ContinuityPlates "n".
                        if (_momentConnectionsModel.Geometry.ContinuityPlates == "n")
                        {
                            e.Graphics.DrawString("Column Web Local Crippling", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_ColumnWebLocalCrippling).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_ColumnWebLocalCrippling_EndPlate).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_ColumnWebLocalCrippling_EndPlate /
                                _momentConnectionsModel.Calculations.Omega_ColumnWebLocalCrippling).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Mn_ColumnWebLocalCrippling_EndPlate /
                                _momentConnectionsModel.Calculations.Omega_ColumnWebLocalCrippling)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Column Web Local Crippling";
                                controllingMOmega = _momentConnectionsModel.Calculations.Omega_ColumnWebLocalCrippling;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_ColumnWebLocalCrippling_EndPlate;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Column Web Local Crippling", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_ColumnWebLocalCrippling).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);
                        // End-plate web buckling needs ConnOtherSideSupport "y" and
                        // ContinuityPlates "n". It pairs the shared buckling Ω with
                        // Mn_ColumnWebCompressionBuckling_EndPlate.
                        if (_momentConnectionsModel.Geometry.ConnOtherSideSupport == "y" &&
                            _momentConnectionsModel.Geometry.ContinuityPlates == "n")
                        {
                            e.Graphics.DrawString("Column Web Buckling", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_ColumnWebCompressionBuckling).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_ColumnWebCompressionBuckling_EndPlate).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_ColumnWebCompressionBuckling_EndPlate /
                                _momentConnectionsModel.Calculations.Omega_ColumnWebCompressionBuckling).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Mn_ColumnWebCompressionBuckling_EndPlate /
                                _momentConnectionsModel.Calculations.Omega_ColumnWebCompressionBuckling)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Column Web Buckling";
                                controllingMOmega = _momentConnectionsModel.Calculations.Omega_ColumnWebCompressionBuckling;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_ColumnWebCompressionBuckling_EndPlate;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Column Web Buckling", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Omega_ColumnWebCompressionBuckling).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                    }

                }
                else
                {

                    // The LRFD branch handles every DesignMethod other than "ASD". It repeats the
                    // ASD row set and activation rules in the same order, so row positions are
                    // identical. Each ratio is ϕ times Mn, and matching rows set controllingMPhi
                    // rather than controllingMOmega.
                    if (_momentConnectionsModel.Geometry.MomentConnectionType != "End Plate")
                    {
                        // Bolt shear rupture is again active only for bolted flange plates. The
                        // factor column now shows Phi_boltShearRupture_FlangePlate with two
                        // decimals.
                        if ((_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated" && _momentConnectionsModel.Geometry.FlangePlateConn == "Bolted") ||
                            _momentConnectionsModel.Geometry.MomentConnectionType == "End Plate")
                        {
                            e.Graphics.DrawString("Bolt Shear Rupture", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_boltShearRupture_FlangePlate).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_boltShearRupture_FlangePlate).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            // Worked example: ϕ = 0.75 and Mn = 250.0 give ϕMn = 187.5. phi_Mn_Min
                            // must equal that exact product for the arrow to appear.
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_boltShearRupture_FlangePlate *
                              _momentConnectionsModel.Calculations.Mn_boltShearRupture_FlangePlate).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);

                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Phi_boltShearRupture_FlangePlate *
                              _momentConnectionsModel.Calculations.Mn_boltShearRupture_FlangePlate)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Bolt Shear Rupture";
                                // On this path controllingMOmega is left untouched and only
                                // controllingMPhi receives the factor. A caller that reads both
                                // must know which design method produced the page.
                                controllingMPhi = _momentConnectionsModel.Calculations.Phi_boltShearRupture_FlangePlate;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_boltShearRupture_FlangePlate;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Bolt Shear Rupture", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_boltShearRupture_FlangePlate).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        // Tensile yielding of the beam flange applies to "Welded Flange" only. It
                        // multiplies Phi_TensileYield_FlangePlate by Mn_TensileYield_BeamFlange,
                        // and the same pair is used for the comparison.
                        if (_momentConnectionsModel.Geometry.MomentConnectionType == "Welded Flange")
                        {
                            e.Graphics.DrawString("Tensile Yielding Beam Flange", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_TensileYield_FlangePlate).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_TensileYield_BeamFlange).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            // Worked example: ϕ 0.90 × Mn 420.0 = 378.0. The equality test at the
                            // next statement repeats the multiplication, so any rounding in the
                            // product is the same on both sides.
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_TensileYield_FlangePlate *
                                _momentConnectionsModel.Calculations.Mn_TensileYield_BeamFlange).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Phi_TensileYield_FlangePlate *
                                _momentConnectionsModel.Calculations.Mn_TensileYield_BeamFlange)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Tensile Yielding of Beam Flange";
                                controllingMPhi = _momentConnectionsModel.Calculations.Phi_TensileYield_FlangePlate;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_TensileYield_BeamFlange;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Tensile Yielding Beam Flange", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_TensileYield_FlangePlate).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        // The tensile rupture condition is identical to the ASD one and does not
                        // involve ϕ. Example: Fu·Afn 260 against Yt·Fy·Afg 300 activates the row,
                        // while 300 against 300 grays it.
                        if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated" &&
                            _momentConnectionsModel.Geometry.FlangePlateConn == "Bolted" &&
                            _momentConnectionsModel.Materials.BeamFu * _momentConnectionsModel.Calculations.Afn <
                            _momentConnectionsModel.Calculations.Yt * _momentConnectionsModel.Materials.BeamFy * _momentConnectionsModel.Calculations.Afg)
                        {
                            e.Graphics.DrawString("Tensile Rupture Beam Flange", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_tensileRuptureFlange).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_tensileRuptureFlange).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_tensileRuptureFlange *
                              _momentConnectionsModel.Calculations.Mn_tensileRuptureFlange).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Phi_tensileRuptureFlange *
                              _momentConnectionsModel.Calculations.Mn_tensileRuptureFlange)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Tensile Rupture of Beam Flange";
                                controllingMPhi = _momentConnectionsModel.Calculations.Phi_tensileRuptureFlange;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_tensileRuptureFlange;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Tensile Rupture Beam Flange", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_tensileRuptureFlange).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        // Bolt bearing at the flange plate requires a bolted Flange-Plated
                        // connection. Example: ϕ 0.75 × Mn 310.0 = 232.5.
                        if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated" &&
                            _momentConnectionsModel.Geometry.FlangePlateConn == "Bolted")
                        {
                            e.Graphics.DrawString("Bolt Bearing at Flange Plate", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_holeBearing_FlangePlate).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_holeBearing_FlangePlate).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_holeBearing_FlangePlate *
                              _momentConnectionsModel.Calculations.Mn_holeBearing_FlangePlate).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Phi_holeBearing_FlangePlate *
                              _momentConnectionsModel.Calculations.Mn_holeBearing_FlangePlate)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Bolt Bearing at Flange Plate";
                                controllingMPhi = _momentConnectionsModel.Calculations.Phi_holeBearing_FlangePlate;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_holeBearing_FlangePlate;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Bolt Bearing at Flange Plate", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_holeBearing_FlangePlate).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        // Bearing at the beam flange uses Phi_holeBearing_BeamFlange and
                        // Mn_holeBearing_BeamFlange, under the same bolted activation rule.
                        if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated" &&
                            _momentConnectionsModel.Geometry.FlangePlateConn == "Bolted")
                        {
                            e.Graphics.DrawString("Bolt Bearing at Beam Flange", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_holeBearing_BeamFlange).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_holeBearing_BeamFlange).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_holeBearing_BeamFlange *
                              _momentConnectionsModel.Calculations.Mn_holeBearing_BeamFlange).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Phi_holeBearing_BeamFlange *
                              _momentConnectionsModel.Calculations.Mn_holeBearing_BeamFlange)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Bolt Bearing at Beam Flange";
                                controllingMPhi = _momentConnectionsModel.Calculations.Phi_holeBearing_BeamFlange;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_holeBearing_BeamFlange;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Bolt Bearing at Beam Flange", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_holeBearing_BeamFlange).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        // Tensile yielding of the flange plate is active for every Flange-Plated
                        // connection. Example: ϕ 0.90 × Mn 360.0 = 324.0.
                        if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated")
                        {
                            e.Graphics.DrawString("Tensile Yielding Flange Plate", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_TensileYield_FlangePlate).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_TensileYield_FlangePlate).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_TensileYield_FlangePlate *
                                _momentConnectionsModel.Calculations.Mn_TensileYield_FlangePlate).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Phi_TensileYield_FlangePlate *
                                _momentConnectionsModel.Calculations.Mn_TensileYield_FlangePlate)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Tensile Yielding of Flange Plate";
                                controllingMPhi = _momentConnectionsModel.Calculations.Phi_TensileYield_FlangePlate;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_TensileYield_FlangePlate;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Tensile Yielding Flange Plate", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_TensileYield_FlangePlate).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        // Tensile rupture of the flange plate needs a bolted flange plate. A
                        // welded plate leaves the row gray, and ϕ is still printed in gray.
                        if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated" &&
                            _momentConnectionsModel.Geometry.FlangePlateConn == "Bolted")
                        {
                            e.Graphics.DrawString("Tensile Rupture Flange Plate", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_TensileRupture_FlangePlate).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_TensileRupture_FlangePlate).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_TensileRupture_FlangePlate *
                              _momentConnectionsModel.Calculations.Mn_TensileRupture_FlangePlate).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Phi_TensileRupture_FlangePlate *
                              _momentConnectionsModel.Calculations.Mn_TensileRupture_FlangePlate)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Tensile Rupture of Flange Plate";
                                controllingMPhi = _momentConnectionsModel.Calculations.Phi_TensileRupture_FlangePlate;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_TensileRupture_FlangePlate;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Tensile Rupture Flange Plate", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_TensileRupture_FlangePlate).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        // Block rupture of the flange plate multiplies
                        // Phi_BlockShearRupture_FlangePlate by Mn_BlockShearRupture_FlangePlate.
                        // It is active only for bolted flange plates.
                        if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated" &&
                            _momentConnectionsModel.Geometry.FlangePlateConn == "Bolted")
                        {
                            e.Graphics.DrawString("Block Rupture Flange Plate", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_BlockShearRupture_FlangePlate).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_BlockShearRupture_FlangePlate).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_BlockShearRupture_FlangePlate *
                              _momentConnectionsModel.Calculations.Mn_BlockShearRupture_FlangePlate).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Phi_BlockShearRupture_FlangePlate *
                              _momentConnectionsModel.Calculations.Mn_BlockShearRupture_FlangePlate)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Block Rupture of Flange Plate";
                                controllingMPhi = _momentConnectionsModel.Calculations.Phi_BlockShearRupture_FlangePlate;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_BlockShearRupture_FlangePlate;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Block Rupture Flange Plate", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_BlockShearRupture_FlangePlate).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        // Block rupture of the beam flange reads the _Flange pair of fields, with
                        // the same bolted activation as the plate row above.
                        if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated" &&
                            _momentConnectionsModel.Geometry.FlangePlateConn == "Bolted")
                        {
                            e.Graphics.DrawString("Block Rupture Beam Flange", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_BlockShearRupture_Flange).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_BlockShearRupture_Flange).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_BlockShearRupture_Flange *
                              _momentConnectionsModel.Calculations.Mn_BlockShearRupture_Flange).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Phi_BlockShearRupture_Flange *
                              _momentConnectionsModel.Calculations.Mn_BlockShearRupture_Flange)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Block Rupture of Beam Flange";
                                controllingMPhi = _momentConnectionsModel.Calculations.Phi_BlockShearRupture_Flange;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_BlockShearRupture_Flange;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Block Rupture Beam Flange", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_BlockShearRupture_Flange).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        // The flange-plate-to-column weld applies to all Flange-Plated
                        // connections. Example: ϕ 0.75 × Mn 300.0 = 225.0.
                        if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated")
                        {
                            e.Graphics.DrawString("Weld Flange Plate to Column", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_weldFlangePlate_ColumnFlange).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_weldFlangePlate_ColumnFlange).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_weldFlangePlate_ColumnFlange *
                                _momentConnectionsModel.Calculations.Mn_weldFlangePlate_ColumnFlange).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Phi_weldFlangePlate_ColumnFlange *
                                _momentConnectionsModel.Calculations.Mn_weldFlangePlate_ColumnFlange)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Weld of Flange Plate to Column Flange";
                                controllingMPhi = _momentConnectionsModel.Calculations.Phi_weldFlangePlate_ColumnFlange;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_weldFlangePlate_ColumnFlange;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Weld Flange Plate to Column", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_weldFlangePlate_ColumnFlange).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        // The beam-side weld row requires FlangePlateConn "Welded". It is
                        // therefore active exactly when the five bolted-only rows above are gray,
                        // provided FlangePlateConn holds one of the two recognised strings.
                        if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated" &&
                            _momentConnectionsModel.Geometry.FlangePlateConn == "Welded")
                        {
                            e.Graphics.DrawString("Weld Flange Plate to Beam ", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_weldFlangePlate_BeamFlange).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_weldFlangePlate_BeamFlange).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_weldFlangePlate_BeamFlange *
                                _momentConnectionsModel.Calculations.Mn_weldFlangePlate_BeamFlange).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Phi_weldFlangePlate_BeamFlange *
                                _momentConnectionsModel.Calculations.Mn_weldFlangePlate_BeamFlange)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Weld of Flange Plate to Beam Flange";
                                controllingMPhi = _momentConnectionsModel.Calculations.Phi_weldFlangePlate_BeamFlange;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_weldFlangePlate_BeamFlange;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Weld Flange Plate to Beam ", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_weldFlangePlate_BeamFlange).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        // Compression strength of the flange plate is active for every
                        // Flange-Plated connection. It multiplies Phi_Compression_FlangePlate by
                        // Mn_Compression_FlangePlate.
                        if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated")
                        {
                            e.Graphics.DrawString("Compression Flange Plate", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_Compression_FlangePlate).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_Compression_FlangePlate).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_Compression_FlangePlate *
                                _momentConnectionsModel.Calculations.Mn_Compression_FlangePlate).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Phi_Compression_FlangePlate *
                                _momentConnectionsModel.Calculations.Mn_Compression_FlangePlate)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Compression Flange Plate Strength";
                                controllingMPhi = _momentConnectionsModel.Calculations.Phi_Compression_FlangePlate;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_Compression_FlangePlate;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Compression Flange Plate", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_Compression_FlangePlate).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        // The activation is the same three-part test as the ASD row. Example:
                        // Bf_support 10.0 gives 1.5, so a 7.0 flange plate with ContinuityPlates
                        // "n" activates the row, while "y" grays it whatever the widths.
                        if (_momentConnectionsModel.Geometry.SupportType == "Column-Flange" &&
                            0.15 * _momentConnectionsModel.Properties.Bf_support < _momentConnectionsModel.Geometry.FlangePlateWidth &&
                            _momentConnectionsModel.Geometry.ContinuityPlates == "n")
                        {
                            e.Graphics.DrawString("Column Flange Local Bending", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_ColumnFlangeLocalBending).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_ColumnFlangeLocalBending).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_ColumnFlangeLocalBending *
                                _momentConnectionsModel.Calculations.Mn_ColumnFlangeLocalBending).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Phi_ColumnFlangeLocalBending *
                                _momentConnectionsModel.Calculations.Mn_ColumnFlangeLocalBending)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Column Flange Local Bending";
                                controllingMPhi = _momentConnectionsModel.Calculations.Phi_ColumnFlangeLocalBending;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_ColumnFlangeLocalBending;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Column Flange Local Bending", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_ColumnFlangeLocalBending).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        // Web local yielding needs a "Column-Flange" support and ContinuityPlates
                        // "n". The product uses Mn_ColumnWebLocalYielding, not the _EndPlate
                        // strength used on the end-plate path.
                        if (_momentConnectionsModel.Geometry.SupportType == "Column-Flange" &&
                        _momentConnectionsModel.Geometry.ContinuityPlates == "n")
                        {
                            e.Graphics.DrawString("Column Web Local Yielding", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_ColumnWebLocalYielding).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_ColumnWebLocalYielding).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_ColumnWebLocalYielding *
                                _momentConnectionsModel.Calculations.Mn_ColumnWebLocalYielding).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Phi_ColumnWebLocalYielding *
                                _momentConnectionsModel.Calculations.Mn_ColumnWebLocalYielding)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Column Web Local Yielding";
                                controllingMPhi = _momentConnectionsModel.Calculations.Phi_ColumnWebLocalYielding;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_ColumnWebLocalYielding;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Column Web Local Yielding", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_ColumnWebLocalYielding).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        // Web crippling follows the same activation. Example: ϕ 0.75 × Mn 240.0 =
                        // 180.0.
                        if (_momentConnectionsModel.Geometry.SupportType == "Column-Flange" &&
                        _momentConnectionsModel.Geometry.ContinuityPlates == "n")
                        {
                            e.Graphics.DrawString("Column Web Local Crippling", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_ColumnWebLocalCrippling).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_ColumnWebLocalCrippling).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_ColumnWebLocalCrippling *
                                _momentConnectionsModel.Calculations.Mn_ColumnWebLocalCrippling).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Phi_ColumnWebLocalCrippling *
                                _momentConnectionsModel.Calculations.Mn_ColumnWebLocalCrippling)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Column Web Local Crippling";
                                controllingMPhi = _momentConnectionsModel.Calculations.Phi_ColumnWebLocalCrippling;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_ColumnWebLocalCrippling;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Column Web Local Crippling", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_ColumnWebLocalCrippling).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        // Web buckling additionally needs ConnOtherSideSupport "y". The stored
                        // limit-state text is "Column Web Compression Buckling", matching the ASD
                        // flange path.
                        if (_momentConnectionsModel.Geometry.SupportType == "Column-Flange" &&
                            _momentConnectionsModel.Geometry.ConnOtherSideSupport == "y" &&
                            _momentConnectionsModel.Geometry.ContinuityPlates == "n")
                        {
                            e.Graphics.DrawString("Column Web Buckling", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_ColumnWebCompressionBuckling).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_ColumnWebCompressionBuckling).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_ColumnWebCompressionBuckling *
                                _momentConnectionsModel.Calculations.Mn_ColumnWebCompressionBuckling).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Phi_ColumnWebCompressionBuckling *
                                _momentConnectionsModel.Calculations.Mn_ColumnWebCompressionBuckling)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Column Web Compression Buckling";
                                controllingMPhi = _momentConnectionsModel.Calculations.Phi_ColumnWebCompressionBuckling;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_ColumnWebCompressionBuckling;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Column Web Buckling", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_ColumnWebCompressionBuckling).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        // Web shear yielding depends only on the "Column-Flange" support, so it
                        // stays active with or without continuity plates.
                        if (_momentConnectionsModel.Geometry.SupportType == "Column-Flange")
                        {
                            e.Graphics.DrawString("Column Web Shear Yielding", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_ColumnWebShearYielding).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_ColumnWebShearYielding).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_ColumnWebShearYielding *
                                _momentConnectionsModel.Calculations.Mn_ColumnWebShearYielding).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Phi_ColumnWebShearYielding *
                                _momentConnectionsModel.Calculations.Mn_ColumnWebShearYielding)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Column Web Shear Yielding";
                                controllingMPhi = _momentConnectionsModel.Calculations.Phi_ColumnWebShearYielding;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_ColumnWebShearYielding;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Column Web Shear Yielding", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_ColumnWebShearYielding).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        // HSS local yielding needs an "HSS-Column" support with a "Welded Flange"
                        // connection. It is gray for flange-plated HSS connections.
                        if (_momentConnectionsModel.Geometry.SupportType == "HSS-Column" &&
                            _momentConnectionsModel.Geometry.MomentConnectionType == "Welded Flange")
                        {
                            e.Graphics.DrawString("HSS Column Local Yielding", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_HSSColumn_LocalYielding).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_HSSColumn_LocalYielding).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_HSSColumn_LocalYielding *
                                _momentConnectionsModel.Calculations.Mn_HSSColumn_LocalYielding).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Phi_HSSColumn_LocalYielding *
                                _momentConnectionsModel.Calculations.Mn_HSSColumn_LocalYielding)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "HSS Column Local Yielding";
                                controllingMPhi = _momentConnectionsModel.Calculations.Phi_HSSColumn_LocalYielding;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_HSSColumn_LocalYielding;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("HSS Column Local Yielding", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_HSSColumn_LocalYielding).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);
                        // The HSS punching-shear, sidewall-yielding and sidewall-crippling rows
                        // depend on the support type alone, exactly as on the ASD path.
                        if (_momentConnectionsModel.Geometry.SupportType == "HSS-Column")
                        {
                            e.Graphics.DrawString("HSS Column Punching Shear", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_HSSColumn_PunchingShear).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_HSSColumn_PunchingShear).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_HSSColumn_PunchingShear *
                                _momentConnectionsModel.Calculations.Mn_HSSColumn_PunchingShear).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Phi_HSSColumn_PunchingShear *
                                _momentConnectionsModel.Calculations.Mn_HSSColumn_PunchingShear)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "HSS Column Punching Shear";
                                controllingMPhi = _momentConnectionsModel.Calculations.Phi_HSSColumn_PunchingShear;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_HSSColumn_PunchingShear;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("HSS Column Punching Shear", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_HSSColumn_PunchingShear).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);
                        if (_momentConnectionsModel.Geometry.SupportType == "HSS-Column")
                        {
                            e.Graphics.DrawString("HSS Column Sidewall Yielding", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_HSSColumn_SidewallYielding).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_HSSColumn_SidewallYielding).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_HSSColumn_SidewallYielding *
                                _momentConnectionsModel.Calculations.Mn_HSSColumn_SidewallYielding).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            // Worked example: ϕ 1.00 × Mn 150.0 = 150.0 for sidewall yielding. If
                            // phi_Mn_Min is 150.0, this row is marked unless a later row ties it.
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Phi_HSSColumn_SidewallYielding *
                                _momentConnectionsModel.Calculations.Mn_HSSColumn_SidewallYielding)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "HSS Column Sidewall Yielding";
                                controllingMPhi = _momentConnectionsModel.Calculations.Phi_HSSColumn_SidewallYielding;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_HSSColumn_SidewallYielding;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("HSS Column Sidewall Yielding", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_HSSColumn_SidewallYielding).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);
                        // This is the last LRFD flange row. It leaves the vertical offset at -220,
                        // matching the ASD flange path, so the closing rule lands in the same
                        // place for both methods.
                        if (_momentConnectionsModel.Geometry.SupportType == "HSS-Column")
                        {
                            e.Graphics.DrawString("HSS Column Sidewall Crippling", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_HSSColumn_SidewallCrippling).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_HSSColumn_SidewallCrippling).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_HSSColumn_SidewallCrippling *
                                _momentConnectionsModel.Calculations.Mn_HSSColumn_SidewallCrippling).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Phi_HSSColumn_SidewallCrippling *
                                _momentConnectionsModel.Calculations.Mn_HSSColumn_SidewallCrippling)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "HSS Column Sidewall Crippling";
                                controllingMPhi = _momentConnectionsModel.Calculations.Phi_HSSColumn_SidewallCrippling;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_HSSColumn_SidewallCrippling;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("HSS Column Sidewall Crippling", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_HSSColumn_SidewallCrippling).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                    }
                    else
                    {
                        // The LRFD end-plate rows use the same eight-row layout as ASD end plates.
                        // Bolt tension rupture and flexural yielding are always active.
                        e.Graphics.DrawString("Bolt Tension Rupture", myFont, Brushes.Black, 20, 860);
                        e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_boltTensionRupture_EndPlate).ToString("F2"),
                            myFont, Brushes.Black, 235, 860, format1);
                        e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_boltTensionRupture_EndPlate).ToString("F1"),
                            myFont, Brushes.Black, 279, 860, format1);
                        // These end-plate rows write the product as Mn times ϕ, the reverse of the
                        // flange rows. Multiplying two doubles gives the same result in either
                        // order, so the equality test matches a phi_Mn_Min computed as ϕ·Mn.
                        e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_boltTensionRupture_EndPlate *
                          _momentConnectionsModel.Calculations.Phi_boltTensionRupture_EndPlate).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                        if (phi_Mn_Min == _momentConnectionsModel.Calculations.Mn_boltTensionRupture_EndPlate *
                          _momentConnectionsModel.Calculations.Phi_boltTensionRupture_EndPlate)
                        {
                            e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                            controllingLimitStateM = "Bolt Tension Rupture";
                            controllingMPhi = _momentConnectionsModel.Calculations.Phi_boltTensionRupture_EndPlate;
                            controllingMn = _momentConnectionsModel.Calculations.Mn_boltTensionRupture_EndPlate;
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        e.Graphics.DrawString("End Plate Flexural Yielding", myFont, Brushes.Black, 20, 860);
                        e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_flexuralYielding_EndPlate).ToString("F2"),
                            myFont, Brushes.Black, 235, 860, format1);
                        e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_flexuralYielding_EndPlate).ToString("F1"),
                            myFont, Brushes.Black, 279, 860, format1);
                        // Worked example: Mn 400.0 × ϕ 0.90 = 360.0 for end-plate flexural
                        // yielding.
                        e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_flexuralYielding_EndPlate *
                          _momentConnectionsModel.Calculations.Phi_flexuralYielding_EndPlate).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                        if (phi_Mn_Min == _momentConnectionsModel.Calculations.Mn_flexuralYielding_EndPlate *
                          _momentConnectionsModel.Calculations.Phi_flexuralYielding_EndPlate)
                        {
                            e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                            controllingLimitStateM = "End Plate Flexural Yielding";
                            controllingMPhi = _momentConnectionsModel.Calculations.Phi_flexuralYielding_EndPlate;
                            controllingMn = _momentConnectionsModel.Calculations.Mn_flexuralYielding_EndPlate;
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        // LRFD shear yielding and shear rupture of the end plate apply only to
                        // plate type "4E", as in the ASD branch.
                        if (_momentConnectionsModel.Geometry.EndPlateType == "4E")
                        {
                            e.Graphics.DrawString("End Plate Shear Yielding", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_shearYielding_EndPlate).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_shearYielding_EndPlate).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_shearYielding_EndPlate *
                              _momentConnectionsModel.Calculations.Phi_shearYielding_EndPlate).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Mn_shearYielding_EndPlate *
                              _momentConnectionsModel.Calculations.Phi_shearYielding_EndPlate)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "End Plate Shear Yielding";
                                controllingMPhi = _momentConnectionsModel.Calculations.Phi_shearYielding_EndPlate;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_shearYielding_EndPlate;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("End Plate Shear Yielding", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_shearYielding_EndPlate).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        if (_momentConnectionsModel.Geometry.EndPlateType == "4E")
                        {
                            e.Graphics.DrawString("End Plate Shear Rupture", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_shearRupture_EndPlate).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_shearRupture_EndPlate).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_shearRupture_EndPlate *
                              _momentConnectionsModel.Calculations.Phi_shearRupture_EndPlate).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Mn_shearRupture_EndPlate *
                              _momentConnectionsModel.Calculations.Phi_shearRupture_EndPlate)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "End Plate Shear Rupture";
                                controllingMPhi = _momentConnectionsModel.Calculations.Phi_shearRupture_EndPlate;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_shearRupture_EndPlate;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("End Plate Shear Rupture", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_shearRupture_EndPlate).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);

                        // Column flange flexural yielding on the end-plate path needs only
                        // ContinuityPlates "n".
                        if (_momentConnectionsModel.Geometry.ContinuityPlates == "n")
                        {
                            e.Graphics.DrawString("Column Flange Flexural Yielding", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_flexuralYielding_ColumnFlange).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_flexuralYielding_ColumnFlange).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_flexuralYielding_ColumnFlange *
                              _momentConnectionsModel.Calculations.Phi_flexuralYielding_ColumnFlange).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Mn_flexuralYielding_ColumnFlange *
                              _momentConnectionsModel.Calculations.Phi_flexuralYielding_ColumnFlange)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Column Flange Flexural Yielding";
                                controllingMPhi = _momentConnectionsModel.Calculations.Phi_flexuralYielding_ColumnFlange;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_flexuralYielding_ColumnFlange;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Column Flange Flexural Yielding", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_flexuralYielding_ColumnFlange).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);
                        // Web local yielding multiplies Mn_ColumnWebLocalYielding_EndPlate by the
                        // shared Phi_ColumnWebLocalYielding. controllingMn receives the _EndPlate
                        // value.
                        if (_momentConnectionsModel.Geometry.ContinuityPlates == "n")
                        {
                            e.Graphics.DrawString("Column Web Local Yielding", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_ColumnWebLocalYielding).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_ColumnWebLocalYielding_EndPlate).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_ColumnWebLocalYielding_EndPlate *
                              _momentConnectionsModel.Calculations.Phi_ColumnWebLocalYielding).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Mn_ColumnWebLocalYielding_EndPlate *
                              _momentConnectionsModel.Calculations.Phi_ColumnWebLocalYielding)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Column Web Local Yielding";
                                controllingMPhi = _momentConnectionsModel.Calculations.Phi_ColumnWebLocalYielding;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_ColumnWebLocalYielding_EndPlate;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Column Web Local Yielding", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_ColumnWebLocalYielding).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);
                        // Web crippling pairs Mn_ColumnWebLocalCrippling_EndPlate with the shared
                        // crippling ϕ and needs only ContinuityPlates "n".
                        if (_momentConnectionsModel.Geometry.ContinuityPlates == "n")
                        {
                            e.Graphics.DrawString("Column Web Local Crippling", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_ColumnWebLocalCrippling).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_ColumnWebLocalCrippling_EndPlate).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_ColumnWebLocalCrippling_EndPlate *
                              _momentConnectionsModel.Calculations.Phi_ColumnWebLocalCrippling).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Mn_ColumnWebLocalCrippling_EndPlate *
                              _momentConnectionsModel.Calculations.Phi_ColumnWebLocalCrippling)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Column Web Local Crippling";
                                controllingMPhi = _momentConnectionsModel.Calculations.Phi_ColumnWebLocalCrippling;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_ColumnWebLocalCrippling_EndPlate;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Column Web Local Crippling", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_ColumnWebLocalCrippling).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }

                        e.Graphics.TranslateTransform(0, 20);
                        // End-plate web buckling needs ConnOtherSideSupport "y" and
                        // ContinuityPlates "n". It stores "Column Web Buckling" as the controlling
                        // text.
                        if (_momentConnectionsModel.Geometry.ConnOtherSideSupport == "y" &&
                            _momentConnectionsModel.Geometry.ContinuityPlates == "n")
                        {
                            e.Graphics.DrawString("Column Web Buckling", myFont, Brushes.Black, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_ColumnWebCompressionBuckling).ToString("F2"),
                                myFont, Brushes.Black, 235, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_ColumnWebCompressionBuckling_EndPlate).ToString("F1"),
                                myFont, Brushes.Black, 279, 860, format1);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Mn_ColumnWebCompressionBuckling_EndPlate *
                              _momentConnectionsModel.Calculations.Phi_ColumnWebCompressionBuckling).ToString("F1"), myFont, Brushes.Black, 320, 860, format1);
                            if (phi_Mn_Min == _momentConnectionsModel.Calculations.Mn_ColumnWebCompressionBuckling_EndPlate *
                              _momentConnectionsModel.Calculations.Phi_ColumnWebCompressionBuckling)
                            {
                                e.Graphics.DrawString("⬅", myFont10, Brushes.Green, 323, 851);
                                controllingLimitStateM = "Column Web Buckling";
                                controllingMPhi = _momentConnectionsModel.Calculations.Phi_ColumnWebCompressionBuckling;
                                controllingMn = _momentConnectionsModel.Calculations.Mn_ColumnWebCompressionBuckling_EndPlate;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("Column Web Buckling", myFont, Brushes.Gray, 20, 860);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Phi_ColumnWebCompressionBuckling).ToString("F2"),
                                myFont, Brushes.Gray, 235, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 279, 860, format1);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 320, 860, format1);
                        }
                    }
                }

                // The closing rule is drawn at y 875 in the current, accumulated transform, 15
                // units below the last row's 860. After 21 flange rows it lands at page y 655, and
                // after 8 end-plate rows at 395, so it always follows the table.
                e.Graphics.DrawLine(Pens.DarkRed, new Point(20, 875), new Point(320, 875));

                // A further 320 downward places the summary at the table's end. On the flange path
                // the offset becomes 100, putting the strength line at page y 660 and the ratio at
                // 680. On the end-plate path it becomes -160, putting them at 400 and 420.
                e.Graphics.TranslateTransform(0, 320);

                // The summary prints phi_Mn_Min as the table's strength and divides
                // Calculations.M_Max by it to get the design ratio. ASD and LRFD differ only in
                // the label wording.
                if (_momentConnectionsModel.Loads.DesignMethod == "ASD")
                {
                    // Under "ASD", phi_Mn_Min is printed as the allowable strength Mn/Ω with one
                    // decimal, right-aligned at 280. The units string follows at 290.
                    e.Graphics.DrawString("Allowable Strength  Mn/Ω  ......................", myFont, Brushes.Black, 20, 560);
                    e.Graphics.DrawString(phi_Mn_Min.ToString("F1"), myFont, Brushes.Black, 280, 560, format1);
                    e.Graphics.DrawString(_momentConnectionsModel.UnitsVariables.K_ft, myFont, Brushes.Black, 290, 560);
                    e.Graphics.DrawString("Ma / Mn/Ω Design Ratio  .........................", myFont, Brushes.Black, 20, 580);
                    // Worked example: M_Max 150.0 divided by phi_Mn_Min 187.5 gives 0.80, printed
                    // with two decimals. If phi_Mn_Min is zero, the double division yields
                    // infinity, which prints as the infinity symbol and is marked NG.
                    e.Graphics.DrawString((_momentConnectionsModel.Calculations.M_Max / phi_Mn_Min).ToString("F2"),
                        myFont, Brushes.Black, 280, 580, format1);
                    // The test is strictly greater than 1, so a ratio of exactly 1 prints OK. It
                    // uses the unrounded value: 1.004 prints as "1.00" but still earns a red NG.
                    if (_momentConnectionsModel.Calculations.M_Max / phi_Mn_Min > 1)
                    { e.Graphics.DrawString("NG", myFont, Brushes.Red, 300, 580); }
                    else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 300, 580); }
                }
                else
                {
                    // On the LRFD path the same value is labelled design strength ϕMn. The ratio
                    // line uses the same M_Max / phi_Mn_Min arithmetic and the same strict > 1
                    // rule.
                    e.Graphics.DrawString("Design Strength  ϕMn  ............................", myFont, Brushes.Black, 20, 560);
                    e.Graphics.DrawString(phi_Mn_Min.ToString("F1"), myFont, Brushes.Black, 280, 560, format1);
                    e.Graphics.DrawString(_momentConnectionsModel.UnitsVariables.K_ft, myFont, Brushes.Black, 290, 560);
                    e.Graphics.DrawString("Mu / ϕMn Design Ratio  ..........................", myFont, Brushes.Black, 20, 580);
                    e.Graphics.DrawString((_momentConnectionsModel.Calculations.M_Max / phi_Mn_Min).ToString("F2"),
                        myFont, Brushes.Black, 280, 580, format1);
                    if (_momentConnectionsModel.Calculations.M_Max / phi_Mn_Min > 1)
                    { e.Graphics.DrawString("NG", myFont, Brushes.Red, 300, 580); }
                    else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 300, 580); }
                }

                // Resetting discards all the table offsets before the right-hand column is placed.
                // The new origin (455, -240) puts the "DESIGN CHECKS" heading, drawn centred at
                // (150, 440), at page position (605, 200).
                e.Graphics.ResetTransform();
                e.Graphics.TranslateTransform(455, -240);

                e.Graphics.DrawString("DESIGN CHECKS", myFont1,
                    Brushes.Green, 150, 440, format);
                e.Graphics.DrawLine(Pens.Black, new Point(5, 455), new Point(295, 455));
                e.Graphics.DrawLine(Pens.Black, new Point(5, 457), new Point(295, 457));

                // Non-end-plate connections list seven design checks covering the angle,
                // single-plate and flange-plate weld ratios. End plates list five weld, plate,
                // column-flange and stiffener ratios. Every active check prints its ratio with two
                // decimals and a red NG above 1, otherwise a green OK.
                if (_momentConnectionsModel.Geometry.MomentConnectionType != "End Plate")
                {
                    // The first check is offset 5 below the heading's double rule, and each later
                    // check moves down 20. With 7 checks the column ends 125 below the heading;
                    // with 5 it ends 85 below.
                    e.Graphics.TranslateTransform(0, 5);
                    // A ConnectionCondition of "B-B" disables both angle checks whatever the shear
                    // connection type. Otherwise they apply only when ShearConnectionType is
                    // "Single-Angle" or "Double-Angle".
                    if (_momentConnectionsModel.Calculations.ConnectionCondition != "B-B")
                    {
                        if (_momentConnectionsModel.Geometry.ShearConnectionType == "Single-Angle" ||
                        _momentConnectionsModel.Geometry.ShearConnectionType == "Double-Angle")
                        {
                            e.Graphics.DrawString("Minimum Angle Thickness Ratio  ...............", myFont, Brushes.Black, 5, 460);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Ratio_angleThick_Min).ToString("F2"), myFont, Brushes.Black, 275, 460, format1);
                            // Ratio_angleThick_Min above 1 prints NG. Example: 0.95 prints "0.95
                            // OK", and 1.02 prints "1.02 NG".
                            if (_momentConnectionsModel.Calculations.Ratio_angleThick_Min > 1)
                            { e.Graphics.DrawString("NG", myFont, Brushes.Red, 290, 460); }
                            else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 290, 460); }
                        }
                        else
                        {
                            e.Graphics.DrawString("Minimum Angle Thickness Ratio  ...............", myFont, Brushes.Gray, 5, 460);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 275, 460, format1);
                        }
                    }
                    else
                    {
                        e.Graphics.DrawString("Minimum Angle Thickness Ratio  ...............", myFont, Brushes.Gray, 5, 460);
                        e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 275, 460, format1);
                    }

                    // The angle weld-size check uses the same two-level test as the thickness
                    // check: not "B-B", and an angle shear connection.
                    e.Graphics.TranslateTransform(0, 20);
                    if (_momentConnectionsModel.Calculations.ConnectionCondition != "B-B")
                    {
                        if (_momentConnectionsModel.Geometry.ShearConnectionType == "Single-Angle" ||
                        _momentConnectionsModel.Geometry.ShearConnectionType == "Double-Angle")
                        {
                            e.Graphics.DrawString("Minimum Angle Weld Size Ratio  ...............", myFont, Brushes.Black, 5, 460);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Ratio_angleWeld_Min).ToString("F2"), myFont, Brushes.Black, 275, 460, format1);
                            if (_momentConnectionsModel.Calculations.Ratio_angleWeld_Min > 1)
                            { e.Graphics.DrawString("NG", myFont, Brushes.Red, 290, 460); }
                            else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 290, 460); }
                        }
                        else
                        {
                            e.Graphics.DrawString("Minimum Angle Weld Size Ratio  ...............", myFont, Brushes.Gray, 5, 460);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 275, 460, format1);
                        }
                    }
                    else
                    {
                        e.Graphics.DrawString("Minimum Angle Weld Size Ratio  ...............", myFont, Brushes.Gray, 5, 460);
                        e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 275, 460, format1);
                    }



                    e.Graphics.TranslateTransform(0, 20);
                    // The minimum plate thickness, minimum plate weld and interaction checks apply
                    // whenever ShearConnectionType is "Single-Plate". They do not depend on
                    // ConnectionCondition.
                    if (_momentConnectionsModel.Geometry.ShearConnectionType == "Single-Plate")
                    {
                        e.Graphics.DrawString("Minimum Plate Thickness Ratio  ................", myFont, Brushes.Black, 5, 460);
                        e.Graphics.DrawString((_momentConnectionsModel.Calculations.Ratio_plateThick_Min).ToString("F2"), myFont, Brushes.Black, 275, 460, format1);
                        if (_momentConnectionsModel.Calculations.Ratio_plateThick_Min > 1)
                        { e.Graphics.DrawString("NG", myFont, Brushes.Red, 290, 460); }
                        else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 290, 460); }
                    }
                    else
                    {
                        e.Graphics.DrawString("Minimum Plate Thickness Ratio  ................", myFont, Brushes.Gray, 5, 460);
                        e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 275, 460, format1);
                    }

                    e.Graphics.TranslateTransform(0, 20);
                    if (_momentConnectionsModel.Geometry.ShearConnectionType == "Single-Plate")
                    {
                        e.Graphics.DrawString("Minimum Plate Weld Size Ratio  ................", myFont, Brushes.Black, 5, 460);
                        e.Graphics.DrawString((_momentConnectionsModel.Calculations.Ratio_plateWeld_Min).ToString("F2"), myFont, Brushes.Black, 275, 460, format1);
                        if (_momentConnectionsModel.Calculations.Ratio_plateWeld_Min > 1)
                        { e.Graphics.DrawString("NG", myFont, Brushes.Red, 290, 460); }
                        else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 290, 460); }
                    }
                    else
                    {
                        e.Graphics.DrawString("Minimum Plate Weld Size Ratio  ................", myFont, Brushes.Gray, 5, 460);
                        e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 275, 460, format1);
                    }

                    e.Graphics.TranslateTransform(0, 20);
                    // The maximum plate thickness check is considered only for a "Single-Plate"
                    // connection with ConnectionCondition "W-B". Even then, the inner test below
                    // can turn it to N.A.
                    if (_momentConnectionsModel.Geometry.ShearConnectionType == "Single-Plate" &&
                        _momentConnectionsModel.Calculations.ConnectionCondition == "W-B")
                    {
                        // The threshold is BoltDiameter_ShearConn/2 + 0.0625·Factor254. Example:
                        // diameter 0.75 and Factor254 1 give 0.4375. With one bolt column, the
                        // check is N.A. if either the plate or Tw is at most 0.4375. With two
                        // columns, both must be, and the edge distance and the remaining plate
                        // width after setback must each be at least 1.5.
                        if ((_momentConnectionsModel.Geometry.BoltColumnsAtBeam == 1 &&
                        (_momentConnectionsModel.Geometry.PlateThickness <= _momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 + 0.0625 *
                        _momentConnectionsModel.Calculations.Factor254 ||
                        _momentConnectionsModel.Properties.Tw <= _momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 +
                        0.0625 * _momentConnectionsModel.Calculations.Factor254)) ||
                        (_momentConnectionsModel.Geometry.BoltColumnsAtBeam == 2 &&
                        _momentConnectionsModel.Geometry.PlateThickness <= _momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 +
                        0.0625 * _momentConnectionsModel.Calculations.Factor254 &&
                        _momentConnectionsModel.Properties.Tw <= _momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 + 0.0625 *
                        _momentConnectionsModel.Calculations.Factor254 &&
                        _momentConnectionsModel.Geometry.PlateHorizontalEdge >= 2 * _momentConnectionsModel.Calculations.BoltDiameter_ShearConn &&
                        _momentConnectionsModel.Geometry.PlateWidth - _momentConnectionsModel.Geometry.PlateHorizontalEdge -
                        _momentConnectionsModel.Calculations.BeamSetback_Use >= 2 * _momentConnectionsModel.Calculations.BoltDiameter_ShearConn))
                        {
                            // When the exemption conditions hold, the row prints gray N.A. and
                            // Ratio_plateThick_Max is not read.
                            e.Graphics.DrawString("Maximum Plate Thickness Ratio  ...............", myFont, Brushes.Gray, 5, 460);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 275, 460, format1);
                        }
                        else
                        {
                            // Otherwise the maximum-thickness ratio is printed and judged with the
                            // usual strict > 1 rule.
                            e.Graphics.DrawString("Maximum Plate Thickness Ratio  ...............", myFont, Brushes.Black, 5, 460);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Ratio_plateThick_Max).ToString("F2"), myFont, Brushes.Black, 275, 460, format1);
                            if (_momentConnectionsModel.Calculations.Ratio_plateThick_Max > 1)
                            { e.Graphics.DrawString("NG", myFont, Brushes.Red, 290, 460); }
                            else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 290, 460); }
                        }
                    }
                    else
                    {
                        e.Graphics.DrawString("Maximum Plate Thickness Ratio  ...............", myFont, Brushes.Gray, 5, 460);
                        e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 275, 460, format1);
                    }

                    e.Graphics.TranslateTransform(0, 20);
                    // The shear-bending interaction ratio applies to every "Single-Plate"
                    // connection. Example: 0.87 prints OK and 1.10 prints NG.
                    if (_momentConnectionsModel.Geometry.ShearConnectionType == "Single-Plate")
                    {
                        e.Graphics.DrawString("Plate Shear-Bending Interaction Ratio  ......", myFont, Brushes.Black, 5, 460);
                        e.Graphics.DrawString((_momentConnectionsModel.Calculations.Ratio_plateCombinedStresses_Max).ToString("F2"), myFont, Brushes.Black, 275, 460, format1);
                        if (_momentConnectionsModel.Calculations.Ratio_plateCombinedStresses_Max > 1)
                        { e.Graphics.DrawString("NG", myFont, Brushes.Red, 290, 460); }
                        else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 290, 460); }
                    }
                    else
                    {
                        e.Graphics.DrawString("Plate Shear-Bending Interaction Ratio  ......", myFont, Brushes.Gray, 5, 460);
                        e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 275, 460, format1);
                    }

                    e.Graphics.TranslateTransform(0, 20);
                    // The flange-plate weld ratio applies only to "Flange-Plated" connections, so
                    // welded-flange connections show it gray.
                    if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated")
                    {
                        e.Graphics.DrawString("Min. Flange Plate Weld Size Ratio  ............", myFont, Brushes.Black, 5, 460);
                        e.Graphics.DrawString((_momentConnectionsModel.Calculations.Ratio_flangePlateWeld_Min).ToString("F2"), myFont, Brushes.Black, 275, 460, format1);
                        if (_momentConnectionsModel.Calculations.Ratio_flangePlateWeld_Min > 1)
                        { e.Graphics.DrawString("NG", myFont, Brushes.Red, 290, 460); }
                        else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 290, 460); }
                    }
                    else
                    {
                        e.Graphics.DrawString("Min. Flange Plate Weld Size Ratio  ............", myFont, Brushes.Gray, 5, 460);
                        e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 275, 460, format1);
                    }
                }
                else
                {
                    // The end-plate weld-size and plate-thickness ratios have no activation
                    // condition and are always judged. Only the column-flange and stiffener rows
                    // can show N.A.
                    e.Graphics.TranslateTransform(0, 5);
                    e.Graphics.DrawString("Minimum End Plate Weld Size Ratio  .........", myFont, Brushes.Black, 5, 460);
                    e.Graphics.DrawString((_momentConnectionsModel.Calculations.Ratio_endPlateWeld_Min).ToString("F2"),
                       myFont, Brushes.Black, 275, 460, format1);
                    if (_momentConnectionsModel.Calculations.Ratio_endPlateWeld_Min > 1)
                    { e.Graphics.DrawString("NG", myFont, Brushes.Red, 290, 460); }
                    else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 290, 460); }

                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Minimum End Plate Thickness Ratio  ....", myFont, Brushes.Black, 5, 460);
                    e.Graphics.DrawString((_momentConnectionsModel.Calculations.Ratio_endPlateThickness_Min).ToString("F2"),
                       myFont, Brushes.Black, 275, 460, format1);
                    if (_momentConnectionsModel.Calculations.Ratio_endPlateThickness_Min > 1)
                    { e.Graphics.DrawString("NG", myFont, Brushes.Red, 290, 460); }
                    else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 290, 460); }

                    e.Graphics.TranslateTransform(0, 20);
                    // The column flange thickness ratio applies only when ContinuityPlates is "n",
                    // matching the column-flange limit states in the strength table.
                    if (_momentConnectionsModel.Geometry.ContinuityPlates == "n")
                    {
                        e.Graphics.DrawString("Minimum Column Flange Thick Ratio  ...", myFont, Brushes.Black, 5, 460);
                        e.Graphics.DrawString((_momentConnectionsModel.Calculations.Ratio_columnFlangeThickness_Min).ToString("F2"),
                       myFont, Brushes.Black, 275, 460, format1);
                        if (_momentConnectionsModel.Calculations.Ratio_columnFlangeThickness_Min > 1)
                        { e.Graphics.DrawString("NG", myFont, Brushes.Red, 290, 460); }
                        else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 290, 460); }
                    }
                    else
                    {
                        e.Graphics.DrawString("Minimum Column Flange Thick Ratio  ...", myFont, Brushes.Gray, 5, 460);
                        e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 275, 460, format1);
                    }

                    e.Graphics.TranslateTransform(0, 20);
                    // The stiffener thickness and stiffener local-buckling checks apply when
                    // EndPlateType is anything other than "4E". This is the opposite of the
                    // 4E-only shear rows in the strength table.
                    if (_momentConnectionsModel.Geometry.EndPlateType != "4E")
                    {
                        e.Graphics.DrawString("Minimum Stiffnener Thickness Ratio  ....", myFont, Brushes.Black, 5, 460);
                        e.Graphics.DrawString((_momentConnectionsModel.Calculations.Ratio_stiffenerThickness_Min).ToString("F2"),
                       myFont, Brushes.Black, 275, 460, format1);
                        if (_momentConnectionsModel.Calculations.Ratio_stiffenerThickness_Min > 1)
                        { e.Graphics.DrawString("NG", myFont, Brushes.Red, 290, 460); }
                        else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 290, 460); }
                    }
                    else
                    {
                        e.Graphics.DrawString("Minimum Stiffnener Thickness Ratio  ....", myFont, Brushes.Gray, 5, 460);
                        e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 275, 460, format1);
                    }

                    e.Graphics.TranslateTransform(0, 20);
                    if (_momentConnectionsModel.Geometry.EndPlateType != "4E")
                    {
                        e.Graphics.DrawString("Stiffnener Local Buckling Ratio  ..............", myFont, Brushes.Black, 5, 460);
                        e.Graphics.DrawString((_momentConnectionsModel.Calculations.Ratio_stiffenerLocalBuckling).ToString("F2"),
                       myFont, Brushes.Black, 275, 460, format1);
                        if (_momentConnectionsModel.Calculations.Ratio_stiffenerLocalBuckling > 1)
                        { e.Graphics.DrawString("NG", myFont, Brushes.Red, 290, 460); }
                        else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 290, 460); }
                    }
                    else
                    {
                        e.Graphics.DrawString("Stiffnener Local Buckling Ratio  ..............", myFont, Brushes.Gray, 5, 460);
                        e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 275, 460, format1);
                    }
                }

                // A 60-unit gap separates the two sections in the same column. On the flange path
                // the new heading lands at page y 385, and on the end-plate path at 345, because
                // the two paths had 7 and 5 checks above it.
                e.Graphics.TranslateTransform(0, 60);

                // The geometric-constraint rows print only OK or NG, with no ratio column. The
                // status text sits at x 270, slightly left of the 290 used for design checks.
                e.Graphics.DrawString("GEOMETRIC CONSTRAINTS", myFont1,
                    Brushes.Green, 150, 440, format);
                e.Graphics.DrawLine(Pens.Black, new Point(5, 455), new Point(295, 455));
                e.Graphics.DrawLine(Pens.Black, new Point(5, 457), new Point(295, 457));

                // Non-end-plate connections show five constraint rows, and end plates show three.
                // Each constraint field is treated as a flag: any non-zero value prints NG, and
                // zero prints OK.
                if (_momentConnectionsModel.Geometry.MomentConnectionType != "End Plate")
                {
                    e.Graphics.TranslateTransform(0, 5);
                    e.Graphics.DrawString("Connector Width on Support Check  ...............", myFont, Brushes.Black, 5, 460);
                    // ConnectorSupportCheck is tested only for being non-zero, so 1, -1 and 2 all
                    // print a red NG.
                    if (_momentConnectionsModel.Calculations.ConnectorSupportCheck != 0)
                    { e.Graphics.DrawString("NG", myFont, Brushes.Red, 270, 460); }
                    else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 270, 460); }

                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Connector Width on Beam Check  ..................", myFont, Brushes.Black, 5, 460);
                    if (_momentConnectionsModel.Calculations.ConnectorWidthCheck != 0)
                    { e.Graphics.DrawString("NG", myFont, Brushes.Red, 270, 460); }
                    else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 270, 460); }

                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Connector Length Check  ...............................", myFont, Brushes.Black, 5, 460);
                    if (_momentConnectionsModel.Calculations.ConnectorLengthCheck != 0)
                    { e.Graphics.DrawString("NG", myFont, Brushes.Red, 270, 460); }
                    else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 270, 460); }

                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Beam Setback Check  ....................................", myFont, Brushes.Black, 5, 460);
                    if (_momentConnectionsModel.Calculations.BeamSetbackCheck != 0)
                    { e.Graphics.DrawString("NG", myFont, Brushes.Red, 270, 460); }
                    else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 270, 460); }

                    e.Graphics.TranslateTransform(0, 20);
                    // The flange plate width check reads FlangePlateWidthCheck only for
                    // "Flange-Plated" connections.
                    if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated")
                    {
                        e.Graphics.DrawString("Flange Plate Width Check  .............................", myFont, Brushes.Black, 5, 460);
                        if (_momentConnectionsModel.Calculations.FlangePlateWidthCheck != 0)
                        { e.Graphics.DrawString("NG", myFont, Brushes.Red, 270, 460); }
                        else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 270, 460); }
                    }
                    else
                    {
                        // For other non-end-plate connections the row is gray and shows a fixed
                        // "OK" without reading the check field. The design-check rows use N.A. in
                        // this situation instead.
                        e.Graphics.DrawString("Flange Plate Width Check  ............................", myFont, Brushes.Gray, 5, 460);
                        e.Graphics.DrawString("OK", myFont, Brushes.Gray, 270, 460);
                    }
                }
                else
                {
                    // End-plate constraints cover end-plate width, column flange width and bolt
                    // overlap, each judged as zero for OK and non-zero for NG.
                    e.Graphics.TranslateTransform(0, 5);
                    e.Graphics.DrawString("End Plate Width Check  .............................", myFont, Brushes.Black, 5, 460);
                    if (_momentConnectionsModel.Calculations.EndPlateWidthCheck != 0)
                    { e.Graphics.DrawString("NG", myFont, Brushes.Red, 270, 460); }
                    else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 270, 460); }

                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Column Flange Width Check  ....................", myFont, Brushes.Black, 5, 460);
                    if (_momentConnectionsModel.Calculations.ColumnFlangeWidthCheck != 0)
                    { e.Graphics.DrawString("NG", myFont, Brushes.Red, 270, 460); }
                    else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 270, 460); }

                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Bolts Overlapping Check  ..........................", myFont, Brushes.Black, 5, 460);
                    if (_momentConnectionsModel.Calculations.BoltsOverlappingCheck != 0)
                    { e.Graphics.DrawString("NG", myFont, Brushes.Red, 270, 460); }
                    else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 270, 460); }
                }


                // Footer receives page by reference and runs after all page content is drawn. The
                // page assignment two lines below replaces whatever value Footer leaves in it.
                Footer(e, _momentConnectionsModel, ref page);

                // Setting HasMorePages to true makes the PrintDocument raise another PrintPage
                // event. Setting page to 3 records which page comes next for that event.
                e.HasMorePages = true;
                page = 3;
            }
            else
            {
                // On the non-precombined path there is no strength table, so the design checks
                // start at the top-left area. The origin (95, -240) centres the heading at page
                // position (245, 200).
                e.Graphics.TranslateTransform(95, -240);

                e.Graphics.DrawString("DESIGN CHECKS", myFont1,
                    Brushes.Green, 150, 440, format);
                e.Graphics.DrawLine(Pens.Black, new Point(5, 455), new Point(295, 455));
                e.Graphics.DrawLine(Pens.Black, new Point(5, 457), new Point(295, 457));

                // The design checks here repeat the strength-table path exactly: the same rows,
                // conditions, ratios and strict > 1 rule. Only the column position differs.
                if (_momentConnectionsModel.Geometry.MomentConnectionType != "End Plate")
                {
                    e.Graphics.TranslateTransform(0, 5);
                    // "B-B" again disables the two angle checks before the shear connection type
                    // is examined.
                    if (_momentConnectionsModel.Calculations.ConnectionCondition != "B-B")
                    {
                        if (_momentConnectionsModel.Geometry.ShearConnectionType == "Single-Angle" ||
                        _momentConnectionsModel.Geometry.ShearConnectionType == "Double-Angle")
                        {
                            e.Graphics.DrawString("Minimum Angle Thickness Ratio  ...............", myFont, Brushes.Black, 5, 460);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Ratio_angleThick_Min).ToString("F2"), myFont, Brushes.Black, 275, 460, format1);
                            if (_momentConnectionsModel.Calculations.Ratio_angleThick_Min > 1)
                            { e.Graphics.DrawString("NG", myFont, Brushes.Red, 290, 460); }
                            else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 290, 460); }
                        }
                        else
                        {
                            e.Graphics.DrawString("Minimum Angle Thickness Ratio  ...............", myFont, Brushes.Gray, 5, 460);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 275, 460, format1);
                        }
                    }
                    else
                    {
                        e.Graphics.DrawString("Minimum Angle Thickness Ratio  ...............", myFont, Brushes.Gray, 5, 460);
                        e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 275, 460, format1);
                    }
                    e.Graphics.TranslateTransform(0, 20);
                    if (_momentConnectionsModel.Calculations.ConnectionCondition != "B-B")
                    {
                        if (_momentConnectionsModel.Geometry.ShearConnectionType == "Single-Angle" ||
                        _momentConnectionsModel.Geometry.ShearConnectionType == "Double-Angle")
                        {
                            e.Graphics.DrawString("Minimum Angle Weld Size Ratio  ...............", myFont, Brushes.Black, 5, 460);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Ratio_angleWeld_Min).ToString("F2"), myFont, Brushes.Black, 275, 460, format1);
                            if (_momentConnectionsModel.Calculations.Ratio_angleWeld_Min > 1)
                            { e.Graphics.DrawString("NG", myFont, Brushes.Red, 290, 460); }
                            else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 290, 460); }
                        }
                        else
                        {
                            e.Graphics.DrawString("Minimum Angle Weld Size Ratio  ...............", myFont, Brushes.Gray, 5, 460);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 275, 460, format1);
                        }
                    }
                    else
                    {
                        e.Graphics.DrawString("Minimum Angle Weld Size Ratio  ...............", myFont, Brushes.Gray, 5, 460);
                        e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 275, 460, format1);
                    }



                    e.Graphics.TranslateTransform(0, 20);
                    // The single-plate checks apply whenever ShearConnectionType is
                    // "Single-Plate". They print N.A. in gray for angle connections and end
                    // plates.
                    if (_momentConnectionsModel.Geometry.ShearConnectionType == "Single-Plate")
                    {
                        e.Graphics.DrawString("Minimum Plate Thickness Ratio  ................", myFont, Brushes.Black, 5, 460);
                        e.Graphics.DrawString((_momentConnectionsModel.Calculations.Ratio_plateThick_Min).ToString("F2"), myFont, Brushes.Black, 275, 460, format1);
                        if (_momentConnectionsModel.Calculations.Ratio_plateThick_Min > 1)
                        { e.Graphics.DrawString("NG", myFont, Brushes.Red, 290, 460); }
                        else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 290, 460); }
                    }
                    else
                    {
                        e.Graphics.DrawString("Minimum Plate Thickness Ratio  ................", myFont, Brushes.Gray, 5, 460);
                        e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 275, 460, format1);
                    }

                    e.Graphics.TranslateTransform(0, 20);
                    if (_momentConnectionsModel.Geometry.ShearConnectionType == "Single-Plate")
                    {
                        e.Graphics.DrawString("Minimum Plate Weld Size Ratio  ................", myFont, Brushes.Black, 5, 460);
                        e.Graphics.DrawString((_momentConnectionsModel.Calculations.Ratio_plateWeld_Min).ToString("F2"), myFont, Brushes.Black, 275, 460, format1);
                        if (_momentConnectionsModel.Calculations.Ratio_plateWeld_Min > 1)
                        { e.Graphics.DrawString("NG", myFont, Brushes.Red, 290, 460); }
                        else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 290, 460); }
                    }
                    else
                    {
                        e.Graphics.DrawString("Minimum Plate Weld Size Ratio  ................", myFont, Brushes.Gray, 5, 460);
                        e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 275, 460, format1);
                    }

                    e.Graphics.TranslateTransform(0, 20);
                    // The maximum plate thickness row needs "Single-Plate" with
                    // ConnectionCondition "W-B". The nested exemption test below matches the one
                    // used on the strength-table path.
                    if (_momentConnectionsModel.Geometry.ShearConnectionType == "Single-Plate" &&
                        _momentConnectionsModel.Calculations.ConnectionCondition == "W-B")
                    {
                        // This uses the same thresholds as before. Example: diameter 0.875 and
                        // Factor254 1 give 0.5, so a 0.5 plate with one bolt column is exempt and
                        // shows N.A., while a 0.5625 plate with Tw 0.6 is judged by
                        // Ratio_plateThick_Max.
                        if ((_momentConnectionsModel.Geometry.BoltColumnsAtBeam == 1 &&
                        (_momentConnectionsModel.Geometry.PlateThickness <= _momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 + 0.0625 *
                        _momentConnectionsModel.Calculations.Factor254 ||
                        _momentConnectionsModel.Properties.Tw <= _momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 +
                        0.0625 * _momentConnectionsModel.Calculations.Factor254)) ||
                        (_momentConnectionsModel.Geometry.BoltColumnsAtBeam == 2 &&
                        _momentConnectionsModel.Geometry.PlateThickness <= _momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 +
                        0.0625 * _momentConnectionsModel.Calculations.Factor254 &&
                        _momentConnectionsModel.Properties.Tw <= _momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 + 0.0625 *
                        _momentConnectionsModel.Calculations.Factor254 &&
                        _momentConnectionsModel.Geometry.PlateHorizontalEdge >= 2 * _momentConnectionsModel.Calculations.BoltDiameter_ShearConn &&
                        _momentConnectionsModel.Geometry.PlateWidth - _momentConnectionsModel.Geometry.PlateHorizontalEdge -
                        _momentConnectionsModel.Calculations.BeamSetback_Use >= 2 * _momentConnectionsModel.Calculations.BoltDiameter_ShearConn))
                        {
                            e.Graphics.DrawString("Maximum Plate Thickness Ratio  ...............", myFont, Brushes.Gray, 5, 460);
                            e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 275, 460, format1);
                        }
                        else
                        {
                            e.Graphics.DrawString("Maximum Plate Thickness Ratio  ...............", myFont, Brushes.Black, 5, 460);
                            e.Graphics.DrawString((_momentConnectionsModel.Calculations.Ratio_plateThick_Max).ToString("F2"), myFont, Brushes.Black, 275, 460, format1);
                            if (_momentConnectionsModel.Calculations.Ratio_plateThick_Max > 1)
                            { e.Graphics.DrawString("NG", myFont, Brushes.Red, 290, 460); }
                            else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 290, 460); }
                        }
                    }
                    else
                    {
                        e.Graphics.DrawString("Maximum Plate Thickness Ratio  ...............", myFont, Brushes.Gray, 5, 460);
                        e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 275, 460, format1);
                    }

                    e.Graphics.TranslateTransform(0, 20);
                    // The interaction ratio is judged for single plates with the strict > 1 rule.
                    if (_momentConnectionsModel.Geometry.ShearConnectionType == "Single-Plate")
                    {
                        e.Graphics.DrawString("Plate Shear-Bending Interaction Ratio  ......", myFont, Brushes.Black, 5, 460);
                        e.Graphics.DrawString((_momentConnectionsModel.Calculations.Ratio_plateCombinedStresses_Max).ToString("F2"), myFont, Brushes.Black, 275, 460, format1);
                        if (_momentConnectionsModel.Calculations.Ratio_plateCombinedStresses_Max > 1)
                        { e.Graphics.DrawString("NG", myFont, Brushes.Red, 290, 460); }
                        else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 290, 460); }
                    }
                    else
                    {
                        e.Graphics.DrawString("Plate Shear-Bending Interaction Ratio  ......", myFont, Brushes.Gray, 5, 460);
                        e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 275, 460, format1);
                    }

                    e.Graphics.TranslateTransform(0, 20);
                    // The flange-plate weld ratio applies only when MomentConnectionType is
                    // "Flange-Plated".
                    if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated")
                    {
                        e.Graphics.DrawString("Min. Flange Plate Weld Size Ratio  ............", myFont, Brushes.Black, 5, 460);
                        e.Graphics.DrawString((_momentConnectionsModel.Calculations.Ratio_flangePlateWeld_Min).ToString("F2"), myFont, Brushes.Black, 275, 460, format1);
                        if (_momentConnectionsModel.Calculations.Ratio_flangePlateWeld_Min > 1)
                        { e.Graphics.DrawString("NG", myFont, Brushes.Red, 290, 460); }
                        else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 290, 460); }
                    }
                    else
                    {
                        e.Graphics.DrawString("Min. Flange Plate Weld Size Ratio  ............", myFont, Brushes.Gray, 5, 460);
                        e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 275, 460, format1);
                    }
                }
                else
                {
                    // The five end-plate checks follow, offset 5 then 20 apart. This column
                    // therefore ends 85 below its heading, against 125 for the non-end-plate list.
                    e.Graphics.TranslateTransform(0, 5);
                    e.Graphics.DrawString("Minimum End Plate Weld Size Ratio  .........", myFont, Brushes.Black, 5, 460);
                    e.Graphics.DrawString((_momentConnectionsModel.Calculations.Ratio_endPlateWeld_Min).ToString("F2"),
                       myFont, Brushes.Black, 275, 460, format1);
                    if (_momentConnectionsModel.Calculations.Ratio_endPlateWeld_Min > 1)
                    { e.Graphics.DrawString("NG", myFont, Brushes.Red, 290, 460); }
                    else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 290, 460); }

                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Minimum End Plate Thickness Ratio  ....", myFont, Brushes.Black, 5, 460);
                    e.Graphics.DrawString((_momentConnectionsModel.Calculations.Ratio_endPlateThickness_Min).ToString("F2"),
                       myFont, Brushes.Black, 275, 460, format1);
                    if (_momentConnectionsModel.Calculations.Ratio_endPlateThickness_Min > 1)
                    { e.Graphics.DrawString("NG", myFont, Brushes.Red, 290, 460); }
                    else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 290, 460); }

                    e.Graphics.TranslateTransform(0, 20);
                    // The column flange thickness ratio is gated on ContinuityPlates "n".
                    if (_momentConnectionsModel.Geometry.ContinuityPlates == "n")
                    {
                        e.Graphics.DrawString("Minimum Column Flange Thick Ratio  ...", myFont, Brushes.Black, 5, 460);
                        e.Graphics.DrawString((_momentConnectionsModel.Calculations.Ratio_columnFlangeThickness_Min).ToString("F2"),
                       myFont, Brushes.Black, 275, 460, format1);
                        if (_momentConnectionsModel.Calculations.Ratio_columnFlangeThickness_Min > 1)
                        { e.Graphics.DrawString("NG", myFont, Brushes.Red, 290, 460); }
                        else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 290, 460); }
                    }
                    else
                    {
                        e.Graphics.DrawString("Minimum Column Flange Thick Ratio  ...", myFont, Brushes.Gray, 5, 460);
                        e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 275, 460, format1);
                    }

                    e.Graphics.TranslateTransform(0, 20);
                    // The stiffener thickness and local-buckling ratios apply to every end-plate
                    // type except "4E".
                    if (_momentConnectionsModel.Geometry.EndPlateType != "4E")
                    {
                        e.Graphics.DrawString("Minimum Stiffnener Thickness Ratio  ....", myFont, Brushes.Black, 5, 460);
                        e.Graphics.DrawString((_momentConnectionsModel.Calculations.Ratio_stiffenerThickness_Min).ToString("F2"),
                       myFont, Brushes.Black, 275, 460, format1);
                        if (_momentConnectionsModel.Calculations.Ratio_stiffenerThickness_Min > 1)
                        { e.Graphics.DrawString("NG", myFont, Brushes.Red, 290, 460); }
                        else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 290, 460); }
                    }
                    else
                    {
                        e.Graphics.DrawString("Minimum Stiffnener Thickness Ratio  ....", myFont, Brushes.Gray, 5, 460);
                        e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 275, 460, format1);
                    }

                    e.Graphics.TranslateTransform(0, 20);
                    if (_momentConnectionsModel.Geometry.EndPlateType != "4E")
                    {
                        e.Graphics.DrawString("Stiffnener Local Buckling Ratio  ..............", myFont, Brushes.Black, 5, 460);
                        e.Graphics.DrawString((_momentConnectionsModel.Calculations.Ratio_stiffenerLocalBuckling).ToString("F2"),
                       myFont, Brushes.Black, 275, 460, format1);
                        if (_momentConnectionsModel.Calculations.Ratio_stiffenerLocalBuckling > 1)
                        { e.Graphics.DrawString("NG", myFont, Brushes.Red, 290, 460); }
                        else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 290, 460); }
                    }
                    else
                    {
                        e.Graphics.DrawString("Stiffnener Local Buckling Ratio  ..............", myFont, Brushes.Gray, 5, 460);
                        e.Graphics.DrawString("N.A.", myFont, Brushes.Gray, 275, 460, format1);
                    }
                }

                // The transform is reset again, so the geometric constraints column starts from a
                // clean origin. Its heading lands at page position (600, 200), beside the design
                // checks rather than below them.
                e.Graphics.ResetTransform();
                e.Graphics.TranslateTransform(450, -240);

                e.Graphics.DrawString("GEOMETRIC CONSTRAINTS", myFont1,
                    Brushes.Green, 150, 440, format);
                e.Graphics.DrawLine(Pens.Black, new Point(5, 455), new Point(295, 455));
                e.Graphics.DrawLine(Pens.Black, new Point(5, 457), new Point(295, 457));

                // The constraint rows and their flags match the strength-table path. The
                // non-end-plate list has five rows and the end-plate list has three, which changes
                // where the drawings below land.
                if (_momentConnectionsModel.Geometry.MomentConnectionType != "End Plate")
                {
                    e.Graphics.TranslateTransform(0, 5);
                    e.Graphics.DrawString("Connector Width on Support Check  ...............", myFont, Brushes.Black, 5, 460);
                    if (_momentConnectionsModel.Calculations.ConnectorSupportCheck != 0)
                    { e.Graphics.DrawString("NG", myFont, Brushes.Red, 270, 460); }
                    else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 270, 460); }

                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Connector Width on Beam Check  ..................", myFont, Brushes.Black, 5, 460);
                    if (_momentConnectionsModel.Calculations.ConnectorWidthCheck != 0)
                    { e.Graphics.DrawString("NG", myFont, Brushes.Red, 270, 460); }
                    else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 270, 460); }

                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Connector Length Check  ...............................", myFont, Brushes.Black, 5, 460);
                    if (_momentConnectionsModel.Calculations.ConnectorLengthCheck != 0)
                    { e.Graphics.DrawString("NG", myFont, Brushes.Red, 270, 460); }
                    else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 270, 460); }

                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Beam Setback Check  ....................................", myFont, Brushes.Black, 5, 460);
                    if (_momentConnectionsModel.Calculations.BeamSetbackCheck != 0)
                    { e.Graphics.DrawString("NG", myFont, Brushes.Red, 270, 460); }
                    else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 270, 460); }

                    e.Graphics.TranslateTransform(0, 20);
                    if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated")
                    {
                        e.Graphics.DrawString("Flange Plate Width Check  .............................", myFont, Brushes.Black, 5, 460);
                        if (_momentConnectionsModel.Calculations.FlangePlateWidthCheck != 0)
                        { e.Graphics.DrawString("NG", myFont, Brushes.Red, 270, 460); }
                        else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 270, 460); }
                    }
                    else
                    {
                        e.Graphics.DrawString("Flange Plate Width Check  ............................", myFont, Brushes.Gray, 5, 460);
                        // For non-flange-plated connections the width row again shows a gray fixed
                        // "OK" without reading FlangePlateWidthCheck.
                        e.Graphics.DrawString("OK", myFont, Brushes.Gray, 270, 460);
                    }
                }
                else
                {
                    e.Graphics.TranslateTransform(0, 5);
                    e.Graphics.DrawString("End Plate Width Check  .............................", myFont, Brushes.Black, 5, 460);
                    if (_momentConnectionsModel.Calculations.EndPlateWidthCheck != 0)
                    { e.Graphics.DrawString("NG", myFont, Brushes.Red, 270, 460); }
                    else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 270, 460); }

                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Column Flange Width Check  ....................", myFont, Brushes.Black, 5, 460);
                    if (_momentConnectionsModel.Calculations.ColumnFlangeWidthCheck != 0)
                    { e.Graphics.DrawString("NG", myFont, Brushes.Red, 270, 460); }
                    else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 270, 460); }

                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Bolts Overlapping Check  ..........................", myFont, Brushes.Black, 5, 460);
                    if (_momentConnectionsModel.Calculations.BoltsOverlappingCheck != 0)
                    { e.Graphics.DrawString("NG", myFont, Brushes.Red, 270, 460); }
                    else { e.Graphics.DrawString("OK", myFont, Brushes.Green, 270, 460); }
                }


                // This moves the origin to draw the views. After the constraint rows the total
                // offset is (-20, 45) for non-end-plate connections and (-20, 5) for end plates.
                // So the front view drawn at (130, 360) lands at page (110, 405) or (110, 365).
                e.Graphics.TranslateTransform(-470, 200);

                // Bicubic interpolation governs resampling when DrawImage maps pixel source
                // rectangles onto destination boxes in the page's world units. It stays in effect
                // for the four drawings that follow.
                e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                // Math.Max keeps each destination box at least 1 by 1, so a zero-sized image still
                // gives a valid rectangle. The source rectangle uses the real size, so the image
                // itself is not altered.
                int sizeX5 = Math.Max(_momentConnectionsModel.GraphImages.GraphImage5.Width, 1);
                int sizeY5 = Math.Max(_momentConnectionsModel.GraphImages.GraphImage5.Height, 1);
                // The front view is drawn with its top-left corner at (130, 360) in the current
                // transform. The destination box uses the image's own pixel dimensions, clamped to
                // at least 1.
                e.Graphics.DrawImage(_momentConnectionsModel.GraphImages.GraphImage5, new Rectangle(130, 360, sizeX5, sizeY5),
                    new Rectangle(0, 0, _momentConnectionsModel.GraphImages.GraphImage5.Width,
                    _momentConnectionsModel.GraphImages.GraphImage5.Height), GraphicsUnit.Pixel);
                // The caption is centred under the image by adding half the width to x, using
                // integer division. Example: a width of 301 gives 150, so the caption centre is at
                // 280. It sits 20 below the image's bottom edge. Convert.ToInt16 throws
                // OverflowException for values above 32767.
                e.Graphics.DrawString("FRONT VIEW", myFont2,
                       Brushes.Black, 130 + Convert.ToInt16(sizeX5 / 2), Convert.ToInt16(360 + sizeY5 + 20), format);

                // The side view is drawn at x 490 into a box sized from GraphImage5's dimensions,
                // so it is scaled to match the front view. Its source rectangle is GraphImage4's
                // full pixel size.
                e.Graphics.DrawImage(_momentConnectionsModel.GraphImages.GraphImage4, new Rectangle(490, 360, sizeX5, sizeY5),
                    new Rectangle(0, 0, _momentConnectionsModel.GraphImages.GraphImage4.Width,
                    _momentConnectionsModel.GraphImages.GraphImage4.Height), GraphicsUnit.Pixel);
                // The side-view caption reuses sizeX5 and sizeY5, so it is centred on the box the
                // image was drawn into, not on GraphImage4's own width.
                e.Graphics.DrawString("SIDE VIEW", myFont2,
                    Brushes.Black, 490 + Convert.ToInt16(sizeX5 / 2), Convert.ToInt16(360 + sizeY5 + 20), format);

                // The top view uses its own clamped dimensions and is placed below the side view
                // at (490, 700).
                int sizeX6 = Math.Max(_momentConnectionsModel.GraphImages.GraphImage6.Width, 1);
                int sizeY6 = Math.Max(_momentConnectionsModel.GraphImages.GraphImage6.Height, 1);
                e.Graphics.DrawImage(_momentConnectionsModel.GraphImages.GraphImage6, new Rectangle(490, 700, sizeX6, sizeY6),
                    new Rectangle(0, 0, _momentConnectionsModel.GraphImages.GraphImage6.Width,
                    _momentConnectionsModel.GraphImages.GraphImage6.Height), GraphicsUnit.Pixel);

                // For "Column-Flange" supports the top-view caption is raised 25 units toward the
                // drawing. Every other support type places it 20 below the drawing's bottom edge.
                if (_momentConnectionsModel.Geometry.SupportType == "Column-Flange")
                {
                    e.Graphics.DrawString("TOP VIEW", myFont2,
                        Brushes.Black, 490 + Convert.ToInt16(sizeX6 / 2), Convert.ToInt16(700 + sizeY6 + 20) - 25, format);
                }
                else
                {
                    e.Graphics.DrawString("TOP VIEW", myFont2,
                        Brushes.Black, 490 + Convert.ToInt16(sizeX6 / 2), Convert.ToInt16(700 + sizeY6 + 20), format);
                }

                // GraphImage7 is drawn at (120, 700), below the front view, with its own clamped
                // size. No caption is printed for it.
                int sizeX7 = Math.Max(_momentConnectionsModel.GraphImages.GraphImage7.Width, 1);
                int sizeY7 = Math.Max(_momentConnectionsModel.GraphImages.GraphImage7.Height, 1);
                e.Graphics.DrawImage(_momentConnectionsModel.GraphImages.GraphImage7, new Rectangle(120, 700, sizeX7, sizeY7),
                    new Rectangle(0, 0, _momentConnectionsModel.GraphImages.GraphImage7.Width,
                    _momentConnectionsModel.GraphImages.GraphImage7.Height), GraphicsUnit.Pixel);

                // The footer is drawn after the four drawings, with page passed by reference. No
                // page number is assigned afterwards on this path.
                Footer(e, _momentConnectionsModel, ref page);

                // Setting HasMorePages to false ends the print job after this page on the
                // non-precombined path.
                e.HasMorePages = false;
            }

            // The string formats and fonts created at the top are released only after both
            // branches finish drawing. Any new drawing code that uses them has to be placed above
            // these calls.
            format.Dispose();
            format1.Dispose();
            myFont.Dispose();
            myFont1.Dispose();
            myFont2.Dispose();
            myFont10.Dispose();
            e.Graphics.Dispose();

        }

    }
}
