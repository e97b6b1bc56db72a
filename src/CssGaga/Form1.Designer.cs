namespace CssGaga
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.windows7ProgressBar = new wyDay.Controls.Windows7ProgressBar();
            this.txtMain = new System.Windows.Forms.TextBox();
            this.chkDest1 = new System.Windows.Forms.CheckBox();
            this.chkDest2 = new System.Windows.Forms.CheckBox();
            this.chkBreakLine = new System.Windows.Forms.CheckBox();
            this.chkDest3 = new System.Windows.Forms.CheckBox();
            this.groupCopy = new System.Windows.Forms.GroupBox();
            this.chkTemp = new System.Windows.Forms.CheckBox();
            this.chkDest7 = new System.Windows.Forms.CheckBox();
            this.chkDest6 = new System.Windows.Forms.CheckBox();
            this.chkDest5 = new System.Windows.Forms.CheckBox();
            this.chkDest4 = new System.Windows.Forms.CheckBox();
            this.chkDataURI = new System.Windows.Forms.CheckBox();
            this.chkSprite = new System.Windows.Forms.CheckBox();
            this.groupCss = new System.Windows.Forms.GroupBox();
            this.chkCheckImport = new System.Windows.Forms.CheckBox();
            this.chkAbsolutePath = new System.Windows.Forms.CheckBox();
            this.chkCopyImg = new System.Windows.Forms.CheckBox();
            this.chkSuffix = new System.Windows.Forms.CheckBox();
            this.chkSkin = new System.Windows.Forms.CheckBox();
            this.chkGetImage = new System.Windows.Forms.CheckBox();
            this.chkGray = new System.Windows.Forms.CheckBox();
            this.groupGray = new System.Windows.Forms.GroupBox();
            this.txtSource = new System.Windows.Forms.TextBox();
            this.btn1 = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.chkJpgHd = new System.Windows.Forms.CheckBox();
            this.chkiPhone = new System.Windows.Forms.CheckBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.pbLoading = new System.Windows.Forms.PictureBox();
            this.groupPicture = new System.Windows.Forms.GroupBox();
            this.chkToJpg = new System.Windows.Forms.CheckBox();
            this.panelSetting = new System.Windows.Forms.Panel();
            this.lnkSaveSession = new System.Windows.Forms.LinkLabel();
            this.lnkMore = new System.Windows.Forms.LinkLabel();
            this.panelMore = new System.Windows.Forms.Panel();
            this.lnkBack = new System.Windows.Forms.LinkLabel();
            this.groupCopy.SuspendLayout();
            this.groupCss.SuspendLayout();
            this.groupGray.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).BeginInit();
            this.groupPicture.SuspendLayout();
            this.panelSetting.SuspendLayout();
            this.panelMore.SuspendLayout();
            this.SuspendLayout();
            // 
            // windows7ProgressBar
            // 
            this.windows7ProgressBar.ContainerControl = this;
            this.windows7ProgressBar.Location = new System.Drawing.Point(12, 257);
            this.windows7ProgressBar.MarqueeAnimationSpeed = 50;
            this.windows7ProgressBar.Name = "windows7ProgressBar";
            this.windows7ProgressBar.Size = new System.Drawing.Size(274, 16);
            this.windows7ProgressBar.TabIndex = 0;
            // 
            // txtMain
            // 
            this.txtMain.AllowDrop = true;
            this.txtMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMain.BackColor = System.Drawing.Color.White;
            this.txtMain.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMain.Location = new System.Drawing.Point(0, 28);
            this.txtMain.Margin = new System.Windows.Forms.Padding(0);
            this.txtMain.Multiline = true;
            this.txtMain.Name = "txtMain";
            this.txtMain.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMain.Size = new System.Drawing.Size(456, 378);
            this.txtMain.TabIndex = 0;
            this.txtMain.DragDrop += new System.Windows.Forms.DragEventHandler(this.obj_DragDrop);
            this.txtMain.DragEnter += new System.Windows.Forms.DragEventHandler(this.obj_DragEnter);
            // 
            // chkDest1
            // 
            this.chkDest1.AutoSize = true;
            this.chkDest1.Location = new System.Drawing.Point(9, 36);
            this.chkDest1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.chkDest1.Name = "chkDest1";
            this.chkDest1.Size = new System.Drawing.Size(54, 16);
            this.chkDest1.TabIndex = 21;
            this.chkDest1.Text = "目标1";
            this.chkDest1.UseVisualStyleBackColor = true;
            this.chkDest1.CheckedChanged += new System.EventHandler(this.chkDest1_CheckedChanged);
            // 
            // chkDest2
            // 
            this.chkDest2.AutoSize = true;
            this.chkDest2.Location = new System.Drawing.Point(9, 55);
            this.chkDest2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.chkDest2.Name = "chkDest2";
            this.chkDest2.Size = new System.Drawing.Size(54, 16);
            this.chkDest2.TabIndex = 22;
            this.chkDest2.Text = "目标2";
            this.chkDest2.UseVisualStyleBackColor = true;
            this.chkDest2.CheckedChanged += new System.EventHandler(this.chkDest2_CheckedChanged);
            // 
            // chkBreakLine
            // 
            this.chkBreakLine.AutoSize = true;
            this.chkBreakLine.Location = new System.Drawing.Point(9, 17);
            this.chkBreakLine.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.chkBreakLine.Name = "chkBreakLine";
            this.chkBreakLine.Size = new System.Drawing.Size(48, 16);
            this.chkBreakLine.TabIndex = 7;
            this.chkBreakLine.Text = "换行";
            this.toolTip1.SetToolTip(this.chkBreakLine, "不选则全部压为一行");
            this.chkBreakLine.UseVisualStyleBackColor = true;
            this.chkBreakLine.CheckedChanged += new System.EventHandler(this.chkBreakLine_CheckedChanged);
            // 
            // chkDest3
            // 
            this.chkDest3.AutoSize = true;
            this.chkDest3.Location = new System.Drawing.Point(9, 74);
            this.chkDest3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.chkDest3.Name = "chkDest3";
            this.chkDest3.Size = new System.Drawing.Size(54, 16);
            this.chkDest3.TabIndex = 23;
            this.chkDest3.Text = "目标3";
            this.chkDest3.UseVisualStyleBackColor = true;
            this.chkDest3.CheckedChanged += new System.EventHandler(this.chkDest3_CheckedChanged);
            // 
            // groupCopy
            // 
            this.groupCopy.BackColor = System.Drawing.Color.Transparent;
            this.groupCopy.Controls.Add(this.chkTemp);
            this.groupCopy.Controls.Add(this.chkDest7);
            this.groupCopy.Controls.Add(this.chkDest6);
            this.groupCopy.Controls.Add(this.chkDest5);
            this.groupCopy.Controls.Add(this.chkDest4);
            this.groupCopy.Controls.Add(this.chkDest1);
            this.groupCopy.Controls.Add(this.chkDest3);
            this.groupCopy.Controls.Add(this.chkDest2);
            this.groupCopy.Location = new System.Drawing.Point(6, 205);
            this.groupCopy.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.groupCopy.Name = "groupCopy";
            this.groupCopy.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.groupCopy.Size = new System.Drawing.Size(108, 174);
            this.groupCopy.TabIndex = 20;
            this.groupCopy.TabStop = false;
            this.groupCopy.Text = "生成到";
            // 
            // chkTemp
            // 
            this.chkTemp.AutoSize = true;
            this.chkTemp.Location = new System.Drawing.Point(9, 17);
            this.chkTemp.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.chkTemp.Name = "chkTemp";
            this.chkTemp.Size = new System.Drawing.Size(72, 16);
            this.chkTemp.TabIndex = 28;
            this.chkTemp.Text = "临时目录";
            this.chkTemp.UseVisualStyleBackColor = true;
            this.chkTemp.CheckedChanged += new System.EventHandler(this.chkTemp_CheckedChanged);
            // 
            // chkDest7
            // 
            this.chkDest7.AutoSize = true;
            this.chkDest7.Location = new System.Drawing.Point(9, 150);
            this.chkDest7.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.chkDest7.Name = "chkDest7";
            this.chkDest7.Size = new System.Drawing.Size(54, 16);
            this.chkDest7.TabIndex = 27;
            this.chkDest7.Text = "目标7";
            this.chkDest7.UseVisualStyleBackColor = true;
            this.chkDest7.CheckedChanged += new System.EventHandler(this.chkDest7_CheckedChanged);
            // 
            // chkDest6
            // 
            this.chkDest6.AutoSize = true;
            this.chkDest6.Location = new System.Drawing.Point(9, 131);
            this.chkDest6.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.chkDest6.Name = "chkDest6";
            this.chkDest6.Size = new System.Drawing.Size(54, 16);
            this.chkDest6.TabIndex = 26;
            this.chkDest6.Text = "目标6";
            this.chkDest6.UseVisualStyleBackColor = true;
            this.chkDest6.CheckedChanged += new System.EventHandler(this.chkDest6_CheckedChanged);
            // 
            // chkDest5
            // 
            this.chkDest5.AutoSize = true;
            this.chkDest5.Location = new System.Drawing.Point(9, 112);
            this.chkDest5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.chkDest5.Name = "chkDest5";
            this.chkDest5.Size = new System.Drawing.Size(54, 16);
            this.chkDest5.TabIndex = 25;
            this.chkDest5.Text = "目标5";
            this.chkDest5.UseVisualStyleBackColor = true;
            this.chkDest5.CheckedChanged += new System.EventHandler(this.chkDest5_CheckedChanged);
            // 
            // chkDest4
            // 
            this.chkDest4.AutoSize = true;
            this.chkDest4.Location = new System.Drawing.Point(9, 93);
            this.chkDest4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.chkDest4.Name = "chkDest4";
            this.chkDest4.Size = new System.Drawing.Size(54, 16);
            this.chkDest4.TabIndex = 24;
            this.chkDest4.Text = "目标4";
            this.chkDest4.UseVisualStyleBackColor = true;
            this.chkDest4.CheckedChanged += new System.EventHandler(this.chkDest4_CheckedChanged);
            // 
            // chkDataURI
            // 
            this.chkDataURI.AutoSize = true;
            this.chkDataURI.Location = new System.Drawing.Point(9, 74);
            this.chkDataURI.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.chkDataURI.Name = "chkDataURI";
            this.chkDataURI.Size = new System.Drawing.Size(66, 16);
            this.chkDataURI.TabIndex = 15;
            this.chkDataURI.Text = "DataURI";
            this.toolTip1.SetToolTip(this.chkDataURI, "合并base64目录下的图片到css中");
            this.chkDataURI.UseVisualStyleBackColor = true;
            this.chkDataURI.CheckedChanged += new System.EventHandler(this.chkDataURI_CheckedChanged);
            // 
            // chkSprite
            // 
            this.chkSprite.AutoSize = true;
            this.chkSprite.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkSprite.Location = new System.Drawing.Point(9, 36);
            this.chkSprite.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.chkSprite.Name = "chkSprite";
            this.chkSprite.Size = new System.Drawing.Size(84, 16);
            this.chkSprite.TabIndex = 10;
            this.chkSprite.Text = "AutoSprite";
            this.chkSprite.UseVisualStyleBackColor = true;
            this.chkSprite.CheckedChanged += new System.EventHandler(this.chkSprite_CheckedChanged);
            // 
            // groupCss
            // 
            this.groupCss.BackColor = System.Drawing.Color.Transparent;
            this.groupCss.Controls.Add(this.chkCheckImport);
            this.groupCss.Controls.Add(this.chkAbsolutePath);
            this.groupCss.Controls.Add(this.chkCopyImg);
            this.groupCss.Controls.Add(this.chkSuffix);
            this.groupCss.Controls.Add(this.chkDataURI);
            this.groupCss.Controls.Add(this.chkSprite);
            this.groupCss.Controls.Add(this.chkSkin);
            this.groupCss.Controls.Add(this.chkGetImage);
            this.groupCss.Controls.Add(this.chkBreakLine);
            this.groupCss.Location = new System.Drawing.Point(6, 6);
            this.groupCss.Margin = new System.Windows.Forms.Padding(0);
            this.groupCss.Name = "groupCss";
            this.groupCss.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.groupCss.Size = new System.Drawing.Size(108, 193);
            this.groupCss.TabIndex = 6;
            this.groupCss.TabStop = false;
            this.groupCss.Text = "CSS";
            // 
            // chkCheckImport
            // 
            this.chkCheckImport.AutoSize = true;
            this.chkCheckImport.Location = new System.Drawing.Point(9, 169);
            this.chkCheckImport.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.chkCheckImport.Name = "chkCheckImport";
            this.chkCheckImport.Size = new System.Drawing.Size(84, 16);
            this.chkCheckImport.TabIndex = 19;
            this.chkCheckImport.Text = "检查关联性";
            this.toolTip1.SetToolTip(this.chkCheckImport, "当前css若被其他其他文件调用则一并处理");
            this.chkCheckImport.UseVisualStyleBackColor = true;
            this.chkCheckImport.CheckedChanged += new System.EventHandler(this.chkCheckImport_CheckedChanged);
            // 
            // chkAbsolutePath
            // 
            this.chkAbsolutePath.AutoSize = true;
            this.chkAbsolutePath.Location = new System.Drawing.Point(9, 131);
            this.chkAbsolutePath.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.chkAbsolutePath.Name = "chkAbsolutePath";
            this.chkAbsolutePath.Size = new System.Drawing.Size(96, 16);
            this.chkAbsolutePath.TabIndex = 18;
            this.chkAbsolutePath.Text = "转为绝对路径";
            this.toolTip1.SetToolTip(this.chkAbsolutePath, "支持AutoSprite及同步资源所涉及的目录");
            this.chkAbsolutePath.UseVisualStyleBackColor = true;
            this.chkAbsolutePath.CheckedChanged += new System.EventHandler(this.chkAbsolutePath_CheckedChanged);
            // 
            // chkCopyImg
            // 
            this.chkCopyImg.AutoSize = true;
            this.chkCopyImg.Location = new System.Drawing.Point(9, 112);
            this.chkCopyImg.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.chkCopyImg.Name = "chkCopyImg";
            this.chkCopyImg.Size = new System.Drawing.Size(72, 16);
            this.chkCopyImg.TabIndex = 17;
            this.chkCopyImg.Text = "同步资源";
            this.toolTip1.SetToolTip(this.chkCopyImg, "将css中调用的文件同步到目标环境\r\n仅支持当前目录下的img|image|images|absolute目录(包含子目录)\r\n及未DataURI的base64目录");
            this.chkCopyImg.UseVisualStyleBackColor = true;
            this.chkCopyImg.CheckedChanged += new System.EventHandler(this.chkCopyImg_CheckedChanged);
            // 
            // chkSuffix
            // 
            this.chkSuffix.AutoSize = true;
            this.chkSuffix.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkSuffix.Location = new System.Drawing.Point(9, 55);
            this.chkSuffix.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.chkSuffix.Name = "chkSuffix";
            this.chkSuffix.Size = new System.Drawing.Size(60, 16);
            this.chkSuffix.TabIndex = 16;
            this.chkSuffix.Text = "时间戳";
            this.toolTip1.SetToolTip(this.chkSuffix, "对调用方式为url(...)的资源添加时间戳\r\n格式为max_age=419419419&d=06071145");
            this.chkSuffix.UseVisualStyleBackColor = true;
            this.chkSuffix.CheckedChanged += new System.EventHandler(this.chkSuffix_CheckedChanged);
            // 
            // chkSkin
            // 
            this.chkSkin.AutoSize = true;
            this.chkSkin.Location = new System.Drawing.Point(9, 93);
            this.chkSkin.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.chkSkin.Name = "chkSkin";
            this.chkSkin.Size = new System.Drawing.Size(72, 16);
            this.chkSkin.TabIndex = 11;
            this.chkSkin.Text = "皮肤1toN";
            this.chkSkin.UseVisualStyleBackColor = true;
            this.chkSkin.CheckedChanged += new System.EventHandler(this.chkSkin_CheckedChanged);
            // 
            // chkGetImage
            // 
            this.chkGetImage.AutoSize = true;
            this.chkGetImage.Location = new System.Drawing.Point(9, 150);
            this.chkGetImage.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.chkGetImage.Name = "chkGetImage";
            this.chkGetImage.Size = new System.Drawing.Size(72, 16);
            this.chkGetImage.TabIndex = 12;
            this.chkGetImage.Text = "抽取图片";
            this.toolTip1.SetToolTip(this.chkGetImage, "将css中调用的图片抽取出来\r\n并替换css中的图片路径为抽取后的新路径");
            this.chkGetImage.UseVisualStyleBackColor = true;
            this.chkGetImage.CheckedChanged += new System.EventHandler(this.chkGetImage_CheckedChanged);
            // 
            // chkGray
            // 
            this.chkGray.AutoSize = true;
            this.chkGray.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkGray.Location = new System.Drawing.Point(9, 17);
            this.chkGray.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.chkGray.Name = "chkGray";
            this.chkGray.Size = new System.Drawing.Size(48, 16);
            this.chkGray.TabIndex = 18;
            this.chkGray.Text = "去色";
            this.toolTip1.SetToolTip(this.chkGray, "对css中的色值进行替换，生成为：*.gray.css\r\n对图片进行去色，生成位置为当前目录下的gray文件夹\r\n同时勾选 抽取图片 可实现一键去色");
            this.chkGray.UseVisualStyleBackColor = true;
            this.chkGray.CheckedChanged += new System.EventHandler(this.chkGray_CheckedChanged);
            // 
            // groupGray
            // 
            this.groupGray.BackColor = System.Drawing.Color.Transparent;
            this.groupGray.Controls.Add(this.chkGray);
            this.groupGray.Location = new System.Drawing.Point(6, 88);
            this.groupGray.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.groupGray.Name = "groupGray";
            this.groupGray.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.groupGray.Size = new System.Drawing.Size(108, 41);
            this.groupGray.TabIndex = 17;
            this.groupGray.TabStop = false;
            this.groupGray.Text = "CSS/图片";
            // 
            // txtSource
            // 
            this.txtSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSource.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtSource.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
            this.txtSource.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSource.Location = new System.Drawing.Point(3, 3);
            this.txtSource.Name = "txtSource";
            this.txtSource.Size = new System.Drawing.Size(410, 22);
            this.txtSource.TabIndex = 1;
            this.toolTip1.SetToolTip(this.txtSource, "源路径");
            this.txtSource.TextChanged += new System.EventHandler(this.txtSource_TextChanged);
            // 
            // btn1
            // 
            this.btn1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn1.Location = new System.Drawing.Point(416, 2);
            this.btn1.Margin = new System.Windows.Forms.Padding(0);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(40, 23);
            this.btn1.TabIndex = 2;
            this.btn1.Text = "...";
            this.toolTip1.SetToolTip(this.btn1, "浏览");
            this.btn1.UseVisualStyleBackColor = true;
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.Description = "请选择对应的源文件路径";
            this.folderBrowserDialog1.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // chkJpgHd
            // 
            this.chkJpgHd.AutoSize = true;
            this.chkJpgHd.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkJpgHd.Location = new System.Drawing.Point(9, 36);
            this.chkJpgHd.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.chkJpgHd.Name = "chkJpgHd";
            this.chkJpgHd.Size = new System.Drawing.Size(60, 16);
            this.chkJpgHd.TabIndex = 20;
            this.chkJpgHd.Text = "jpg HD";
            this.toolTip1.SetToolTip(this.chkJpgHd, "≈ PS 中的80");
            this.chkJpgHd.UseVisualStyleBackColor = true;
            this.chkJpgHd.CheckedChanged += new System.EventHandler(this.chkJpgHd_CheckedChanged);
            // 
            // chkiPhone
            // 
            this.chkiPhone.AutoSize = true;
            this.chkiPhone.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkiPhone.Location = new System.Drawing.Point(9, 55);
            this.chkiPhone.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.chkiPhone.Name = "chkiPhone";
            this.chkiPhone.Size = new System.Drawing.Size(60, 16);
            this.chkiPhone.TabIndex = 21;
            this.chkiPhone.Text = "iPhone";
            this.toolTip1.SetToolTip(this.chkiPhone, "*@2x.png -> *.png\r\n512*512 -> iPhone各尺寸的icon");
            this.chkiPhone.UseVisualStyleBackColor = true;
            this.chkiPhone.CheckedChanged += new System.EventHandler(this.chkiPhone_CheckedChanged);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // pbLoading
            // 
            this.pbLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbLoading.BackColor = System.Drawing.SystemColors.Window;
            this.pbLoading.Image = ((System.Drawing.Image)(resources.GetObject("pbLoading.Image")));
            this.pbLoading.Location = new System.Drawing.Point(392, 6);
            this.pbLoading.Margin = new System.Windows.Forms.Padding(0);
            this.pbLoading.Name = "pbLoading";
            this.pbLoading.Size = new System.Drawing.Size(16, 16);
            this.pbLoading.TabIndex = 21;
            this.pbLoading.TabStop = false;
            this.pbLoading.Visible = false;
            // 
            // groupPicture
            // 
            this.groupPicture.BackColor = System.Drawing.Color.Transparent;
            this.groupPicture.Controls.Add(this.chkiPhone);
            this.groupPicture.Controls.Add(this.chkJpgHd);
            this.groupPicture.Controls.Add(this.chkToJpg);
            this.groupPicture.Location = new System.Drawing.Point(6, 6);
            this.groupPicture.Margin = new System.Windows.Forms.Padding(0);
            this.groupPicture.Name = "groupPicture";
            this.groupPicture.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.groupPicture.Size = new System.Drawing.Size(108, 79);
            this.groupPicture.TabIndex = 19;
            this.groupPicture.TabStop = false;
            this.groupPicture.Text = "图片";
            // 
            // chkToJpg
            // 
            this.chkToJpg.AutoSize = true;
            this.chkToJpg.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkToJpg.Location = new System.Drawing.Point(9, 17);
            this.chkToJpg.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.chkToJpg.Name = "chkToJpg";
            this.chkToJpg.Size = new System.Drawing.Size(72, 16);
            this.chkToJpg.TabIndex = 18;
            this.chkToJpg.Text = "-> *.jpg";
            this.chkToJpg.UseVisualStyleBackColor = true;
            this.chkToJpg.CheckedChanged += new System.EventHandler(this.chkToJpg_CheckedChanged);
            // 
            // panelSetting
            // 
            this.panelSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSetting.Controls.Add(this.lnkSaveSession);
            this.panelSetting.Controls.Add(this.lnkMore);
            this.panelSetting.Controls.Add(this.groupCopy);
            this.panelSetting.Controls.Add(this.groupCss);
            this.panelSetting.Location = new System.Drawing.Point(456, 0);
            this.panelSetting.Margin = new System.Windows.Forms.Padding(0);
            this.panelSetting.Name = "panelSetting";
            this.panelSetting.Size = new System.Drawing.Size(125, 406);
            this.panelSetting.TabIndex = 23;
            // 
            // lnkSaveSession
            // 
            this.lnkSaveSession.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkSaveSession.AutoSize = true;
            this.lnkSaveSession.LinkColor = System.Drawing.Color.Black;
            this.lnkSaveSession.Location = new System.Drawing.Point(4, 387);
            this.lnkSaveSession.Name = "lnkSaveSession";
            this.lnkSaveSession.Size = new System.Drawing.Size(53, 12);
            this.lnkSaveSession.TabIndex = 22;
            this.lnkSaveSession.TabStop = true;
            this.lnkSaveSession.Text = "保存会话";
            this.lnkSaveSession.Visible = false;
            this.lnkSaveSession.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSaveSession_LinkClicked);
            // 
            // lnkMore
            // 
            this.lnkMore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkMore.AutoSize = true;
            this.lnkMore.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkMore.LinkColor = System.Drawing.SystemColors.ControlText;
            this.lnkMore.Location = new System.Drawing.Point(79, 385);
            this.lnkMore.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.lnkMore.Name = "lnkMore";
            this.lnkMore.Size = new System.Drawing.Size(38, 14);
            this.lnkMore.TabIndex = 21;
            this.lnkMore.TabStop = true;
            this.lnkMore.Text = "更多»";
            this.lnkMore.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lnkMore.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkMore_LinkClicked);
            // 
            // panelMore
            // 
            this.panelMore.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMore.Controls.Add(this.lnkBack);
            this.panelMore.Controls.Add(this.groupGray);
            this.panelMore.Controls.Add(this.groupPicture);
            this.panelMore.Location = new System.Drawing.Point(456, 0);
            this.panelMore.Margin = new System.Windows.Forms.Padding(0);
            this.panelMore.Name = "panelMore";
            this.panelMore.Size = new System.Drawing.Size(125, 406);
            this.panelMore.TabIndex = 24;
            this.panelMore.Visible = false;
            // 
            // lnkBack
            // 
            this.lnkBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkBack.AutoSize = true;
            this.lnkBack.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkBack.LinkColor = System.Drawing.SystemColors.ControlText;
            this.lnkBack.Location = new System.Drawing.Point(79, 385);
            this.lnkBack.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.lnkBack.Name = "lnkBack";
            this.lnkBack.Size = new System.Drawing.Size(38, 14);
            this.lnkBack.TabIndex = 21;
            this.lnkBack.TabStop = true;
            this.lnkBack.Text = "«返回";
            this.lnkBack.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lnkBack.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkBack_LinkClicked);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(576, 406);
            this.Controls.Add(this.panelMore);
            this.Controls.Add(this.panelSetting);
            this.Controls.Add(this.pbLoading);
            this.Controls.Add(this.btn1);
            this.Controls.Add(this.txtSource);
            this.Controls.Add(this.txtMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(444, 444);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.groupCopy.ResumeLayout(false);
            this.groupCopy.PerformLayout();
            this.groupCss.ResumeLayout(false);
            this.groupCss.PerformLayout();
            this.groupGray.ResumeLayout(false);
            this.groupGray.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).EndInit();
            this.groupPicture.ResumeLayout(false);
            this.groupPicture.PerformLayout();
            this.panelSetting.ResumeLayout(false);
            this.panelSetting.PerformLayout();
            this.panelMore.ResumeLayout(false);
            this.panelMore.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private wyDay.Controls.Windows7ProgressBar windows7ProgressBar;
        private System.Windows.Forms.TextBox txtMain;
        private System.Windows.Forms.CheckBox chkDest1;
        private System.Windows.Forms.CheckBox chkDest2;
        private System.Windows.Forms.CheckBox chkBreakLine;
        private System.Windows.Forms.CheckBox chkDest3;
        private System.Windows.Forms.GroupBox groupCopy;
        private System.Windows.Forms.GroupBox groupCss;
        private System.Windows.Forms.CheckBox chkGray;
        private System.Windows.Forms.GroupBox groupGray;
        private System.Windows.Forms.CheckBox chkDataURI;
        private System.Windows.Forms.CheckBox chkGetImage;
        private System.Windows.Forms.CheckBox chkSkin;
        private System.Windows.Forms.TextBox txtSource;
        private System.Windows.Forms.Button btn1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox chkDest4;
        private System.Windows.Forms.CheckBox chkDest5;
        private System.Windows.Forms.CheckBox chkSprite;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.PictureBox pbLoading;
        private System.Windows.Forms.CheckBox chkDest7;
        private System.Windows.Forms.CheckBox chkDest6;
        private System.Windows.Forms.CheckBox chkSuffix;
        private System.Windows.Forms.CheckBox chkCopyImg;
        private System.Windows.Forms.CheckBox chkAbsolutePath;
        private System.Windows.Forms.CheckBox chkTemp;
        private System.Windows.Forms.GroupBox groupPicture;
        private System.Windows.Forms.CheckBox chkToJpg;
        private System.Windows.Forms.CheckBox chkJpgHd;
        private System.Windows.Forms.Panel panelSetting;
        private System.Windows.Forms.LinkLabel lnkMore;
        private System.Windows.Forms.Panel panelMore;
        private System.Windows.Forms.LinkLabel lnkBack;
        private System.Windows.Forms.LinkLabel lnkSaveSession;
        private System.Windows.Forms.CheckBox chkCheckImport;
        private System.Windows.Forms.CheckBox chkiPhone;
    }
}
