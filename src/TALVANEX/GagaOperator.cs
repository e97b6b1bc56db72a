/*
 * Builds one dropped file into the temp folder beside it and passes each output to
 * FileOperator.Synchronization. FuckCss picks a path by extension and parent folder. A css file is
 * merged, compressed, optionally sprited, has its url() targets rewritten, is optionally grayed,
 * and is then written with any skin copies. Html gets its .source.css references renamed, images
 * in a slice folder only log code and a slice row, other images are copied or re-encoded, and
 * anything else is copied. Within one css build, AutoSprite and the url() pass share the made and
 * sync collections, so sprite building must come first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Mapper;

namespace TALVANEX
{
    /// <summary>
    /// Builds one file into the temp folder beside it and hands each output to
    /// FileOperator.Synchronization.
    /// </summary>
    public static class GagaOperator
    {
        private static readonly Regex regImport = new Regex(@"@import\s*(?:url\(\s*['""]?([^'""()]+?\.css)['""]?\s*\)|['""]([^'""]+?\.css)['""])[^;\r\n]*;?", RegexOptions.IgnoreCase);
        /// <summary>
        /// Group 1 is everything up to the first closing bracket, quotes and spaces included.
        /// </summary>
        private static readonly Regex regUrl = new Regex(@"url\(([^)]*)\)", RegexOptions.IgnoreCase);
        /// <summary>
        /// Runs on compressed css, where no space follows the colon. For
        /// "background:url(slice/a.png) no-repeat;" the groups are "background:", "slice/a.png" and
        /// " no-repeat", stopping before ; or }.
        /// </summary>
        private static readonly Regex regSlice = new Regex(@"(background(?:-image)?:)url\(([^)]*)\)([^;}]*)", RegexOptions.IgnoreCase);

        public static void FuckCss(string file)
        {
            // The slice-folder test comes before the plain image test, so a slice image never goes
            // through BuildImage.
            string strExtension = Path.GetExtension(file).ToLower();
            if (strExtension == ".css")
            {
                BuildCss(file);
            }
            else if (strExtension == ".htm" || strExtension == ".html")
            {
                string strNewFile = TempPath(file, Path.GetFileName(file));
                // Every .source.css in the page becomes .css, which matches the name BuildCss
                // writes.
                FileOperator.WriteHtml(strNewFile, FileOperator.ReadFile(file).Replace(".source.css", ".css"));
                FileOperator.Synchronization(strNewFile);
            }
            else if (IsImage(file) && IsInFolder(file, "slice"))
            {
                SliceCode(file);
            }
            else if (IsImage(file))
            {
                BuildImage(file);
            }
            else
            {
                string strNewFile = TempPath(file, Path.GetFileName(file));
                File.Copy(file, strNewFile, true);
                FileOperator.Synchronization(strNewFile);
            }
        }

        #region css
        /// <summary>
        /// A CSS option is on when its box is ticked and -> *.jpg, which disables the CSS group, is
        /// not.
        /// </summary>
        private static bool CssOption(string configKey)
        {
            // Only the exact value "1" counts as ticked.
            return FileOperator.ReadConfig(configKey) == "1" && FileOperator.ReadConfig("chkToJpg") != "1";
        }

        private static void BuildCss(string file)
        {
            bool bGray = CssOption("chkGray");
            // Data URIs are never produced while gray is on.
            bool bDataUri = CssOption("chkDataURI") && !bGray;
            bool bGetImage = CssOption("chkGetImage");
            bool bCopyImg = CssOption("chkCopyImg");
            bool bAbsolutePath = CssOption("chkAbsolutePath");
            bool bSuffix = CssOption("chkSuffix");
            // Every ".source" is dropped, so a.source.css is written as a.css.
            string strCssName = Path.GetFileName(file).Replace(".source", "");

            // made: local files whose copy in the temp folder this pass wrote; sync: outputs
            // handed on with the css; seen: local files already handed on or warned about.
            Dictionary<string, string> made = new Dictionary<string, string>();
            List<string> sync = new List<string>();
            List<string> seen = new List<string>();

            // Imports are merged before compression, so imported text also loses its comments and
            // extra white space.
            string css = CssOperator.CompressCss(MergeImport(file, FileOperator.ReadFile(file)));
            if (CssOption("chkSprite"))
            {
                // Must run before the url() pass, because it stores the sprite file in made; that
                // pass then uses the sprite's temp copy instead of copying or graying it again.
                css = AutoSprite(file, css, Path.GetFileNameWithoutExtension(strCssName), bGray, made, sync);
            }
            css = regUrl.Replace(css, delegate(Match m)
            {
                string strTarget = CleanTarget(m.Groups[1].Value);
                if (!IsLocalTarget(strTarget))
                {
                    return m.Value;
                }
                string strFull = Resolve(file, strTarget);
                // Only targets inside the css folder, such as img/a.png or ./img/a.png, get a copy
                // in the temp folder; rooted targets and ../ targets are only referenced.
                bool bInside = !strTarget.StartsWith("/") && !strTarget.StartsWith("../");
                if (bInside && !made.ContainsKey(strFull) && File.Exists(strFull))
                {
                    // For example, ./img/a.png becomes img\a.png under the temp folder, and
                    // TempPath creates the img folder.
                    string strTempFile = TempPath(file, (strTarget.StartsWith("./") ? strTarget.Substring(2) : strTarget).Replace("/", "\\"));
                    if (bGray && IsImage(strFull))
                    {
                        using (Bitmap bmp = LoadBitmap(strFull))
                        {
                            SaveImage(ToGray(bmp), strTempFile);
                        }
                        made[strFull] = strTempFile;
                        // A gray copy is always synced; a plain copy made by the get-image option
                        // is synced only by the copy-images step below.
                        sync.Add(strTempFile);
                    }
                    else if (bGetImage)
                    {
                        File.Copy(strFull, strTempFile, true);
                        made[strFull] = strTempFile;
                    }
                }
                // The copy made during this pass if there is one, else the original file; data
                // URIs and syncing both use this path.
                string strLocal = made.ContainsKey(strFull) ? made[strFull] : strFull;
                if (bDataUri && IsInFolder(strFull, "base64") && File.Exists(strLocal))
                {
                    // The MIME type comes from the extension, with jpg turned into jpeg, so b.JPG
                    // gives data:image/jpeg;base64,...; the bytes come from the copy when one was
                    // made.
                    return "url(data:image/" + Path.GetExtension(strFull).TrimStart('.').ToLower().Replace("jpg", "jpeg") + ";base64," + Convert.ToBase64String(File.ReadAllBytes(strLocal)) + ")";
                }
                // seen lets each file be synced or warned about only once, however many url()
                // refer to it.
                if (bCopyImg && !seen.Contains(strFull))
                {
                    seen.Add(strFull);
                    if (File.Exists(strLocal))
                    {
                        sync.Add(strLocal);
                    }
                    else
                    {
                        DBOperator.InsertLog("warn", "同步资源：文件不存在 " + strFull);
                    }
                }
                string strNewTarget = bAbsolutePath ? StringOperator.FileToUrl(strFull) : strTarget;
                if (bSuffix)
                {
                    strNewTarget = strNewTarget + StringOperator.strSuffix("");
                }
                // An unchanged target returns the match as written, keeping its quotes; a changed
                // target is written without quotes.
                return strNewTarget == strTarget ? m.Value : "url(" + strNewTarget + ")";
            });
            if (bGray)
            {
                css = GrayColors(css);
            }
            if (CssOption("chkBreakLine"))
            {
                // Puts a line break after every }, giving one rule per line.
                css = css.Replace("}", "}\r\n");
            }

            string strNewFile = TempPath(file, strCssName);
            FileOperator.WriteCss(strNewFile, css);
            DBOperator.InsertCss(file, css);
            // The css is synced first, then each other output once, in the order it was first
            // queued.
            FileOperator.Synchronization(strNewFile);
            foreach (string strFile in sync.Distinct())
            {
                FileOperator.Synchronization(strFile);
            }

            string strSkinCsv = Path.GetDirectoryName(file) + "\\skin.csv";
            // skin.csv must sit in the source css folder, and skins are skipped when gray is on.
            if (CssOption("chkSkin") && !bGray && File.Exists(strSkinCsv))
            {
                WriteSkins(file, strCssName, css, StringOperator.parseCSV(strSkinCsv));
            }
        }

        /// <summary>
        /// Replaces each @import of another css by that file's content, itself merged the same way.
        /// A missing import gives a warning and stays as written.
        /// </summary>
        private static string MergeImport(string file, string css)
        {
            return regImport.Replace(css, delegate(Match m)
            {
                // The path is resolved from the importing file, so a nested import is found
                // relative to its own file.
                string strImport = Resolve(file, m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value);
                if (!File.Exists(strImport))
                {
                    DBOperator.InsertLog("warn", "@import 文件不存在：" + strImport);
                    return m.Value;
                }
                // The imported file is merged in turn before it replaces the statement.
                return MergeImport(strImport, FileOperator.ReadFile(strImport));
            });
        }

        /// <summary>
        /// Writes the css once for each skin of skin.csv, with each value of the first column
        /// replaced by that skin's value.
        /// </summary>
        private static void WriteSkins(string file, string strCssName, string css, List<string[]> rows)
        {
            // Row 0 is the header: column 0 is not a skin, and each column from 1 on names a skin
            // and that skin's output subfolder.
            for (int iSkin = 1; iSkin < rows[0].Length; iSkin++)
            {
                string strSkinCss = css;
                for (int iRow = 1; iRow < rows.Count; iRow++)
                {
                    string[] row = rows[iRow];
                    // Rows too short for this skin, or with an empty first cell, are skipped, and
                    // full-width commas become ASCII commas.
                    if (row.Length > iSkin && row[0].Trim().Length > 0)
                    {
                        // A plain substring replace, applied row by row in file order. With header
                        // ",red" and row "#fff,#f00", the red copy has every #fff turned into
                        // #f00, including the start of #ffffff, and later rows see the earlier
                        // replacements.
                        strSkinCss = strSkinCss.Replace(row[0].Trim().Replace("，", ","), row[iSkin].Trim().Replace("，", ","));
                    }
                }
                // For a skin named red, the output is red\a.css under the temp folder.
                string strSkinFile = TempPath(file, rows[0][iSkin].Trim() + "\\" + strCssName);
                FileOperator.WriteCss(strSkinFile, strSkinCss);
                FileOperator.Synchronization(strSkinFile);
            }
        }

        /// <summary>
        /// Every #rgb, #rrggbb, rgb() and rgba() inside a declaration block becomes its grey of the
        /// same luminance.
        /// </summary>
        private static string GrayColors(string css)
        {
            // Only brace blocks with no inner braces are changed, so inside @media only the inner
            // rules change, and selectors such as #id outside the blocks stay as they are.
            return Regex.Replace(css, @"\{[^{}]*\}", delegate(Match block)
            {
                // The lookbehind leaves url(#id) alone, and \b rejects four- or five-digit runs
                // such as #abcd.
                string strBlock = Regex.Replace(block.Value, @"(?<!\()#([0-9a-fA-F]{6}|[0-9a-fA-F]{3})\b", delegate(Match m)
                {
                    string hex = m.Groups[1].Value;
                    if (hex.Length == 3)
                    {
                        hex = new string(new char[] { hex[0], hex[0], hex[1], hex[1], hex[2], hex[2] });
                    }
                    // #f00 expands to ff0000, its luma is round(0.299*255) = 76, and the result is
                    // #4c4c4c.
                    int y = Luma(Convert.ToInt32(hex.Substring(0, 2), 16), Convert.ToInt32(hex.Substring(2, 2), 16), Convert.ToInt32(hex.Substring(4, 2), 16));
                    return "#" + y.ToString("x2") + y.ToString("x2") + y.ToString("x2");
                });
                return Regex.Replace(strBlock, @"(rgba?)\(\s*(\d+)\s*,\s*(\d+)\s*,\s*(\d+)\s*(,[^)]*)?\)", delegate(Match m)
                {
                    // Only integer components match, and the alpha part is kept, so
                    // rgba(255,0,0,.5) becomes rgba(76,76,76,.5).
                    string y = Luma(int.Parse(m.Groups[2].Value), int.Parse(m.Groups[3].Value), int.Parse(m.Groups[4].Value)).ToString();
                    return m.Groups[1].Value + "(" + y + "," + y + "," + y + m.Groups[5].Value + ")";
                });
            });
        }
        #endregion

        #region AutoSprite
        private class SliceInfo : IImageInfo
        {
            /// <summary>
            /// Image stays loaded until AutoSprite draws it and disposes it. It is drawn at its
            /// real size inside the padded area the mapper reserved.
            /// </summary>
            public string File;
            public Bitmap Image;
            // One pixel more each way keeps a gap between neighbours.
            public int Width { get { return Image.Width + 1; } }
            public int Height { get { return Image.Height + 1; } }
        }

        /// <summary>
        /// Packs the slice images that background declarations name into
        /// sprite\&lt;name&gt;.png and points those declarations at it with their positions.
        /// </summary>
        private static string AutoSprite(string file, string css, string strSpriteName, bool bGray, Dictionary<string, string> made, List<string> sync)
        {
            // Keyed by full path, so a slice named by several declarations or relative paths is
            // packed once; only existing files whose parent folder is slice qualify.
            Dictionary<string, SliceInfo> slices = new Dictionary<string, SliceInfo>();
            foreach (Match m in regSlice.Matches(css))
            {
                string strTarget = CleanTarget(m.Groups[2].Value);
                if (IsLocalTarget(strTarget))
                {
                    string strFull = Resolve(file, strTarget);
                    if (!slices.ContainsKey(strFull) && IsInFolder(strFull, "slice") && File.Exists(strFull))
                    {
                        SliceInfo slice = new SliceInfo();
                        slice.File = strFull;
                        slice.Image = LoadBitmap(strFull);
                        slices.Add(strFull, slice);
                    }
                }
            }
            if (slices.Count == 0)
            {
                // With no slice images, the css comes back unchanged and no sprite is written.
                return css;
            }

            Sprite sprite = new MapperOptimalEfficiency<Sprite>(new Canvas()).Mapping(new List<IImageInfo>(slices.Values));
            Dictionary<string, Point> places = new Dictionary<string, Point>();
            using (Bitmap bmp = new Bitmap(sprite.Width, sprite.Height, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.Transparent);
                    foreach (IMappedImageInfo mapped in sprite.MappedImages)
                    {
                        SliceInfo slice = (SliceInfo)mapped.ImageInfo;
                        g.DrawImage(slice.Image, new Rectangle(mapped.X, mapped.Y, slice.Image.Width, slice.Image.Height));
                        // places is keyed by the same full paths, which the replace below looks up
                        // again.
                        places[slice.File] = new Point(mapped.X, mapped.Y);
                        RecordSlice(slice.File, slice.Image.Width, slice.Image.Height);
                        slice.Image.Dispose();
                    }
                }
                string strSpriteTarget = "sprite/" + strSpriteName + ".png";
                string strSpriteFile = TempPath(file, "sprite\\" + strSpriteName + ".png");
                SaveImage(bGray ? ToGray(bmp) : bmp, strSpriteFile);
                // Keyed by full path like every other made entry, so the later url() pass resolves
                // sprite/name.png to this temp file.
                made[Resolve(file, strSpriteTarget)] = strSpriteFile;
                sync.Add(strSpriteFile);

                return regSlice.Replace(css, delegate(Match m)
                {
                    string strTarget = CleanTarget(m.Groups[2].Value);
                    Point place;
                    if (!IsLocalTarget(strTarget) || !places.TryGetValue(Resolve(file, strTarget), out place))
                    {
                        return m.Value;
                    }
                    // A slice placed at (10,0) turns "background:url(slice/a.png) no-repeat" into
                    // "background:url(sprite/x.png) no-repeat;background-position:-10px 0". The
                    // text after the url is kept before the added declaration.
                    return m.Groups[1].Value + "url(" + strSpriteTarget + ")" + m.Groups[3].Value + ";background-position:" + Px(-place.X) + " " + Px(-place.Y);
                });
            }
        }

        private static string Px(int value)
        {
            // Zero is written without a unit, while -10 gives -10px.
            return value == 0 ? "0" : value.ToString() + "px";
        }

        /// <summary>
        /// A dropped slice image is not copied: its code, from the sliceCode template, is logged for
        /// the report.
        /// </summary>
        private static void SliceCode(string file)
        {
            string strName = Path.GetFileNameWithoutExtension(file);
            int width, height;
            using (Bitmap bmp = LoadBitmap(file))
            {
                width = bmp.Width;
                height = bmp.Height;
            }
            RecordSlice(file, width, height);
            // %filename% becomes the name without its extension, and every $ becomes the size and
            // image declarations; a 20x10 a.png gives
            // width:20px;height:10px;background-image:url(slice/a.png).
            string strCode = FileOperator.ReadConfig("sliceCode").Replace("%filename%", strName).Replace("$", "width:" + width.ToString() + "px;height:" + height.ToString() + "px;background-image:url(slice/" + Path.GetFileName(file) + ")");
            DBOperator.InsertLog("slice", strCode);
            // Debug mode also logs the code, the name, and the folder above the slice folder,
            // ending in a separator.
            if (FileOperator.ReadConfig("chkDebug") == "1")
            {
                DBOperator.InsertLog("_gaga_slice", strCode);
                DBOperator.InsertLog("_gaga_slice_file", strName);
                DBOperator.InsertLog("_gaga_autosprite", Path.GetDirectoryName(Path.GetDirectoryName(file)) + Path.DirectorySeparatorChar);
            }
        }

        private static void RecordSlice(string file, int width, int height)
        {
            // Delete then insert, so the table keeps a single current row per file.
            DBOperator.DeleteSliceByFile(file);
            DBOperator.InsertSlice(file, width, height);
        }
        #endregion

        #region 图片
        private static void BuildImage(string file)
        {
            bool bToJpg = FileOperator.ReadConfig("chkToJpg") == "1";
            // Jpg conversion turns gray off for images too.
            bool bGray = !bToJpg && FileOperator.ReadConfig("chkGray") == "1";
            string strExtension = Path.GetExtension(file).ToLower();
            string strName = Path.GetFileNameWithoutExtension(file);

            // The extension is written in lower case, so Logo.PNG becomes Logo.png, or Logo.jpg
            // with jpg conversion.
            string strNewFile = TempPath(file, strName + (bToJpg ? ".jpg" : strExtension));
            // Non-jpg files are copied unchanged when nothing converts them, while jpg sources are
            // always re-encoded at the configured quality.
            if (!bToJpg && !bGray && strExtension != ".jpg")
            {
                File.Copy(file, strNewFile, true);
            }
            else
            {
                using (Bitmap bmp = LoadBitmap(file))
                {
                    SaveImage(bGray ? ToGray(bmp) : bmp, strNewFile);
                }
            }
            FileOperator.Synchronization(strNewFile);

            if (FileOperator.ReadConfig("chkiPhone") == "1")
            {
                // Reloads the source file, so these outputs start from the original pixels and are
                // grayed only when gray is on.
                using (Bitmap bmp = LoadBitmap(file))
                {
                    if (bGray)
                    {
                        ToGray(bmp);
                    }
                    // name@2x.ext also gives name.ext at half size.
                    if (strName.EndsWith("@2x"))
                    {
                        SaveResized(file, bmp, strName.Substring(0, strName.Length - 3) + strExtension, bmp.Width / 2, bmp.Height / 2);
                    }
                    // A 512x512 png also gives the iPhone icons.
                    if (strExtension == ".png" && bmp.Width == 512 && bmp.Height == 512)
                    {
                        SaveResized(file, bmp, "Icon.png", 57, 57);
                        SaveResized(file, bmp, "Icon@2x.png", 114, 114);
                        SaveResized(file, bmp, "Icon-72.png", 72, 72);
                        SaveResized(file, bmp, "Icon-72@2x.png", 144, 144);
                    }
                }
            }
        }

        private static void SaveResized(string file, Bitmap bmp, string strName, int width, int height)
        {
            string strNewFile = TempPath(file, strName);
            using (Bitmap resized = new Bitmap(bmp, new Size(width, height)))
            {
                SaveImage(resized, strNewFile);
            }
            FileOperator.Synchronization(strNewFile);
        }
        #endregion

        #region 公用
        private static string TempPath(string file, string strName)
        {
            // The temp folder sits beside the source. strName may hold subfolders, such as
            // sprite\x.png, and CreateDirectory creates them at any depth.
            string strTempFile = Path.GetDirectoryName(file) + "\\" + StringOperator.TempDirectoryName() + "\\" + strName;
            Directory.CreateDirectory(Path.GetDirectoryName(strTempFile));
            return strTempFile;
        }

        /// <summary>
        /// The full path of a target, found from the file that names it.
        /// </summary>
        private static string Resolve(string file, string strTarget)
        {
            // GetFullPath collapses . and .. parts, so one file reached by different relative
            // paths gives the same dictionary key.
            return Path.GetFullPath(StringOperator.ConvertPathToRoot(file.Replace("/", "\\"), strTarget));
        }

        /// <summary>
        /// Quotes and the spaces inside the brackets of url() don't count.
        /// </summary>
        private static string CleanTarget(string strTarget)
        {
            // Trims white space, then any number of quotes at both ends, then white space again,
            // so ' "a.png" ' gives a.png.
            return strTarget.Trim().Trim('"', '\'').Trim();
        }

        private static bool IsLocalTarget(string strTarget)
        {
            // Empty targets, data:, http:, https:, about: and # fragments, in any letter case, are
            // left alone.
            return strTarget.Length > 0 && !Regex.IsMatch(strTarget, "^(data:|http:|https:|about:|#)", RegexOptions.IgnoreCase);
        }

        private static bool IsInFolder(string file, string strFolder)
        {
            // Compares only the immediate parent folder name, and case-sensitively:
            // img\slice\a.png qualifies, but Slice\a.png does not.
            return Path.GetFileName(Path.GetDirectoryName(file)) == strFolder;
        }

        private static bool IsImage(string file)
        {
            string strExtension = Path.GetExtension(file).ToLower();
            // Only .png, .jpg and .gif count; .jpeg does not.
            return strExtension == ".png" || strExtension == ".jpg" || strExtension == ".gif";
        }

        private static int Luma(int r, int g, int b)
        {
            // The weights sum to 1, so white gives 255 and every result fits in a byte.
            return (int)Math.Round(0.299 * r + 0.587 * g + 0.114 * b);
        }

        private static Bitmap LoadBitmap(string file)
        {
            // The file is read into memory and copied into a new Bitmap, so the file isn't held
            // open while the bitmap is used or saved over.
            using (Image img = Image.FromStream(new MemoryStream(File.ReadAllBytes(file))))
            {
                return new Bitmap(img);
            }
        }

        /// <summary>
        /// Turns each pixel of the bitmap into its grey of the same luminance, alpha kept.
        /// </summary>
        private static Bitmap ToGray(Bitmap bmp)
        {
            Rectangle rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
            BitmapData data = bmp.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            // At 32 bits per pixel, bytes lie in B, G, R, A order, so i+2 is red and the alpha at
            // i+3 is left untouched.
            byte[] pixels = new byte[data.Stride * bmp.Height];
            Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
            for (int i = 0; i + 3 < pixels.Length; i += 4)
            {
                byte y = (byte)Luma(pixels[i + 2], pixels[i + 1], pixels[i]);
                pixels[i] = y;
                pixels[i + 1] = y;
                pixels[i + 2] = y;
            }
            Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
            bmp.UnlockBits(data);
            return bmp;
        }

        /// <summary>
        /// Saves in the format of the file's extension: jpg at quality 70, or 80 with jpg HD, on
        /// white where the image is transparent; gif; else png.
        /// </summary>
        private static void SaveImage(Bitmap bmp, string file)
        {
            string strExtension = Path.GetExtension(file).ToLower();
            using (FileStream fs = new FileStream(file, FileMode.Create))
            {
                if (strExtension == ".jpg")
                {
                    // Jpg has no alpha channel, so the image is first drawn onto a white 24-bit
                    // canvas.
                    using (Bitmap white = new Bitmap(bmp.Width, bmp.Height, PixelFormat.Format24bppRgb))
                    {
                        using (Graphics g = Graphics.FromImage(white))
                        {
                            g.Clear(Color.White);
                            g.DrawImage(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                        }
                        EncoderParameters parameters = new EncoderParameters(1);
                        parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, FileOperator.ReadConfig("chkJpgHd") == "1" ? 80L : 70L);
                        white.Save(fs, Array.Find(ImageCodecInfo.GetImageEncoders(), c => c.FormatID == ImageFormat.Jpeg.Guid), parameters);
                    }
                }
                else
                {
                    // Any extension other than .jpg and .gif, including .jpeg, is saved as png.
                    bmp.Save(fs, strExtension == ".gif" ? ImageFormat.Gif : ImageFormat.Png);
                }
            }
        }
        #endregion
    }
}
