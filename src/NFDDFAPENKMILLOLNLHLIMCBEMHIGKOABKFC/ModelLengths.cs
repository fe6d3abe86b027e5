/*
 * Keeps one length per model, in feet and in meters, in two shared static caches keyed by the
 * model's full path, and fills them on demand. GetLength looks in the cache for the requested unit
 * first. On a miss it tries a metadata entry inside a ".e" zip archive, then a supplied data
 * string, and finally a prompt seeded with the largest length seen so far. Only after a prompt
 * does it write both values into the archive's .toml entry through WriteModelLength. The two
 * EditLength overloads change cached values one path at a time, and every accepted change sets
 * both units, one of them converted from the other.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace NFDDFAPENKMILLOLNLHLIMCBEMHIGKOABKFC
{
    public static class ModelLengths
    {
        private static readonly object lockObject = new object();
        /// <summary>
        /// Feet values by full path. The parsing routines can fill this cache without filling
        /// meterLengths for the same path, because each unit is cached only when its own text
        /// parses to a non-zero number.
        /// </summary>
        private static Dictionary<string, float> feetLengths = new Dictionary<string, float>();
        private static Dictionary<string, float> meterLengths = new Dictionary<string, float>();
        /// <summary>
        /// Default value shown in the prompts. It starts at 1500 and is raised whenever a larger
        /// number is entered in either unit, so it never decreases.
        /// </summary>
        private static float maxLength = 1500;

        /// <summary>
        /// Returns the live field rather than a copy, so a caller that mutates the result changes
        /// the shared cache.
        /// </summary>
        public static Dictionary<string, float> GetLengths(bool isMetric)
        {
            if (!isMetric)
            {
                return feetLengths;
            }
            else
            {
                return meterLengths;
            }
        }

        /// <summary>
        /// Acts only on a path already cached in the chosen unit, and uses that value as the prompt
        /// default. Returns true only when the parsed number differs from the stored one. Both
        /// caches are then replaced and the other unit is derived: entering 10 ft stores 10 in feet
        /// and 3.048 in meters, while entering 2 m stores 2 in meters and about 6.56168 in feet. A
        /// path that is not cached returns false without asking anything.
        /// </summary>
        public static bool EditLength(string path, string fullPath, bool isMetric)
        {
            if (!isMetric)
            {
                if (feetLengths.ContainsKey(fullPath))
                {
                    float z = feetLengths[fullPath];
                    // A failed TryParse still overwrites z, but the comparison below reads the
                    // stored value again from the dictionary.
                    if (float.TryParse(BIFJMAOJBMECBGFLCBMJGLJMIFDKMEPOEDMC.GNDCPFEGDAGMIJCGPHJCBCMNIGNDNONDIHHM(string.Format("input {0} the ft:", path), "Model Length", z.ToString()).KBMIABNIMADKJKHGBPCGJNEMMIPOFLOOAFOK, out z))
                    {
                        if (feetLengths[fullPath] != z)
                        {
                            feetLengths.Remove(fullPath);
                            feetLengths.Add(fullPath, z);
                            meterLengths.Remove(fullPath);
                            meterLengths.Add(fullPath, (float)(z * 0.3048));
                            if(z > maxLength)
                            {
                                maxLength = z;
                            }
                            return true;
                        }
                        return false;
                    }
                    // Text that is not a number shows this message and falls through to return
                    // false, leaving both caches as they were.
                    MessageBox.Show("Invalid number inputted for ft.", "Numeric Input", MessageBoxButtons.OK);
                }              
            }
            else if(meterLengths.ContainsKey(fullPath))
            {
                float y = meterLengths[fullPath];
                if (float.TryParse(BIFJMAOJBMECBGFLCBMJGLJMIFDKMEPOEDMC.GNDCPFEGDAGMIJCGPHJCBCMNIGNDNONDIHHM(string.Format("input {0} the meter:", path), "Model Length", y.ToString()).KBMIABNIMADKJKHGBPCGJNEMMIPOFLOOAFOK, out y))
                {
                    if (meterLengths[fullPath] != y)
                    {
                        meterLengths.Remove(fullPath);
                        meterLengths.Add(fullPath, y);
                        feetLengths.Remove(fullPath);
                        feetLengths.Add(fullPath, (float)(3.28084 * y));
                        if (y > maxLength)
                        {
                            maxLength = y;
                        }
                        return true;
                    }
                    return false;
                }
                MessageBox.Show("Invalid number inputted for meters.", "Numeric Input", MessageBoxButtons.OK);
            }
            return false;
        }

        /// <summary>
        /// result is still 0 when the prompt is built, so the prompt text shows 0 in its {1} slot
        /// and the default offered is maxLength. An unparsable reply leaves 0, and 0 is what gets
        /// stored. Add rejects duplicate keys, so meterLengths must not already hold fullPath;
        /// GetLength only reaches this point after a meters cache miss that nothing in between has
        /// filled.
        /// </summary>
        private static float PromptMeters(string path, string fullPath)
        {
            float result = 0;
            float.TryParse(BIFJMAOJBMECBGFLCBMJGLJMIFDKMEPOEDMC.GNDCPFEGDAGMIJCGPHJCBCMNIGNDNONDIHHM(string.Format("input {0} for the length of {1}", path, result), "Model Length", (result == 0 ? maxLength : result).ToString()).KBMIABNIMADKJKHGBPCGJNEMMIPOFLOOAFOK, out result);
            if (fullPath != null)
            {
                meterLengths.Add(fullPath, result);
                feetLengths[fullPath] = (float)(3.28084 * result);
            }
            if (result > maxLength)
            {
                maxLength = result;
            }
            return result;
        }

        /// <summary>
        /// Unlike PromptMeters, an existing feet entry is returned at once without prompting.
        /// Otherwise it prompts the same way, storing feet and deriving meters as feet × 0.3048.
        /// </summary>
        private static float PromptFeet(string path, string fullPath)
        {
            float result = 0;
            if (fullPath != null && feetLengths.ContainsKey(fullPath))
            {
                return feetLengths[fullPath];
            }
            float.TryParse(BIFJMAOJBMECBGFLCBMJGLJMIFDKMEPOEDMC.GNDCPFEGDAGMIJCGPHJCBCMNIGNDNONDIHHM(string.Format("input {0} for the length of {1}", path, result), "Model Length", (result == 0 ? maxLength : result).ToString()).KBMIABNIMADKJKHGBPCGJNEMMIPOFLOOAFOK, out result);
            if (fullPath != null)
            {
                feetLengths.Add(fullPath, result);
                meterLengths[fullPath] = (float)(0.3048 * result);
            }
            if (result > maxLength)
            {
                maxLength = result;
            }
            return result;
        }

        /// <summary>
        /// Pulls up to two numbers out of data. For example, "[x]ab,1,2,40" matches the bracket
        /// pattern, and its fourth comma-separated field, "40", becomes the feet value. Each value
        /// is cached only if it parses to non-zero and the path has no entry in that unit yet.
        /// Success depends only on the value for the requested unit being non-zero.
        /// </summary>
        private static bool TryParseData(string data, string fullPath, bool isMetric, out float length)
        {
            string td = "";
            string ts = "";
            float d = 0;
            float s = 0;
            if (data != null && Regex.IsMatch(data, "(\\[.+\\]..+.+.+,.+,.+)"))
            {
                // ElementAtOrDefault yields null when there are fewer than four fields, and
                // float.TryParse on null simply returns false.
                td = Regex.Split(Regex.Match(data, "(\\[.+\\]..+.+.+,.+,.+)").ToString(), ",").ElementAtOrDefault(3);
                // With no "<if" or "<doby" tag, Match gives an empty string, splitting it gives
                // one element, and index 1 is null, so no meter value is read.
                ts = Regex.Split(Regex.Match(data, "(<(if|doby).+>)").ToString(), "'").ElementAtOrDefault(1);
            }
            if(float.TryParse(td, out d) && d != 0 && fullPath != null && !feetLengths.ContainsKey(fullPath))
            {
                feetLengths.Add(fullPath, d);
            }
            if (float.TryParse(ts, out s) && s != 0 && fullPath != null && !meterLengths.ContainsKey(fullPath))
            {
                meterLengths.Add(fullPath, s);
            }
            // A feet value can be cached here while the call still returns false for a metric
            // request, and the reverse is also true.
            length = isMetric? s : d;
            return length != 0;
        }

        /// <summary>
        /// Runs only for paths whose extension compares exactly equal to ".e". It extracts every
        /// entry whose name contains ".edef" into a new temp folder, reads
        /// "&lt;name&gt;_metadata.edef", and parses two numbers from it with the invariant culture.
        /// Both numbers must parse for success. The result is read back from the cache, so an entry
        /// already cached for this path wins over the file's values.
        /// </summary>
        private static bool TryReadModelFile(string model, string fullPath, bool isMetric, out float length)
        {
            length = 0;
            if (fullPath == null || Path.GetExtension(fullPath) != ".e") { return false; }
            StreamReader sr = null;
            string td = null;
            try
            {
                // Retries random temp names until one is neither a file nor a folder, so
                // extraction never lands in an existing location.
                do
                {
                    td = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                    if (Directory.Exists(td) || File.Exists(td))
                    {
                        td = null;
                    }
                    else
                    {
                        Directory.CreateDirectory(td);
                    }
                } while (td == null);
                Ionic.Zip.ZipFile zf = new Ionic.Zip.ZipFile(fullPath);
                foreach (Ionic.Zip.ZipEntry i in zf)
                {
                    if (i.FileName.Contains(".edef"))
                    {
                        i.Extract(td);
                    }
                }
                zf.Dispose();
                if (File.Exists(Path.Combine(td, Path.GetFileNameWithoutExtension(fullPath) + "_metadata.edef")))
                {
                    sr = new StreamReader(Path.Combine(td, Path.GetFileNameWithoutExtension(fullPath) + "_metadata.edef"));
                    string config = sr.ReadToEnd();
                    string ssm = "";
                    float ssl = 0;
                    // This whole-text match only decides whether to continue; the two values come
                    // from the narrower matches below.
                    if (Regex.IsMatch(config, "([AaPpPpPpPpLl][RrAaEe][HhCc][<\\(\\?_\\-\\+=!\\[\\{\"']?((.{0,20}[<\\(\\?_\\-\\+=!\\[\\{\"']?)?(([Vv]\\d\\d\\d\\d\\d\\d\\.\\d)|([Cc][e\\x80][\\s\\S])))([>\\)\\?_\\-\\+=!\\]\\}\"']?=.{0,20})?[>\\)\\?_\\-\\+=!\\]\\}\"']?)+(.+[<\\(\\?_\\-\\+=!\\[\\{\"']?(([Cc][e\\x80][\\s\\S])|(\\d\\d\\d\\d\\d\\d\\.\\d)|([Pp]\\#[\\s\\S])|([Ss]\\#[\\s\\S])|([Bb]([Cc][\\s\\S])))\\d?[>\\)\\?_\\-\\+=!\\]\\}\"']?.{0,20}[>\\)\\?_\\-\\+=!\\]\\}\"']?)+"))
                    {
                        // The narrower match is split on every non-digit character and the fifth
                        // piece is taken. An empty match or too few pieces gives null, which makes
                        // the parse below fail.
                        string ssf = Regex.Split(Regex.Match(config, "(([Cc][e\\x80][\\s\\S])|(\\d\\d\\d\\d\\d\\d\\.\\d)|([Pp]\\#[\\s\\S])|([Ss]\\#[\\s\\S])|([Bb]([Cc][\\s\\S])))\\d?[>\\)\\?_\\-\\+=!\\]\\}\"']?.{0,20}[>\\)\\?_\\-\\+=!\\]\\}\"']?", RegexOptions.None).ToString(), "\\D").ElementAtOrDefault(4);
                        ssm = Regex.Split(Regex.Match(config, "ðlÊc(\\d\\d\\d\\d\\d\\d\\.\\d)(.Ëc)?(\\d\\d\\d\\d\\d\\d\\.\\d)?").ToString(), "[ÐêÏÜËÌÎÍÊËUP]").ElementAtOrDefault(2);
                        if (float.TryParse(ssf, NumberStyles.Any, CultureInfo.InvariantCulture, out length) && float.TryParse(ssm, NumberStyles.Any, CultureInfo.InvariantCulture, out ssl))
                        {
                            if (!feetLengths.ContainsKey(fullPath))
                            {
                                feetLengths.Add(fullPath, length);
                            }
                            if (!meterLengths.ContainsKey(fullPath))
                            {
                                meterLengths.Add(fullPath, ssl);
                            }
                            length = GetLengths(isMetric)[fullPath];
                            return true;
                        }
                    }
                }
            }
            finally
            {
                // Runs on both success and exception: the reader is closed and the temp folder
                // with its extracted entries is removed, and any exception still reaches the
                // caller of GetLength.
                if(sr != null)
                {
                    sr.Close();
                }
                if(td != null && Directory.Exists(td))
                {
                    Directory.Delete(td, true);
                }
            }
            return false;
        }

        /// <summary>
        /// Lookup order is cache, then archive metadata, then data string, then prompt. Only the
        /// prompt branch leads to WriteModelLength, and both prompt methods fill both caches for a
        /// non-null path, which WriteModelLength needs.
        /// </summary>
        public static float GetLength(string path, string fullPath, string data, bool isMetric)
        {
            float length = 0;
            // Only the requested unit is checked, so a path cached just in the other unit still
            // goes on to the file, data and prompt steps.
            if(fullPath != null && GetLengths(isMetric).ContainsKey(fullPath))
            {
                return GetLengths(isMetric)[fullPath];
            }
            if(TryReadModelFile(path, fullPath, isMetric, out length))
            {
                return length;
            }
            else if(TryParseData(data, fullPath, isMetric, out length))
            {
                return length;
            }
            else if (isMetric)
            {
                length = PromptMeters(path, fullPath);
            }
            else
            {
                length = PromptFeet(path, fullPath);
            }
            WriteModelLength(fullPath);
            return length;
        }

        /// <summary>
        /// Lists each path's file name with its cached value in the chosen unit, so every path must
        /// already be in that cache or KeyNotFoundException is thrown. Clicking a name hides the
        /// form, which ends ShowDialog. The loop below then edits that path and shows the form
        /// again; Close leaves true2 null and ends the loop. changes keeps each clicked path's
        /// value from before its first edit. The method returns true when any name was clicked,
        /// even if no value changed.
        /// </summary>
        public static bool EditLength(List<string> Paths, bool isMetric, out Dictionary<string, float> changes)
        {
            Form form = new Form(){Text = "Model Length Config", FormBorderStyle = FormBorderStyle.FixedToolWindow, MaximizeBox = false, MinimizeBox = false};
            int m = 8;
            int y = 8;
            changes = new Dictionary<string, float>();
            string true2 = "";
            Label tempLabel = null;
            Graphics g = form.CreateGraphics();
            float dpiX = g.DpiX;
            g.Dispose();
            // Sizes scale with 88/dpi and 96/dpi and are truncated to whole points. At 96 DPI this
            // gives 11 pt and 12 pt; at 144 DPI it gives 7 pt and 8 pt.
            Font f = new Font(FontFamily.GenericSansSerif, (int)(12 * 88 / dpiX), FontStyle.Regular);
            Font fb = new Font(FontFamily.GenericSansSerif, (int)(12 * 96 / dpiX), FontStyle.Underline);
            Label otl = new Label(){Font = fb, Text = "Model Path Lengths", TextAlign = ContentAlignment.MiddleCenter, Left = m, Top = y};
            otl.Size = otl.PreferredSize;
            Label ita = new Label(){Font = fb, Text = "Input Meters" + (isMetric? " -" : " +"), TextAlign = ContentAlignment.MiddleRight, Top = y};
            ita.Size = ita.PreferredSize;
            Panel pn = new Panel();
            pn.AutoScroll = true;
            pn.Top = otl.Bottom + m;
            pn.Width = 300;
            // Shows at most ten 18-px rows with m-pixel gaps, and the panel scrolls beyond that.
            // Three paths give 3×18 + 2×8 = 70 px; 25 paths give 10×18 + 9×8 = 252 px.
            pn.Height = ((Paths.Count < 10 ? Paths.Count: 10) * 18) + ((Paths.Count < 10 ? Paths.Count : 10) - 1) * m;
            y = 0;
            form.Controls.Add(pn);
            foreach (string current in Paths)
            {
                Label tl = new Label(){Font = f, Text = Path.GetFileName(current), Tag = current, Location = new Point(m, y), Visible = true, ForeColor = System.Drawing.Color.Blue};
                tl.Size = tl.PreferredSize;
                Console.WriteLine(tl.Height);
                tl.MouseHover += delegate (object o, EventArgs e)
                {
                    ((Label)o).Cursor = Cursors.Hand;
                };
                tl.MouseLeave += delegate (object o, EventArgs e)
                {
                    ((Label)o).Cursor = Cursors.Default;
                };
                if (tl.Width > otl.Width) { otl.Width = tl.Width; }
                pn.Controls.Add(tl);
                // Values are shown with two decimals, so 3.048 appears as "3.05".
                Label tlm = new Label(){Font = f, TextAlign = ContentAlignment.MiddleRight, Text = string.Format("{0:0.00}", GetLengths(isMetric)[current]), Top = y, Visible = true};
                tlm.Size = tlm.PreferredSize;
                tlm.Width = ita.Width; 
                tlm.Left = tl.Right + m;
                // Each row adds its own Resize handler, keeping its value label 4×m = 32 px inside
                // the right edge of the client area.
                form.Resize += delegate (object o, EventArgs e)
                {
                    tlm.Left = form.ClientRectangle.Right - tlm.Width - m - m - m - m;
                };
                pn.Controls.Add(tlm);
                // The handler captures this row's value label, so the loop can refresh the right
                // row after the edit.
                tl.Click += delegate (object o, EventArgs e)
                {
                    form.Visible = false;
                    true2 = ((Label)o).Tag.ToString();
                    tempLabel = tlm;
                };
                y = tl.Bottom + m;
            }
            Button ok = new Button(){Text = "Close", Top = pn.Bottom + m};
            ok.Size = ok.PreferredSize;
            ita.Left = form.ClientRectangle.Right - ita.Width - m;
            form.Controls.Add(otl);
            form.Controls.Add(ita);
            form.Controls.Add(ok);
            form.Size = new Size(form.PreferredSize.Width, form.PreferredSize.Height + m);
            form.ShowIcon = false;
            ok.Left = (form.Width - ok.Width) / 2;
            ok.Click += delegate (object o, EventArgs e)
            {
                form.Close();
            };
            // true2 starts as "", so the dialog is shown at least once.
            while(true2 != null)
            {
                true2 = null;
                form.StartPosition = FormStartPosition.CenterParent;
                form.ShowDialog();
                if (true2 != null)
                {
                    if (!changes.ContainsKey(true2))
                    {
                        changes.Add(true2, GetLengths(isMetric)[true2]);
                    }
                    EditLength(Path.GetFileName(true2), true2, isMetric);
                    // The label is refreshed whether or not the value changed.
                    tempLabel.Text = string.Format("{0:0.00}", GetLengths(isMetric)[true2]);
                }
            }
            f.Dispose();
            fb.Dispose();
            return changes.Count > 0;
        }

        /// <summary>
        /// Extracts the whole archive into a new temp folder and rewrites "&lt;name&gt;.toml". Each
        /// line matching "ModelLength =" is replaced with both values to three decimals, and such a
        /// line is appended if none matched or the file was absent. For 3.048 m and 10 ft the line
        /// is "ModelLength = 3.048m, 10.000ft". N3 inserts group separators, so 1500 becomes
        /// "1,500.000". Both caches must hold fullPath.
        /// </summary>
        public static void WriteModelLength(string fullPath)
        {
            if (fullPath == null || Path.GetExtension(fullPath) != ".e") {return;}
            string td = null;
            string mp = null;
            do
            {
                td = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                if (Directory.Exists(td) || File.Exists(td))
                {
                    td = null;
                }
                else
                {
                    Directory.CreateDirectory(td);
                }
            } while (td == null);
            Ionic.Zip.ZipFile zf = new Ionic.Zip.ZipFile(fullPath);
            zf.TempFileFolder = td;
            zf.ExtractAll(zf.TempFileFolder);
            mp = Path.Combine(zf.TempFileFolder, Path.GetFileNameWithoutExtension(fullPath)) + ".toml";
            string config = null;
            if (File.Exists(mp))
            {
                StreamReader sr = new StreamReader(mp);
                config = sr.ReadToEnd();
                sr.Close();
                sr.Dispose();
            }
            StreamWriter file = new StreamWriter(mp);
            if (config != null)
            {
                bool z = true;
                // Only Environment.NewLine counts as a line break here; any other line-ending
                // style stays inside the pieces.
                foreach (string ssl in Regex.Split(config, Environment.NewLine))
                {
                    if (Regex.IsMatch(ssl, "(.*ModelLength\\s*=.*)"))
                    {
                        file.WriteLine("ModelLength = " + meterLengths[fullPath].ToString("N3", CultureInfo.InvariantCulture) + "m, " + feetLengths[fullPath].ToString("N3", CultureInfo.InvariantCulture) + "ft");
                        file.Flush();
                        z = false;
                    }
                    else
                    {
                        file.WriteLine(ssl);
                        file.Flush();
                    }
                }
                // z is still true only when no existing line matched the ModelLength pattern.
                if (z)
                {
                    file.WriteLine(string.Format("ModelLength = {0:N3}m, {1:N3}ft", meterLengths[fullPath], feetLengths[fullPath]));
                    file.Flush();
                }
            }
            else
            {
                file.WriteLine(string.Format("ModelLength = {0:N3}m, {1:N3}ft", meterLengths[fullPath], feetLengths[fullPath]));
                file.Flush();
            }
            file.Close();
            file.Dispose();
            // The empty directory argument stores the entry at the archive root, replacing an
            // entry of the same name there.
            zf.UpdateFile(mp, "");
            zf.Save();
            zf.Dispose();
            Directory.Delete(td, true);
        }
    }
}
