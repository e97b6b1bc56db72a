/*
 * Takes files dropped on the form, records their paths in last.log in the current directory and
 * processes them on a background worker. FuckLast reads last.log back, splits it into lines and
 * starts backgroundWorker1. DoWork clears the cache tables, builds a queue, runs
 * TALVANEX.GagaOperator.FuckCss on each entry and reports progress. RunWorkerCompleted then reads
 * the rows that run left in the log table, grouped by type, and writes them to txtMain. Each
 * option checkbox stores "1" or "0" in the config store under its own name, and the constructor
 * reads those keys back at startup. The worker and the completion handler also read the same keys.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections;
using System.ComponentModel;

namespace CssGaga
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Set to the dropped paths on a drop, then replaced by the lines of last.log in FuckLast,
        /// which passes it to the worker as the run argument.
        /// </summary>
        string[] files;

        /// <summary>
        /// Base window title, built once. ChangeProgress prefixes a percentage to it on older
        /// systems, and the completion handler appends the elapsed time to it in debug mode.
        /// </summary>
        private string strFormTitle = "CssGaga build " + TALVANEX.StringOperator.strVersion() + " - webtool.example";
        /// <summary>
        /// Separator printed at the start of every run, so the output of each run is set apart in
        /// txtMain.
        /// </summary>
        private string strSplit = "-------------------------------------------------------\r\n\r\n";
        /// <summary>
        /// Restores the saved settings into the controls. Setting Checked to true fires the
        /// matching CheckedChanged handler, which writes the same "1" straight back to the config.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            this.ShowInTaskbar = true;

            this.Text = strFormTitle;
            // Runs from 1 to destCount() - 1. Every index needs a checkbox named chkDestN directly
            // inside groupCopy, because Find is called with searchAllChildren false and [0] is
            // taken from its result.
            for (int i = 1; i < TALVANEX.StringOperator.destCount(); i++)
            {
                //兼容2.9以前版本的配置文件
                TALVANEX.FileOperator.WriteConfig("pathDest" + i.ToString(), TALVANEX.FileOperator.ReadConfig("pathDest" + i.ToString()).TrimEnd('/').TrimEnd('\\'));
                // Trailing separators are removed from the stored paths, so a saved value of
                // D:\out\ becomes D:\out before anything joins paths onto it.
                TALVANEX.FileOperator.WriteConfig("pathReport" + i.ToString(), TALVANEX.FileOperator.ReadConfig("pathReport" + i.ToString()).TrimEnd('/').TrimEnd('\\'));

                string strDestcName = "chkDest" + i.ToString();
                CheckBox chk = groupCopy.Controls.Find(strDestcName, false)[0] as CheckBox;
                if (TALVANEX.FileOperator.ReadConfig(strDestcName) == "1")
                {
                    chk.Checked = true;
                }
                // The label is the index plus the configured name, so slot 3 with the name "test"
                // reads "3.test".
                chk.Text = i.ToString() + "." + TALVANEX.FileOperator.ReadConfig("pathDest" + i.ToString() + "Name");

                // A slot with no configured path cannot be ticked. A slot with a path shows that
                // path as its tooltip.
                if (String.IsNullOrEmpty(TALVANEX.FileOperator.ReadConfig("pathDest" + i.ToString())))
                {
                    chk.Enabled = false;
                }
                else
                {
                    toolTip1.SetToolTip(chk, TALVANEX.FileOperator.ReadConfig("pathDest" + i.ToString()));
                }
            }
            // The temp checkbox tooltip shows the directory name that the drop handler filters out
            // and that the worker deletes afterwards.
            toolTip1.SetToolTip(chkTemp, TALVANEX.StringOperator.TempDirectoryName());

            // Each option is ticked only when its stored value is exactly "1". A missing key or
            // any other value leaves the designer default, which is unchecked.
            if (TALVANEX.FileOperator.ReadConfig("chkBreakLine") == "1")
            {
                this.chkBreakLine.Checked = true;
            }
            if (TALVANEX.FileOperator.ReadConfig("chkSkin") == "1")
            {
                this.chkSkin.Checked = true;
            }
            if (TALVANEX.FileOperator.ReadConfig("chkGetImage") == "1")
            {
                this.chkGetImage.Checked = true;
            }
            if (TALVANEX.FileOperator.ReadConfig("chkSprite") == "1")
            {
                this.chkSprite.Checked = true;
            }
            if (TALVANEX.FileOperator.ReadConfig("chkDataURI") == "1")
            {
                this.chkDataURI.Checked = true;
            }
            if (TALVANEX.FileOperator.ReadConfig("chkGray") == "1")
            {
                this.chkGray.Checked = true;
            }
            if (TALVANEX.FileOperator.ReadConfig("chkSuffix") == "1")
            {
                this.chkSuffix.Checked = true;
            }
            if (TALVANEX.FileOperator.ReadConfig("chkCopyImg") == "1")
            {
                this.chkCopyImg.Checked = true;
            }
            if (TALVANEX.FileOperator.ReadConfig("chkAbsolutePath") == "1")
            {
                this.chkAbsolutePath.Checked = true;
            }
            if (TALVANEX.FileOperator.ReadConfig("chkTemp") == "1")
            {
                this.chkTemp.Checked = true;
            }
            if (TALVANEX.FileOperator.ReadConfig("chkToJpg") == "1")
            {
                this.chkToJpg.Checked = true;
            }
            if (TALVANEX.FileOperator.ReadConfig("chkCheckImport") == "1")
            {
                this.chkCheckImport.Checked = true;
            }
            if (TALVANEX.FileOperator.ReadConfig("chkiPhone") == "1")
            {
                this.chkiPhone.Checked = true;
            }
            if (TALVANEX.FileOperator.ReadConfig("chkJpgHd") == "1")
            {
                this.chkJpgHd.Checked = true;
            }
            // TopMost is on by default: only the value "0" turns it off, so a missing key gives a
            // topmost window. The completion handler applies the same rule after an error box.
            if (TALVANEX.FileOperator.ReadConfig("chkTopMost") == "0")
            {
                this.TopMost = false;
            }
            else
            {
                this.TopMost = true;
            }
            //AutoSprite 切片展示用的代码
            if (String.IsNullOrEmpty(TALVANEX.FileOperator.ReadConfig("sliceCode")))
            {
                // The default template is written only when the key is empty, so a value the user
                // has edited survives restarts.
                TALVANEX.FileOperator.WriteConfig("sliceCode", ".%filename%{$}");
            }
            //兼容2.9以前版本的配置文件
            TALVANEX.FileOperator.WriteConfig("pathSource", TALVANEX.FileOperator.ReadConfig("pathSource").TrimEnd('/').TrimEnd('\\'));
            // These trims matter later: the completion handler swaps the pathSource prefix for
            // webSiteUrl, and both have to end without a separator for the joined URL to keep a
            // single slash.
            TALVANEX.FileOperator.WriteConfig("webSiteUrl", TALVANEX.FileOperator.ReadConfig("webSiteUrl").TrimEnd('/').TrimEnd('\\'));
            TALVANEX.FileOperator.WriteConfig("pathReport", TALVANEX.FileOperator.ReadConfig("pathReport").TrimEnd('/').TrimEnd('\\'));

            // Assigning Text fires txtSource_TextChanged, which stores the value again with
            // trailing separators removed.
            this.txtSource.Text = TALVANEX.FileOperator.ReadConfig("pathSource");

            txtMain.AppendText("请将 html、css、jpg、png、gif、ico、swf、js、htc 文件拖拽至此 ...");
            txtMain.AppendText("\r\n");
            // "autorun" is resolved against the current directory, and every .bat in it is
            // launched at startup. A missing folder launches nothing.
            System.IO.DirectoryInfo theFolder = new System.IO.DirectoryInfo("autorun");
            System.IO.FileInfo[] thefileInfo = theFolder.Exists ? theFolder.GetFiles() : new System.IO.FileInfo[0];
            foreach (System.IO.FileInfo NextFile in thefileInfo)
            {
                // The extension check is case-sensitive, so only files ending exactly in ".bat"
                // are launched, and each one is handed to LunchCmd by its full path.
                if (NextFile.Extension == ".bat")
                {
                    TALVANEX.FileOperator.LunchCmd(NextFile.FullName);
                }
            }
            //更改配置文件的需要显式写入数据库链接
            TALVANEX.FileOperator.WriteConnectionStrings("CssGaga.Properties.Settings.SQLiteConnectionString", "data source=|DataDirectory|\\db.sqlite", "System.Data.SQLite");

            // Runs last, once the config has been normalised, to remove old log files from the
            // current directory.
            DeleteLogs();
        }
        #region DeleteLogs
        /// <summary>
        /// Deletes every file with the extension ".log" in the current directory, except last.log
        /// and update.log. last.log is kept because F5 and the save-session link both depend on it.
        /// </summary>
        public void DeleteLogs()
        {
            //删除根目录下除last.log和update.log文件外的所有日志
            System.IO.DirectoryInfo theFolder = new System.IO.DirectoryInfo(Environment.CurrentDirectory);
            System.IO.FileInfo[] thefileInfo = theFolder.GetFiles();

            foreach (System.IO.FileInfo NextFile in thefileInfo)
            {
                if (NextFile.Extension == ".log")
                {
                    if (NextFile.Name != "last.log" && NextFile.Name != "update.log")
                    {
                        System.IO.File.Delete(NextFile.FullName);
                    }
                }
            }
        }
        #endregion
        #region け
        #region け 拖拽：获取文件路径
        /// <summary>
        /// Only file drops get an effect. Any other data leaves the effect at None, so Windows
        /// refuses the drop.
        /// </summary>
        private void obj_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                e.Effect = DragDropEffects.All;
            }
        }
        //获取拖拽的文件
        private void obj_DragDrop(object sender, DragEventArgs e)
        {
            // last.log is emptied first, so a new drop replaces the previous session instead of
            // adding to it.
            TALVANEX.FileOperator.WriteFile("last.log", String.Empty);
            files = (string[])e.Data.GetData(DataFormats.FileDrop);

            foreach (string file in files)
            {
                // A dropped .log file contributes its trimmed contents instead of its own path.
                // This lets a session saved by lnkSaveSession be replayed by dropping it again.
                if (System.IO.Path.GetExtension(file) == ".log")
                {
                    string strLogContent = TALVANEX.FileOperator.ReadFile(file).Trim();
                    TALVANEX.FileOperator.LogAppendText("last", strLogContent);
                }
                else
                {
                    // Paths containing the temp directory name are left out, so the tool's own
                    // generated output is not queued again.
                    if (!file.Contains(TALVANEX.StringOperator.TempDirectoryName()))
                    {
                        TALVANEX.FileOperator.LogAppendText("last", file);
                    }
                }
            }
            // Processing always starts from the rewritten last.log, not from the drop data itself.
            FuckLast();
        }
        #endregion

        #region け 快捷键&快捷操作
        //快捷键
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so these shortcuts fire even while txtMain has focus.
            // That includes Ctrl+X, which clears the whole output.
            if (e.Control && e.KeyCode == Keys.X)
            {
                this.txtMain.Text = "";
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            if (e.Control && e.KeyCode == Keys.W)
            {
                this.Close();
            }
            if (e.KeyCode == Keys.F1)
            {
                // F1 opens the help page in the default browser.
                Process.Start("http://www.webtool.example/?p=542");
            }
            if (e.KeyCode == Keys.F5)
            {
                // F5 reprocesses the files listed in last.log without a new drop.
                FuckLast();
            }
        }
        #endregion
        #region FuckLast
        /// <summary>
        /// 处理截存的日志文件
        /// </summary>
        public void FuckLast()
        {
            // Nothing happens if last.log is missing or blank after Trim.
            if (System.IO.File.Exists(Environment.CurrentDirectory + "\\last.log"))
            {
                string strLastLog = TALVANEX.FileOperator.ReadFile(Environment.CurrentDirectory + "\\last.log").Trim();
                if (!String.IsNullOrEmpty(strLastLog))
                {
                    pbLoading.Visible = true;
                    lnkSaveSession.Visible = false;
                    // The \r characters are removed before splitting on \n, so CRLF lines become
                    // clean entries.
                    files = strLastLog.Replace("\r", "").Split('\n');
                    //多线程显示进度条
                    backgroundWorker1.WorkerReportsProgress = true;
                    //线程的支持取消操作属性设为true那么就可以调用backgroundworker.CancelAsync方法来取消线程
                    backgroundWorker1.WorkerSupportsCancellation = true;
                    // If a run is already in progress the request is dropped. The icon and link
                    // changes above still take effect.
                    if (!backgroundWorker1.IsBusy) backgroundWorker1.RunWorkerAsync(files);
                }
            }
        }
        #endregion
        #region 后台处理
        /// <summary>
        /// Runs on a worker thread. All output goes through AppendText, which marshals to the UI
        /// thread, and results are left in the database for RunWorkerCompleted to read.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            DateTime dtStart = DateTime.Now;
            // The run keeps the list it was started with, so a drop or F5 during the run does not
            // change which temp folders it deletes.
            string[] files = (string[])e.Argument;
            try
            {
                // Reporting 1 at once shows progress before the first file has finished.
                backgroundWorker1.ReportProgress(1);
                AppendText("\r\n");
                AppendText(strSplit);
                AppendText("Clear cache ...\r\n\r\n");
                // Both tables are cleared, so the completion handler reads only the rows written
                // by this run.
                TALVANEX.DBOperator.DeleteCssAll();
                TALVANEX.DBOperator.DeleteLogAll();

                // Files are processed in the order they were added. The Contains checks keep each
                // path in the queue only once.
                ArrayList alTempListResult = new ArrayList();//需要操作的css文件

                //根据结果对文件设置队列
                if (TALVANEX.FileOperator.ReadConfig("chkCheckImport") == "1")
                {
                    AppendText("检查关联性 ...\r\n\r\n");
                }
                foreach (var file in files)
                {
                    // Files whose name without extension contains ".import" are never queued
                    // directly, so base.import.css is skipped. A dropped .import file still
                    // triggers the sibling scan below, which can queue the files that reference
                    // it.
                    if (!alTempListResult.Contains(file))
                    {
                        if (!System.IO.Path.GetFileNameWithoutExtension(file).Contains(".import"))
                        {
                            alTempListResult.Add(file);
                        }
                    }
                    if (TALVANEX.FileOperator.ReadConfig("chkCheckImport") == "1")
                    {
                        // Only a dropped file ending exactly in ".css" starts a scan, and only of
                        // the css files in its own directory, without subdirectories.
                        if (System.IO.Path.GetExtension(file) == ".css")
                        {
                            string strDirectory = System.IO.Path.GetDirectoryName(file);
                            System.IO.DirectoryInfo theFolder = new System.IO.DirectoryInfo(strDirectory);
                            System.IO.FileInfo[] thefileInfo = theFolder.GetFiles();
                            foreach (System.IO.FileInfo NextFile in thefileInfo)
                            {
                                if (NextFile.Extension == ".css")
                                {
                                    if (!NextFile.Name.Contains(".import"))
                                    {
                                        // The match is on "(name.css)". The replacements below
                                        // strip quotes and the spaces inside the brackets, so
                                        // url("a.css"), url( 'a.css' ) and url(a.css) all become
                                        // "(a.css)".
                                        string strThisFileName = "(" + System.IO.Path.GetFileName(file) + ")";
                                        string strAnotherFileFullName = NextFile.FullName;

                                        string strAnotherFileContentSource = TALVANEX.FileOperator.ReadFile(strAnotherFileFullName);
                                        string strAnotherFileContentCompress = TALVANEX.CssOperator.CompressCssFirstLite(strAnotherFileContentSource);
                                        strAnotherFileContentCompress = strAnotherFileContentCompress.Replace("\"", "").Replace("'", "").Replace("( ", "(").Replace(" )", ")");
                                        // Matching is by bare file name. If a.css is dropped and
                                        // b.css next to it contains url("a.css"), b.css is queued
                                        // after a.css. A reference such as url(sub/a.css) gives
                                        // "(sub/a.css)" and does not match.
                                        if (strAnotherFileContentCompress.Contains(strThisFileName))
                                        {
                                            if (!alTempListResult.Contains(strAnotherFileFullName))
                                                alTempListResult.Add(strAnotherFileFullName);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // iCurrent is a double so the division is not integer division. With 3 files the
                // steps are 33, 67 and 100. Convert.ToInt32 rounds halves to even, so 1 of 8 gives
                // 12.5, which becomes 12.
                double iCurrent = 0;
                int percent;

                string strGrayTips = String.Empty;
                // With the gray option on, this note is appended to every file line.
                if (TALVANEX.FileOperator.ReadConfig("chkGray") == "1")
                {
                    strGrayTips = "去色前戏较长，请多等一会";
                }
                foreach (string file in alTempListResult)
                {
                    AppendText(System.IO.Path.GetFileName(file) + " " + strGrayTips + "...\r\n");
                    // Results are not returned here. FuckCss leaves rows in the log table, which
                    // the completion handler reads by type.
                    TALVANEX.GagaOperator.FuckCss(file);


                    iCurrent = iCurrent + 1;
                    //处理进度条
                    percent = Convert.ToInt32(iCurrent / alTempListResult.Count * 100);
                    backgroundWorker1.ReportProgress(percent);
                }
                AppendText("\r\nAll done!");
            }
            catch (Exception ex)
            {
                // The first exception stops the loop, so the remaining queued files are not
                // processed. Its message becomes an "error" row, which is shown in a message box
                // at completion.
                TALVANEX.DBOperator.InsertLog("error", ex.Message);
            }
            // The elapsed time is logged even after a failure, so the "end" row that
            // RunWorkerCompleted reads always exists.
            var dtEnd = DateTime.Now;
            var tsTimeCount = dtEnd.Subtract(dtStart);
            TALVANEX.DBOperator.InsertLog("end", tsTimeCount.TotalSeconds.ToString() + "s");
            // Temp folders are deleted unless the keep-temp option is "1". Deletion uses this
            // run's own list.
            if (TALVANEX.FileOperator.ReadConfig("chkTemp") != "1")
            {
                //删除生成的临时目录
                TALVANEX.FileOperator.DeleteTempFiles(files);
            }
        }
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ChangeProgress checks InvokeRequired itself, so it works from any thread.
            ChangeProgress(e.ProgressPercentage);
        }
        /// <summary>
        /// Reads the log rows of this run in a fixed order: success, slice, file list, warn and
        /// error. Their output is appended in that order, then the save-session link is shown.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ShowLoading(false);
            windows7ProgressBar.ShowInTaskbar = false;
            CssGaga.GagaDataSetTableAdapters.logTableAdapter logAdapter = new CssGaga.GagaDataSetTableAdapters.logTableAdapter();

            if (TALVANEX.FileOperator.ReadConfig("chkDebug") == "1")
            {
                GagaDataSet.logDataTable dtLogTimeCount = logAdapter.GetLogByType("end");
                // Takes the first "end" row, which holds the elapsed seconds, and appends it to
                // the title.
                GagaDataSet.logRow LogTimeCount = dtLogTimeCount[0];
                this.Text = strFormTitle + " " + LogTimeCount.content;
            }
            GagaDataSet.logDataTable dtLogSuccess = logAdapter.GetLogByType("success");

            if (dtLogSuccess.Count > 0)
            {
                AppendText("\r\n");
                foreach (GagaDataSet.logRow LogSuccess in dtLogSuccess)
                {
                    AppendText("\r\n" + LogSuccess.content);
                }
            }

            GagaDataSet.logDataTable dtLogSlice = logAdapter.GetLogByType("slice");
            if (dtLogSlice.Count > 0)
            {
                System.Text.StringBuilder strCodeSlice = new System.Text.StringBuilder();
                foreach (GagaDataSet.logRow LogSlice in dtLogSlice)
                {
                    strCodeSlice.Append("\r\n" + LogSlice.content);
                }
                // All slice rows are joined under one heading, each on its own line.
                AppendText("\r\n\r\nSlice code：" + strCodeSlice.ToString());

                //AutoSprite 相关处理
                if (TALVANEX.FileOperator.ReadConfig("chkDebug") == "1")
                {
                    //切片后的CSS文件列表
                    System.Text.StringBuilder strCodeSprite = new System.Text.StringBuilder();
                    // In debug mode the slice rows of type "_gaga_slice" are gathered into one
                    // stylesheet.
                    GagaDataSet.logDataTable dtLogSliceFileList = logAdapter.GetLogByType("_gaga_slice");
                    foreach (GagaDataSet.logRow LogSliceFileList in dtLogSliceFileList)
                    {
                        strCodeSprite.Append("\r\n" + LogSliceFileList.content);
                    }
                    GagaDataSet.logDataTable dtLogSpriteFile = logAdapter.GetLogByType("_gaga_autosprite");
                    if (dtLogSpriteFile.Count > 0)
                    {
                        // The content of the first "_gaga_autosprite" row is used as the path
                        // prefix for the generated stylesheet. Nothing is written when no such row
                        // exists.
                        TALVANEX.FileOperator.WriteCss(dtLogSpriteFile[0].content + "_gaga_autosprite.css", strCodeSprite.ToString());
                    }

                    //切片前的HTML文件列表
                    GagaDataSet.logDataTable dtLogSliceFileHtml = logAdapter.GetLogByType("_gaga_slice_file");
                    string strSlice5HtmlList = String.Empty;
                    foreach (GagaDataSet.logRow LogSliceHtmlList in dtLogSliceFileHtml)
                    {
                        // Each "_gaga_slice_file" row becomes one empty s element whose class is
                        // the row content.
                        strSlice5HtmlList = strSlice5HtmlList + "<s class=\"" + LogSliceHtmlList.content + "\"></s>";
                    }
                    // The test page links the generated stylesheet by name and shows each s
                    // element as an inline block on a black background.
                    strSlice5HtmlList = "<!DOCTYPE html><html><head><meta content=\"text/html; charset=utf-8\" http-equiv=\"Content-Type\"><title>CssGaga AutoSprite Test</title><link rel=\"stylesheet\" href=\"_gaga_autosprite.css\"><style>html{background-color:black}s{display:inline-block;overflow:hidden;vertical-align:top}</style></head><body>" + strSlice5HtmlList + "</body></html>";
                    if (dtLogSpriteFile.Count > 0)
                    {
                        // The page goes next to the stylesheet, under the same prefix and the same
                        // condition.
                        TALVANEX.FileOperator.WriteHtml(dtLogSpriteFile[0].content + "_gaga_autosprite.htm", strSlice5HtmlList);
                    }
                }
            }

            GagaDataSet.logDataTable dtLogFileList = logAdapter.GetLogByType("filelist");
            if (dtLogFileList.Count > 0)
            {
                System.Text.StringBuilder strFileList = new System.Text.StringBuilder();

                // Removes duplicate paths and keeps the order in which each first appears.
                ArrayList alTempArray = new ArrayList();
                foreach (GagaDataSet.logRow LogFileList in dtLogFileList)
                {
                    if (!alTempArray.Contains(LogFileList.content))
                    {
                        alTempArray.Add(LogFileList.content);
                    }
                }
                string strTempString = string.Empty;
                foreach (string str in alTempArray)
                {
                    strTempString = strTempString + str + "\r\n";
                }
                strTempString = strTempString.Trim();
                // With pathSource P and webSiteUrl U, the path P\css\a.css becomes U/css/a.css.
                // The replace is case-sensitive, so a path written with different casing keeps its
                // local form.
                strFileList.Append("\r\n\r\n网址列表：\r\n" + strTempString.Replace(TALVANEX.FileOperator.ReadConfig("pathSource"), TALVANEX.FileOperator.ReadConfig("webSiteUrl")).Replace("\\", "/"));

                // ReportTxtAll receives the raw list of local paths, not the URL form built above.
                strFileList.Append(TALVANEX.StringOperator.ReportTxtAll(strTempString));
                AppendText(strFileList.ToString());
            }
            GagaDataSet.logDataTable dtLogWarn = logAdapter.GetLogByType("warn");
            if (dtLogWarn.Count > 0)
            {
                System.Text.StringBuilder strWarn = new System.Text.StringBuilder();
                foreach (GagaDataSet.logRow LogWarn in dtLogWarn)
                {
                    strWarn.Append("\r\n" + LogWarn.content);
                }
                AppendText("\r\n\r\n警告：" + strWarn.ToString());
            }
            AppendText("\r\n");

            GagaDataSet.logDataTable dtLogError = logAdapter.GetLogByType("error");
            if (dtLogError.Count > 0)
            {
                StringBuilder strError = new StringBuilder();
                foreach (GagaDataSet.logRow LogError in dtLogError)
                {
                    strError.Append("\r\n" + LogError.content);
                }
                // TopMost is switched off so the error box is not covered by the form. It is
                // switched back on unless the setting is "0", as at startup.
                this.TopMost = false;
                // The message box is modal, so the TopMost restore and the save-session link wait
                // until it is closed.
                MessageBox.Show(strError.ToString().Trim(), "错误");
                if (TALVANEX.FileOperator.ReadConfig("chkTopMost") != "0")
                {
                    this.TopMost = true;
                }
            }
            // Shown after every completed run, including failed ones, so last.log can be saved.
            this.lnkSaveSession.Visible = true;
        }
        #endregion
        #endregion

        #region け 改变界面
        //改变界面显示
        delegate void ChangeProgressCallback(int percent);
        /// <summary>
        /// Invoke is synchronous, so the worker waits while the UI updates the progress bar or
        /// title.
        /// </summary>
        private void ChangeProgress(int percent)
        {
            if (this.InvokeRequired)
            {
                ChangeProgressCallback d = new ChangeProgressCallback(ChangeProgress);
                base.Invoke(d, new object[] { percent });
            }
            else
            {
                // Systems from version 6.1 on get taskbar progress. All others show the percentage
                // in the window title.
                if (System.Environment.OSVersion.Version >= new Version(6, 1))
                {
                    this.windows7ProgressBar.ShowInTaskbar = true;
                    // The values run from 1 to 100, as reported by DoWork.
                    this.windows7ProgressBar.Value = percent;
                    this.windows7ProgressBar.State = wyDay.Controls.ProgressBarState.Normal;
                }
                else
                {
                    this.Text = "(" + percent.ToString() + "%) " + strFormTitle;
                }
            }
        }
        //输出
        delegate void AppendTextCallback(string msg);
        /// <summary>
        /// Invoke blocks until the text is appended, so the output appears in the same order as the
        /// worker's calls.
        /// </summary>
        private void AppendText(string msg)
        {
            if (this.txtMain.InvokeRequired)
            {
                AppendTextCallback d = new AppendTextCallback(AppendText);
                base.Invoke(d, new object[] { msg });
            }
            else
            {
                txtMain.AppendText(msg);
            }
        }
        /// <summary>
        /// Called from RunWorkerCompleted, which runs on the UI thread, so the visibility is set
        /// directly.
        /// </summary>
        private void ShowLoading(bool show)
        {
            if (this.pbLoading.InvokeRequired)
            {
                AppendTextCallback d = new AppendTextCallback(AppendText);
                base.Invoke(d, new object[] { show });
            }
            else
            {
                this.pbLoading.Visible = show;
            }
        }
        #endregion
        #region け 记录配置信息
        /// <summary>
        /// Each handler in this region stores "1" or "0" under the checkbox's own name. That is the
        /// key the constructor reads at startup and the worker reads during a run.
        /// </summary>
        private void chkBreakLine_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkBreakLine.Checked)
            {
                TALVANEX.FileOperator.WriteConfig("chkBreakLine", "1");
            }
            else
            {
                TALVANEX.FileOperator.WriteConfig("chkBreakLine", "0");
            }
        }
        /// <summary>
        /// The key names chkDest1 to chkDest7 match the names the constructor builds as "chkDest"
        /// plus the index.
        /// </summary>
        private void chkDest1_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDest1.Checked)
            {
                TALVANEX.FileOperator.WriteConfig("chkDest1", "1");
            }
            else
            {
                TALVANEX.FileOperator.WriteConfig("chkDest1", "0");
            }
        }
        private void chkDest2_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDest2.Checked)
            {
                TALVANEX.FileOperator.WriteConfig("chkDest2", "1");
            }
            else
            {
                TALVANEX.FileOperator.WriteConfig("chkDest2", "0");
            }
        }
        private void chkDest3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkDest3.Checked)
            {
                TALVANEX.FileOperator.WriteConfig("chkDest3", "1");
            }
            else
            {
                TALVANEX.FileOperator.WriteConfig("chkDest3", "0");
            }
        }
        private void chkDest4_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDest4.Checked)
            {
                TALVANEX.FileOperator.WriteConfig("chkDest4", "1");
            }
            else
            {
                TALVANEX.FileOperator.WriteConfig("chkDest4", "0");
            }
        }
        private void chkDest5_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDest5.Checked)
            {
                TALVANEX.FileOperator.WriteConfig("chkDest5", "1");
            }
            else
            {
                TALVANEX.FileOperator.WriteConfig("chkDest5", "0");
            }
        }
        private void chkDest6_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDest6.Checked)
            {
                TALVANEX.FileOperator.WriteConfig("chkDest6", "1");
            }
            else
            {
                TALVANEX.FileOperator.WriteConfig("chkDest6", "0");
            }
        }
        private void chkDest7_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDest7.Checked)
            {
                TALVANEX.FileOperator.WriteConfig("chkDest7", "1");
            }
            else
            {
                TALVANEX.FileOperator.WriteConfig("chkDest7", "0");
            }
        }

        /// <summary>
        /// Gray disables DataURI and skin but leaves them ticked, so their stored values stay "1"
        /// while greyed out.
        /// </summary>
        private void chkGray_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkGray.Checked)
            {
                this.chkDataURI.Enabled = false;
                this.chkSkin.Enabled = false;
                TALVANEX.FileOperator.WriteConfig("chkGray", "1");
            }
            else
            {
                this.chkDataURI.Enabled = true;
                this.chkSkin.Enabled = true;
                TALVANEX.FileOperator.WriteConfig("chkGray", "0");
            }
        }
        private void chkDataURI_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkDataURI.Checked)
            {
                TALVANEX.FileOperator.WriteConfig("chkDataURI", "1");
            }
            else
            {
                TALVANEX.FileOperator.WriteConfig("chkDataURI", "0");
            }
        }
        private void chkGetImage_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkGetImage.Checked)
            {
                TALVANEX.FileOperator.WriteConfig("chkGetImage", "1");
            }
            else
            {
                TALVANEX.FileOperator.WriteConfig("chkGetImage", "0");
            }
        }
        private void chkSprite_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkSprite.Checked)
            {
                TALVANEX.FileOperator.WriteConfig("chkSprite", "1");
            }
            else
            {
                TALVANEX.FileOperator.WriteConfig("chkSprite", "0");
            }
        }
        private void chkSkin_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkSkin.Checked)
            {
                TALVANEX.FileOperator.WriteConfig("chkSkin", "1");
            }
            else
            {
                TALVANEX.FileOperator.WriteConfig("chkSkin", "0");
            }
        }
        #endregion
        private void btn1_Click(object sender, EventArgs e)
        {
            // The dialog opens at the current source path.
            folderBrowserDialog1.SelectedPath = this.txtSource.Text;

            DialogResult result = folderBrowserDialog1.ShowDialog();
            // Cancel or an empty selection leaves the stored source path as it was.
            if (result == DialogResult.OK)
            {
                string foldPath = folderBrowserDialog1.SelectedPath;
                if (!String.IsNullOrEmpty(foldPath))
                {
                    TALVANEX.FileOperator.WriteConfig("pathSource", foldPath);
                    // Setting Text fires txtSource_TextChanged, which writes the path a second
                    // time in trimmed form.
                    this.txtSource.Text = foldPath;
                }
            }
        }
        #region け 文件路径处理
        private void txtSource_TextChanged(object sender, EventArgs e)
        {
            string strPathSource = txtSource.Text.Trim().TrimEnd('/').TrimEnd('\\');

            // An empty or whitespace-only box is not saved, so clearing it keeps the previous
            // pathSource.
            if (!String.IsNullOrEmpty(strPathSource))
            {
                TALVANEX.FileOperator.WriteConfig("pathSource", strPathSource);
            }
        }
        #endregion

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Records the running version in update\current.txt on every close.
            TALVANEX.FileOperator.WriteFile(Environment.CurrentDirectory + "\\update\\current.txt", TALVANEX.StringOperator.strVersion());
            //更换Ionic.Zip.dll
            if (!System.IO.File.Exists(Environment.CurrentDirectory + "\\Ionic.Zip.dll") && System.IO.File.Exists(Environment.CurrentDirectory + "\\update\\Ionic.Zip.dll"))
            {
                System.IO.File.Copy(Environment.CurrentDirectory + "\\update\\Ionic.Zip.dll", Environment.CurrentDirectory + "\\Ionic.Zip.dll", true);
            }
            //升级Update.exe
            if (System.IO.File.Exists(Environment.CurrentDirectory + "\\update\\Update.exe"))
            {
                System.IO.File.Copy(Environment.CurrentDirectory + "\\update\\Update.exe", Environment.CurrentDirectory + "\\Update.exe", true);
                System.IO.File.Delete(Environment.CurrentDirectory + "\\update\\Update.exe");
            }
            //启动更新程序
            else if (System.IO.File.Exists(Environment.CurrentDirectory + "\\Update.exe"))
            {
                // Started by relative name, so it resolves against the working directory used
                // throughout this form.
                System.Diagnostics.Process.Start("Update.exe");
            }
        }

        private void chkSuffix_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkSuffix.Checked)
            {
                TALVANEX.FileOperator.WriteConfig("chkSuffix", "1");
            }
            else
            {
                TALVANEX.FileOperator.WriteConfig("chkSuffix", "0");
            }
        }

        private void chkCopyImg_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkCopyImg.Checked)
            {
                TALVANEX.FileOperator.WriteConfig("chkCopyImg", "1");
            }
            else
            {
                TALVANEX.FileOperator.WriteConfig("chkCopyImg", "0");
            }
        }
        private void chkAbsolutePath_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkAbsolutePath.Checked)
            {
                TALVANEX.FileOperator.WriteConfig("chkAbsolutePath", "1");
            }
            else
            {
                TALVANEX.FileOperator.WriteConfig("chkAbsolutePath", "0");
            }
        }

        /// <summary>
        /// When this is "1", DoWork skips deleting the generated temp folders.
        /// </summary>
        private void chkTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkTemp.Checked)
            {
                TALVANEX.FileOperator.WriteConfig("chkTemp", "1");
            }
            else
            {
                TALVANEX.FileOperator.WriteConfig("chkTemp", "0");
            }
        }

        /// <summary>
        /// Converting to jpg disables the CSS and gray groups, but the copy targets stay enabled.
        /// Because the constructor ticks this box from the config, the groups also start disabled
        /// when the saved value is "1".
        /// </summary>
        private void chkToJpg_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkToJpg.Checked)
            {
                TALVANEX.FileOperator.WriteConfig("chkToJpg", "1");
                groupCss.Enabled = false;
                groupGray.Enabled = false;
            }
            else
            {
                TALVANEX.FileOperator.WriteConfig("chkToJpg", "0");
                groupCss.Enabled = true;
                groupGray.Enabled = true;
            }
        }

        private void chkJpgHd_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkJpgHd.Checked)
            {
                TALVANEX.FileOperator.WriteConfig("chkJpgHd", "1");
            }
            else
            {
                TALVANEX.FileOperator.WriteConfig("chkJpgHd", "0");
            }
        }

        private void chkCheckImport_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkCheckImport.Checked)
            {
                TALVANEX.FileOperator.WriteConfig("chkCheckImport", "1");
            }
            else
            {
                TALVANEX.FileOperator.WriteConfig("chkCheckImport", "0");
            }
        }

        //切换到更多选项
        private void lnkMore_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Both panels sit at the same position, so only one is visible at a time.
            this.panelSetting.Visible = false;
            this.panelMore.Visible = true;
        }

        //返回到设置界面
        private void lnkBack_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.panelSetting.Visible = true;
            this.panelMore.Visible = false;
        }

        //保存当前会话
        private void lnkSaveSession_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string strFromPath = Environment.CurrentDirectory + "\\last.log";
            if (System.IO.File.Exists(strFromPath))
            {
                // The copy goes to the desktop with the strDateTime value in its name.
                string strToPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + "\\CssGagaSession" + TALVANEX.StringOperator.strDateTime() + ".log";
                // File.Copy is called without overwrite, so it throws if a file with that name
                // already exists.
                System.IO.File.Copy(strFromPath, strToPath);
                // The link is hidden after one save and appears again after the next run.
                this.lnkSaveSession.Visible = false;
            }
        }

        /// <summary>
        /// Stores the iPhone option the same way, under the key chkiPhone.
        /// </summary>
        private void chkiPhone_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkiPhone.Checked)
            {
                TALVANEX.FileOperator.WriteConfig("chkiPhone", "1");
            }
            else
            {
                TALVANEX.FileOperator.WriteConfig("chkiPhone", "0");
            }
        }
    }
}
