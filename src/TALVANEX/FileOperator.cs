/*
 * Reads and writes appSettings and connection strings in the executable's config file, writes text
 * files, launches external programs and copies generated files to destination folders. Saved
 * settings steer the work. WriteFile checks chkNoBom on each call, Synchronization checks each
 * chkDest switch, and CopyAndBackup maps paths using pathSource and the pathDest values. Launch,
 * copy and temp-directory failures are caught and written as warn rows through
 * DBOperator.InsertLog rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Configuration;

namespace TALVANEX
{
    public static class FileOperator
    {
        #region 读写配置文件
        /// <summary>
        /// 读取app.config 文件的appsetting
        /// </summary>
        /// <param name="configKey">对应appsetting的key</param>
        /// <returns></returns>
        public static String ReadConfig(String configKey)
        {
            //将最终appSetting的value存到finalSetting
            String finalSetting = String.Empty;
            try
            {
                // A missing key gives null, so Value throws and the catch returns an empty string.
                // Callers therefore cannot tell a missing key from an empty value. A null key is
                // looked up as the empty key. The file is opened anew, so a value saved by
                // WriteConfig is seen even where RefreshSection does not reload appSettings.
                finalSetting = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings[configKey ?? ""].Value.Trim();
            }
            catch
            {
                finalSetting = "";
            }
            return finalSetting;
        }
        /// <summary>
        /// 修改app.config文件appsetting
        /// </summary>
        /// <param name="configKey">对应appsetting的key</param>
        /// <param name="configValue">要修改的appsetting的value值</param>
        public static void WriteConfig(String configKey, String configValue)
        {
            // Removing the key before Adding makes the write act as a replace, so after the save
            // the key holds only configValue.
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            //移除原有的appsetting
            config.AppSettings.Settings.Remove(configKey);

            //添加新的appsetting
            config.AppSettings.Settings.Add(configKey, configValue);

            //将修改的值保存到app.config文件
            config.Save(ConfigurationSaveMode.Modified);

            //刷新并且重新加载app.config
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// 修改客户端为App.exe.config的ConnectionStrings
        /// </summary>
        /// <param name="name">连接名称</param>
        /// <param name="connectionString">连接字符串</param>
        /// <param name="providerName">提供者类型为string</param>
        public static void WriteConnectionStrings(
            string name, string connectionString, string providerName)
        {
            //创建修改“连接字符串”的对象
            ConnectionStringSettings css =
                new ConnectionStringSettings(name, connectionString, providerName);

            //移除原有的连接字符串
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Entries are matched by name, so removing first and then adding replaces the old
            // entry. The save and RefreshSection let later reads of
            // ConfigurationManager.ConnectionStrings see the new value.
            config.ConnectionStrings.ConnectionStrings.Remove(name);

            //添加新的连接字符串
            config.ConnectionStrings.ConnectionStrings.Add(css);

            //将修改的值保存到“客户端为App.exe.config”文件
            config.Save(ConfigurationSaveMode.Modified);

            //刷新并且重新加载扩展名为config文件
            ConfigurationManager.RefreshSection("connectionStrings");
        }
        #endregion

        #region 读写临时文件
        /// <summary>
        /// 读文件
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static string ReadFile(this string file)
        {
            // A missing file returns an empty string, so callers cannot tell a missing file from
            // an empty one.
            if (File.Exists(file))
            { 
                StreamReader sr = File.OpenText(file); 
                String strLine = sr.ReadToEnd();
                sr.Close();
                return strLine;
            }
            return string.Empty;
        }
        /// <summary>
        /// 写文件
        /// </summary>
        /// <param name="file"></param>
        /// <param name="str"></param>
        public static void WriteFile(string file, string str)
        {
            // FileMode.Create makes a new file or truncates an existing one, but the folder must
            // already exist.
            FileStream fs = new FileStream(file,FileMode.Create);
            StreamWriter sw;
            // Only the value "1" gives UTF-8 without a byte order mark. Any other value, including
            // the empty string ReadConfig returns for a missing key, uses Encoding.UTF8, which
            // writes a BOM.
            if (FileOperator.ReadConfig("chkNoBom") == "1")
            {
                sw = new StreamWriter(fs, new UTF8Encoding(false));
            }
            else
            {
                sw = new StreamWriter(fs, Encoding.UTF8);
            }
            // The content is trimmed, so leading and trailing whitespace and newlines never reach
            // the file.
            sw.Write(str.Trim());  //开始写入值
            sw.Close(); 
        }
        /// <summary>
        /// 保存css
        /// </summary>
        /// <param name="strNewFile"></param>
        /// <param name="css"></param>
        public static void WriteCss(string strNewFile, string css)
        {
            // Appends a CSS rule after the trimmed stylesheet. Its selector carries strVersion()
            // and its rotate angle carries strDateTime(), so each save differs in its last line.
            WriteFile(strNewFile, css.Trim() + "\r\n#GeneratedByCssGaga" + StringOperator.strVersion() + "{transform:rotate(" + StringOperator.strDateTime() + "deg)}");
        }

        public static void WriteHtml(string strNewFile, string strHtml)
        {
            // Appends an HTML comment holding strDateTime() after the trimmed markup.
            WriteFile(strNewFile, strHtml.Trim() + "\r\n<!-- CssGaga " + StringOperator.strDateTime() + " -->");
        }

        /// <summary>
        /// 在当前目录下创建log文件
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="str">字符串</param>
        public static void LogAppendText(string fileName, string str)
        {
            // ".log" is added to the given name, so a relative name resolves against the current
            // directory.
            string fullPathFileName = fileName + ".log";
            if (!File.Exists(fullPathFileName))
            {
                // The file is created through WriteFile, so the chkNoBom setting decides whether
                // the log starts with a BOM. Lines appended afterwards always go through
                // File.AppendText.
                WriteFile(fullPathFileName, string.Empty);
            }
            using (StreamWriter SW = File.AppendText(fullPathFileName))
            {
                SW.WriteLine(str);
            }

        }

        #endregion

        #region  调用外部程序
        /// <summary>
        /// 调用外部程序
        /// </summary>
        /// <param name="str">外部程序路径</param>
        public static void LunchCmd(string str)
        {
            // A null or empty path does nothing. Otherwise the process is started hidden with no
            // error dialog and is not waited for, and a start failure is logged as warn with the
            // path appended.
            if (!string.IsNullOrEmpty(str))
            {
                try
                {
                    System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo();
                    info.FileName = str;
                    info.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                    info.ErrorDialog = false;
                    info.CreateNoWindow = true;
                    System.Diagnostics.Process.Start(info);
                }
                catch (Exception err)
                {
                    DBOperator.InsertLog("warn", err.Message + str);
                }
            }
        }
        #endregion

        #region 全路径切换，复制和备份
        /// <summary>
        /// 同步文件
        /// </summary>
        /// <param name="fileFullPath"></param>
        public static void Synchronization(string fileFullPath)
        {
            // Counting starts at 1 and stops before destCount(). For example, destCount() = 4
            // checks chkDest1 through chkDest3 and copies to each enabled pathDest.
            for (int i = 1; i < StringOperator.destCount(); i++)
            {
                if (FileOperator.ReadConfig("chkDest" + i.ToString()) == "1")
                {
                    FileOperator.CopyAndBackup(fileFullPath, "pathDest" + i.ToString());
                }
            }
        }
        /// <summary>
        /// 复制和备份
        /// </summary>
        /// <param name="strSource">传一个完整的路径</param>
        /// <param name="strPathDest"></param>

        public static void CopyAndBackup(string strSource, string strPathDest)
        {

            // Swaps the source root for the destination root. For example, pathSource C:\src and
            // pathDest1 D:\out turn C:\src\a\x.css into D:\out\a\x.css. Replace changes every
            // occurrence, not just the prefix.
            string strDest = strSource.Replace(FileOperator.ReadConfig("pathSource"), FileOperator.ReadConfig(strPathDest));
            // Drops the temp folder segment, so a file built in a temp subfolder lands in the
            // matching folder itself. For example, D:\out\a\<temp>\x.css becomes D:\out\a\x.css.
            strDest = strDest.Replace(StringOperator.TempDirectoryName() + "\\","");
            // 判断目标目录是否存在如果不存在则新建之
            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(strDest)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(strDest));

                }
                //文件复制
                File.Copy(strSource, strDest, true);
                // A successful copy writes two rows: success with the destination, and filelist
                // with the source path minus its temp segment.
                DBOperator.InsertLog("success", strDest + " (OK)");
                DBOperator.InsertLog("filelist", strSource.Replace(StringOperator.TempDirectoryName() + "\\", ""));
            }
            catch (Exception ex)
            {
                // The error is logged instead of thrown, so Synchronization goes on to the
                // remaining destinations.
                DBOperator.InsertLog("warn", ex.Message + strDest);
            }
        }
        /// <summary>
        /// 删除临时目录
        /// </summary>
        /// <param name="files"></param>
        public static void DeleteTempFiles(string[] files)
        {
            // A single try wraps the whole loop, so the first failed delete skips the temp folders
            // of any files after it.
            try
            {
                foreach (string file in files)
                {
                    // Each file's temp folder sits in that file's own directory. It is deleted
                    // recursively along with its contents.
                    String strTempDir = Path.GetDirectoryName(file) + "\\" + StringOperator.TempDirectoryName();
                    if (Directory.Exists(strTempDir))
                    {
                        Directory.Delete(strTempDir, true);
                    }
                }
            }
            catch (Exception ex)
            {
                DBOperator.InsertLog("warn", "删除临时目录失败：" + ex.Message);
            }
        }
        #endregion
    }
}
