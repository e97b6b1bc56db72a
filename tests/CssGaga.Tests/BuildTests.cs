/*
 * Runs small sites through GagaOperator.FuckCss and checks the output in the destination folder
 * and in the log. The first test expects imports, nested or not, to be inlined, and a missing
 * import to be kept and warned about. The second expects an html reference to a .source.css name
 * to be rewritten and other files to be copied unchanged.
 */
using System.IO;
using TALVANEX;
using Xunit;

namespace CssGaga.Tests
{
    public class BuildTests : TestEnv
    {
        [Fact]
        public void MissingImportWarnsAndStaysAsWritten()
        {
            Write("css/inc/deep.css", "i{top:0}");
            Write("css/inc/mid.css", "@import 'deep.css';b{top:0}");
            // mid.css imports deep.css by a path relative to inc/, so each import must resolve
            // against the file that contains it, not against a.css.
            string css = Write("css/a.css", "@import url(inc/mid.css);@import \"gone.css\";\np { color: red; }");
            GagaOperator.FuckCss(css);
            // The inlined rules come first, the unresolved import of gone.css stays where it was
            // written, and the spaces in p's rule are squeezed out.
            Assert.Equal("i{top:0}b{top:0}@import \"gone.css\";p{color:red}", Css(Path.Combine(Dest, "css", "a.css")));
            // The first warning must name the full path that was tried for gone.css.
            Assert.Contains(Path.Combine(Site, "css", "gone.css"), Logs("warn")[0]);
        }

        [Fact]
        public void HtmlNamesBuiltCssAndOtherFilesAreCopied()
        {
            string html = Write("index.html", "<link href=\"css/a.source.css\">");
            string js = Write("js/a.js", "var a = 1;");
            GagaOperator.FuckCss(html);
            GagaOperator.FuckCss(js);
            Assert.StartsWith("<link href=\"css/a.css\">", File.ReadAllText(Path.Combine(Dest, "index.html")).TrimStart('\uFEFF'));
            Assert.Equal("var a = 1;", File.ReadAllText(Path.Combine(Dest, "js", "a.js")));
            // One file list entry is expected for each of the two built files.
            Assert.Equal(2, Logs("filelist").Length);
        }
    }
}
