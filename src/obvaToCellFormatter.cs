/*
 * Turns the text a user types into a grid cell into a clamped numeric value for one of four
 * columns (sync, frequency, amplitude, phase) and, for the cell overloads, writes that value back
 * into the cell in a canonical form. The core formatCellContents picks a parsing rule from the
 * column index and the matching preference in ImgEditPrefs, and returns either an integer in i or
 * a real value in d. The other value stays 0. ApplyToCell then formats whichever of the two the
 * same preference selects. The parseStringForDoubles helpers pull the first number out of free
 * text, and the frequency variant also applies a unit suffix.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace ImageFileGenerator
{
    /// <summary>
    /// Has no fields, and every call builds its own Regex objects, so no state carries over between
    /// calls.
    /// </summary>
    class obvaToCellFormatter
    {
        /// <summary>
        /// Index 0 to 3 selects sync, frequency, amplitude or phase, and each preference value
        /// selects decimal, hex or a real-valued unit. An unrecognised index or preference leaves
        /// both outputs at 0.
        /// </summary>
        public void formatCellContents(ImgEditPrefs prefs, String s, int index, out uint i, out double d)
        {
            d = 0;
            i = 0;

            // With a null string every mode gets "0", so the integer modes return 0. The
            // real-valued modes still run their rounding steps on 0.
            if (s == null)
                s = "0";

            switch (index)
            {
                case 0: //Sync
                    switch (prefs.syncPref)
                    {
                        case 0:
                            // Only the first run of digits counts, and signs are ignored: "-5"
                            // gives 5 and "12abc34" gives 12. With no digits at all, i stays 0.
                            Regex syncDec = new Regex("[0-9]+");
                            MatchCollection syncDecMatches = syncDec.Matches(s);
                            Match[] syncDecMatchArr = new Match[syncDecMatches.Count];
                            syncDecMatches.CopyTo(syncDecMatchArr, 0);
                            if (syncDecMatchArr.Length > 0)
                            {
                                // A run too long for a uint fails TryParse and gives 0, not the
                                // 4095 cap. For example, "99999999999" becomes 0.
                                if (!UInt32.TryParse(syncDecMatchArr[0].Value, out i))
                                    i = 0;

                                if (i.CompareTo(0) == -1)
                                    i = 0;

                                // Caps decimal sync at 4095. For example, "5000" becomes 4095.
                                if (i.CompareTo(4095) == 1)
                                {
                                    i = 4095;
                                    break;
                                }
                            }
                            break;
                        case 1:
                            // Leading spaces are trimmed so that the "0x" test can see the prefix.
                            // Without stripping "0x", the hex regex would match the lone "0"
                            // before the "x", and "0x1A" would read as 0 instead of 26.
                            s = s.TrimStart();
                            if (s.StartsWith("0x", StringComparison.CurrentCultureIgnoreCase))
                                s = s.Substring(2);

                            Regex syncHex = new Regex("[0-9A-Fa-f]+");
                            MatchCollection syncHexMatches = syncHex.Matches(s);
                            Match[] syncHexMatchArr = new Match[syncHexMatches.Count];
                            syncHexMatches.CopyTo(syncHexMatchArr, 0);
                            if (syncHexMatchArr.Length > 0)
                            {
                                // 4095 is 0xFFF, the largest three-digit hex value, so any longer
                                // run is treated as out of range. The check counts digits only, so
                                // "0001" also becomes 4095.
                                if (syncHexMatchArr[0].Length > 3)
                                {
                                    i = 4095;
                                }
                                else
                                {
                                    if (!UInt32.TryParse(syncHexMatchArr[0].Value, System.Globalization.NumberStyles.HexNumber, null, out i))
                                        i = 0;
                                }

                                if (i.CompareTo(0) == -1)
                                    i = 0;

                                if (i.CompareTo(4095) == 1)
                                {
                                    i = 4095;
                                    break;
                                }
                            }
                            break;
                        default:
                            break;
                    }
                    break;
                case 1: //Freq
                    switch (prefs.freqPref)
                    {
                        case 0:
                            // Decimal frequency has no upper clamp. Any value that fits a uint is
                            // kept, and anything larger fails TryParse and becomes 0.
                            Regex freqDec = new Regex("[0-9]+");
                            MatchCollection freqDecMatches = freqDec.Matches(s);
                            Match[] freqDecMatchArr = new Match[freqDecMatches.Count];
                            freqDecMatches.CopyTo(freqDecMatchArr, 0);
                            if (freqDecMatchArr.Length > 0)
                            {
                                if (!UInt32.TryParse(freqDecMatchArr[0].Value, out i))
                                {
                                    i = 0;
                                    break;
                                }
                            }
                            break;
                        case 1:
                            s = s.TrimStart();
                            if (s.StartsWith("0x", StringComparison.CurrentCultureIgnoreCase))
                                s = s.Substring(2);

                            Regex freqHex = new Regex("[0-9A-Fa-f]+");
                            MatchCollection freqHexMatches = freqHex.Matches(s);
                            Match[] freqHexMatchArr = new Match[freqHexMatches.Count];
                            freqHexMatches.CopyTo(freqHexMatchArr, 0);
                            if (freqHexMatchArr.Length > 0)
                            {
                                // Eight hex digits always fit a uint, so only longer runs are
                                // saturated to UInt32.MaxValue. This branch never reaches
                                // TryParse.
                                if (freqHexMatchArr[0].Length > 8)
                                {
                                    i = UInt32.MaxValue;
                                    break;
                                }
                                else
                                {
                                    if (!UInt32.TryParse(freqHexMatchArr[0].Value, System.Globalization.NumberStyles.HexNumber, null, out i))
                                    {
                                        i = 0;
                                        break;
                                    }
                                }
                            }
                            break;
                        case 2:
                            // The value is worked in hertz and returned in megahertz. For example,
                            // "12.5" has no suffix, so it is scaled by 1e6 to 12,500,000.
                            // Truncating leaves 12,500,000, adding 1 gives 12,500,001, and
                            // multiplying by 1e-6 gives 12.500001, shown as "12.5000". Empty text
                            // gives 1 Hz, shown as "0.0000".
                            parseStringForDoublesWithFreqSuffix(s, 1e6, out d);
                            d = System.Math.Truncate(d);
                            d = d + 1;

                            if (d.CompareTo(0) == -1)
                                d = 0.0;

                            // The result is capped at 250,000,000 Hz, which is 250 after the
                            // scaling to megahertz.
                            if (d.CompareTo(250000000) == 1)
                            {
                                d = 250000000;
                            }

                            d = d * 1e-6;
                            break;
                        default:
                            break;
                    }
                    break;
                case 2: //Ampl
                    switch (prefs.amplPref)
                    {
                        case 0: //Dec
                            Regex amplDec = new Regex("[0-9]+");
                            MatchCollection amplDecMatches = amplDec.Matches(s);
                            Match[] amplDecMatchArr = new Match[amplDecMatches.Count];
                            amplDecMatches.CopyTo(amplDecMatchArr, 0);
                            if (amplDecMatchArr.Length > 0)
                            {
                                // Decimal amplitude is treated like decimal sync, except that the
                                // cap is 1023. An overflowing run of digits still gives 0.
                                if (!uint.TryParse(amplDecMatchArr[0].Value, out i))
                                    i = 0;

                                if (i.CompareTo(0) == -1)
                                    i = 0;

                                if (i.CompareTo(1023) == 1)
                                {
                                    i = 1023;
                                    break;
                                }
                            }
                            break;
                        case 1: //Hex
                            s = s.TrimStart();
                            if (s.StartsWith("0x", StringComparison.CurrentCultureIgnoreCase))
                                s = s.Substring(2);

                            Regex amplHex = new Regex("[0-9A-Fa-f]+");
                            MatchCollection amplHexMatches = amplHex.Matches(s);
                            Match[] amplHexMatchArr = new Match[amplHexMatches.Count];
                            amplHexMatches.CopyTo(amplHexMatchArr, 0);
                            if (amplHexMatchArr.Length > 0)
                            {
                                // Three hex digits can still reach 0xFFF, so short runs above 1023
                                // are caught by the clamp below. Longer runs go straight to 1023.
                                if (amplHexMatchArr[0].Length > 3)
                                {
                                    i = 1023;
                                }
                                else
                                {
                                    if (!UInt32.TryParse(amplHexMatchArr[0].Value, System.Globalization.NumberStyles.HexNumber, null, out i))
                                        i = 0;
                                }

                                if (i.CompareTo(0) == -1)
                                    i = 0;

                                if (i.CompareTo(1023) == 1)
                                {
                                    i = 1023;
                                    break;
                                }
                            }
                            break;
                        case 2: //Perc
                            // The percentage is turned into a step out of 1023 and back. For
                            // example, "50" times 10.23 is 511.5, truncated to 511. Adding 0.01
                            // gives 511.01, and dividing by 10.23 gives about 49.95, shown as
                            // "49.95".
                            parseStringForDoubles(s, out d);
                            d = d * 10.23;
                            d = System.Math.Truncate(d);
                            d = d + 0.01;

                            // The steps are clamped to 0.01 through 1023.01, so the returned
                            // percentage lies between about 0.001 and about 100.001.
                            if (d.CompareTo(1023.01) == 1)
                                d = 1023.01;
                            if (d.CompareTo(0.01) == -1)
                                d = 0.01;

                            d = d / 10.23;
                            break;
                        case 3: //dBFS
                            parseStringForDoubles(s, out d);
                            // The dBFS value is converted to a linear amplitude out of 1023 and
                            // back. For example, "-6" becomes 10^(-0.3) ≈ 0.501, times 1023 ≈
                            // 512.7, truncated to 512. Adding 0.5 gives 512.5, and 512.5/1023 ≈
                            // 0.501, which comes back as about -6.004 dB and is shown as "-6.00".
                            d = System.Math.Pow(10, d / 20.0);
                            d = d * 1023.0;
                            d = System.Math.Truncate(d);
                            d = d + 0.5;

                            // Because 0.5 is added after truncating, the ratio never reaches zero,
                            // so the logarithm stays finite. Very low inputs bottom out near -66.2
                            // dB, which is 0.5/1023. Input "0" gives 1023.5, which is clamped to
                            // 1023 and so returns 0 dB.
                            if (d.CompareTo(1023) == 1)
                                d = 1023.0;
                            if (d.CompareTo(0) == -1)
                                d = 0.0;

                            d = d / 1023;
                            d = 20.0 * System.Math.Log10(d);
                            break;
                        default:
                            break;
                    }
                    break;
                case 3: //Phase
                    switch (prefs.phasePref)
                    {
                        case 0:
                            Regex phaseDec = new Regex("[0-9]+");
                            MatchCollection phaseDecMatches = phaseDec.Matches(s);
                            Match[] phaseDecMatchArr = new Match[phaseDecMatches.Count];
                            phaseDecMatches.CopyTo(phaseDecMatchArr, 0);
                            if (phaseDecMatchArr.Length > 0)
                            {
                                if (!UInt32.TryParse(phaseDecMatchArr[0].Value, out i))
                                    i = 0;

                                if (i.CompareTo(0) == -1)
                                    i = 0;

                                // Decimal phase is capped at 0x3fff, which is 16383.
                                if (i.CompareTo(0x3fff) == 1)
                                {
                                    i = 0x3fff;
                                    break;
                                }
                            }
                            break;
                        case 1:
                            s = s.TrimStart();
                            if (s.StartsWith("0x", StringComparison.CurrentCultureIgnoreCase))
                                s = s.Substring(2);

                            Regex phaseHex = new Regex("[0-9A-Fa-f]+");
                            MatchCollection phaseHexMatches = phaseHex.Matches(s);
                            Match[] phaseHexMatchArr = new Match[phaseHexMatches.Count];
                            phaseHexMatches.CopyTo(phaseHexMatchArr, 0);
                            if (phaseHexMatchArr.Length > 0)
                            {
                                // Four hex digits can reach 0xFFFF, so runs of up to four digits
                                // still pass through the 0x3fff clamp below. Longer runs are
                                // saturated directly.
                                if (phaseHexMatchArr[0].Length > 4)
                                {
                                    i = 0x3fff;
                                }
                                else
                                {
                                    if (!UInt32.TryParse(phaseHexMatchArr[0].Value, System.Globalization.NumberStyles.HexNumber, null, out i))
                                        i = 0;
                                }

                                if (i.CompareTo(0) == -1)
                                    i = 0;

                                if (i.CompareTo(0x3fff) == 1)
                                {
                                    i = 0x3fff;
                                    break;
                                }
                            }
                            break;
                        case 2: //Deg
                            // Degrees are mapped onto 0 to 16383 steps and back. For example, "90"
                            // becomes 4095.75, truncated to 4095. Adding 0.01 gives 4095.01, and
                            // dividing by 45.5083 gives about 89.98. Input "360" ends at 16383.01,
                            // which is clamped to 16383 and returns exactly 360. Negative angles
                            // clamp to 0.
                            parseStringForDoubles(s, out d);
                            d = d * 16383.0 / 360.0;
                            d = System.Math.Truncate(d);
                            d = d + 0.01;

                            if (d.CompareTo(16383.0) == 1)
                                d = 16383.0;
                            if (d.CompareTo(0) == -1)
                                d = 0.0;

                            // The divisor equals 16383/360, so this undoes the scaling on the
                            // first line of this case.
                            d = d / 45.50833333333333;
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }

        bool parseStringForDoubles(String s, out double d, out int endChar)
        {
            // Only digits with a dot are accepted here, and they are read in the invariant culture,
            // as the cells show them, so a culture with a decimal comma reads them the same.
            // Exponents and a leading "+" are not recognised.
            Regex decimalDouble = new Regex("-?[0-9]+\\.[0-9]+");
            // A number with a dot is preferred over a plain integer. For example, in "3 or 4.5"
            // the value 4.5 is chosen, even though 3 comes first.
            MatchCollection decimalDoubleMatchCol = decimalDouble.Matches(s);
            Match[] decimalDoubleMatches = new Match[decimalDoubleMatchCol.Count];
            decimalDoubleMatchCol.CopyTo(decimalDoubleMatches, 0);
            if (decimalDoubleMatches.Length > 0)
            {
                // endChar is the index just past the matched number. The frequency suffix check
                // reads its unit from there.
                endChar = decimalDoubleMatchCol[0].Index + decimalDoubleMatchCol[0].Length;
                d = Double.Parse(decimalDoubleMatches[0].Value, System.Globalization.CultureInfo.InvariantCulture);
                return true;
            }
            else //Look for integers
            {
                // This fallback is reached only when no number with a dot exists, and it takes the
                // first signed integer. For example, "-6 dB" gives -6.
                Regex decimalInt = new Regex("-?[0-9]+");
                MatchCollection decimalIntMatchCol = decimalInt.Matches(s);
                Match[] decimalIntMatches = new Match[decimalIntMatchCol.Count];
                decimalIntMatchCol.CopyTo(decimalIntMatches, 0);
                if (decimalIntMatches.Length > 0)
                {
                    endChar = decimalIntMatchCol[0].Index + decimalIntMatchCol[0].Length;
                    d = Double.Parse(decimalIntMatches[0].Value);
                    return true;
                }
            }
            // With no digits anywhere, the method returns false, and both d and endChar are 0.
            d = 0;
            endChar = 0;
            return false;
        }

        /// <summary>
        /// Used by callers that need only the value and not where the number ended.
        /// </summary>
        bool parseStringForDoubles(String s, out double d)
        {
            int endChar;

            return parseStringForDoubles(s, out d, out endChar);
        }

        /// <summary>
        /// Reads the first number and scales it by the two characters right after it: "hz", "kh",
        /// "mh" or "gh", in any case. With no usable suffix it scales by impliedScaling instead. It
        /// returns false, leaving d at 0 and unscaled, when no number is found.
        /// </summary>
        bool parseStringForDoublesWithFreqSuffix(String s, double impliedScaling, out double d)
        {
            int endChar;

            bool retVal = parseStringForDoubles(s, out d, out endChar);

            if (retVal)
            {
                // Two characters must follow the number. For example, "3k" has only one, so it
                // falls to the implied scaling of ×1e6. The endChar test always holds after a
                // match.
                if (endChar > 0 && s.Length >= (endChar + 2)) //Found numeric and more chars follow
                {
                    // The suffix must touch the number. In "12.5 MHz" the two characters are " M",
                    // which hits the default branch, so the implied scaling is used.
                    string subStr = s.Substring(endChar, 2);
                    switch (subStr.ToLower())
                    {
                        case "hz":
                            d = d * 1.0;
                            break;
                        case "kh":
                            d = d * 1000.0;
                            break;
                        case "mh":
                            d = d * 1000000.0;
                            break;
                        case "gh":
                            d = d * 1000000000.0;
                            break;
                        // Unrecognised text after the number is treated the same as no suffix at
                        // all.
                        default:
                            d = d * impliedScaling;
                            break;
                    }
                }
                else //Found numeric but no suffix, assume implied scaling
                {
                    d = d * impliedScaling;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Picks the output from the cell's own column and the same preference that chose the
        /// parse. That is how the meaningful one of i and d is displayed. Unknown columns or
        /// preferences write "0".
        /// </summary>
        void ApplyToCell(ImgEditPrefs prefs, DataGridViewCell cell, uint i, double d)
        {
            switch (cell.ColumnIndex)
            {
                case 0:
                    switch (prefs.syncPref)
                    {
                        case 0:
                            cell.Value = i.ToString();
                            break;
                        case 1:
                            // Hex output gets a "0x" prefix and zero-padding to the field's digit
                            // count. That is 3 for sync and amplitude, 8 for frequency and 4 for
                            // phase. For example, 26 is written as "0x01A".
                            cell.Value = "0x" + i.ToString("X").PadLeft(3, '0');
                            break;
                        default:
                            cell.Value = "0";
                            break;
                    }
                    break;
                case 1:
                    switch (prefs.freqPref)
                    {
                        case 0:
                            cell.Value = i.ToString();
                            break;
                        case 1:
                            cell.Value = "0x" + i.ToString("X").PadLeft(8, '0');
                            break;
                        case 2:
                            // Real values are written with a dot in the invariant culture, so the
                            // parser, which looks for a dot, can read them back.
                            cell.Value = d.ToString("0.0000", System.Globalization.CultureInfo.InvariantCulture);
                            break;
                        default:
                            cell.Value = "0";
                            break;
                    }
                    break;
                case 2:
                    switch (prefs.amplPref)
                    {
                        case 0:
                            cell.Value = i.ToString();
                            break;
                        case 1:
                            cell.Value = "0x" + i.ToString("X").PadLeft(3, '0');
                            break;
                        case 2:
                            // The percent and dBFS modes share a two-decimal format.
                            cell.Value = d.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
                            break;
                        case 3:
                            cell.Value = d.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
                            break;
                        default:
                            cell.Value = "0";
                            break;
                    }
                    break;
                case 3:
                    switch (prefs.phasePref)
                    {
                        case 0:
                            cell.Value = i.ToString();
                            break;
                        case 1:
                            cell.Value = "0x" + i.ToString("X").PadLeft(4, '0');
                            break;
                        case 2:
                            cell.Value = d.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
                            break;
                        default:
                            cell.Value = "0";
                            break;
                    }
                    break;
                default:
                    cell.Value = "0";
                    break;
            }
        }

        /// <summary>
        /// Parses the text and writes the canonical form back into the cell. The cell's ColumnIndex
        /// is used as the field index, so the columns must be in the order sync, frequency,
        /// amplitude, phase.
        /// </summary>
        public void formatCellContents(ImgEditPrefs prefs, String s, DataGridViewCell cell)
        {
            uint i;
            double d;
            formatCellContents(prefs, s, cell.ColumnIndex, out i, out d);
            ApplyToCell(prefs, cell, i, d);
        }

        /// <summary>
        /// Same as the overload above, and it also hands the integer result to the caller. That
        /// result is 0 for the real-valued modes.
        /// </summary>
        public void formatCellContents(ImgEditPrefs prefs, String s, DataGridViewCell cell, out uint i)
        {
            double d;
            formatCellContents(prefs, s, cell.ColumnIndex, out i, out d);
            ApplyToCell(prefs, cell, i, d);
        }

        /// <summary>
        /// Only parses and writes to no cell, for callers that know the field index but have no
        /// grid cell.
        /// </summary>
        public void formatCellContents(ImgEditPrefs prefs, String s, int index, out uint i)
        {
            double d;
            formatCellContents(prefs, s, index, out i, out d);
        }

        /// <summary>
        /// Writes to the cell and returns the real-valued result. That result is 0 for decimal and
        /// hex modes.
        /// </summary>
        public void formatCellContents(ImgEditPrefs prefs, String s, DataGridViewCell cell, out double d)
        {
            uint i;
            formatCellContents(prefs, s, cell.ColumnIndex, out i, out d);
            ApplyToCell(prefs, cell, i, d);
        }

        /// <summary>
        /// Parses without touching any cell and returns only the real-valued result.
        /// </summary>
        public void formatCellContents(ImgEditPrefs prefs, String s, int index, out double d)
        {
            uint i;
            formatCellContents(prefs, s, index, out i, out d);
        }
    }
}
