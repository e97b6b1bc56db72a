/*
 * Provides string helpers for paths, CSV text, web URLs and report text, and most of them read
 * settings through FileOperator.ReadConfig. ConvertPathToRoot resolves a reference against the
 * folder of a base file. FileToUrl and ReportTxt both swap the configured pathSource prefix for
 * another root and turn backslashes into forward slashes. Several methods just return fixed values
 * shared as constants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
namespace TALVANEX
{
    public static class StringOperator
    {
        /// <summary>
        /// Resolves strPath against the folder holding the file strBase, after turning forward
        /// slashes into backslashes; a path starting with "http" skips the joining.
        /// </summary>
        public static string ConvertPathToRoot(string strBase, string strPath)
        {
            int backCount = 0;
            strPath = strPath.Replace("/", @"\");
            // deskStr is the text before the first backslash found from index 1, such as "C:" for
            // "C:\a\b.css"; strBase then becomes the folder "C:\a".
            string deskStr = strBase.Substring(0, strBase.IndexOf(@"\", 1));
            strBase = strBase.Substring(0, strBase.LastIndexOf(@"\"));
            
            if (strPath.StartsWith(@".\"))
            {
                // Drops only the dot, so ".\img\x.png" joins as "C:\a\img\x.png".
                strPath = strPath.Remove(0, 1);
                strPath = strBase + strPath;
            }
            else if (strPath.StartsWith(@"\"))
            {
                strPath = deskStr + strPath;
            }
            else if (strPath.StartsWith(@"..\"))
            {
                while (strPath.StartsWith(@"..\"))
                {
                    backCount = backCount + 1;
                    strPath = strPath.Remove(0, 3);
                }
                // Each counted ".." trims one folder from strBase: with the base folder "C:\a\b",
                // "..\x.png" becomes "C:\a\x.png".
                for (int i = 0; i < backCount; i++)
                {
                    strBase = strBase.Substring(0, strBase.LastIndexOf(@"\", strBase.Length - 2));
                }
                strPath = strBase + @"\" + strPath;
            }
            else if (!strPath.StartsWith("http"))
            {
                strPath = strBase + @"\" + strPath;
            }
            
            return strPath;
        }

        public static List<string[]> parseCSV(string path)
        {
            List<string[]> list = new List<string[]>();
            using (StreamReader sr = new StreamReader(path))
            {
                string strLine;//每次读取一行
                while ((strLine = sr.ReadLine()) != null)
                {
                    //替换".*?",去除其中的逗号，这样在逗号分隔的时候就不会影响
                    foreach (Match combineMatch in Regex.Matches(strLine, "\"(.*?)\""))
                    {
                        // Strips the quotes and swaps inner commas for fullwidth ones, so a quoted
                        // "a,b" followed by ,c splits into two fields, not three.
                        strLine = strLine.Replace(combineMatch.Value, combineMatch.Value.Replace("\"", "").Replace(",", "，"));
                    }
                    string[] aryLine = strLine.Split(',');//用逗号分割
                    list.Add(aryLine);//附加到列表结构
                }
            }
            return list;
        }

        public static string FileToUrl(this string file)
        {
            // Maps the file's folder from pathSource to webSiteUrl, then appends the file name
            // with ".source" removed.
            string folderPath = Path.GetDirectoryName(file) + @"\";
            folderPath = folderPath.Replace(FileOperator.ReadConfig("pathSource"), FileOperator.ReadConfig("webSiteUrl")).Replace(@"\", "/");
            folderPath = folderPath + Path.GetFileName(file).Replace(".source", "");
            return folderPath;
        }

        public static string strSuffix(string strAddToEnd)
        {
            // Query string carrying the current timestamp, added only when chkSuffix is "1".
            if (FileOperator.ReadConfig("chkSuffix") == "1")
                return @"?max_age=19830211&d=" + strDateTime() + strAddToEnd;
            else
                return string.Empty;
        }

        public static string strDateTime()
        {
            return DateTime.Now.ToString("yyyyMMddHHmmss");
        }

        public static int destCount()
        {
            // Count of destination slots; ReportTxtAll walks indexes 0 to 7 through the chkDest,
            // pathReport and pathDest config keys.
            return 8;
        }

        public static string TempDirectoryName()
        {
            return "_gaga_temp";
        }
        public static string TempImportDirectoryName()
        {
            return "_gaga_import";
        }

        public static string ReportTxtAll(string strReportList)
        {
            StringBuilder reportReplace = new StringBuilder();
            // Appends one ReportTxt section per destination whose chkDest flag is "1"; if none is
            // enabled, the result is an empty string.
            for (int i = 0; i < StringOperator.destCount(); i++)
            {
                if (FileOperator.ReadConfig("chkDest" + i.ToString()) == "1")
                {
                    reportReplace.Append(ReportTxt(strReportList, i.ToString()));
                }
            }
            return reportReplace.ToString();
        }

        public static string ReportTxt(string strReportList, string strNumber)
        {
            string reportPath = FileOperator.ReadConfig("pathReport" + strNumber);
            // A missing or empty per-destination pathReport falls back to the shared pathReport
            // key.
            if (string.IsNullOrEmpty(reportPath))
            {
                reportPath = FileOperator.ReadConfig("pathReport");
            }
            strReportList = strReportList.Replace(FileOperator.ReadConfig("pathSource"), reportPath).Replace(@"\", "/");
            strReportList = "\r\n\r\n" + strNumber + "." + FileOperator.ReadConfig("pathDest" + strNumber + "Name") + " 提单文件列表：\r\n" + strReportList;
            return strReportList;
        }

        public static string RegexPath(String str)
        {
            // Escapes only '+' and '.'; other regex metacharacters in the path pass through
            // unchanged.
            return str.Replace("+",@"\+").Replace(".",@"\.");
        }

        public static string strVersion()
        {
            return "184";
        }
    }
}
