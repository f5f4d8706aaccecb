namespace ZendaTix
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.pFirst = new System.Windows.Forms.Panel();
            installComponentCatalog = new System.Windows.Forms.CheckBox();
            this.pbTrimble = new System.Windows.Forms.PictureBox();
            this.lbWelcomeTsVersion = new System.Windows.Forms.Label();
            this.chbInstallRentalinToolBars = new System.Windows.Forms.CheckBox();
            this.pbRentalin = new System.Windows.Forms.PictureBox();
            this.pbTekla = new System.Windows.Forms.PictureBox();
            this.btnManual = new System.Windows.Forms.Button();
            this.lbSelectLanguage = new System.Windows.Forms.Label();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.lbWelcomeText = new System.Windows.Forms.Label();
            this.lbFirstLineSeparator = new System.Windows.Forms.Label();
            this.lbWelcome = new System.Windows.Forms.Label();
            this.lbFirstBottomLine = new System.Windows.Forms.Label();
            this.pFirstBottom = new System.Windows.Forms.Panel();
            lbCsLibraryAlreadyInstalled = new System.Windows.Forms.Label();
            this.btnRepair = new System.Windows.Forms.Button();
            this.btnFirstClose = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.pSecond = new System.Windows.Forms.Panel();
            this.lbMessages = new System.Windows.Forms.ListBox();
            this.lbProgressText = new System.Windows.Forms.Label();
            this.lbProgressHeader = new System.Windows.Forms.Label();
            this.lbSecondLineSeparator = new System.Windows.Forms.Label();
            this.lbSecondBottomLine = new System.Windows.Forms.Label();
            this.pSecondBottom = new System.Windows.Forms.Panel();
            this.btnSecondClose = new System.Windows.Forms.Button();
            this.backgroundWorkerInstall = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerUninstall = new System.ComponentModel.BackgroundWorker();
            this.pFirst.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTrimble)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRentalin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTekla)).BeginInit();
            this.pFirstBottom.SuspendLayout();
            this.pSecond.SuspendLayout();
            this.pSecondBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pFirst
            // 
            this.pFirst.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pFirst.BackgroundImage")));
            this.pFirst.Controls.Add(installComponentCatalog);
            this.pFirst.Controls.Add(this.pbTrimble);
            this.pFirst.Controls.Add(this.lbWelcomeTsVersion);
            this.pFirst.Controls.Add(this.chbInstallRentalinToolBars);
            this.pFirst.Controls.Add(this.pbRentalin);
            this.pFirst.Controls.Add(this.pbTekla);
            this.pFirst.Controls.Add(this.btnManual);
            this.pFirst.Controls.Add(this.lbSelectLanguage);
            this.pFirst.Controls.Add(this.cmbLanguage);
            this.pFirst.Controls.Add(this.lbWelcomeText);
            this.pFirst.Controls.Add(this.lbFirstLineSeparator);
            this.pFirst.Controls.Add(this.lbWelcome);
            this.pFirst.Controls.Add(this.lbFirstBottomLine);
            this.pFirst.Controls.Add(this.pFirstBottom);
            this.pFirst.Dock = System.Windows.Forms.DockStyle.Top;
            this.pFirst.Location = new System.Drawing.Point(0, 0);
            this.pFirst.Name = "pFirst";
            this.pFirst.Size = new System.Drawing.Size(604, 359);
            this.pFirst.TabIndex = 6;
            // 
            // installComponentCatalog
            // 
            installComponentCatalog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            installComponentCatalog.AutoSize = true;
            installComponentCatalog.BackColor = System.Drawing.Color.Transparent;
            installComponentCatalog.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            installComponentCatalog.Location = new System.Drawing.Point(398, 299);
            installComponentCatalog.Name = "installComponentCatalog";
            installComponentCatalog.Size = new System.Drawing.Size(177, 17);
            installComponentCatalog.TabIndex = 40;
            installComponentCatalog.Text = "albl_Install_Component_Catalog";
            installComponentCatalog.UseVisualStyleBackColor = false;
            installComponentCatalog.Visible = false;
            // 
            // pbTrimble
            // 
            this.pbTrimble.BackColor = System.Drawing.Color.Transparent;
            this.pbTrimble.Image = ((System.Drawing.Image)(resources.GetObject("pbTrimble.Image")));
            this.pbTrimble.Location = new System.Drawing.Point(26, 17);
            this.pbTrimble.Name = "pbTrimble";
            this.pbTrimble.Size = new System.Drawing.Size(80, 30);
            this.pbTrimble.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbTrimble.TabIndex = 39;
            this.pbTrimble.TabStop = false;
            // 
            // lbWelcomeTsVersion
            // 
            this.lbWelcomeTsVersion.BackColor = System.Drawing.Color.Transparent;
            this.lbWelcomeTsVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbWelcomeTsVersion.Location = new System.Drawing.Point(54, 160);
            this.lbWelcomeTsVersion.Name = "lbWelcomeTsVersion";
            this.lbWelcomeTsVersion.Size = new System.Drawing.Size(497, 25);
            this.lbWelcomeTsVersion.TabIndex = 38;
            this.lbWelcomeTsVersion.Text = "albl_Welcome_TS_Version";
            this.lbWelcomeTsVersion.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // chbInstallRentalinToolBars
            // 
            this.chbInstallRentalinToolBars.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chbInstallRentalinToolBars.AutoSize = true;
            this.chbInstallRentalinToolBars.BackColor = System.Drawing.Color.Transparent;
            this.chbInstallRentalinToolBars.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbInstallRentalinToolBars.Location = new System.Drawing.Point(184, 299);
            this.chbInstallRentalinToolBars.Name = "chbInstallRentalinToolBars";
            this.chbInstallRentalinToolBars.Size = new System.Drawing.Size(181, 17);
            this.chbInstallRentalinToolBars.TabIndex = 4;
            this.chbInstallRentalinToolBars.Text = "albl_Install_Rentalin_Toolbars";
            this.chbInstallRentalinToolBars.UseVisualStyleBackColor = false;
            this.chbInstallRentalinToolBars.Visible = false;
            // 
            // pbRentalin
            // 
            this.pbRentalin.BackColor = System.Drawing.Color.Transparent;
            this.pbRentalin.Image = ((System.Drawing.Image)(resources.GetObject("pbRentalin.Image")));
            this.pbRentalin.Location = new System.Drawing.Point(467, 0);
            this.pbRentalin.Name = "pbRentalin";
            this.pbRentalin.Size = new System.Drawing.Size(123, 106);
            this.pbRentalin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbRentalin.TabIndex = 37;
            this.pbRentalin.TabStop = false;
            // 
            // pbTekla
            // 
            this.pbTekla.BackColor = System.Drawing.Color.Transparent;
            this.pbTekla.Image = ((System.Drawing.Image)(resources.GetObject("pbTekla.Image")));
            this.pbTekla.Location = new System.Drawing.Point(26, 47);
            this.pbTekla.Name = "pbTekla";
            this.pbTekla.Size = new System.Drawing.Size(120, 50);
            this.pbTekla.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbTekla.TabIndex = 36;
            this.pbTekla.TabStop = false;
            // 
            // btnManual
            // 
            this.btnManual.Location = new System.Drawing.Point(252, 261);
            this.btnManual.Name = "btnManual";
            this.btnManual.Size = new System.Drawing.Size(100, 23);
            this.btnManual.TabIndex = 2;
            this.btnManual.Text = "albl_Manual";
            this.btnManual.UseVisualStyleBackColor = true;
            this.btnManual.Visible = false;
            this.btnManual.Click += new System.EventHandler(this.btnManual_Click);
            // 
            // lbSelectLanguage
            // 
            this.lbSelectLanguage.BackColor = System.Drawing.Color.Transparent;
            this.lbSelectLanguage.Enabled = false;
            this.lbSelectLanguage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbSelectLanguage.Location = new System.Drawing.Point(7, 245);
            this.lbSelectLanguage.Name = "lbSelectLanguage";
            this.lbSelectLanguage.Size = new System.Drawing.Size(200, 16);
            this.lbSelectLanguage.TabIndex = 34;
            this.lbSelectLanguage.Text = "albl_SelectLanguage";
            this.lbSelectLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSelectLanguage.Visible = false;
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.Enabled = false;
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.Items.AddRange(new object[] {
            "albl_Dutch_Netherlands",
            "albl_English_UK",
            "albl_German_Germany",
            "albl_France_France",
            "albl_Spanish_Spain",
            "albl_Portugues_Portugal",
            "albl_German_Austria",
            "albl_Hungary_Hungary",
            "albl_Greek_Greece",
            "albl_Spanish_SouthAmerica",
            "albl_Polish_Poland",
            "albl_Czech_CzechRepublic"});
            this.cmbLanguage.Location = new System.Drawing.Point(67, 272);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(79, 21);
            this.cmbLanguage.TabIndex = 0;
            this.cmbLanguage.Visible = false;
            this.cmbLanguage.SelectedIndexChanged += new System.EventHandler(this.cmbLanguage_SelectedIndexChanged);
            // 
            // lbWelcomeText
            // 
            this.lbWelcomeText.BackColor = System.Drawing.Color.Transparent;
            this.lbWelcomeText.Location = new System.Drawing.Point(102, 197);
            this.lbWelcomeText.Name = "lbWelcomeText";
            this.lbWelcomeText.Size = new System.Drawing.Size(400, 45);
            this.lbWelcomeText.TabIndex = 31;
            this.lbWelcomeText.Text = "albl_WelcomeText";
            this.lbWelcomeText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbFirstLineSeparator
            // 
            this.lbFirstLineSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbFirstLineSeparator.Location = new System.Drawing.Point(102, 188);
            this.lbFirstLineSeparator.Name = "lbFirstLineSeparator";
            this.lbFirstLineSeparator.Size = new System.Drawing.Size(400, 2);
            this.lbFirstLineSeparator.TabIndex = 30;
            // 
            // lbWelcome
            // 
            this.lbWelcome.BackColor = System.Drawing.Color.Transparent;
            this.lbWelcome.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbWelcome.Location = new System.Drawing.Point(54, 135);
            this.lbWelcome.Name = "lbWelcome";
            this.lbWelcome.Size = new System.Drawing.Size(497, 25);
            this.lbWelcome.TabIndex = 29;
            this.lbWelcome.Text = "albl_Welcome";
            this.lbWelcome.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbFirstBottomLine
            // 
            this.lbFirstBottomLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbFirstBottomLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbFirstBottomLine.Location = new System.Drawing.Point(0, 322);
            this.lbFirstBottomLine.Name = "lbFirstBottomLine";
            this.lbFirstBottomLine.Size = new System.Drawing.Size(604, 2);
            this.lbFirstBottomLine.TabIndex = 20;
            // 
            // pFirstBottom
            // 
            this.pFirstBottom.Controls.Add(lbCsLibraryAlreadyInstalled);
            this.pFirstBottom.Controls.Add(this.btnRepair);
            this.pFirstBottom.Controls.Add(this.btnFirstClose);
            this.pFirstBottom.Controls.Add(this.btnStart);
            this.pFirstBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pFirstBottom.Location = new System.Drawing.Point(0, 324);
            this.pFirstBottom.Name = "pFirstBottom";
            this.pFirstBottom.Size = new System.Drawing.Size(604, 35);
            this.pFirstBottom.TabIndex = 6;
            // 
            // lbCsLibraryAlreadyInstalled
            // 
            lbCsLibraryAlreadyInstalled.AutoSize = true;
            lbCsLibraryAlreadyInstalled.BackColor = System.Drawing.Color.Transparent;
            lbCsLibraryAlreadyInstalled.Location = new System.Drawing.Point(12, 11);
            lbCsLibraryAlreadyInstalled.Name = "lbCsLibraryAlreadyInstalled";
            lbCsLibraryAlreadyInstalled.Size = new System.Drawing.Size(205, 13);
            lbCsLibraryAlreadyInstalled.TabIndex = 5;
            lbCsLibraryAlreadyInstalled.Text = "albl_Rentalin_Library_Already_Installed";
            // 
            // btnRepair
            // 
            this.btnRepair.Location = new System.Drawing.Point(252, 6);
            this.btnRepair.Name = "btnRepair";
            this.btnRepair.Size = new System.Drawing.Size(100, 23);
            this.btnRepair.TabIndex = 0;
            this.btnRepair.Text = "albl_Repair";
            this.btnRepair.UseVisualStyleBackColor = true;
            this.btnRepair.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnFirstClose
            // 
            this.btnFirstClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFirstClose.Location = new System.Drawing.Point(492, 6);
            this.btnFirstClose.Name = "btnFirstClose";
            this.btnFirstClose.Size = new System.Drawing.Size(100, 23);
            this.btnFirstClose.TabIndex = 4;
            this.btnFirstClose.Text = "albl_Close";
            this.btnFirstClose.UseVisualStyleBackColor = true;
            this.btnFirstClose.Click += new System.EventHandler(this.btnFirstClose_Click);
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(372, 6);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(100, 23);
            this.btnStart.TabIndex = 2;
            this.btnStart.Text = "albl_Next";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // pSecond
            // 
            this.pSecond.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pSecond.BackgroundImage")));
            this.pSecond.Controls.Add(this.lbMessages);
            this.pSecond.Controls.Add(this.lbProgressText);
            this.pSecond.Controls.Add(this.lbProgressHeader);
            this.pSecond.Controls.Add(this.lbSecondLineSeparator);
            this.pSecond.Controls.Add(this.lbSecondBottomLine);
            this.pSecond.Controls.Add(this.pSecondBottom);
            this.pSecond.Dock = System.Windows.Forms.DockStyle.Top;
            this.pSecond.Enabled = false;
            this.pSecond.Location = new System.Drawing.Point(0, 359);
            this.pSecond.Name = "pSecond";
            this.pSecond.Size = new System.Drawing.Size(604, 359);
            this.pSecond.TabIndex = 7;
            this.pSecond.Visible = false;
            // 
            // lbMessages
            // 
            this.lbMessages.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lbMessages.FormattingEnabled = true;
            this.lbMessages.HorizontalScrollbar = true;
            this.lbMessages.Location = new System.Drawing.Point(54, 127);
            this.lbMessages.Name = "lbMessages";
            this.lbMessages.Size = new System.Drawing.Size(497, 173);
            this.lbMessages.TabIndex = 22;
            this.lbMessages.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbMessages_DrawItem);
            // 
            // lbProgressText
            // 
            this.lbProgressText.BackColor = System.Drawing.Color.Transparent;
            this.lbProgressText.Location = new System.Drawing.Point(142, 78);
            this.lbProgressText.Name = "lbProgressText";
            this.lbProgressText.Size = new System.Drawing.Size(330, 20);
            this.lbProgressText.TabIndex = 21;
            this.lbProgressText.Text = "albl_ProgressText";
            this.lbProgressText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbProgressHeader
            // 
            this.lbProgressHeader.BackColor = System.Drawing.Color.Transparent;
            this.lbProgressHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbProgressHeader.Location = new System.Drawing.Point(142, 58);
            this.lbProgressHeader.Name = "lbProgressHeader";
            this.lbProgressHeader.Size = new System.Drawing.Size(330, 20);
            this.lbProgressHeader.TabIndex = 20;
            this.lbProgressHeader.Text = "albl_ProgressHeader";
            this.lbProgressHeader.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbSecondLineSeparator
            // 
            this.lbSecondLineSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbSecondLineSeparator.Location = new System.Drawing.Point(54, 113);
            this.lbSecondLineSeparator.Name = "lbSecondLineSeparator";
            this.lbSecondLineSeparator.Size = new System.Drawing.Size(497, 2);
            this.lbSecondLineSeparator.TabIndex = 19;
            // 
            // lbSecondBottomLine
            // 
            this.lbSecondBottomLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbSecondBottomLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbSecondBottomLine.Location = new System.Drawing.Point(0, 322);
            this.lbSecondBottomLine.Name = "lbSecondBottomLine";
            this.lbSecondBottomLine.Size = new System.Drawing.Size(604, 2);
            this.lbSecondBottomLine.TabIndex = 13;
            // 
            // pSecondBottom
            // 
            this.pSecondBottom.Controls.Add(this.btnSecondClose);
            this.pSecondBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pSecondBottom.Location = new System.Drawing.Point(0, 324);
            this.pSecondBottom.Name = "pSecondBottom";
            this.pSecondBottom.Size = new System.Drawing.Size(604, 35);
            this.pSecondBottom.TabIndex = 12;
            // 
            // btnSecondClose
            // 
            this.btnSecondClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSecondClose.Location = new System.Drawing.Point(492, 6);
            this.btnSecondClose.Name = "btnSecondClose";
            this.btnSecondClose.Size = new System.Drawing.Size(100, 23);
            this.btnSecondClose.TabIndex = 0;
            this.btnSecondClose.Text = "albl_Close";
            this.btnSecondClose.UseVisualStyleBackColor = true;
            this.btnSecondClose.Click += new System.EventHandler(this.btnSecondClose_Click);
            // 
            // backgroundWorkerInstall
            // 
            this.backgroundWorkerInstall.WorkerReportsProgress = true;
            this.backgroundWorkerInstall.WorkerSupportsCancellation = true;
            this.backgroundWorkerInstall.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerInstall_DoWork);
            this.backgroundWorkerInstall.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerInstall_RunWorkerCompleted);
            // 
            // backgroundWorkerUninstall
            // 
            this.backgroundWorkerUninstall.WorkerReportsProgress = true;
            this.backgroundWorkerUninstall.WorkerSupportsCancellation = true;
            this.backgroundWorkerUninstall.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerUninstall_DoWork);
            this.backgroundWorkerUninstall.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerUninstall_RunWorkerCompleted);
            // 
            // frmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(604, 718);
            this.Controls.Add(this.pSecond);
            this.Controls.Add(this.pFirst);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "albl_TitleBar";
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.pFirst.ResumeLayout(false);
            this.pFirst.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTrimble)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRentalin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTekla)).EndInit();
            this.pFirstBottom.ResumeLayout(false);
            this.pFirstBottom.PerformLayout();
            this.pSecond.ResumeLayout(false);
            this.pSecondBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pFirst;
        private System.Windows.Forms.Label lbFirstBottomLine;
        private System.Windows.Forms.Panel pFirstBottom;
        private System.Windows.Forms.Button btnFirstClose;
        private System.Windows.Forms.Panel pSecond;
        private System.Windows.Forms.Label lbSecondBottomLine;
        private System.Windows.Forms.Panel pSecondBottom;
        private System.Windows.Forms.Button btnSecondClose;
        private System.ComponentModel.BackgroundWorker backgroundWorkerInstall;
        private System.Windows.Forms.PictureBox pbRentalin;
        private System.Windows.Forms.PictureBox pbTekla;
        private System.Windows.Forms.Button btnManual;
        private System.Windows.Forms.Label lbSelectLanguage;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.ComboBox cmbLanguage;
        private System.Windows.Forms.Label lbWelcomeText;
        private System.Windows.Forms.Label lbFirstLineSeparator;
        private System.Windows.Forms.Label lbWelcome;
        private System.Windows.Forms.ListBox lbMessages;
        private System.Windows.Forms.Label lbProgressText;
        private System.Windows.Forms.Label lbProgressHeader;
        private System.Windows.Forms.Label lbSecondLineSeparator;
        private System.Windows.Forms.CheckBox chbInstallRentalinToolBars;
        private System.Windows.Forms.Button btnRepair;
        private System.ComponentModel.BackgroundWorker backgroundWorkerUninstall;
        private System.Windows.Forms.Label lbCsLibraryAlreadyInstalled;
        private System.Windows.Forms.Label lbWelcomeTsVersion;
        private System.Windows.Forms.PictureBox pbTrimble;
        private System.Windows.Forms.CheckBox installComponentCatalog;
    }
}
