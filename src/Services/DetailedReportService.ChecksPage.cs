/*
 * Draws one page of a detailed moment-connection report with System.Drawing printing, reading
 * every value from a model that earlier calculation steps have already filled. Two mutually
 * exclusive branches choose the content. For non-precombined flange-plated connections, it prints
 * a list of design checks and then a list of geometric constraints; each check is a title, a
 * formula with the numbers filled in, and a green OK or red NG verdict. For precombined loads or
 * welded-flange connections, it draws the front, side and top view images. Layout works by
 * shifting the graphics origin down with TranslateTransform, so every block can reuse the same
 * fixed y positions.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using MomentConnectionsManager.Models;

namespace MomentConnectionsManager.Services
{
    public partial class DetailedReportService : ReportService
    {
        /// <summary>
        /// Draws this page's content onto e.Graphics from the model's Loads, Geometry, Properties,
        /// Materials, Calculations, UnitsVariables and GraphImages. Most displayed results, such as
        /// ratios, minimum sizes and Mmax, are read as already computed. PlateMn and PlateVn are
        /// the exception: this method computes them and writes them back into the model. The method
        /// grows the caller's detailedLength in the geometric-constraints section, sets
        /// e.HasMorePages in whichever branch runs, and calls Footer. It then sets page to 7 and
        /// disposes the drawing objects it created. Every coordinate is in the current graphics
        /// units and is relative to the transform in force when the method is entered.
        /// </summary>
        public void Page60(PrintPageEventArgs e,
                       MomentConnectionsModel _momentConnectionsModel,
                       ref int page,
                       ref int endCoord,
                       ref int detailedLength,
                       ref string controllingLimitState,
                       ref string controllingLimitStateM,
                       ref double phi_Rn_Min,
                       ref double phi_Mn_Min,
                       ref double controllingPhi,
                       ref double controllingMPhi,
                       ref double controllingOmega,
                       ref double controllingMOmega,
                       ref double controllingRn,
                       ref double controllingMn)
        {
            // Centre alignment is used for section headings and image captions. The x passed with
            // this format is the midpoint of the text, not its left edge.
            StringFormat DrawFormat1 = new StringFormat();
            DrawFormat1.Alignment = StringAlignment.Center;

            // Far alignment right-aligns the code references at x = endCoord. Each reference ends
            // at the right rule line, whatever its length.
            StringFormat DrawFormat2 = new StringFormat();
            DrawFormat2.Alignment = StringAlignment.Far;

            // drawFont1 is used for values and verdicts, drawFontH1 for section headings,
            // drawFontHCond (italic) for the symbolic formula labels, and drawFontPictures for
            // image captions. All four, the pen and both formats are disposed at the end of the
            // method.
            Font drawFont1 = new Font("Microsoft Sans Serif", 8.25f);
            Font drawFontH1 = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            Font drawFontHCond = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Italic);
            Font drawFontPictures = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold | FontStyle.Underline);
            // This pen draws the double rule lines under each section heading, from x 20 to x
            // endCoord.
            Pen blackPen = new Pen(Color.Black);

            // Local running total that starts at zero. The check blocks in the first branch
            // increase it as they draw.
            int detailedLength4 = 0;

            ///////////////////////////////////////////////////////     
            //                     CHECKS LIST                    //
            ///////////////////////////////////////////////////////
            if (_momentConnectionsModel.Loads.PreCombined == "n" && _momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated")
            {
                // Shifts the origin 80 right and 60 up. TranslateTransform prepends by default, so
                // every later call in this branch adds to this offset, and a fixed y such as 260
                // lands lower on the page after each block. For example, after this call and the
                // (0, 20) shift for the heading, the heading's y 240 is drawn at 200 and x 20 at
                // 100, both in entry coordinates.
                e.Graphics.TranslateTransform(80, -60);
                // BNICs
                int BNICBolts;
                // BNICBolts becomes 0 only when the plate and beam web are thin relative to the
                // shear bolt. With one bolt column, it is enough that either the plate or the web
                // is no thicker than BoltDiameter_ShearConn / 2 + Factor254 * 0.0625. With two
                // columns, both must be that thin, and the plate's horizontal edge and the
                // remaining width past the edge and setback must each be at least twice the bolt
                // diameter. Example: diameter 0.75 and Factor254 1 give a limit of 0.4375, so a
                // 0.375 plate with one column gives 0.
                if ((_momentConnectionsModel.Geometry.BoltColumnsAtBeam == 1 && 
                     (_momentConnectionsModel.Geometry.PlateThickness <= _momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 + _momentConnectionsModel.Calculations.Factor254 * 0.0625 || 
                      _momentConnectionsModel.Properties.Tw <= _momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 + _momentConnectionsModel.Calculations.Factor254 * 0.0625)) ||
                     (_momentConnectionsModel.Geometry.BoltColumnsAtBeam == 2 && 
                      _momentConnectionsModel.Geometry.PlateThickness <= _momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 + _momentConnectionsModel.Calculations.Factor254 * 0.0625 && 
                      _momentConnectionsModel.Properties.Tw <= _momentConnectionsModel.Calculations.BoltDiameter_ShearConn / 2 + _momentConnectionsModel.Calculations.Factor254 * 0.0625 && 
                      _momentConnectionsModel.Geometry.PlateHorizontalEdge >= 2 * _momentConnectionsModel.Calculations.BoltDiameter_ShearConn && 
                      _momentConnectionsModel.Geometry.PlateWidth - _momentConnectionsModel.Geometry.PlateHorizontalEdge - _momentConnectionsModel.Calculations.BeamSetback_Use >= 2 * _momentConnectionsModel.Calculations.BoltDiameter_ShearConn))
                {
                    BNICBolts = 0;
                }
                else
                {
                    // Any case that misses the thin-part conditions above, including
                    // BoltColumnsAtBeam values other than 1 or 2, gets 1. That value enables the
                    // maximum-plate-thickness block further down.
                    BNICBolts = 1;
                }

                ///////////////////////////////////////////////////////     
                //                     CONNECTION                     //
                ///////////////////////////////////////////////////////   


                if ((_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated" || _momentConnectionsModel.Geometry.MomentConnectionType == "End Plate") ||
                    (_momentConnectionsModel.Calculations.ConnectionCondition != "B-B" && (_momentConnectionsModel.Geometry.ShearConnectionType == "Single-Angle" || _momentConnectionsModel.Geometry.ShearConnectionType == "Double-Angle")) ||
                    (_momentConnectionsModel.Geometry.ShearConnectionType == "Single-Plate") ||
                    (_momentConnectionsModel.Geometry.ShearConnectionType == "Single-Plate" && _momentConnectionsModel.Calculations.ConnectionCondition == "W-B" && BNICBolts == 1) ||
                    (_momentConnectionsModel.Geometry.ShearConnectionType == "Single-Plate" && _momentConnectionsModel.Calculations.ConnectionCondition == "W-B") ||
                    (_momentConnectionsModel.Geometry.ShearConnectionType == "Tee" && _momentConnectionsModel.Calculations.ConnectionCondition == "W-B") ||
                    (_momentConnectionsModel.Geometry.ShearConnectionType == "Tee" && (_momentConnectionsModel.Calculations.ConnectionCondition == "B-B" || _momentConnectionsModel.Calculations.ConnectionCondition == "B-W")) ||
                    (_momentConnectionsModel.Geometry.ShearConnectionType == "Tee" && (_momentConnectionsModel.Calculations.ConnectionCondition == "B-B" || _momentConnectionsModel.Calculations.ConnectionCondition == "W-B")))
                {
                    // Moves the origin down 20 before the heading, so the heading and its rules
                    // sit below the shifted top of the page. The heading is centred at (20 +
                    // endCoord) / 2, which is integer division: endCoord 701 gives x 360.
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("DESIGN CHECKS", drawFontH1, Brushes.Green, (20 + endCoord) / 2, 240, DrawFormat1);
                    e.Graphics.DrawLine(blackPen, new Point(20, 255), new Point(endCoord, 255));
                    e.Graphics.DrawLine(blackPen, new Point(20, 257), new Point(endCoord, 257));
                    detailedLength4 = detailedLength4 + 40;
                }

                // The minimum angle thickness check is printed only for angle shear connections
                // where the connection condition is not B-B. The same two conditions, nested the
                // other way round, guard the weld-size block that follows, so the two blocks
                // always appear together.
                if (_momentConnectionsModel.Calculations.ConnectionCondition != "B-B")
                {
                    if ((_momentConnectionsModel.Geometry.ShearConnectionType == "Single-Angle" || _momentConnectionsModel.Geometry.ShearConnectionType == "Double-Angle"))
                    {
                        // Every check block uses the same local layout: the title at y 260, the
                        // first formula row at 280, and the ratio row at 300. The translate at the
                        // end of the block moves the origin down 60, so the next block's 260 lands
                        // on a fresh line.
                        e.Graphics.DrawString("- Minimum Angle Thickness", drawFont1, Brushes.DarkRed, 20, 260);
                        // Only the displayed formula text depends on the unit system. "us" shows
                        // the 1/16 addition and any other value shows 0.20. The sum itself comes
                        // from AngleThick_Min, which is already computed. The value column starts
                        // at x 165 or 160 to follow the label's differing width.
                        if (_momentConnectionsModel.UnitsVariables.Units == "us")
                        {
                            e.Graphics.DrawString("Thick Min = Weld + 1 / 16 = ", drawFontHCond, Brushes.Black, 20, 280);
                            // Values are formatted with two decimals in the current culture, so
                            // 0.3125 prints as 0.31 even though the stored ratio uses the full
                            // value. The unit suffix comes from UnitsVariables.Inches in both unit
                            // systems.
                            e.Graphics.DrawString(_momentConnectionsModel.Calculations.WeldSize_ShearConn.ToString("F2") + " + 1 / 16 = " + _momentConnectionsModel.Calculations.AngleThick_Min.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 165, 280);
                        }
                        else
                        {
                            e.Graphics.DrawString("Thick Min = Weld + 0.20 = ", drawFontHCond, Brushes.Black, 20, 280);
                            e.Graphics.DrawString(_momentConnectionsModel.Calculations.WeldSize_ShearConn.ToString("F2") + " + 0.20 = " + _momentConnectionsModel.Calculations.AngleThick_Min.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 160, 280);
                        }
                        // The code reference is drawn at x endCoord with far alignment, so it is
                        // right-aligned against the end of the rule lines on the same row as the
                        // formula.
                        e.Graphics.DrawString("AISC J2.2b(b)", drawFont1, Brushes.DarkRed, endCoord, 280, DrawFormat2);

                        e.Graphics.DrawString("Thick Ratio = Thick Min / Thick = ", drawFontHCond, Brushes.Black, 20, 300);
                        e.Graphics.DrawString(_momentConnectionsModel.Calculations.AngleThick_Min.ToString("F2") + " / " + _momentConnectionsModel.Geometry.AngleThickness.ToString("F2") + " = " + _momentConnectionsModel.Calculations.Ratio_angleThick_Min.ToString("F2"), drawFont1, Brushes.Black, 195, 300);
                        // A ratio above 1 is NG. A ratio of exactly 1.0 falls into the else branch
                        // and prints "<  1.0   OK". Example: a minimum of 0.3125 over a 0.25 angle
                        // gives 1.25, which prints NG in red.
                        if (_momentConnectionsModel.Calculations.Ratio_angleThick_Min > 1)
                        {
                            e.Graphics.DrawString(">  1.0   NG", drawFont1, Brushes.Red, 290, 300);
                        }
                        else
                        {
                            e.Graphics.DrawString("<  1.0   OK", drawFont1, Brushes.Green, 290, 300);
                        }
                        // The origin and the local total both move down by 60, matching the three
                        // rows (260 to 300) plus a blank line, before the next block reuses y 260.
                        e.Graphics.TranslateTransform(0, 60);
                        detailedLength4 = detailedLength4 + 60;
                    }
                }

                // The minimum angle weld size block uses the same angle-type and non-B-B
                // conditions as the thickness block above it. Because it is drawn after that
                // block's 60-unit translate, its title appears directly beneath it.
                if (_momentConnectionsModel.Geometry.ShearConnectionType == "Single-Angle" || _momentConnectionsModel.Geometry.ShearConnectionType == "Double-Angle")
                {
                    if (_momentConnectionsModel.Calculations.ConnectionCondition != "B-B")
                    {
                        e.Graphics.DrawString("- Minimum Angle Weld Size", drawFont1, Brushes.DarkRed, 20, 260);
                        e.Graphics.DrawString("Weld Size Min = ", drawFontHCond, Brushes.Black, 20, 280);
                        // AngleWeld_Min is printed on its own, without a formula, because only the
                        // tabulated minimum is shown. The value column starts at x 110, just past
                        // the "Weld Size Min = " label.
                        e.Graphics.DrawString(_momentConnectionsModel.Calculations.AngleWeld_Min.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 110, 280);
                        e.Graphics.DrawString("AISC Table J2.4", drawFont1, Brushes.DarkRed, endCoord, 280, DrawFormat2);

                        e.Graphics.DrawString("Weld Size Ratio = Weld Size Min / Weld Size = ", drawFontHCond, Brushes.Black, 20, 300);
                        e.Graphics.DrawString(_momentConnectionsModel.Calculations.AngleWeld_Min.ToString("F2") + " / " + _momentConnectionsModel.Calculations.WeldSize_ShearConn.ToString("F2") + " = " + _momentConnectionsModel.Calculations.Ratio_angleWeld_Min.ToString("F2"), drawFont1, Brushes.Black, 260, 300);
                        // The ratio is the minimum weld over the provided WeldSize_ShearConn, so a
                        // weld smaller than the minimum gives a ratio above 1 and NG. Example:
                        // 0.25 / 0.1875 gives 1.33, NG. The verdict sits at x 360 because this
                        // label is longer than the thickness label.
                        if (_momentConnectionsModel.Calculations.Ratio_angleWeld_Min > 1)
                        {
                            e.Graphics.DrawString(">  1.0   NG", drawFont1, Brushes.Red, 360, 300);
                        }
                        else
                        {
                            e.Graphics.DrawString("<  1.0   OK", drawFont1, Brushes.Green, 360, 300);
                        }
                        e.Graphics.TranslateTransform(0, 60);
                        detailedLength4 = detailedLength4 + 60;
                    }
                }

                // For single-plate shear connections, the minimum plate thickness check is printed
                // whatever the connection condition. The layout and the unit-dependent formula
                // text match the angle thickness block, with PlateThick_Min and
                // Ratio_plateThick_Min in place of the angle values.
                if (_momentConnectionsModel.Geometry.ShearConnectionType == "Single-Plate")
                {
                    e.Graphics.DrawString("- Minimum Plate Thickness", drawFont1, Brushes.DarkRed, 20, 260);
                    if (_momentConnectionsModel.UnitsVariables.Units == "us")
                    {
                        e.Graphics.DrawString("Thick Min = Weld + 1 / 16 = ", drawFontHCond, Brushes.Black, 20, 280);
                        e.Graphics.DrawString(_momentConnectionsModel.Calculations.WeldSize_ShearConn.ToString("F2") + " + 1 / 16 = " + _momentConnectionsModel.Calculations.PlateThick_Min.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 165, 280);
                    }
                    else
                    {
                        e.Graphics.DrawString("Thick Min = Weld + 0.20 = ", drawFontHCond, Brushes.Black, 20, 280);
                        e.Graphics.DrawString(_momentConnectionsModel.Calculations.WeldSize_ShearConn.ToString("F2") + " + 0.20 = " + _momentConnectionsModel.Calculations.PlateThick_Min.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 160, 280);
                    }
                    e.Graphics.DrawString("AISC J2.2b(b)", drawFont1, Brushes.DarkRed, endCoord, 280, DrawFormat2);

                    e.Graphics.DrawString("Thick Ratio = Thick Min / Thick = ", drawFontHCond, Brushes.Black, 20, 300);
                    // The ratio row shows PlateThick_Min over the actual Geometry.PlateThickness,
                    // for example 0.3125 / 0.375 = 0.83, which prints OK because it is not above
                    // 1.
                    e.Graphics.DrawString(_momentConnectionsModel.Calculations.PlateThick_Min.ToString("F2") + " / " + _momentConnectionsModel.Geometry.PlateThickness.ToString("F2") + " = " + _momentConnectionsModel.Calculations.Ratio_plateThick_Min.ToString("F2"), drawFont1, Brushes.Black, 195, 300);
                    if (_momentConnectionsModel.Calculations.Ratio_plateThick_Min > 1)
                    {
                        e.Graphics.DrawString(">  1.0   NG", drawFont1, Brushes.Red, 290, 300);
                    }
                    else
                    {
                        e.Graphics.DrawString("<  1.0   OK", drawFont1, Brushes.Green, 290, 300);
                    }
                    e.Graphics.TranslateTransform(0, 60);
                    detailedLength4 = detailedLength4 + 60;
                }

                // The minimum plate weld check follows the plate thickness check for every
                // single-plate connection. The displayed formula multiplies the plate thickness by
                // 5/8: a 0.5 plate gives 0.3125, printed as 0.31.
                if (_momentConnectionsModel.Geometry.ShearConnectionType == "Single-Plate")
                {
                    e.Graphics.DrawString("- Minimum Plate Weld Size", drawFont1, Brushes.DarkRed, 20, 260);
                    e.Graphics.DrawString("Weld Size Min = Thick * 5 / 8 = ", drawFontHCond, Brushes.Black, 20, 280);
                    e.Graphics.DrawString(_momentConnectionsModel.Geometry.PlateThickness.ToString("F2") + " * 5 / 8 = " + _momentConnectionsModel.Calculations.PlateWeld_Min.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 180, 280);
                    e.Graphics.DrawString("AISCM Pg. 10-102", drawFont1, Brushes.DarkRed, endCoord, 280, DrawFormat2);

                    e.Graphics.DrawString("Weld Size Ratio = Weld Size Min / Weld Size = ", drawFontHCond, Brushes.Black, 20, 300);
                    // The ratio row divides PlateWeld_Min by the provided shear weld size.
                    // Example: 0.3125 / 0.25 gives 1.25 and NG, while a 0.3125 weld gives exactly
                    // 1.00 and prints OK.
                    e.Graphics.DrawString(_momentConnectionsModel.Calculations.PlateWeld_Min.ToString("F2") + " / " + _momentConnectionsModel.Calculations.WeldSize_ShearConn.ToString("F2") + " = " + _momentConnectionsModel.Calculations.Ratio_plateWeld_Min.ToString("F2"), drawFont1, Brushes.Black, 260, 300);
                    if (_momentConnectionsModel.Calculations.Ratio_plateWeld_Min > 1)
                    {
                        e.Graphics.DrawString(">  1.0   NG", drawFont1, Brushes.Red, 360, 300);
                    }
                    else
                    {
                        e.Graphics.DrawString("<  1.0   OK", drawFont1, Brushes.Green, 360, 300);
                    }
                    e.Graphics.TranslateTransform(0, 60);
                    detailedLength4 = detailedLength4 + 60;
                }

                // The maximum plate thickness check needs a single plate, the W-B condition, and
                // BNICBolts equal to 1 from the test at the top of this branch. Its translates add
                // up to 120 (20 after the C' row, 40 before the ratio, 60 at the end), which is
                // the amount added to the local total.
                if (_momentConnectionsModel.Geometry.ShearConnectionType == "Single-Plate" && _momentConnectionsModel.Calculations.ConnectionCondition == "W-B" && BNICBolts == 1)
                {
                    e.Graphics.DrawString("- Maximum Plate Thickness", drawFont1, Brushes.DarkRed, 20, 260);
                    e.Graphics.DrawString("Instantaneous center of rotation coefficient C' = ", drawFontHCond, Brushes.Black, 20, 280);
                    // Bolts_Cprime is printed as already computed. It is reused in the Mmax line
                    // below, so both rows show the same coefficient.
                    e.Graphics.DrawString(_momentConnectionsModel.Calculations.Bolts_Cprime.ToString("F2"), drawFont1, Brushes.Black, 260, 280);
                    e.Graphics.DrawString("AISC Table 7-6", drawFont1, Brushes.DarkRed, endCoord, 280, DrawFormat2);
                    // Moves the origin down 20 before the unit branches. Their first rows at y 280
                    // therefore sit one line below the C' row, which was also drawn at 280.
                    e.Graphics.TranslateTransform(0, 20);
                    // Three unit cases pick the displayed formula. "us" shows Fnv directly, "si"
                    // inserts "/ 10", and any other value inserts "/ 1000" after Fnv and after Fy.
                    // Only the text differs; Mmax and PlateThick_Max are shown as stored. The row
                    // layout is identical in all three cases.
                    if (_momentConnectionsModel.UnitsVariables.Units == "us")
                    {
                        e.Graphics.DrawString("Mmax = Fnv / 0.90 * Ab * C' = ", drawFontHCond, Brushes.Black, 20, 280);
                        e.Graphics.DrawString(_momentConnectionsModel.Calculations.F_nv_ShearConn.ToString("F1") + " / 0.90 * " + _momentConnectionsModel.Calculations.BoltArea_ShearConn.ToString("F2") + " * " + _momentConnectionsModel.Calculations.Bolts_Cprime.ToString("F2") + " = " + _momentConnectionsModel.Calculations.Mmax.ToString("F1") + " " + _momentConnectionsModel.UnitsVariables.K_ft, drawFont1, Brushes.Black, 175, 280);
                        e.Graphics.DrawString("Thick Max = 6 * Mmax / (Fy * ((Rows -1) * Spacing + 2 * Edge)²)", drawFontHCond, Brushes.Black, 20, 300);
                        // The thickness formula line echoes its inputs: plate Fy, bolt row count,
                        // vertical spacing and vertical edge. For example, 3 rows at 3.0 spacing
                        // with 1.50 edges show a plate length term of (3 - 1) * 3.0 + 2 * 1.50 =
                        // 9.0, squared.
                        e.Graphics.DrawString("Thick Max = 6 * " + _momentConnectionsModel.Calculations.Mmax.ToString("F1") + " / (" + _momentConnectionsModel.Materials.PlateFy.ToString("F1") + " * ((" + _momentConnectionsModel.Geometry.BoltRows.ToString() + " - 1) * " + _momentConnectionsModel.Geometry.BoltVerticalSpacing.ToString("F1") + " + 2 * " + _momentConnectionsModel.Geometry.PlateVerticalEdge.ToString("F2") + ")²) = " + _momentConnectionsModel.Calculations.PlateThick_Max.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 20, 320);
                    }
                    else
                    {
                        if (_momentConnectionsModel.UnitsVariables.Units == "si")
                        {
                            e.Graphics.DrawString("Mmax = Fnv / 0.90 * Ab * C' = ", drawFontHCond, Brushes.Black, 20, 280);
                            e.Graphics.DrawString(_momentConnectionsModel.Calculations.F_nv_ShearConn.ToString("F1") + " / 10 / 0.90 * " + _momentConnectionsModel.Calculations.BoltArea_ShearConn.ToString("F2") + " * " + _momentConnectionsModel.Calculations.Bolts_Cprime.ToString("F2") + " = " + _momentConnectionsModel.Calculations.Mmax.ToString("F1") + " " + _momentConnectionsModel.UnitsVariables.K_ft, drawFont1, Brushes.Black, 175, 280);
                            e.Graphics.DrawString("Thick Max = 6 * Mmax / (Fy * ((Rows -1) * Spacing + 2 * Edge)²)", drawFontHCond, Brushes.Black, 20, 300);
                            e.Graphics.DrawString("Thick Max = 6 * " + _momentConnectionsModel.Calculations.Mmax.ToString("F1") + " / (" + _momentConnectionsModel.Materials.PlateFy.ToString("F1") + " / 10 * ((" + _momentConnectionsModel.Geometry.BoltRows.ToString() + " - 1) * " + _momentConnectionsModel.Geometry.BoltVerticalSpacing.ToString("F1") + " + 2 * " + _momentConnectionsModel.Geometry.PlateVerticalEdge.ToString("F2") + ")²) = " + _momentConnectionsModel.Calculations.PlateThick_Max.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 20, 320);
                        }
                        else
                        {
                            e.Graphics.DrawString("Mmax = Fnv / 0.90 * Ab * C' = ", drawFontHCond, Brushes.Black, 20, 280);
                            e.Graphics.DrawString(_momentConnectionsModel.Calculations.F_nv_ShearConn.ToString("F1") + " / 1000 / 0.90 * " + _momentConnectionsModel.Calculations.BoltArea_ShearConn.ToString("F2") + " * " + _momentConnectionsModel.Calculations.Bolts_Cprime.ToString("F2") + " = " + _momentConnectionsModel.Calculations.Mmax.ToString("F1") + " " + _momentConnectionsModel.UnitsVariables.K_ft, drawFont1, Brushes.Black, 175, 280);
                            e.Graphics.DrawString("Thick Max = 6 * Mmax / (Fy * ((Rows -1) * Spacing + 2 * Edge)²)", drawFontHCond, Brushes.Black, 20, 300);
                            e.Graphics.DrawString("Thick Max = 6 * " + _momentConnectionsModel.Calculations.Mmax.ToString("F1") + " / (" + _momentConnectionsModel.Materials.PlateFy.ToString("F1") + " / 1000 * ((" + _momentConnectionsModel.Geometry.BoltRows.ToString() + " - 1) * " + _momentConnectionsModel.Geometry.BoltVerticalSpacing.ToString("F1") + " + 2 * " + _momentConnectionsModel.Geometry.PlateVerticalEdge.ToString("F2") + ")²) = " + _momentConnectionsModel.Calculations.PlateThick_Max.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 20, 320);
                        }
                    }
                    // These two references are drawn after the unit branch, with the origin
                    // already shifted by 20. They line up with the Mmax row (280) and the
                    // thickness formula row (300).
                    e.Graphics.DrawString("AISC Eq. 10-4", drawFont1, Brushes.DarkRed, endCoord, 280, DrawFormat2);
                    e.Graphics.DrawString("AISC Eq. 10-3", drawFont1, Brushes.DarkRed, endCoord, 300, DrawFormat2);

                     // Moves down 40 so the ratio row at y 300 clears the thickness formula row
                     // that was drawn at 320 before the shift.
                     e.Graphics.TranslateTransform(0, 40);

                    e.Graphics.DrawString("Thick Ratio = Thick / Thick Max = ", drawFontHCond, Brushes.Black, 20, 300);
                    e.Graphics.DrawString(_momentConnectionsModel.Geometry.PlateThickness.ToString("F2") + " / " + _momentConnectionsModel.Calculations.PlateThick_Max.ToString("F2") + " = " + _momentConnectionsModel.Calculations.Ratio_plateThick_Max.ToString("F2"), drawFont1, Brushes.Black, 195, 300);
                    // A ratio above 1 means the plate is thicker than PlateThick_Max and prints
                    // NG. Example: 0.5 / 0.45 gives 1.11, NG. Equality prints OK.
                    if (_momentConnectionsModel.Calculations.Ratio_plateThick_Max > 1)
                    {
                        e.Graphics.DrawString(">  1.0   NG", drawFont1, Brushes.Red, 290, 300);
                    }
                    else
                    {
                        e.Graphics.DrawString("<  1.0   OK", drawFont1, Brushes.Green, 290, 300);
                    }
                    e.Graphics.TranslateTransform(0, 60);
                    detailedLength4 = detailedLength4 + 120;
                }

                // PLATE PROPERTIES
                _momentConnectionsModel.Calculations.PlateMn = _momentConnectionsModel.Materials.PlateFy * _momentConnectionsModel.Geometry.PlateThickness * Math.Pow((_momentConnectionsModel.Geometry.BoltRows - 1) * _momentConnectionsModel.Geometry.BoltVerticalSpacing + (2 * _momentConnectionsModel.Geometry.PlateVerticalEdge), 2.0) / 4;
                // Together with PlateMn on the line above, this computes plate strengths from the
                // plate length (BoltRows - 1) * BoltVerticalSpacing + 2 * PlateVerticalEdge. Both
                // are written into the model on every pass through this branch, whether or not the
                // interaction block below is drawn. Example: 3 rows, spacing 3 and edge 1.5 give
                // length 9; with Fy 36 and t 0.375, Vn = 0.6 * 36 * 0.375 * 9 = 72.9 and Mn = 36 *
                // 0.375 * 81 / 4 = 273.4.
                _momentConnectionsModel.Calculations.PlateVn = 0.6 * _momentConnectionsModel.Materials.PlateFy * _momentConnectionsModel.Geometry.PlateThickness * ((_momentConnectionsModel.Geometry.BoltRows - 1) * _momentConnectionsModel.Geometry.BoltVerticalSpacing + (2 * _momentConnectionsModel.Geometry.PlateVerticalEdge));

                // The shear-bending interaction is printed for single plates in the W-B condition.
                // It displays the PlateMn and PlateVn just computed and the controlling load case.
                // Its translates add up to 120 (20, 20, then 80), which matches the amount added
                // to the local total.
                if (_momentConnectionsModel.Geometry.ShearConnectionType == "Single-Plate" && _momentConnectionsModel.Calculations.ConnectionCondition == "W-B")
                {
                    e.Graphics.DrawString("- Plate Shear-Bending Interaction", drawFont1, Brushes.DarkRed, 20, 260);
                    e.Graphics.DrawString("Mn = Fy * t * Length² / 4 = ", drawFontHCond, Brushes.Black, 20, 280);
                    // The Mn row repeats the plate length expression with the actual values, then
                    // shows the stored PlateMn. This lets the reader check the 273.4 from the
                    // example above.
                    e.Graphics.DrawString(_momentConnectionsModel.Materials.PlateFy.ToString("F1") + " * " + _momentConnectionsModel.Geometry.PlateThickness.ToString("F2") + " * ((" + _momentConnectionsModel.Geometry.BoltRows.ToString() + " - 1) * " + _momentConnectionsModel.Geometry.BoltVerticalSpacing.ToString("F1") + " + 2 * " + _momentConnectionsModel.Geometry.PlateVerticalEdge.ToString("F2") + ")² / 4 = " + _momentConnectionsModel.Calculations.PlateMn.ToString("F1") + " " + _momentConnectionsModel.UnitsVariables.K_ft, drawFont1, Brushes.Black, 155, 280);

                    // Moves down 20 so the Vn row can reuse y 280 below the Mn row.
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Vn = 0.6 * Fy * t * Length = ", drawFontHCond, Brushes.Black, 20, 280);
                    e.Graphics.DrawString("0.6" + " * " + _momentConnectionsModel.Materials.PlateFy.ToString("F1") + " * " + _momentConnectionsModel.Geometry.PlateThickness.ToString("F2") + " * ((" + _momentConnectionsModel.Geometry.BoltRows.ToString() + " - 1) * " + _momentConnectionsModel.Geometry.BoltVerticalSpacing.ToString("F1") + " + 2 * " + _momentConnectionsModel.Geometry.PlateVerticalEdge.ToString("F2") + ") = " + _momentConnectionsModel.Calculations.PlateVn.ToString("F1") + " " + _momentConnectionsModel.UnitsVariables.Kip, drawFont1, Brushes.Black, 160, 280);

                    // CONTROLLING
                    e.Graphics.TranslateTransform(0, 20);
                    // "LRFD" prints the resistance-factor form, multiplying Vn and Mn by phi. Any
                    // other design method prints the safety-factor form, dividing by omega. The
                    // load P and the moment PlateMoment are both read at index I_P_Max, so the
                    // shear and moment shown belong to the same load case. The ratio is read from
                    // Ratio_plateCombinedStresses_Max rather than recomputed.
                    if (_momentConnectionsModel.Loads.DesignMethod == "LRFD")
                    {
                        e.Graphics.DrawString("Mu = Pu * (Width - Edge) = ", drawFontHCond, Brushes.Black, 20, 280);
                        // The moment text shows the load times the plate width minus its
                        // horizontal edge. Example: 30 * (4.50 - 1.50) displays beside the stored
                        // PlateMoment entry for that case.
                        e.Graphics.DrawString(_momentConnectionsModel.Calculations.P[_momentConnectionsModel.Calculations.I_P_Max].ToString("F1") + " * (" + _momentConnectionsModel.Geometry.PlateWidth.ToString("F2") + " - " + _momentConnectionsModel.Geometry.PlateHorizontalEdge.ToString("F2") + ") = " + _momentConnectionsModel.Calculations.PlateMoment[_momentConnectionsModel.Calculations.I_P_Max].ToString("F1") + " " + _momentConnectionsModel.UnitsVariables.K_ft, drawFont1, Brushes.Black, 155, 280);
                        e.Graphics.DrawString("Ratio = (Pu / (ϕ * Vn))² + (Mu / (ϕ * Mn))²", drawFontHCond, Brushes.Black, 20, 300);
                        // The ratio is the sum of the squared shear and bending utilisations.
                        // Example: with Pu 30, phi 1.00 and Vn 72.9, the shear term is (30 /
                        // 72.9)² = 0.17; with Mu 90, phi 0.90 and Mn 273.4, the bending term is
                        // (90 / 246.1)² = 0.13, giving 0.30.
                        e.Graphics.DrawString("Ratio = (" + _momentConnectionsModel.Calculations.P[_momentConnectionsModel.Calculations.I_P_Max].ToString("F1") + " / (" + _momentConnectionsModel.Calculations.Phi_plateCombinedShear.ToString("F2") + " * " + _momentConnectionsModel.Calculations.PlateVn.ToString("F1") + "))² + (" + _momentConnectionsModel.Calculations.PlateMoment[_momentConnectionsModel.Calculations.I_P_Max].ToString("F1") + " / (" + _momentConnectionsModel.Calculations.Phi_plateCombinedBending.ToString("F2") + " * " + _momentConnectionsModel.Calculations.PlateMn.ToString("F1") + "))² = " + _momentConnectionsModel.Calculations.Ratio_plateCombinedStresses_Max.ToString("F2"), drawFont1, Brushes.Black, 20, 320);
                    }
                    else
                    {
                        e.Graphics.DrawString("Ma = Pa * (Width - Edge) = ", drawFontHCond, Brushes.Black, 20, 280);
                        e.Graphics.DrawString(_momentConnectionsModel.Calculations.P[_momentConnectionsModel.Calculations.I_P_Max].ToString("F1") + " * (" + _momentConnectionsModel.Geometry.PlateWidth.ToString("F2") + " - " + _momentConnectionsModel.Geometry.PlateHorizontalEdge.ToString("F2") + ") = " + _momentConnectionsModel.Calculations.PlateMoment[_momentConnectionsModel.Calculations.I_P_Max].ToString("F1") + " " + _momentConnectionsModel.UnitsVariables.K_ft, drawFont1, Brushes.Black, 150, 280);
                        e.Graphics.DrawString("Ratio = (Pa / (Vn / Ω))² + (Ma / (Mn / Ω))²", drawFontHCond, Brushes.Black, 20, 300);
                        e.Graphics.DrawString("Ratio = (" + _momentConnectionsModel.Calculations.P[_momentConnectionsModel.Calculations.I_P_Max].ToString("F1") + " / (" + _momentConnectionsModel.Calculations.PlateVn.ToString("F1") + " / " + _momentConnectionsModel.Calculations.Omega_plateCombinedShear.ToString("F2") + "))² + (" + _momentConnectionsModel.Calculations.PlateMoment[_momentConnectionsModel.Calculations.I_P_Max].ToString("F1") + " / (" + _momentConnectionsModel.Calculations.PlateMn.ToString("F1") + " / " + _momentConnectionsModel.Calculations.Omega_plateCombinedBending.ToString("F2") + "))² = " + _momentConnectionsModel.Calculations.Ratio_plateCombinedStresses_Max.ToString("F2"), drawFont1, Brushes.Black, 20, 320);
                    }
                    // The reference sits at y 300 on the symbolic ratio row, while the verdict
                    // goes at the end of the numeric row at y 320.
                    e.Graphics.DrawString("AISC Eq. 10-5", drawFont1, Brushes.DarkRed, endCoord, 300, DrawFormat2);
                    if (_momentConnectionsModel.Calculations.Ratio_plateCombinedStresses_Max > 1)
                    {
                        e.Graphics.DrawString(">  1.0   NG", drawFont1, Brushes.Red, 340, 320);
                    }
                    else
                    {
                        e.Graphics.DrawString("<  1.0   OK", drawFont1, Brushes.Green, 340, 320);
                    }
                    // Moves down 80 because this block used rows 280 to 320 after two 20-unit
                    // shifts, so 80 is needed to leave a blank line before the next title.
                    e.Graphics.TranslateTransform(0, 80);
                    detailedLength4 = detailedLength4 + 120;
                }

                // The minimum flange plate weld check is printed for every call in this branch,
                // because the branch already requires the flange-plated type. The displayed
                // provided weld depends on how the flange plate is connected.
                if (_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated")
                {
                    e.Graphics.DrawString("- Minimum Flange Plate Weld Size", drawFont1, Brushes.DarkRed, 20, 260);
                    e.Graphics.DrawString("Weld Size Min = ", drawFontHCond, Brushes.Black, 20, 280);
                    e.Graphics.DrawString(_momentConnectionsModel.Calculations.FlangePlateWeld_Min.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 110, 280);
                    e.Graphics.DrawString("AISC Table J2.4", drawFont1, Brushes.DarkRed, endCoord, 280, DrawFormat2);
                    // A "Welded" flange plate is welded to both the column and the beam, so the
                    // smaller of the two weld sizes governs. Example: min(0.3125, 0.25) shows
                    // 0.25. Any other connection shows only the flange-plate-to-column weld.
                    if (_momentConnectionsModel.Geometry.FlangePlateConn == "Welded")
                    {
                        e.Graphics.DrawString("Weld Size Ratio = Weld Size Min / Weld Size = ", drawFontHCond, Brushes.Black, 20, 300);
                        e.Graphics.DrawString(_momentConnectionsModel.Calculations.FlangePlateWeld_Min.ToString("F2") + " / " + Math.Min(_momentConnectionsModel.Calculations.WeldSize_FlangePlateToColumn, _momentConnectionsModel.Calculations.WeldSize_FlangePlateToBeam).ToString("F2") + " = " + _momentConnectionsModel.Calculations.Ratio_flangePlateWeld_Min.ToString("F2"), drawFont1, Brushes.Black, 260, 300);
                    }
                    else
                    {
                        e.Graphics.DrawString("Weld Size Ratio = Weld Size Min / Weld Size = ", drawFontHCond, Brushes.Black, 20, 300);
                        e.Graphics.DrawString(_momentConnectionsModel.Calculations.FlangePlateWeld_Min.ToString("F2") + " / " + _momentConnectionsModel.Calculations.WeldSize_FlangePlateToColumn.ToString("F2") + " = " + _momentConnectionsModel.Calculations.Ratio_flangePlateWeld_Min.ToString("F2"), drawFont1, Brushes.Black, 260, 300);
                    }
                    // Ratio_flangePlateWeld_Min is read from the model; the divisor printed above
                    // only explains it. A value above 1 prints NG, and exactly 1 prints OK.
                    if (_momentConnectionsModel.Calculations.Ratio_flangePlateWeld_Min > 1)
                    {
                        e.Graphics.DrawString(">  1.0   NG", drawFont1, Brushes.Red, 360, 300);
                    }
                    else
                    {
                        e.Graphics.DrawString("<  1.0   OK", drawFont1, Brushes.Green, 360, 300);
                    }

                    e.Graphics.TranslateTransform(0, 60);
                    detailedLength4 = detailedLength4 + 60;
                }

                if (_momentConnectionsModel.Geometry.MomentConnectionType == "End Plate")
                {
                    e.Graphics.DrawString("- Minimum End Plate Weld Size", drawFont1, Brushes.DarkRed, 20, 260);
                    e.Graphics.DrawString("Weld Size Min = ", drawFontHCond, Brushes.Black, 20, 280);
                    e.Graphics.DrawString(_momentConnectionsModel.Calculations.EndPlateWeld_Min.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 110, 280);
                    e.Graphics.DrawString("AISC Table J2.4", drawFont1, Brushes.DarkRed, endCoord, 280, DrawFormat2);

                    e.Graphics.DrawString("Weld Size Ratio = Weld Size Min / Weld Size = ", drawFontHCond, Brushes.Black, 20, 300);
                    e.Graphics.DrawString(_momentConnectionsModel.Calculations.EndPlateWeld_Min.ToString("F2") + " / " + _momentConnectionsModel.Calculations.WeldSize_EndPlate.ToString("F2") + " = " + _momentConnectionsModel.Calculations.Ratio_endPlateWeld_Min.ToString("F2"), drawFont1, Brushes.Black, 260, 300);
                    if (_momentConnectionsModel.Calculations.Ratio_endPlateWeld_Min > 1)
                    {
                        e.Graphics.DrawString(">  1.0   NG", drawFont1, Brushes.Red, 360, 300);
                    }
                    else
                    {
                        e.Graphics.DrawString("<  1.0   OK", drawFont1, Brushes.Green, 360, 300);
                    }

                    e.Graphics.TranslateTransform(0, 60);
                    detailedLength4 = detailedLength4 + 60;
                }

                // The support wall slenderness check applies to a single plate welded to the face
                // of an HSS column (ThroughPlate false). The effective width subtracts three wall
                // thicknesses: 10.00 - 3 * 0.500 = 8.50. This is compared through b / t against
                // 1.4 * √(E / Fy).
                if (_momentConnectionsModel.Geometry.ShearConnectionType == "Single-Plate" && _momentConnectionsModel.Geometry.SupportType == "HSS-Column" && _momentConnectionsModel.Geometry.ThroughPlate == false)
                {
                    e.Graphics.DrawString("- Support Wall Slenderness", drawFont1, Brushes.DarkRed, 20, 260);
                    e.Graphics.DrawString("Effective width  b = B - 3 * t = " + _momentConnectionsModel.Calculations.HSS_ColumnWidth.ToString("F2") + " - 3 * " + _momentConnectionsModel.Properties.t_HSS_support.ToString("F3") + " = " + _momentConnectionsModel.Calculations.Eff_B_HSS.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 20, 280);
                    e.Graphics.DrawString("Max b / t = 1.4 * √(E / Fy) = ", drawFontHCond, Brushes.Black, 20, 300);
                    // E comes from Materials.BeamEs and Fy from Materials.SupportFy, both printed
                    // with no decimals. The limit is read from b_Over_t_Max. Example: 1.4 *
                    // √(29000 / 46) gives about 35.15.
                    e.Graphics.DrawString("1.4 * √(" + _momentConnectionsModel.Materials.BeamEs.ToString("F0") + " / " + _momentConnectionsModel.Materials.SupportFy.ToString("F0") + ") = " + _momentConnectionsModel.Calculations.b_Over_t_Max.ToString("F2"), drawFont1, Brushes.Black, 160, 300);
                    // The ratio row divides the effective b / t by the limit. Example: (8.50 /
                    // 0.500) / 35.15 = 0.48, which prints OK.
                    e.Graphics.DrawString("b / t max Ratio = (" + _momentConnectionsModel.Calculations.Eff_B_HSS.ToString("F2") + " / " + _momentConnectionsModel.Properties.t_HSS_support.ToString("F3") + ") / " + _momentConnectionsModel.Calculations.b_Over_t_Max.ToString("F2") + " = " + _momentConnectionsModel.Calculations.Ratio_b_Over_t_Max.ToString("F2"), drawFont1, Brushes.Black, 20, 320);
                    e.Graphics.DrawString("AISC 10-153", drawFont1, Brushes.DarkRed, endCoord, 320, DrawFormat2);
                    if (_momentConnectionsModel.Calculations.Ratio_b_Over_t_Max > 1)
                    {
                        e.Graphics.DrawString(">  1.0   NG", drawFont1, Brushes.Red, 290, 320);
                    }
                    else
                    {
                        e.Graphics.DrawString("<  1.0   OK", drawFont1, Brushes.Green, 290, 320);
                    }

                    // Moves down 80, not 60, because this block has three value rows (280, 300 and
                    // 320) under its title.
                    e.Graphics.TranslateTransform(0, 80);
                    detailedLength4 = detailedLength4 + 80;
                }

                // The punching shear check uses the same single-plate, HSS-column,
                // non-through-plate conditions as the slenderness check, plus SteelCode exactly
                // equal to "AISC 360-10". Any other code string leaves this block out, and the
                // next block moves up by 60.
                if (_momentConnectionsModel.Geometry.ShearConnectionType == "Single-Plate" && _momentConnectionsModel.Geometry.SupportType == "HSS-Column" && _momentConnectionsModel.Geometry.ThroughPlate == false && _momentConnectionsModel.CriteriaVariables.SteelCode == "AISC 360-10")
                {
                    e.Graphics.DrawString("- Punching Shear at HSS Column", drawFont1, Brushes.DarkRed, 20, 260);
                    // The maximum plate thickness is the HSS Fu over the plate Fy, times the wall
                    // thickness. Example: 58 / 36 * 0.500 = 0.806. Three decimals are used here
                    // because wall and plate thicknesses are close to each other.
                    e.Graphics.DrawString("tp max = Fu / Fyp * t = " + _momentConnectionsModel.Materials.SupportFu.ToString("F0") + " / " + _momentConnectionsModel.Materials.PlateFy.ToString("F0") + " * " + _momentConnectionsModel.Properties.t_HSS_support.ToString("F3") + " = " + _momentConnectionsModel.Calculations.tp_Max.ToString("F3") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 20, 280);
                    // A plate thicker than tp_Max gives a ratio above 1 and NG. Example: 0.500 /
                    // 0.806 = 0.62, which prints OK.
                    e.Graphics.DrawString("tp / tp max Ratio = " + _momentConnectionsModel.Geometry.PlateThickness.ToString("F3") + " / " + _momentConnectionsModel.Calculations.tp_Max.ToString("F3") + " = " + _momentConnectionsModel.Calculations.Ratio_tp_Max.ToString("F2"), drawFont1, Brushes.Black, 20, 300);
                    e.Graphics.DrawString("AISC 10-153", drawFont1, Brushes.DarkRed, endCoord, 300, DrawFormat2);
                    if (_momentConnectionsModel.Calculations.Ratio_tp_Max > 1)
                    {
                        e.Graphics.DrawString(">  1.0   NG", drawFont1, Brushes.Red, 290, 300);
                    }
                    else
                    {
                        e.Graphics.DrawString("<  1.0   OK", drawFont1, Brushes.Green, 290, 300);
                    }

                    e.Graphics.TranslateTransform(0, 60);
                    detailedLength4 = detailedLength4 + 60;
                }

                // ENDPLATE
                if (_momentConnectionsModel.Geometry.MomentConnectionType == "End Plate")
                {
                    e.Graphics.DrawString("- Minimum End Plate Weld Size", drawFont1, Brushes.DarkRed, 20, 260);
                    e.Graphics.DrawString("Weld Size Min = ", drawFontHCond, Brushes.Black, 20, 280);
                    e.Graphics.DrawString(_momentConnectionsModel.Calculations.EndPlateWeld_Min.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 110, 280);
                    e.Graphics.DrawString("AISC Table J2.4", drawFont1, Brushes.DarkRed, endCoord, 280, DrawFormat2);
                    e.Graphics.DrawString("Weld Size Ratio = Weld Size Min / Weld Size = ", drawFontHCond, Brushes.Black, 20, 300);
                    e.Graphics.DrawString(_momentConnectionsModel.Calculations.EndPlateWeld_Min.ToString("F2") + " / " + _momentConnectionsModel.Calculations.WeldSize_EndPlate.ToString("F2") + " = " + _momentConnectionsModel.Calculations.Ratio_endPlateWeld_Min.ToString("F2"), drawFont1, Brushes.Black, 260, 300);
                    if (_momentConnectionsModel.Calculations.Ratio_endPlateWeld_Min > 1)
                    {
                        e.Graphics.DrawString(">  1.0   NG", drawFont1, Brushes.Red, 360, 300);
                    }
                    else
                    {
                        e.Graphics.DrawString("<  1.0   OK", drawFont1, Brushes.Green, 360, 300);
                    }
                    e.Graphics.TranslateTransform(0, 60);
                    detailedLength4 = detailedLength4 + 60;
                }

                if (_momentConnectionsModel.Geometry.MomentConnectionType == "End Plate")
                {
                    e.Graphics.DrawString("- Minimum End Plate Thickness", drawFont1, Brushes.DarkRed, 20, 260);
                    e.Graphics.DrawString("End PLate Thickness Ratio = 1.1 * Mnp / Mn Yielding = ", drawFontHCond, Brushes.Black, 20, 280);
                    e.Graphics.DrawString("1.1 * " + _momentConnectionsModel.Calculations.Mnp_EndPlate.ToString("F1") + " / " + _momentConnectionsModel.Calculations.Mn_flexuralYielding_EndPlate.ToString("F1") + " = " + _momentConnectionsModel.Calculations.Ratio_endPlateThickness_Min.ToString("F2"), drawFont1, Brushes.Black, 295, 280);
                    e.Graphics.DrawString("DG4 Eq 3.10", drawFont1, Brushes.DarkRed, endCoord, 280, DrawFormat2);
                    if (_momentConnectionsModel.Calculations.Ratio_endPlateThickness_Min > 1)
                    {
                        e.Graphics.DrawString(">  1.0   NG", drawFont1, Brushes.Red, 430, 280);
                    }
                    else
                    {
                        e.Graphics.DrawString("<  1.0   OK", drawFont1, Brushes.Green, 430, 280);
                    }
                    e.Graphics.TranslateTransform(0, 40);
                    detailedLength4 = detailedLength4 + 40;
                }

                if (_momentConnectionsModel.Geometry.MomentConnectionType == "End Plate" && _momentConnectionsModel.Geometry.ContinuityPlates == "n")
                {
                    e.Graphics.DrawString("- Minimum Column Flange Thickness", drawFont1, Brushes.DarkRed, 20, 260);
                    e.Graphics.DrawString("Flange Thickness Ratio = 1.1 * Mnp / Mn Yielding = ", drawFontHCond, Brushes.Black, 20, 280);
                    e.Graphics.DrawString("1.1 * " + _momentConnectionsModel.Calculations.Mnp_EndPlate.ToString("F1") + " / " + _momentConnectionsModel.Calculations.Mn_flexuralYielding_ColumnFlange.ToString("F1") + " = " + _momentConnectionsModel.Calculations.Ratio_columnFlangeThickness_Min.ToString("F2"), drawFont1, Brushes.Black, 285, 280);
                    e.Graphics.DrawString("DG4 Eq 3.20", drawFont1, Brushes.DarkRed, endCoord, 280, DrawFormat2);
                    if (_momentConnectionsModel.Calculations.Ratio_columnFlangeThickness_Min > 1)
                    {
                        e.Graphics.DrawString(">  1.0   NG", drawFont1, Brushes.Red, 420, 280);
                    }
                    else
                    {
                        e.Graphics.DrawString("<  1.0   OK", drawFont1, Brushes.Green, 420, 280);
                    }
                    e.Graphics.TranslateTransform(0, 40);
                    detailedLength4 = detailedLength4 + 40;
                }

                if (_momentConnectionsModel.Geometry.MomentConnectionType == "End Plate" && _momentConnectionsModel.Geometry.EndPlateType != "4E")
                {
                    e.Graphics.DrawString("- Minimum Stiffener Thickness", drawFont1, Brushes.DarkRed, 20, 260);
                    e.Graphics.DrawString("Stiffener Thick Ratio = (tw * Fyb / Fys) / Thick = ", drawFontHCond, Brushes.Black, 20, 280);
                    e.Graphics.DrawString("(" + _momentConnectionsModel.Properties.Tw.ToString("F2") + " * " + _momentConnectionsModel.Materials.BeamFy.ToString("F1") + " / " + _momentConnectionsModel.Materials.StiffenerFy.ToString("F1") + ") / " + _momentConnectionsModel.Geometry.StiffenerThickness.ToString("F2") + " = " + _momentConnectionsModel.Calculations.Ratio_stiffenerThickness_Min.ToString("F2"), drawFont1, Brushes.Black, 265, 280);
                    e.Graphics.DrawString("DG4 Eq 3.15", drawFont1, Brushes.DarkRed, endCoord, 280, DrawFormat2);
                    if (_momentConnectionsModel.Calculations.Ratio_stiffenerThickness_Min > 1)
                    {
                        e.Graphics.DrawString(">  1.0   NG", drawFont1, Brushes.Red, 430, 280);
                    }
                    else
                    {
                        e.Graphics.DrawString("<  1.0   OK", drawFont1, Brushes.Green, 430, 280);
                    }
                    e.Graphics.TranslateTransform(0, 40);
                    detailedLength4 = detailedLength4 + 40;
                }

                if (_momentConnectionsModel.Geometry.MomentConnectionType == "End Plate" && _momentConnectionsModel.Geometry.EndPlateType != "4E")
                {
                    e.Graphics.DrawString("- Stiffener local buckling", drawFont1, Brushes.DarkRed, 20, 260);
                    e.Graphics.DrawString("Stiffener Buckling Ratio = (hs / ts) / (0.56 * √(Es / Fy)) = ", drawFontHCond, Brushes.Black, 20, 280);
                    e.Graphics.DrawString("= (" + _momentConnectionsModel.Calculations.StiffenerHeight.ToString("F2") + " / " + _momentConnectionsModel.Geometry.StiffenerThickness.ToString("F2") + ") / (0.56 * √(" + _momentConnectionsModel.Materials.BeamEs.ToString("F0") + " / " + _momentConnectionsModel.Materials.StiffenerFy.ToString("F1") + ")) = " + _momentConnectionsModel.Calculations.Ratio_stiffenerLocalBuckling.ToString("F2"), drawFont1, Brushes.Black, 30, 300);
                    e.Graphics.DrawString("DG4 Eq 3.16", drawFont1, Brushes.DarkRed, endCoord, 280, DrawFormat2);
                    if (_momentConnectionsModel.Calculations.Ratio_stiffenerLocalBuckling > 1)
                    {
                        e.Graphics.DrawString(">  1.0   NG", drawFont1, Brushes.Red, 270, 300);
                    }
                    else
                    {
                        e.Graphics.DrawString("<  1.0   OK", drawFont1, Brushes.Green, 270, 300);
                    }
                    e.Graphics.TranslateTransform(0, 60);
                    detailedLength4 = detailedLength4 + 60;
                }

                ///////////////////////////////////////////////////////     
                //                     GEOMETRY                       //
                ///////////////////////////////////////////////////////   
                e.Graphics.TranslateTransform(0, 40);

                // Together with the 40-unit shift just before it, this heading starts the
                // geometric constraints section below the last drawn check. It uses the same
                // centred title and double rule as the design checks heading.
                e.Graphics.DrawString("GEOMETRIC CONSTRAINTS", drawFontH1, Brushes.Green, (20 + endCoord) / 2, 240, DrawFormat1);
                e.Graphics.DrawLine(blackPen, new Point(20, 255), new Point(endCoord, 255));
                e.Graphics.DrawLine(blackPen, new Point(20, 257), new Point(endCoord, 257));
                detailedLength4 = detailedLength4 + 40;

                // WIDTH ON SUPPORT
                if (_momentConnectionsModel.Geometry.MomentConnectionType != "End Plate")
                {
                    // The connector width on support check chooses the available width from the
                    // support type, then the connector formula from the shear connection type.
                    // Each branch adds to the caller's detailedLength through the ref parameter:
                    // 40, or 60 for a tee on a column web. This block draws at y 260 to 300
                    // without shifting the origin, so the next section shifts first.
                    e.Graphics.DrawString("- Connector width on support check", drawFont1, Brushes.DarkRed, 20, 260);

                    if (_momentConnectionsModel.Geometry.SupportType == "Column-Flange")
                    {
                        if (_momentConnectionsModel.Geometry.ShearConnectionType == "Single-Angle" || _momentConnectionsModel.Geometry.ShearConnectionType == "Double-Angle")
                        {
                            // On a column flange, an angle leg plus half the beam web must fit in
                            // half the support flange width. A bolted leg uses just leg + tw / 2.
                            // Example: 3.00 + 0.30 / 2 = 3.15 against 8.00 / 2 = 4.00, which
                            // prints OK with "<=".
                            if (_momentConnectionsModel.Geometry.AngleLegOnSupportConn == "Bolted")
                            {
                                if (_momentConnectionsModel.Geometry.AngleLegOnSupportDim + _momentConnectionsModel.Properties.Tw / 2 > _momentConnectionsModel.Properties.Bf_support / 2)
                                {
                                    e.Graphics.DrawString("Leg + tw / 2 = ", drawFontHCond, Brushes.Black, 20, 280);
                                    e.Graphics.DrawString(_momentConnectionsModel.Geometry.AngleLegOnSupportDim.ToString("F2") + " + " + _momentConnectionsModel.Properties.Tw.ToString("F2") + " / 2  = " + (_momentConnectionsModel.Geometry.AngleLegOnSupportDim + _momentConnectionsModel.Properties.Tw / 2).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   >   bf / 2 = " + _momentConnectionsModel.Properties.Bf_support.ToString("F2") + " / 2 = " + (_momentConnectionsModel.Properties.Bf_support / 2).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 90, 280);
                                    e.Graphics.DrawString("NG", drawFont1, Brushes.Red, 460, 280);
                                }
                                else
                                {
                                    e.Graphics.DrawString("Leg + tw / 2 = ", drawFontHCond, Brushes.Black, 20, 280);
                                    e.Graphics.DrawString(_momentConnectionsModel.Geometry.AngleLegOnSupportDim.ToString("F2") + " + " + _momentConnectionsModel.Properties.Tw.ToString("F2") + " / 2  = " + (_momentConnectionsModel.Geometry.AngleLegOnSupportDim + _momentConnectionsModel.Properties.Tw / 2).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   <=   bf / 2 = " + _momentConnectionsModel.Properties.Bf_support.ToString("F2") + " / 2 = " + (_momentConnectionsModel.Properties.Bf_support / 2).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 90, 280);
                                    e.Graphics.DrawString("OK", drawFont1, Brushes.Green, 460, 280);
                                }
                            }
                            else
                            {
                                // A welded leg (any value other than "Bolted") also needs
                                // WeldShelf_Min beside it. Example: 3.00 + 0.15 + 0.50 = 3.65
                                // against 4.00, which is still OK. Exact equality prints the OK
                                // line.
                                if (_momentConnectionsModel.Geometry.AngleLegOnSupportDim + _momentConnectionsModel.Properties.Tw / 2 + _momentConnectionsModel.Calculations.WeldShelf_Min > _momentConnectionsModel.Properties.Bf_support / 2)
                                {
                                    e.Graphics.DrawString("Leg + tw / 2 + Shelf = ", drawFontHCond, Brushes.Black, 20, 280);
                                    e.Graphics.DrawString(_momentConnectionsModel.Geometry.AngleLegOnSupportDim.ToString("F2") + " + " + _momentConnectionsModel.Properties.Tw.ToString("F2") + " / 2 + " + _momentConnectionsModel.Calculations.WeldShelf_Min.ToString("F2") + " = " + (_momentConnectionsModel.Geometry.AngleLegOnSupportDim + _momentConnectionsModel.Properties.Tw / 2 + _momentConnectionsModel.Calculations.WeldShelf_Min).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   >   bf / 2 = " + _momentConnectionsModel.Properties.Bf_support.ToString("F2") + " / 2 = " + (_momentConnectionsModel.Properties.Bf_support / 2).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 130, 280);
                                    e.Graphics.DrawString("NG", drawFont1, Brushes.Red, 460, 280);
                                }
                                else
                                {
                                    e.Graphics.DrawString("Leg + tw / 2 + Shelf = ", drawFontHCond, Brushes.Black, 20, 280);
                                    e.Graphics.DrawString(_momentConnectionsModel.Geometry.AngleLegOnSupportDim.ToString("F2") + " + " + _momentConnectionsModel.Properties.Tw.ToString("F2") + " / 2 + " + _momentConnectionsModel.Calculations.WeldShelf_Min.ToString("F2") + " = " + (_momentConnectionsModel.Geometry.AngleLegOnSupportDim + _momentConnectionsModel.Properties.Tw / 2 + _momentConnectionsModel.Calculations.WeldShelf_Min).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   <   bf / 2 = " + _momentConnectionsModel.Properties.Bf_support.ToString("F2") + " / 2 = " + (_momentConnectionsModel.Properties.Bf_support / 2).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 130, 280);
                                    e.Graphics.DrawString("OK", drawFont1, Brushes.Green, 460, 280);
                                }
                            }
                            detailedLength = detailedLength + 40;
                        }
                        else if (_momentConnectionsModel.Geometry.ShearConnectionType == "Tee")
                        {
                            // A tee on a column flange uses half the tee flange, half the tee
                            // stem, half the beam web and the shear weld. Example: 5.00 / 2 + 0.40
                            // / 2 + 0.30 / 2 + 0.25 = 3.10 against 4.00, OK. This longer formula
                            // starts its values at x 175 and its verdict at x 560.
                            if (_momentConnectionsModel.Properties.Bf_tee / 2 + _momentConnectionsModel.Properties.Tw_tee / 2 + _momentConnectionsModel.Properties.Tw / 2 + _momentConnectionsModel.Calculations.WeldSize_ShearConn > _momentConnectionsModel.Properties.Bf_support / 2)
                            {
                                e.Graphics.DrawString("bf / 2 + tw / 2 + tw / 2 + Weld = ", drawFontHCond, Brushes.Black, 20, 280);
                                e.Graphics.DrawString(_momentConnectionsModel.Properties.Bf_tee.ToString("F2") + " / 2 + " + _momentConnectionsModel.Properties.Tw_tee.ToString("F2") + " / 2 + " + _momentConnectionsModel.Properties.Tw.ToString("F2") + " / 2 + " + _momentConnectionsModel.Calculations.WeldSize_ShearConn.ToString("F2") + " = " + (_momentConnectionsModel.Properties.Bf_tee / 2 + _momentConnectionsModel.Properties.Tw_tee / 2 + _momentConnectionsModel.Properties.Tw / 2 + _momentConnectionsModel.Calculations.WeldSize_ShearConn).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   >   bf / 2 = " + _momentConnectionsModel.Properties.Bf_support.ToString("F2") + " / 2 = " + (_momentConnectionsModel.Properties.Bf_support / 2).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 175, 280);
                                e.Graphics.DrawString("NG", drawFont1, Brushes.Red, 560, 280);
                            }
                            else
                            {
                                e.Graphics.DrawString("bf / 2 + tw / 2 + tw / 2 + Weld = ", drawFontHCond, Brushes.Black, 20, 280);
                                e.Graphics.DrawString(_momentConnectionsModel.Properties.Bf_tee.ToString("F2") + " / 2 + " + _momentConnectionsModel.Properties.Tw_tee.ToString("F2") + " / 2 + " + _momentConnectionsModel.Properties.Tw.ToString("F2") + " / 2 + " + _momentConnectionsModel.Calculations.WeldSize_ShearConn.ToString("F2") + " = " + (_momentConnectionsModel.Properties.Bf_tee / 2 + _momentConnectionsModel.Properties.Tw_tee / 2 + _momentConnectionsModel.Properties.Tw / 2 + _momentConnectionsModel.Calculations.WeldSize_ShearConn).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   <   bf / 2 = " + _momentConnectionsModel.Properties.Bf_support.ToString("F2") + " / 2 = " + (_momentConnectionsModel.Properties.Bf_support / 2).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 175, 280);
                                e.Graphics.DrawString("OK", drawFont1, Brushes.Green, 560, 280);
                            }
                            detailedLength = detailedLength + 40;
                        }
                        else
                        {
                            e.Graphics.DrawString("Thick + tw / 2 + Weld = ", drawFontHCond, Brushes.Black, 20, 280);
                            e.Graphics.DrawString(_momentConnectionsModel.Geometry.PlateThickness.ToString("F2") + " + " + _momentConnectionsModel.Properties.Tw.ToString("F2") + " / 2 + " + _momentConnectionsModel.Calculations.WeldSize_ShearConn.ToString("F2") + " = " + (_momentConnectionsModel.Geometry.PlateThickness + _momentConnectionsModel.Properties.Tw / 2 + _momentConnectionsModel.Calculations.WeldSize_ShearConn).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   <   bf / 2 = " + _momentConnectionsModel.Properties.Bf_support.ToString("F2") + " / 2 = " + (_momentConnectionsModel.Properties.Bf_support / 2).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 140, 280);
                            e.Graphics.DrawString("OK", drawFont1, Brushes.Green, 460, 280);
                            detailedLength = detailedLength + 40;
                        }
                    }
                    else if (_momentConnectionsModel.Geometry.SupportType == "Column-Web")
                    {
                        // On a column web, the available half-width is half the support depth less
                        // its k distance. This keeps the connector clear of the fillet region.
                        // Example: 12.00 / 2 - 1.00 = 5.00, against 3.00 + 0.15 + 0.25 = 3.40 for
                        // an angle, OK.
                        if (_momentConnectionsModel.Geometry.ShearConnectionType == "Single-Angle" || _momentConnectionsModel.Geometry.ShearConnectionType == "Double-Angle")
                        {
                            if ((_momentConnectionsModel.Geometry.AngleLegOnSupportDim + _momentConnectionsModel.Properties.Tw / 2 + _momentConnectionsModel.Calculations.WeldSize_ShearConn) > (_momentConnectionsModel.Properties.Depth_support / 2 - _momentConnectionsModel.Properties.Kdes_support))
                            {
                                e.Graphics.DrawString("Leg + tw / 2 + Weld = ", drawFontHCond, Brushes.Black, 20, 280);
                                e.Graphics.DrawString(_momentConnectionsModel.Geometry.AngleLegOnSupportDim.ToString("F2") + " + " + _momentConnectionsModel.Properties.Tw.ToString("F2") + " / 2 + " + _momentConnectionsModel.Calculations.WeldSize_ShearConn.ToString("F2") + " = " + (_momentConnectionsModel.Geometry.AngleLegOnSupportDim + _momentConnectionsModel.Properties.Tw / 2 + _momentConnectionsModel.Calculations.WeldSize_ShearConn).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   >   d / 2  - k = " + _momentConnectionsModel.Properties.Depth_support.ToString("F2") + " / 2 - " + _momentConnectionsModel.Properties.Kdes_support.ToString("F2") + " = " + (_momentConnectionsModel.Properties.Depth_support / 2 - _momentConnectionsModel.Properties.Kdes_support).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 130, 280);
                                e.Graphics.DrawString("NG", drawFont1, Brushes.Red, 510, 280);
                            }
                            else
                            {
                                e.Graphics.DrawString("Leg + tw / 2 + Weld = ", drawFontHCond, Brushes.Black, 20, 280);
                                e.Graphics.DrawString(_momentConnectionsModel.Geometry.AngleLegOnSupportDim.ToString("F2") + " + " + _momentConnectionsModel.Properties.Tw.ToString("F2") + " / 2 + " + _momentConnectionsModel.Calculations.WeldSize_ShearConn.ToString("F2") + " = " + (_momentConnectionsModel.Geometry.AngleLegOnSupportDim + _momentConnectionsModel.Properties.Tw / 2 + _momentConnectionsModel.Calculations.WeldSize_ShearConn).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   <   d / 2  - k = " + _momentConnectionsModel.Properties.Depth_support.ToString("F2") + " / 2 - " + _momentConnectionsModel.Properties.Kdes_support.ToString("F2") + " = " + (_momentConnectionsModel.Properties.Depth_support / 2 - _momentConnectionsModel.Properties.Kdes_support).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 130, 280);
                                e.Graphics.DrawString("OK", drawFont1, Brushes.Green, 510, 280);
                            }
                            detailedLength = detailedLength + 40;
                        }
                        else if (_momentConnectionsModel.Geometry.ShearConnectionType == "Tee")
                        {
                            // The tee formula on a column web is too long for one row. The
                            // comparison and verdict therefore go on a second row at y 300, and an
                            // extra 20-unit shift follows. That is why this case adds 60 to
                            // detailedLength instead of 40.
                            if (_momentConnectionsModel.Properties.Bf_tee / 2 + _momentConnectionsModel.Properties.Tw_tee / 2 + _momentConnectionsModel.Properties.Tw / 2 + _momentConnectionsModel.Calculations.WeldSize_ShearConn > _momentConnectionsModel.Properties.Depth_support / 2 - _momentConnectionsModel.Properties.Kdes_support)
                            {
                                e.Graphics.DrawString("bf / 2 + tw / 2 + tw / 2 + Weld = ", drawFontHCond, Brushes.Black, 20, 280);
                                e.Graphics.DrawString(_momentConnectionsModel.Properties.Bf_tee.ToString("F2") + " / 2 + " + _momentConnectionsModel.Properties.Tw_tee.ToString("F2") + " / 2 + " + _momentConnectionsModel.Properties.Tw.ToString("F2") + " / 2 + " + _momentConnectionsModel.Calculations.WeldSize_ShearConn.ToString("F2") + " = " + (_momentConnectionsModel.Properties.Bf_tee / 2 + _momentConnectionsModel.Properties.Tw_tee / 2 + _momentConnectionsModel.Properties.Tw / 2 + _momentConnectionsModel.Calculations.WeldSize_ShearConn).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 175, 280);
                                e.Graphics.DrawString("   >   d / 2  - k = " + _momentConnectionsModel.Properties.Depth_support.ToString("F2") + " / 2 - " + _momentConnectionsModel.Properties.Kdes_support.ToString("F2") + " = " + (_momentConnectionsModel.Properties.Depth_support / 2 - _momentConnectionsModel.Properties.Kdes_support).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 20, 300);
                                e.Graphics.DrawString("NG", drawFont1, Brushes.Red, 260, 300);
                            }
                            else
                            {
                                e.Graphics.DrawString("bf / 2 + tw / 2 + tw / 2 + Weld = ", drawFontHCond, Brushes.Black, 20, 280);
                                e.Graphics.DrawString(_momentConnectionsModel.Properties.Bf_tee.ToString("F2") + " / 2 + " + _momentConnectionsModel.Properties.Tw_tee.ToString("F2") + " / 2 + " + _momentConnectionsModel.Properties.Tw.ToString("F2") + " / 2 + " + _momentConnectionsModel.Calculations.WeldSize_ShearConn.ToString("F2") + " = " + (_momentConnectionsModel.Properties.Bf_tee / 2 + _momentConnectionsModel.Properties.Tw_tee / 2 + _momentConnectionsModel.Properties.Tw / 2 + _momentConnectionsModel.Calculations.WeldSize_ShearConn).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 175, 280);
                                e.Graphics.DrawString("   <   d / 2  - k = " + _momentConnectionsModel.Properties.Depth_support.ToString("F2") + " / 2 - " + _momentConnectionsModel.Properties.Kdes_support.ToString("F2") + " = " + (_momentConnectionsModel.Properties.Depth_support / 2 - _momentConnectionsModel.Properties.Kdes_support).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 20, 300);
                                e.Graphics.DrawString("OK", drawFont1, Brushes.Green, 260, 300);
                            }
                            // This shift accounts for the second row drawn at y 300. The next
                            // section's own 40-unit shift then leaves the same gap as after the
                            // one-row cases.
                            e.Graphics.TranslateTransform(0, 20);

                            detailedLength = detailedLength + 60;
                        }
                        else
                        {
                            e.Graphics.DrawString("Thick + tw / 2 + Weld = ", drawFontHCond, Brushes.Black, 20, 280);
                            e.Graphics.DrawString(_momentConnectionsModel.Geometry.PlateThickness.ToString("F2") + " + " + _momentConnectionsModel.Properties.Tw.ToString("F2") + " / 2 + " + _momentConnectionsModel.Calculations.WeldSize_ShearConn.ToString("F2") + " = " + (_momentConnectionsModel.Geometry.PlateThickness + _momentConnectionsModel.Properties.Tw / 2 + _momentConnectionsModel.Calculations.WeldSize_ShearConn).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   <   d / 2  - k = " + _momentConnectionsModel.Properties.Depth_support.ToString("F2") + " / 2 - " + _momentConnectionsModel.Properties.Kdes_support.ToString("F2") + " = " + (_momentConnectionsModel.Properties.Depth_support / 2 - _momentConnectionsModel.Properties.Kdes_support).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 140, 280);
                            e.Graphics.DrawString("OK", drawFont1, Brushes.Green, 510, 280);
                            detailedLength = detailedLength + 40;
                        }
                    }
                    else if (_momentConnectionsModel.Geometry.SupportType == "HSS-Column")
                    {
                        // On an HSS column, the available half-width is half the column width less
                        // 2.25 wall thicknesses. Example: 8.00 / 2 - 2.25 * 0.50 = 2.88. A double
                        // angle adds its leg, half the beam web and the weld shelf: 2.00 + 0.15 +
                        // 0.50 = 2.65, which prints OK.
                        if (_momentConnectionsModel.Geometry.ShearConnectionType == "Double-Angle")
                        {
                            if ((_momentConnectionsModel.Geometry.AngleLegOnSupportDim + _momentConnectionsModel.Properties.Tw / 2 + _momentConnectionsModel.Calculations.WeldShelf_Min) > (_momentConnectionsModel.Calculations.HSS_ColumnWidth / 2 - 2.25 * _momentConnectionsModel.Properties.t_HSS_support))
                            {
                                e.Graphics.DrawString("Leg + tw / 2 + Shelf = ", drawFontHCond, Brushes.Black, 20, 280);
                                e.Graphics.DrawString(_momentConnectionsModel.Geometry.AngleLegOnSupportDim.ToString("F2") + " + " + _momentConnectionsModel.Properties.Tw.ToString("F2") + " / 2 + " + _momentConnectionsModel.Calculations.WeldShelf_Min.ToString("F2") + " = " + (_momentConnectionsModel.Geometry.AngleLegOnSupportDim + _momentConnectionsModel.Properties.Tw / 2 + _momentConnectionsModel.Calculations.WeldShelf_Min).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   >   d / 2 - 2.25 * t = " + _momentConnectionsModel.Calculations.HSS_ColumnWidth.ToString("F2") + " / 2 - 2.25 * " + _momentConnectionsModel.Properties.t_HSS_support.ToString("F2") + " = " + (_momentConnectionsModel.Calculations.HSS_ColumnWidth / 2 - 2.25 * _momentConnectionsModel.Properties.t_HSS_support).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 130, 280);
                                e.Graphics.DrawString("NG", drawFont1, Brushes.Red, 550, 280);
                            }
                            else
                            {
                                e.Graphics.DrawString("Leg + tw / 2 + Shelf = ", drawFontHCond, Brushes.Black, 20, 280);
                                e.Graphics.DrawString(_momentConnectionsModel.Geometry.AngleLegOnSupportDim.ToString("F2") + " + " + _momentConnectionsModel.Properties.Tw.ToString("F2") + " / 2 + " + _momentConnectionsModel.Calculations.WeldShelf_Min.ToString("F2") + " = " + (_momentConnectionsModel.Geometry.AngleLegOnSupportDim + _momentConnectionsModel.Properties.Tw / 2 + _momentConnectionsModel.Calculations.WeldShelf_Min).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   <   d / 2 - 2.25 * t = " + _momentConnectionsModel.Calculations.HSS_ColumnWidth.ToString("F2") + " / 2 - 2.25 * " + _momentConnectionsModel.Properties.t_HSS_support.ToString("F2") + " = " + (_momentConnectionsModel.Calculations.HSS_ColumnWidth / 2 - 2.25 * _momentConnectionsModel.Properties.t_HSS_support).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 130, 280);
                                e.Graphics.DrawString("OK", drawFont1, Brushes.Green, 550, 280);
                            }
                            detailedLength = detailedLength + 40;
                        }
                        else
                        {
                            // The plate, half the beam web and the weld must fit within the
                            // clear width, as the double angle's leg does above.
                            double clearWidth = _momentConnectionsModel.Calculations.HSS_ColumnWidth / 2 - 2.25 * _momentConnectionsModel.Properties.t_HSS_support;
                            // A tie counts as fitting, so it prints "<" and a green OK. Example:
                            // plate 0.50 + 0.30 / 2 + weld 0.25 = 0.90 against a clear width of
                            // 2.88 fits. The same bool picks both the comparison sign and the
                            // verdict, so the two cannot disagree.
                            bool fits = _momentConnectionsModel.Geometry.PlateThickness + _momentConnectionsModel.Properties.Tw / 2 + _momentConnectionsModel.Calculations.WeldSize_ShearConn <= clearWidth;
                            e.Graphics.DrawString("Thick + tw / 2 + Weld = ", drawFontHCond, Brushes.Black, 20, 280);
                            e.Graphics.DrawString(_momentConnectionsModel.Geometry.PlateThickness.ToString("F2") + " + " + _momentConnectionsModel.Properties.Tw.ToString("F2") + " / 2 + " + _momentConnectionsModel.Calculations.WeldSize_ShearConn.ToString("F2") + " = " + (_momentConnectionsModel.Geometry.PlateThickness + _momentConnectionsModel.Properties.Tw / 2 + _momentConnectionsModel.Calculations.WeldSize_ShearConn).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + (fits ? "   <   " : "   >   ") + "d / 2 - 2.25 * t = " + _momentConnectionsModel.Calculations.HSS_ColumnWidth.ToString("F2") + " / 2 - 2.25 * " + _momentConnectionsModel.Properties.t_HSS_support.ToString("F2") + " = " + clearWidth.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 140, 280);
                            e.Graphics.DrawString(fits ? "OK" : "NG", drawFont1, fits ? Brushes.Green : Brushes.Red, 550, 280);
                            detailedLength = detailedLength + 40;
                        }
                    }
                    else
                    {
                        // Any support type other than Column-Flange, Column-Web or HSS-Column
                        // prints this fixed OK line with no comparison.
                        e.Graphics.DrawString("Connected to beam web ", drawFont1, Brushes.Black, 20, 280);
                        e.Graphics.DrawString("OK", drawFont1, Brushes.Green, 170, 280);
                        detailedLength = detailedLength + 40;
                    }
                }

                // WIDTH ON BEAM
                if (_momentConnectionsModel.Geometry.MomentConnectionType != "End Plate")
                {
                    // This shift is needed because the support-width section drew at y 280 without
                    // moving the origin. Without it, the two sections would overprint each other.
                    e.Graphics.TranslateTransform(0, 40);

                    e.Graphics.DrawString("- Connector width on beam check", drawFont1, Brushes.DarkRed, 20, 260);
                    
                    // For B-B and W-B, the connector width must hold two horizontal edge distances
                    // plus the beam setback. For other conditions, it must hold the setback plus
                    // the larger of the weld dimensions a and b. A width exactly equal to the
                    // limit is not less than it, so it prints the ">" text with OK.
                    if (_momentConnectionsModel.Calculations.ConnectionCondition == "B-B" || _momentConnectionsModel.Calculations.ConnectionCondition == "W-B")
                    {
                        if (_momentConnectionsModel.Calculations.ConnectorWidth < 2 * _momentConnectionsModel.Calculations.ConnectorHorizontalEdge + _momentConnectionsModel.Calculations.BeamSetback_Use)
                        {
                            e.Graphics.DrawString("Width = ", drawFontHCond, Brushes.Black, 20, 280);
                            // Example: 2 * 1.50 + 0.50 = 3.50, so a 3.00 wide connector prints "<"
                            // and NG, and a 4.00 one prints ">" and OK.
                            e.Graphics.DrawString(_momentConnectionsModel.Calculations.ConnectorWidth.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   <   2 * Edge + Gap =  2 * " + _momentConnectionsModel.Calculations.ConnectorHorizontalEdge.ToString("F2") + " + " + _momentConnectionsModel.Calculations.BeamSetback_Use.ToString("F2") + " = " + (2 * _momentConnectionsModel.Calculations.ConnectorHorizontalEdge + _momentConnectionsModel.Calculations.BeamSetback_Use).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 65, 280);
                            e.Graphics.DrawString("NG", drawFont1, Brushes.Red, 360, 280);
                        }
                        else
                        {
                            e.Graphics.DrawString("Width = ", drawFontHCond, Brushes.Black, 20, 280);
                            e.Graphics.DrawString(_momentConnectionsModel.Calculations.ConnectorWidth.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   >   2 * Edge + Gap =  2 * " + _momentConnectionsModel.Calculations.ConnectorHorizontalEdge.ToString("F2") + " + " + _momentConnectionsModel.Calculations.BeamSetback_Use.ToString("F2") + " = " + (2 * _momentConnectionsModel.Calculations.ConnectorHorizontalEdge + _momentConnectionsModel.Calculations.BeamSetback_Use).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 65, 280);
                            e.Graphics.DrawString("OK", drawFont1, Brushes.Green, 360, 280);
                        }
                    }
                    else
                    {
                        // Example: setback 0.50 plus Max(0.25, 0.31) = 0.81, so a 3.00 wide
                        // connector prints OK. The verdict sits at x 400 because this text is
                        // longer than the B-B or W-B text.
                        if (_momentConnectionsModel.Calculations.ConnectorWidth < (_momentConnectionsModel.Calculations.BeamSetback_Use + Math.Max(_momentConnectionsModel.Geometry.WeldBeamTop_a, _momentConnectionsModel.Geometry.WeldBeamBottom_b)))
                        {
                            e.Graphics.DrawString("Width = ", drawFontHCond, Brushes.Black, 20, 280);
                            e.Graphics.DrawString(_momentConnectionsModel.Calculations.ConnectorWidth.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   <   Gap + Max (a, b) = " + _momentConnectionsModel.Calculations.BeamSetback_Use.ToString("F2") + " + Max (" + _momentConnectionsModel.Geometry.WeldBeamTop_a.ToString("F2") + ", " + _momentConnectionsModel.Geometry.WeldBeamBottom_b.ToString("F2") + ") = " + (_momentConnectionsModel.Calculations.BeamSetback_Use + Math.Max(_momentConnectionsModel.Geometry.WeldBeamTop_a, _momentConnectionsModel.Geometry.WeldBeamBottom_b)).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 65, 280);
                            e.Graphics.DrawString("NG", drawFont1, Brushes.Red, 400, 280);
                        }
                        else
                        {
                            e.Graphics.DrawString("Width = ", drawFontHCond, Brushes.Black, 20, 280);
                            e.Graphics.DrawString(_momentConnectionsModel.Calculations.ConnectorWidth.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   >   Gap + Max (a, b) = " + _momentConnectionsModel.Calculations.BeamSetback_Use.ToString("F2") + " + Max (" + _momentConnectionsModel.Geometry.WeldBeamTop_a.ToString("F2") + ", " + _momentConnectionsModel.Geometry.WeldBeamBottom_b.ToString("F2") + ") = " + (_momentConnectionsModel.Calculations.BeamSetback_Use + Math.Max(_momentConnectionsModel.Geometry.WeldBeamTop_a, _momentConnectionsModel.Geometry.WeldBeamBottom_b)).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 65, 280);
                            e.Graphics.DrawString("OK", drawFont1, Brushes.Green, 400, 280);
                        }
                    }

                    detailedLength4 = detailedLength4 + 40;
                }

                // LENGTH
                if (_momentConnectionsModel.Geometry.MomentConnectionType != "End Plate")
                {
                    // The connector length check tests the upper half of the connector, Length / 2
                    // + Ecc (its offset from the beam centreline), against the room above the
                    // centreline. That room is d / 2 less the top cope height when the top is
                    // coped ("y"), and d / 2 less k otherwise.
                    e.Graphics.TranslateTransform(0, 40);

                    e.Graphics.DrawString("- Connector length check", drawFont1, Brushes.DarkRed, 20, 260);
                    if (_momentConnectionsModel.Geometry.BeamIsCopedTop == "y")
                    {
                        // Example, uncoped: length 9.00 and eccentricity 0.50 give 5.00, against
                        // 16.00 / 2 - 1.00 = 7.00, which prints OK. With a 2.50 top cope, the
                        // limit becomes 5.50 and the check still passes.
                        if (_momentConnectionsModel.Calculations.ConnectorLength / 2 + _momentConnectionsModel.Calculations.ConnectorEccToBeamCL > _momentConnectionsModel.Properties.Depth / 2 - _momentConnectionsModel.Geometry.CopeHeightTop)
                        {
                            e.Graphics.DrawString("Length / 2 + Ecc = ", drawFontHCond, Brushes.Black, 20, 280);
                            e.Graphics.DrawString(_momentConnectionsModel.Calculations.ConnectorLength.ToString("F2") + " / 2 + " + _momentConnectionsModel.Calculations.ConnectorEccToBeamCL.ToString("F2") + " = " + (_momentConnectionsModel.Calculations.ConnectorLength / 2 + _momentConnectionsModel.Calculations.ConnectorEccToBeamCL).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   >   d / 2 - dc = " + _momentConnectionsModel.Properties.Depth.ToString("F2") + " / 2 - " + _momentConnectionsModel.Geometry.CopeHeightTop.ToString("F2") + " = " + (_momentConnectionsModel.Properties.Depth / 2 - _momentConnectionsModel.Geometry.CopeHeightTop).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 115, 280);
                            e.Graphics.DrawString("NG", drawFont1, Brushes.Red, 470, 280);
                        }
                        else
                        {
                            e.Graphics.DrawString("Length / 2 + Ecc = ", drawFontHCond, Brushes.Black, 20, 280);
                            e.Graphics.DrawString(_momentConnectionsModel.Calculations.ConnectorLength.ToString("F2") + " / 2 + " + _momentConnectionsModel.Calculations.ConnectorEccToBeamCL .ToString("F2")+ " = " + (_momentConnectionsModel.Calculations.ConnectorLength / 2 + _momentConnectionsModel.Calculations.ConnectorEccToBeamCL).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   <   d / 2 - dc = " + _momentConnectionsModel.Properties.Depth.ToString("F2") + " / 2 - " + _momentConnectionsModel.Geometry.CopeHeightTop.ToString("F2") + " = " + (_momentConnectionsModel.Properties.Depth / 2 - _momentConnectionsModel.Geometry.CopeHeightTop).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 115, 280);
                            e.Graphics.DrawString("OK", drawFont1, Brushes.Green, 470, 280);
                        }
                    }
                    else
                    {
                        if (_momentConnectionsModel.Calculations.ConnectorLength / 2 + _momentConnectionsModel.Calculations.ConnectorEccToBeamCL > _momentConnectionsModel.Properties.Depth / 2 - _momentConnectionsModel.Properties.Kdes)
                        {
                            e.Graphics.DrawString("Length / 2 + Ecc = ", drawFontHCond, Brushes.Black, 20, 280);
                            e.Graphics.DrawString(_momentConnectionsModel.Calculations.ConnectorLength.ToString("F2") + " / 2 + " + _momentConnectionsModel.Calculations.ConnectorEccToBeamCL.ToString("F2") + " = " + (_momentConnectionsModel.Calculations.ConnectorLength / 2 + _momentConnectionsModel.Calculations.ConnectorEccToBeamCL).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   >   d / 2 - k = " + _momentConnectionsModel.Properties.Depth.ToString("F2") + " / 2 - " + _momentConnectionsModel.Properties.Kdes.ToString("F2") + " = " + (_momentConnectionsModel.Properties.Depth / 2 - _momentConnectionsModel.Properties.Kdes).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 115, 280);
                            e.Graphics.DrawString("NG", drawFont1, Brushes.Red, 470, 280);
                        }
                        else
                        {
                            e.Graphics.DrawString("Length / 2 + Ecc = ", drawFontHCond, Brushes.Black, 20, 280);
                            e.Graphics.DrawString(_momentConnectionsModel.Calculations.ConnectorLength.ToString("F2") + " / 2 + " + _momentConnectionsModel.Calculations.ConnectorEccToBeamCL.ToString("F2") + " = " + (_momentConnectionsModel.Calculations.ConnectorLength / 2 + _momentConnectionsModel.Calculations.ConnectorEccToBeamCL).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   <   d / 2 - k = " + _momentConnectionsModel.Properties.Depth.ToString("F2") + " / 2 - " + _momentConnectionsModel.Properties.Kdes.ToString("F2") + " = " + (_momentConnectionsModel.Properties.Depth / 2 - _momentConnectionsModel.Properties.Kdes).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 115, 280);
                            e.Graphics.DrawString("OK", drawFont1, Brushes.Green, 470, 280);
                        }
                    }
                    detailedLength4 = detailedLength4 + 40;

                    // The lower half is tested on the next row, which is shifted 20 down. It uses
                    // Length / 2 - Ecc, because a positive eccentricity moves the connector up and
                    // away from the bottom. The bottom cope height replaces k when the bottom is
                    // coped.
                    e.Graphics.TranslateTransform(0, 20);
                    if (_momentConnectionsModel.Geometry.BeamIsCopedBottom == "y")
                    {
                        // Example: 9.00 / 2 - 0.50 = 4.00, against 16.00 / 2 - 3.00 = 5.00 with a
                        // 3.00 bottom cope, which prints OK.
                        if (_momentConnectionsModel.Calculations.ConnectorLength / 2 - _momentConnectionsModel.Calculations.ConnectorEccToBeamCL > _momentConnectionsModel.Properties.Depth / 2 - _momentConnectionsModel.Geometry.CopeHeightBottom)
                        {
                            e.Graphics.DrawString("Length / 2 - Ecc = ", drawFontHCond, Brushes.Black, 20, 280);
                            e.Graphics.DrawString(_momentConnectionsModel.Calculations.ConnectorLength.ToString("F2") + " / 2 - " + _momentConnectionsModel.Calculations.ConnectorEccToBeamCL.ToString("F2") + " = " + (_momentConnectionsModel.Calculations.ConnectorLength / 2 - _momentConnectionsModel.Calculations.ConnectorEccToBeamCL).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   >   d / 2 - dc = " + _momentConnectionsModel.Properties.Depth.ToString("F2") + " / 2 - " + _momentConnectionsModel.Geometry.CopeHeightBottom.ToString("F2") + " = " + (_momentConnectionsModel.Properties.Depth / 2 - _momentConnectionsModel.Geometry.CopeHeightBottom).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 115, 280);
                            e.Graphics.DrawString("NG", drawFont1, Brushes.Red, 470, 280);
                        }
                        else
                        {
                            e.Graphics.DrawString("Length / 2 - Ecc = ", drawFontHCond, Brushes.Black, 20, 280);
                            e.Graphics.DrawString(_momentConnectionsModel.Calculations.ConnectorLength.ToString("F2") + " / 2 - " + _momentConnectionsModel.Calculations.ConnectorEccToBeamCL.ToString("F2") + " = " + (_momentConnectionsModel.Calculations.ConnectorLength / 2 - _momentConnectionsModel.Calculations.ConnectorEccToBeamCL).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   <   d / 2 - dc = " + _momentConnectionsModel.Properties.Depth.ToString("F2") + " / 2 - " + _momentConnectionsModel.Geometry.CopeHeightBottom.ToString("F2") + " = " + (_momentConnectionsModel.Properties.Depth / 2 - _momentConnectionsModel.Geometry.CopeHeightBottom).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 115, 280);
                            e.Graphics.DrawString("OK", drawFont1, Brushes.Green, 470, 280);
                        }
                    }
                    else
                    {
                        if (_momentConnectionsModel.Calculations.ConnectorLength / 2 - _momentConnectionsModel.Calculations.ConnectorEccToBeamCL > _momentConnectionsModel.Properties.Depth / 2 - _momentConnectionsModel.Properties.Kdes)
                        {
                            e.Graphics.DrawString("Length / 2 - Ecc = ", drawFontHCond, Brushes.Black, 20, 280);
                            e.Graphics.DrawString(_momentConnectionsModel.Calculations.ConnectorLength.ToString("F2") + " / 2 - " + _momentConnectionsModel.Calculations.ConnectorEccToBeamCL.ToString("F2") + " = " + (_momentConnectionsModel.Calculations.ConnectorLength / 2 - _momentConnectionsModel.Calculations.ConnectorEccToBeamCL).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   >   d / 2 - k = " + _momentConnectionsModel.Properties.Depth.ToString("F2") + " / 2 - " + _momentConnectionsModel.Properties.Kdes.ToString("F2") + " = " + (_momentConnectionsModel.Properties.Depth / 2 - _momentConnectionsModel.Properties.Kdes).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 115, 280);
                            e.Graphics.DrawString("NG", drawFont1, Brushes.Red, 470, 280);
                        }
                        else
                        {
                            e.Graphics.DrawString("Length / 2 - Ecc = ", drawFontHCond, Brushes.Black, 20, 280);
                            e.Graphics.DrawString(_momentConnectionsModel.Calculations.ConnectorLength.ToString("F2") + " / 2 - " + _momentConnectionsModel.Calculations.ConnectorEccToBeamCL.ToString("F2") + " = " + (_momentConnectionsModel.Calculations.ConnectorLength / 2 - _momentConnectionsModel.Calculations.ConnectorEccToBeamCL).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   <   d / 2 - k = " + _momentConnectionsModel.Properties.Depth.ToString("F2") + " / 2 - " + _momentConnectionsModel.Properties.Kdes.ToString("F2") + " = " + (_momentConnectionsModel.Properties.Depth / 2 - _momentConnectionsModel.Properties.Kdes).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 115, 280);
                            e.Graphics.DrawString("OK", drawFont1, Brushes.Green, 470, 280);
                        }
                    }

                    detailedLength4 = detailedLength4 + 20;

                    // When the support is a beam web, the whole connector length must also fit
                    // between the supporting beam's k regions, giving a third row. Example: 9.00
                    // against 18.00 - 2 * 1.25 = 15.50, which prints OK.
                    if (_momentConnectionsModel.Geometry.SupportType == "Beam-Web")
                    {
                        e.Graphics.TranslateTransform(0, 20);

                        if (_momentConnectionsModel.Calculations.ConnectorLength > _momentConnectionsModel.Properties.Depth_support - 2 * _momentConnectionsModel.Properties.Kdes_support)
                        {
                            e.Graphics.DrawString("Length = ", drawFontHCond, Brushes.Black, 20, 280);
                            e.Graphics.DrawString(_momentConnectionsModel.Calculations.ConnectorLength.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   >   d_sup - 2 * k = " + _momentConnectionsModel.Properties.Depth_support.ToString("F2") + " - 2 * " + _momentConnectionsModel.Properties.Kdes_support.ToString("F2") + " = " + (_momentConnectionsModel.Properties.Depth_support - 2 * _momentConnectionsModel.Properties.Kdes_support).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 70, 280);
                            e.Graphics.DrawString("NG", drawFont1, Brushes.Red, 360, 280);
                        }
                        else
                        {
                            e.Graphics.DrawString("Length = ", drawFontHCond, Brushes.Black, 20, 280);
                            e.Graphics.DrawString(_momentConnectionsModel.Calculations.ConnectorLength.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   <   d_sup - 2 * k = " + _momentConnectionsModel.Properties.Depth_support.ToString("F2") + " - 2 * " + _momentConnectionsModel.Properties.Kdes_support.ToString("F2") + " = " + (_momentConnectionsModel.Properties.Depth_support - 2 * _momentConnectionsModel.Properties.Kdes_support).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 70, 280);
                            e.Graphics.DrawString("OK", drawFont1, Brushes.Green, 360, 280);
                        }

                        detailedLength4 = detailedLength4 + 20;
                    }
                }

                // SETBACK
                if (_momentConnectionsModel.Geometry.MomentConnectionType != "End Plate")
                {
                    // The beam setback check is the width-on-beam test with the setback isolated.
                    // For B-B and W-B, the setback may be at most the width less two horizontal
                    // edges. For other conditions, it may be at most the width less the larger of
                    // a and b. A setback equal to the limit prints OK.
                    e.Graphics.TranslateTransform(0, 40);

                    e.Graphics.DrawString("- Beam setback check", drawFont1, Brushes.DarkRed, 20, 260);
                    if (_momentConnectionsModel.Calculations.ConnectionCondition == "B-B" || _momentConnectionsModel.Calculations.ConnectionCondition == "W-B")
                    {

                        // Example: width 4.00 with 1.50 edges leaves 1.00, so a 0.50 setback
                        // prints OK, while 1.25 prints NG.
                        if (_momentConnectionsModel.Calculations.BeamSetback_Use > _momentConnectionsModel.Calculations.ConnectorWidth - 2 * _momentConnectionsModel.Calculations.ConnectorHorizontalEdge)
                        {
                            e.Graphics.DrawString("Setback = ", drawFontHCond, Brushes.Black, 20, 280);
                            e.Graphics.DrawString(_momentConnectionsModel.Calculations.BeamSetback_Use.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   >   Width - 2 * Edge = " + _momentConnectionsModel.Calculations.ConnectorWidth.ToString("F2") + " - 2 * " + _momentConnectionsModel.Calculations.ConnectorHorizontalEdge.ToString("F2") + " = " + (_momentConnectionsModel.Calculations.ConnectorWidth - 2 * _momentConnectionsModel.Calculations.ConnectorHorizontalEdge).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 75, 280);
                            e.Graphics.DrawString("NG", drawFont1, Brushes.Red, 370, 280);
                        }
                        else
                        {
                            e.Graphics.DrawString("Setback = ", drawFontHCond, Brushes.Black, 20, 280);
                            e.Graphics.DrawString(_momentConnectionsModel.Calculations.BeamSetback_Use.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   <   Width - 2 * Edge = " + _momentConnectionsModel.Calculations.ConnectorWidth.ToString("F2") + " - 2 * " + _momentConnectionsModel.Calculations.ConnectorHorizontalEdge.ToString("F2") + " = " + (_momentConnectionsModel.Calculations.ConnectorWidth - 2 * _momentConnectionsModel.Calculations.ConnectorHorizontalEdge).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 75, 280);
                            e.Graphics.DrawString("OK", drawFont1, Brushes.Green, 370, 280);
                        }
                    }
                    else
                    {
                        // Example: width 3.00 less Max(0.25, 0.31) leaves 2.69, so a 0.50 setback
                        // prints OK.
                        if (_momentConnectionsModel.Calculations.BeamSetback_Use > _momentConnectionsModel.Calculations.ConnectorWidth - Math.Max(_momentConnectionsModel.Geometry.WeldBeamTop_a, _momentConnectionsModel.Geometry.WeldBeamBottom_b))
                        {
                            e.Graphics.DrawString("Setback = ", drawFontHCond, Brushes.Black, 20, 280);
                            e.Graphics.DrawString(_momentConnectionsModel.Calculations.BeamSetback_Use.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   >   Width + Max (a, b) = " + _momentConnectionsModel.Calculations.ConnectorWidth.ToString("F2") + " - Max (" + _momentConnectionsModel.Geometry.WeldBeamTop_a.ToString("F2") + ", " + _momentConnectionsModel.Geometry.WeldBeamBottom_b.ToString("F2") + ") = " + (_momentConnectionsModel.Calculations.ConnectorWidth - Math.Max(_momentConnectionsModel.Geometry.WeldBeamTop_a, _momentConnectionsModel.Geometry.WeldBeamBottom_b)).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 75, 280);
                            e.Graphics.DrawString("NG", drawFont1, Brushes.Red, 420, 280);
                        }
                        else
                        {
                            e.Graphics.DrawString("Setback = ", drawFontHCond, Brushes.Black, 20, 280);
                            e.Graphics.DrawString(_momentConnectionsModel.Calculations.BeamSetback_Use.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   <   Width + Max (a, b) = " + _momentConnectionsModel.Calculations.ConnectorWidth.ToString("F2") + " - Max (" + _momentConnectionsModel.Geometry.WeldBeamTop_a.ToString("F2") + ", " + _momentConnectionsModel.Geometry.WeldBeamBottom_b.ToString("F2") + ") = " + (_momentConnectionsModel.Calculations.ConnectorWidth - Math.Max(_momentConnectionsModel.Geometry.WeldBeamTop_a, _momentConnectionsModel.Geometry.WeldBeamBottom_b)).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 75, 280);
                            e.Graphics.DrawString("OK", drawFont1, Brushes.Green, 420, 280);
                        }
                    }

                    detailedLength4 = detailedLength4 + 40;

                    // A tee also needs the setback to be at least the tee flange thickness,
                    // checked on an extra row 20 lower. Example: a 0.50 setback against tf_tee
                    // 0.56 is less, so it prints NG. Equality prints OK.
                    if (_momentConnectionsModel.Geometry.ShearConnectionType == "Tee")
                    {
                        e.Graphics.TranslateTransform(0, 20);

                        if (_momentConnectionsModel.Calculations.BeamSetback_Use < _momentConnectionsModel.Properties.Tf_tee)
                        {
                            e.Graphics.DrawString("Setback = ", drawFontHCond, Brushes.Black, 20, 280);
                            e.Graphics.DrawString(_momentConnectionsModel.Calculations.BeamSetback_Use.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   <   tf_tee = " + _momentConnectionsModel.Properties.Tf_tee.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 75, 280);
                            e.Graphics.DrawString("NG", drawFont1, Brushes.Red, 250, 280);
                        }
                        else
                        {
                            e.Graphics.DrawString("Setback = ", drawFontHCond, Brushes.Black, 20, 280);
                            e.Graphics.DrawString(_momentConnectionsModel.Calculations.BeamSetback_Use.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   >   tf_tee = " + _momentConnectionsModel.Properties.Tf_tee.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 75, 280);
                            e.Graphics.DrawString("OK", drawFont1, Brushes.Green, 250, 280);
                        }
                        detailedLength4 = detailedLength4 + 20;
                    }
                }

                //FLANGE PLATE WIDTH
                if(_momentConnectionsModel.Geometry.MomentConnectionType == "Flange-Plated" && _momentConnectionsModel.Geometry.FlangePlateConn == "Bolted")
                {
                    // For bolted flange plates, the plate must be no wider than the beam flange,
                    // on its own section 40 lower. Example: a 7.00 plate against bf 7.50 prints
                    // OK. A width equal to bf prints the "<" line with OK.
                    e.Graphics.TranslateTransform(0, 40);

                    e.Graphics.DrawString("- Flange Plate Width Check", drawFont1, Brushes.DarkRed, 20, 260);

                    if (_momentConnectionsModel.Geometry.FlangePlateWidth > _momentConnectionsModel.Properties.Bf)
                    {
                        e.Graphics.DrawString("Plate width = " + _momentConnectionsModel.Geometry.FlangePlateWidth.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   >   Beam bf = " + _momentConnectionsModel.Properties.Bf.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 20, 280);
                        e.Graphics.DrawString("NG", drawFont1, Brushes.Red, 270, 280);
                    }
                    else
                    {
                        e.Graphics.DrawString("Plate width = " + _momentConnectionsModel.Geometry.FlangePlateWidth.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   <   Beam bf = " + _momentConnectionsModel.Properties.Bf.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 20, 280);
                        e.Graphics.DrawString("OK", drawFont1, Brushes.Green, 270, 280);
                    }

                    detailedLength4 = detailedLength4 + 40;
                }

                // END PLATE WIDTH
                if (_momentConnectionsModel.Geometry.MomentConnectionType == "End Plate")
                {
                    e.Graphics.DrawString("- End plate width check", drawFont1, Brushes.DarkRed, 20, 260);
                    if(_momentConnectionsModel.Geometry.EndPlateWidth > _momentConnectionsModel.Properties.Bf)
                    {
                        e.Graphics.DrawString("End plate width = " + _momentConnectionsModel.Geometry.EndPlateWidth.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   >   Beam bf = " + _momentConnectionsModel.Properties.Bf.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 20, 280);
                        e.Graphics.DrawString("OK", drawFont1, Brushes.Green, 270, 280);
                        }
                    else
                    {
                        e.Graphics.DrawString("End plate width = " + _momentConnectionsModel.Geometry.EndPlateWidth.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   <   Beam bf = " + _momentConnectionsModel.Properties.Bf.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 20, 280);
                        e.Graphics.DrawString("NG", drawFont1, Brushes.Red, 270, 280);
                    }
                    detailedLength4 = detailedLength4 + 40;
                }

                // COLUMN WIDTH
                if (_momentConnectionsModel.Geometry.MomentConnectionType == "End Plate")
                {
                    e.Graphics.TranslateTransform(0, 40);

                    e.Graphics.DrawString("- Column flange width check", drawFont1, Brushes.DarkRed, 20, 260);

                    if (_momentConnectionsModel.Geometry.EndPlateWidth < _momentConnectionsModel.Properties.Bf_support)
                    {
                        e.Graphics.DrawString("End plate width = " + _momentConnectionsModel.Geometry.EndPlateWidth.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   <   Column bf = " + _momentConnectionsModel.Properties.Bf_support.ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 20, 280);
                        e.Graphics.DrawString("OK", drawFont1, Brushes.Green, 270, 280);
                    }
                    else if (_momentConnectionsModel.Geometry.HorEdge_EndPlate - (_momentConnectionsModel.Geometry.EndPlateWidth / 2 - _momentConnectionsModel.Properties.Bf_support / 2) < 1.25 * _momentConnectionsModel.Calculations.Factor254)
                    {
                        e.Graphics.DrawString("Edge - (Width - bf) / 2 = " + _momentConnectionsModel.Geometry.HorEdge_EndPlate.ToString("F2") + " - (" + _momentConnectionsModel.Geometry.EndPlateWidth.ToString("F2") + " - " + _momentConnectionsModel.Properties.Bf_support.ToString("F2") + ") / 2 = " + (_momentConnectionsModel.Geometry.HorEdge_EndPlate - (_momentConnectionsModel.Geometry.EndPlateWidth / 2 - _momentConnectionsModel.Properties.Bf_support / 2)).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   <   " + (1.25 * _momentConnectionsModel.Calculations.Factor254).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 20, 280);
                        e.Graphics.DrawString("NG", drawFont1, Brushes.Red, 360, 280);
                    }
                    else
                    {
                        e.Graphics.DrawString("Edge - (Width - bf) / 2 = " + _momentConnectionsModel.Geometry.HorEdge_EndPlate.ToString("F2") + " - (" + _momentConnectionsModel.Geometry.EndPlateWidth.ToString("F2") + " - " + _momentConnectionsModel.Properties.Bf_support.ToString("F2") + ") / 2 = " + (_momentConnectionsModel.Geometry.HorEdge_EndPlate - (_momentConnectionsModel.Geometry.EndPlateWidth / 2 - _momentConnectionsModel.Properties.Bf_support / 2)).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   >   " + (1.25 * _momentConnectionsModel.Calculations.Factor254).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 20, 280);
                        e.Graphics.DrawString("OK", drawFont1, Brushes.Green, 360, 280);
                    }
                    detailedLength4 = detailedLength4 + 40;
                }

                // BOLTS OVERLAPPING
                if (_momentConnectionsModel.Geometry.MomentConnectionType == "End Plate")
                {
                    e.Graphics.TranslateTransform(0, 40);

                    e.Graphics.DrawString("- Bolts overlapping check", drawFont1, Brushes.DarkRed, 20, 260);

                    if (_momentConnectionsModel.Geometry.EndPlateType != "8ES")
                    {
                        if (_momentConnectionsModel.Properties.Depth - 2 * (_momentConnectionsModel.Properties.Tf + _momentConnectionsModel.Geometry.BoltToFlangeFace_EndPlate) < 3 * _momentConnectionsModel.Calculations.Factor254)
                        {
                            e.Graphics.DrawString("Depth - 2 * (tf + pf) = " + _momentConnectionsModel.Properties.Depth.ToString("F2") + " - 2 * (" + _momentConnectionsModel.Properties.Tf.ToString("F2") + " + " + _momentConnectionsModel.Geometry.BoltToFlangeFace_EndPlate.ToString("F2") + ") = " + (_momentConnectionsModel.Properties.Depth - 2 * (_momentConnectionsModel.Properties.Tf + _momentConnectionsModel.Geometry.BoltToFlangeFace_EndPlate)).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   <   " + (3 * _momentConnectionsModel.Calculations.Factor254).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 20, 280);
                            e.Graphics.DrawString("NG", drawFont1, Brushes.Red, 360, 280);
                        }
                        else
                        {
                            e.Graphics.DrawString("Depth - 2 * (tf + pf) = " + _momentConnectionsModel.Properties.Depth.ToString("F2") + " - 2 * (" + _momentConnectionsModel.Properties.Tf.ToString("F2") + " + " + _momentConnectionsModel.Geometry.BoltToFlangeFace_EndPlate.ToString("F2") + ") = " + (_momentConnectionsModel.Properties.Depth - 2 * (_momentConnectionsModel.Properties.Tf + _momentConnectionsModel.Geometry.BoltToFlangeFace_EndPlate)).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   >   " + (3 * _momentConnectionsModel.Calculations.Factor254).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 20, 280);
                            e.Graphics.DrawString("OK", drawFont1, Brushes.Green, 360, 280);
                        }
                    }
                    else
                    {
                        if (_momentConnectionsModel.Properties.Depth - 2 * (_momentConnectionsModel.Properties.Tf + _momentConnectionsModel.Geometry.BoltToFlangeFace_EndPlate + _momentConnectionsModel.Geometry.BoltVertSpacing_EndPlate) < 3 * _momentConnectionsModel.Calculations.Factor254)
                        {
                            e.Graphics.DrawString("Depth - 2 * (tf + pf + spacing) = " + _momentConnectionsModel.Properties.Depth.ToString("F2") + " - 2 * (" + _momentConnectionsModel.Properties.Tf.ToString("F2") + " + " + _momentConnectionsModel.Geometry.BoltToFlangeFace_EndPlate.ToString("F2") + " + " + _momentConnectionsModel.Geometry.BoltVertSpacing_EndPlate.ToString("F2") + ") = " + (_momentConnectionsModel.Properties.Depth - 2 * (_momentConnectionsModel.Properties.Tf + _momentConnectionsModel.Geometry.BoltToFlangeFace_EndPlate + _momentConnectionsModel.Geometry.BoltVertSpacing_EndPlate)).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   <   " + (3 * _momentConnectionsModel.Calculations.Factor254).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 20, 280);
                            e.Graphics.DrawString("NG", drawFont1, Brushes.Red, 440, 280);
                        }
                        else
                        {
                            e.Graphics.DrawString("Depth - 2 * (tf + pf + spacing) = " + _momentConnectionsModel.Properties.Depth.ToString("F2") + " - 2 * (" + _momentConnectionsModel.Properties.Tf.ToString("F2") + " + " + _momentConnectionsModel.Geometry.BoltToFlangeFace_EndPlate.ToString("F2") + " + " + _momentConnectionsModel.Geometry.BoltVertSpacing_EndPlate.ToString("F2") + ") = " + (_momentConnectionsModel.Properties.Depth - 2 * (_momentConnectionsModel.Properties.Tf + _momentConnectionsModel.Geometry.BoltToFlangeFace_EndPlate + _momentConnectionsModel.Geometry.BoltVertSpacing_EndPlate)).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches + "   >   " + (3 * _momentConnectionsModel.Calculations.Factor254).ToString("F2") + " " + _momentConnectionsModel.UnitsVariables.Inches, drawFont1, Brushes.Black, 20, 280);
                            e.Graphics.DrawString("OK", drawFont1, Brushes.Green, 440, 280);
                        }
                    }
                    detailedLength4 = detailedLength4 + 40;
                }

                // Setting this tells the print document to raise PrintPage again after this page,
                // so printing continues to the next page.
                e.HasMorePages = true;
            }

            // This branch runs for precombined loads or welded-flange connections. Those
            // conditions exclude the first branch, so a single call never draws both. A
            // PreCombined value other than "y" or "n" with a non-welded-flange type runs neither
            // branch and leaves HasMorePages as it was.
            if (_momentConnectionsModel.Loads.PreCombined == "y" || _momentConnectionsModel.Geometry.MomentConnectionType == "Welded Flange") 
            {
                // Moves the origin 120 up relative to the entry transform. The image rows at y 360
                // and 700 therefore start at 240 and 580 in entry coordinates.
                e.Graphics.TranslateTransform(0, -120);

                ///////////////////////////////////////////////////////     
                //                      IMAGE                         //
                ///////////////////////////////////////////////////////   
                e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                // Math.Max keeps the destination box at least 1 by 1, even for an image with zero
                // width or height. Otherwise, each view is drawn at its own pixel size because the
                // destination matches the source.
                int width1 = Math.Max(_momentConnectionsModel.GraphImages.GraphImage5.Width, 1);
                int height1 = Math.Max(_momentConnectionsModel.GraphImages.GraphImage5.Height, 1);

                // The source rectangle covers the whole bitmap, and GraphicsUnit.Pixel interprets
                // it in pixels. With the destination the same size, the front view is drawn at
                // (130, 360) without scaling.
                e.Graphics.DrawImage(_momentConnectionsModel.GraphImages.GraphImage5, new Rectangle(130, 360, width1, height1), new Rectangle(0, 0, _momentConnectionsModel.GraphImages.GraphImage5.Width, _momentConnectionsModel.GraphImages.GraphImage5.Height), GraphicsUnit.Pixel);
                // The caption is centred under the image, 20 below its bottom edge. width1 / 2 is
                // integer division: a 301-pixel image centres the text at 130 + 150 = 280.
                e.Graphics.DrawString("FRONT VIEW", drawFontPictures, Brushes.Black, 130 + Convert.ToInt16(width1 / 2), Convert.ToInt16(360 + height1 + 20), DrawFormat1);

                // The whole side view is drawn in a box of the front view's size.
                e.Graphics.DrawImage(_momentConnectionsModel.GraphImages.GraphImage4, new Rectangle(490, 360, width1, height1), new Rectangle(0, 0, _momentConnectionsModel.GraphImages.GraphImage4.Width, _momentConnectionsModel.GraphImages.GraphImage4.Height), GraphicsUnit.Pixel);
                // The side view caption uses the front view's width and height, so it sits centred
                // under the box the side view was drawn in.
                e.Graphics.DrawString("SIDE VIEW", drawFontPictures, Brushes.Black, 490 +  Convert.ToInt16(width1 / 2), Convert.ToInt16(360 + height1 + 20), DrawFormat1);

                // The top view uses its own size from GraphImage6 and is drawn at (490, 700),
                // below the side view.
                int width2 = Math.Max(_momentConnectionsModel.GraphImages.GraphImage6.Width, 1);
                int height2 = Math.Max(_momentConnectionsModel.GraphImages.GraphImage6.Height, 1);

                e.Graphics.DrawImage(_momentConnectionsModel.GraphImages.GraphImage6, new Rectangle(490, 700, width2, height2), new Rectangle(0, 0, _momentConnectionsModel.GraphImages.GraphImage6.Width, _momentConnectionsModel.GraphImages.GraphImage6.Height), GraphicsUnit.Pixel);
                // With a column-flange support, the top view caption is raised 25 above the usual
                // position of 20 below the image. Example: a 200-pixel-high image puts the caption
                // at y 895 instead of 920.
                if (_momentConnectionsModel.Geometry.SupportType == "Column-Flange")
                    e.Graphics.DrawString("TOP VIEW", drawFontPictures, Brushes.Black, 490 + Convert.ToInt16(width2 / 2), Convert.ToInt16(700 + height2 + 20) - 25, DrawFormat1);
                else
                    e.Graphics.DrawString("TOP VIEW", drawFontPictures, Brushes.Black, 490 + Convert.ToInt16(width2 / 2), Convert.ToInt16(700 + height2 + 20), DrawFormat1);

                // GraphImage7 is drawn at (120, 700), beside the top view, at its own pixel size
                // and with no caption.
                int width3 = Math.Max(_momentConnectionsModel.GraphImages.GraphImage7.Width, 1);
                int height3 = Math.Max(_momentConnectionsModel.GraphImages.GraphImage7.Height, 1);

                e.Graphics.DrawImage(_momentConnectionsModel.GraphImages.GraphImage7, new Rectangle(120, 700, width3, height3), new Rectangle(0, 0, _momentConnectionsModel.GraphImages.GraphImage7.Width, _momentConnectionsModel.GraphImages.GraphImage7.Height), GraphicsUnit.Pixel);

                // Setting this to false ends the print job after this page, so the image branch is
                // always the last page printed.
                e.HasMorePages = false;
            }

            // Footer takes page by reference before it is set to 7, so the footer sees the
            // incoming page value. The caller receives 7 afterwards, whichever branch ran.
            Footer(e, _momentConnectionsModel, ref page);

            // PAGE 7
            page = 7;

            // These objects were created with new at the start of the method and are released
            // here. The Brushes members used throughout are shared system brushes and are not
            // disposed.
            DrawFormat1.Dispose();
            DrawFormat2.Dispose();
            drawFont1.Dispose();
            drawFontH1.Dispose();
            drawFontHCond.Dispose();
            drawFontPictures.Dispose();
            blackPen.Dispose();
            e.Graphics.Dispose();
        }
    }
}
