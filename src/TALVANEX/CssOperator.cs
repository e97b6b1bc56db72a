using System.Text.RegularExpressions;

namespace TALVANEX
{
    public static class CssOperator
    {
        /// <summary>
        /// Removes comments and makes each run of white space one space.
        /// </summary>
        public static string CompressCssFirstLite(string css)
        {
            css = Regex.Replace(css, @"/\*[\s\S]*?\*/", "");
            return Regex.Replace(css, @"\s+", " ").Trim();
        }

        /// <summary>
        /// CompressCssFirstLite, then no spaces around { } : ; , and no ; before }.
        /// </summary>
        public static string CompressCss(string css)
        {
            css = Regex.Replace(CompressCssFirstLite(css), @"\s*([{}:;,])\s*", "$1");
            return Regex.Replace(css, ";+}", "}");
        }
    }
}
