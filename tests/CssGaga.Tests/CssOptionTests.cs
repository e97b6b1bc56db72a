/*
 * Each test writes its options into the config, builds css/a.css next to a 2x2 red img/a.png, and
 * reads the result from the temp folder. The options cover line breaks, data URIs, query suffixes,
 * absolute paths, image fetching and copying, greying and skins. Some tests also check copied
 * files, warnings or a second output folder.
 */
using System;
using System.Drawing;
using System.IO;
using TALVANEX;
using Xunit;

namespace CssGaga.Tests
{
    public class CssOptionTests : TestEnv
    {
        private string Build(string css, params string[] options)
        {
            // Config runs first so the options are already in the config file when FuckCss builds,
            // and it replaces any earlier options.
            Config(options);
            Image("css/img/a.png", 2, 2, Color.Red);
            GagaOperator.FuckCss(Write("css/a.css", css));
            // The leading byte order mark is trimmed so that StartsWith can match the first rule.
            return File.ReadAllText(Temp("a.css")).TrimStart('\uFEFF');
        }

        [Fact]
        public void BreakLinePutsOneRuleOnALine()
        {
            // Rules separated by \n come out separated by \r\n, one rule on each line.
            Assert.StartsWith(".a{top:0}\r\n.b{top:1px}\r\n", Build(".a{top:0}\n.b{top:1px}", "chkBreakLine", "1"));
        }

        [Fact]
        public void JpgModeTurnsTheCssOptionsOff()
        {
            // With chkToJpg on, neither the line break nor the absolute path is applied, and the
            // rules are followed by \r\n and then the text starting #Gen.
            Assert.StartsWith(".a{top:0}.b{background:url(img/a.png)}\r\n#Gen", Build(".a{top:0}.b{background:url(img/a.png)}", "chkBreakLine", "1", "chkAbsolutePath", "1", "chkToJpg", "1"));
        }

        [Fact]
        public void DataUriEmbedsImagesOfBase64Folders()
        {
            string image = Image("css/base64/i.png", 2, 2, Color.Blue);
            // The image sits under a base64 folder. The quotes and spaces inside url( ) are
            // dropped, and the payload must equal the file's bytes in Base64.
            Assert.Contains("url(data:image/png;base64," + Convert.ToBase64String(File.ReadAllBytes(image)) + ")", Build(".a{background:url( \"base64/i.png\" )}", "chkDataURI", "1"));
        }

        [Fact]
        public void SuffixAndAbsolutePathRewriteLocalTargets()
        {
            // Only the fixed start of the query is checked, not the value after d=. With
            // chkAbsolutePath the url becomes webSiteUrl from Config plus the path from the site
            // root, so css/ is added.
            Assert.Contains(".a{background:url(img/a.png?max_age=19830211&d=", Build(".a{background:url(img/a.png)}", "chkSuffix", "1"));
            Assert.Contains(".a{background:url(http://site.test/css/img/a.png?max_age=", Build(".a{background:url(img/a.png)}", "chkSuffix", "1", "chkAbsolutePath", "1"));
        }

        [Fact]
        public void TargetsThatAreNotLocalFilesAreLeftAlone()
        {
            string css = ".a{background:url(data:image/png;base64,AA==)}.b{background:url('http://x.test/a.png')}.c{background:url(https://x.test/b.png)}.d{behavior:url(about:blank)}.e{filter:url(#f)}";
            // Data URIs, http and https links, about: targets and fragment references must pass
            // through unchanged with every rewrite option on, and they must raise no warning.
            Assert.StartsWith(css + "\r\n", Build(css, "chkSuffix", "1", "chkAbsolutePath", "1", "chkCopyImg", "1", "chkGetImage", "1"));
            Assert.Empty(Logs("warn"));
        }

        [Fact]
        public void GetImageCopiesImagesInsideTheCssFolderIntoTemp()
        {
            Image("img/out.png", 2, 2, Color.Red);
            Build(".a{background:url(./img/a.png)}.b{background:url(../img/out.png)}", "chkGetImage", "1");
            Assert.True(File.Exists(Temp("img/a.png")));
            // Five files are expected: css/a.css, css/img/a.png, img/out.png and the two temp
            // files, a.css and img/a.png. So ../img/out.png, outside the css folder, gets no temp
            // copy.
            Assert.Equal(5, Directory.GetFiles(Site, "*", SearchOption.AllDirectories).Length);
            // Fetching images into temp copies nothing to the destination.
            Assert.False(Directory.Exists(Path.Combine(Dest, "css", "img")));
        }

        [Fact]
        public void CopyImgSynchronisesTargetsAndWarnsOnceForAMissingFile()
        {
            Image("img/out.png", 2, 2, Color.Red);
            Build(".a{background:url(img/a.png)}.b{background:url(../img/out.png)}.c{background:url(img/no.png)}.d{background:url(img/no.png)}", "chkCopyImg", "1");
            Assert.True(File.Exists(Path.Combine(Dest, "css", "img", "a.png")));
            Assert.True(File.Exists(Path.Combine(Dest, "img", "out.png")));
            // img/no.png is referenced twice but gives a single warning. Targets inside and
            // outside the css folder are both copied to the destination.
            Assert.Single(Logs("warn"));
            Assert.Contains("no.png", Logs("warn")[0]);
        }

        [Fact]
        public void GrayTurnsColoursAndImagesGreyAndSkipsDataUriAndSkins()
        {
            Image("css/base64/i.png", 2, 2, Color.Blue);
            Write("css/skin.csv", "name,blue\n#f60,#00f");
            string css = Build(".a{color:#f60;border:1px solid rgba(255,0,0,.5);background:url(img/a.png)}.b{background:url(base64/i.png)}", "chkGray", "1", "chkDataURI", "1", "chkSkin", "1");
            // The colours become BT.601 luma grey with alpha kept. Red gives 0.299×255 ≈ 76, and
            // #f60 gives 76.2 + 0.587×102 ≈ 136, which is #888888. The base64 image is left as a
            // plain url, not embedded.
            Assert.StartsWith(".a{color:#888888;border:1px solid rgba(76,76,76,.5);background:url(img/a.png)}.b{background:url(base64/i.png)}", css);
            using (Bitmap grey = Load(Temp("img/a.png")))
            {
                Assert.Equal(Color.FromArgb(76, 76, 76).ToArgb(), grey.GetPixel(1, 1).ToArgb());
            }
            Assert.True(File.Exists(Path.Combine(Dest, "css", "img", "a.png")));
            // No blue skin folder is written, so skins are not produced while greying.
            Assert.False(Directory.Exists(Temp("blue")));
        }

        [Fact]
        public void SkinWritesTheCssOnceForEachSkin()
        {
            Write("css/skin.csv", "name,red,blue\n#f60,#f00,#00f\n\"rgba(0,0,0,.5)\",\"rgba(1,1,1,.5)\",\"rgba(2,2,2,.5)\"");
            Build(".a{color:#f60;background:rgba(0,0,0,.5)}", "chkSkin", "1");
            // Each CSV column after the first names a skin, and each value in the first column is
            // replaced by that skin's value. Quoted cells let rgba() carry commas. Blue is read
            // from temp and red from the destination.
            Assert.Equal(".a{color:#00f;background:rgba(2,2,2,.5)}", Css(Temp("blue/a.css")));
            Assert.Equal(".a{color:#f00;background:rgba(1,1,1,.5)}", Css(Path.Combine(Dest, "css", "red", "a.css")));
        }
    }
}
