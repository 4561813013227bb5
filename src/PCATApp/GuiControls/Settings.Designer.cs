namespace PCATApp.GuiControls
{
    partial class Settings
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
            this.LabelLogPath = new Talvavan.ObviroControls.QcLabel();
            this.LabelLogSett = new Talvavan.ObviroControls.QcLabel();
            this.qcSeparator2 = new Talvavan.ObviroControls.QcSeparator();
            this.ButtonFuncDisable = new Talvavan.ObviroControls.QcButton();
            this.ButtonProtDisable = new Talvavan.ObviroControls.QcButton();
            this.ComboBoxProtocols = new Talvavan.ObviroControls.QcCheckComboBox();
            this.ButtonProtEnable = new Talvavan.ObviroControls.QcButton();
            this.LabelProtocols = new Talvavan.ObviroControls.QcLabel();
            this.ButtonFuncEnable = new Talvavan.ObviroControls.QcButton();
            this.ComboBoxFuncAreas = new Talvavan.ObviroControls.QcCheckComboBox();
            this.ButtonCancel = new Talvavan.ObviroControls.QcButton();
            this.ButtonUpdate = new Talvavan.ObviroControls.QcButton();
            this.LabelFormat = new Talvavan.ObviroControls.QcLabel();
            this.ComboBoxLogFormat = new Talvavan.ObviroControls.QcComboBox();
            this.LabelLogLevel = new Talvavan.ObviroControls.QcLabel();
            this.ComboBoxLogLevel = new Talvavan.ObviroControls.QcComboBox();
            this.LabelProtocolLogging = new Talvavan.ObviroControls.QcLabel();
            this.qcSeparator1 = new Talvavan.ObviroControls.QcSeparator();
            this.LabelLogSettings = new Talvavan.ObviroControls.QcLabel();
            this.Separator = new Talvavan.ObviroControls.QcSeparator();
            this.PanelTop = new Talvavan.ObviroControls.QcPanel();
            this.LabelIcon = new Talvavan.ObviroControls.QcLabel();
            this.LabelSettings = new Talvavan.ObviroControls.QcLabel();
            this.ButtonClose = new System.Windows.Forms.Button();
            this.LabelTitle = new Talvavan.ObviroControls.QcLabel();
            this.PanelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelLogPath
            // 
            this.LabelLogPath.AutoSize = true;
            this.LabelLogPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelLogPath.FontType = Talvavan.ObviroControls.ObviroFontType.Regular;
            this.LabelLogPath.ForeColor = System.Drawing.Color.DimGray;
            this.LabelLogPath.Location = new System.Drawing.Point(9, 221);
            this.LabelLogPath.Name = "LabelLogPath";
            this.LabelLogPath.Size = new System.Drawing.Size(367, 14);
            this.LabelLogPath.TabIndex = 94;
            this.LabelLogPath.Text = "PATH: %PROGRAMDATA%\\Talvavan\\PCAT\\Logs\\FunctionalLogs";
            // 
            // LabelLogSett
            // 
            this.LabelLogSett.AutoSize = true;
            this.LabelLogSett.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelLogSett.FontType = Talvavan.ObviroControls.ObviroFontType.Bold;
            this.LabelLogSett.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.LabelLogSett.Location = new System.Drawing.Point(9, 31);
            this.LabelLogSett.Name = "LabelLogSett";
            this.LabelLogSett.Size = new System.Drawing.Size(86, 14);
            this.LabelLogSett.TabIndex = 93;
            this.LabelLogSett.Text = "Log Settings";
            // 
            // qcSeparator2
            // 
            this.qcSeparator2.Location = new System.Drawing.Point(9, 45);
            this.qcSeparator2.Name = "qcSeparator2";
            this.qcSeparator2.Orientation = Talvavan.ObviroControls.ControlUtils.OrientationType.Horizontal;
            this.qcSeparator2.Size = new System.Drawing.Size(419, 10);
            this.qcSeparator2.TabIndex = 92;
            // 
            // ButtonFuncDisable
            // 
            this.ButtonFuncDisable.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonFuncDisable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonFuncDisable.ForeColor = System.Drawing.Color.White;
            this.ButtonFuncDisable.Location = new System.Drawing.Point(233, 251);
            this.ButtonFuncDisable.Name = "ButtonFuncDisable";
            this.ButtonFuncDisable.QcBackColor = Talvavan.ObviroControls.ObviroColor.ObviroColorEnums.Blue;
            this.ButtonFuncDisable.Size = new System.Drawing.Size(91, 25);
            this.ButtonFuncDisable.TabIndex = 91;
            this.ButtonFuncDisable.Text = "DISABLE";
            this.ButtonFuncDisable.UseVisualStyleBackColor = false;
            this.ButtonFuncDisable.Click += new System.EventHandler(this.FunctionalLogging);
            // 
            // ButtonProtDisable
            // 
            this.ButtonProtDisable.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonProtDisable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonProtDisable.ForeColor = System.Drawing.Color.White;
            this.ButtonProtDisable.Location = new System.Drawing.Point(233, 369);
            this.ButtonProtDisable.Name = "ButtonProtDisable";
            this.ButtonProtDisable.QcBackColor = Talvavan.ObviroControls.ObviroColor.ObviroColorEnums.Blue;
            this.ButtonProtDisable.Size = new System.Drawing.Size(91, 25);
            this.ButtonProtDisable.TabIndex = 90;
            this.ButtonProtDisable.Text = "DISABLE";
            this.ButtonProtDisable.UseVisualStyleBackColor = false;
            this.ButtonProtDisable.Click += new System.EventHandler(this.ProtocoloLogging);
            // 
            // ComboBoxProtocols
            // 
            this.ComboBoxProtocols.BackColor = System.Drawing.Color.White;
            this.ComboBoxProtocols.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ComboBoxProtocols.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxProtocols.FormattingEnabled = true;
            this.ComboBoxProtocols.Location = new System.Drawing.Point(12, 328);
            this.ComboBoxProtocols.Name = "ComboBoxProtocols";
            this.ComboBoxProtocols.Size = new System.Drawing.Size(419, 23);
            this.ComboBoxProtocols.TabIndex = 89;
            // 
            // ButtonProtEnable
            // 
            this.ButtonProtEnable.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonProtEnable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonProtEnable.ForeColor = System.Drawing.Color.White;
            this.ButtonProtEnable.Location = new System.Drawing.Point(340, 369);
            this.ButtonProtEnable.Name = "ButtonProtEnable";
            this.ButtonProtEnable.QcBackColor = Talvavan.ObviroControls.ObviroColor.ObviroColorEnums.Blue;
            this.ButtonProtEnable.Size = new System.Drawing.Size(91, 25);
            this.ButtonProtEnable.TabIndex = 88;
            this.ButtonProtEnable.Text = "ENABLE";
            this.ButtonProtEnable.UseVisualStyleBackColor = false;
            this.ButtonProtEnable.Click += new System.EventHandler(this.ProtocoloLogging);
            // 
            // LabelProtocols
            // 
            this.LabelProtocols.AutoSize = true;
            this.LabelProtocols.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelProtocols.FontType = Talvavan.ObviroControls.ObviroFontType.Regular;
            this.LabelProtocols.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.LabelProtocols.Location = new System.Drawing.Point(12, 311);
            this.LabelProtocols.Name = "LabelProtocols";
            this.LabelProtocols.Size = new System.Drawing.Size(59, 14);
            this.LabelProtocols.TabIndex = 87;
            this.LabelProtocols.Text = "Protocols";
            // 
            // ButtonFuncEnable
            // 
            this.ButtonFuncEnable.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonFuncEnable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonFuncEnable.ForeColor = System.Drawing.Color.White;
            this.ButtonFuncEnable.Location = new System.Drawing.Point(340, 251);
            this.ButtonFuncEnable.Name = "ButtonFuncEnable";
            this.ButtonFuncEnable.QcBackColor = Talvavan.ObviroControls.ObviroColor.ObviroColorEnums.Blue;
            this.ButtonFuncEnable.Size = new System.Drawing.Size(91, 25);
            this.ButtonFuncEnable.TabIndex = 85;
            this.ButtonFuncEnable.Text = "ENABLE";
            this.ButtonFuncEnable.UseVisualStyleBackColor = false;
            this.ButtonFuncEnable.Click += new System.EventHandler(this.FunctionalLogging);
            // 
            // ComboBoxFuncAreas
            // 
            this.ComboBoxFuncAreas.BackColor = System.Drawing.Color.White;
            this.ComboBoxFuncAreas.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ComboBoxFuncAreas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxFuncAreas.FormattingEnabled = true;
            this.ComboBoxFuncAreas.Location = new System.Drawing.Point(9, 195);
            this.ComboBoxFuncAreas.Name = "ComboBoxFuncAreas";
            this.ComboBoxFuncAreas.Size = new System.Drawing.Size(419, 23);
            this.ComboBoxFuncAreas.TabIndex = 84;
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonCancel.ForeColor = System.Drawing.Color.White;
            this.ButtonCancel.Location = new System.Drawing.Point(233, 412);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.QcBackColor = Talvavan.ObviroControls.ObviroColor.ObviroColorEnums.Blue;
            this.ButtonCancel.Size = new System.Drawing.Size(91, 25);
            this.ButtonCancel.TabIndex = 83;
            this.ButtonCancel.Text = "CANCEL";
            this.ButtonCancel.UseVisualStyleBackColor = false;
            this.ButtonCancel.Click += new System.EventHandler(this.UpdateSettings);
            // 
            // ButtonUpdate
            // 
            this.ButtonUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonUpdate.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonUpdate.ForeColor = System.Drawing.Color.White;
            this.ButtonUpdate.Location = new System.Drawing.Point(340, 412);
            this.ButtonUpdate.Name = "ButtonUpdate";
            this.ButtonUpdate.QcBackColor = Talvavan.ObviroControls.ObviroColor.ObviroColorEnums.Blue;
            this.ButtonUpdate.Size = new System.Drawing.Size(91, 25);
            this.ButtonUpdate.TabIndex = 82;
            this.ButtonUpdate.Text = "UPDATE";
            this.ButtonUpdate.UseVisualStyleBackColor = false;
            this.ButtonUpdate.Click += new System.EventHandler(this.UpdateSettings);
            // 
            // LabelFormat
            // 
            this.LabelFormat.AutoSize = true;
            this.LabelFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelFormat.FontType = Talvavan.ObviroControls.ObviroFontType.Regular;
            this.LabelFormat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.LabelFormat.Location = new System.Drawing.Point(9, 108);
            this.LabelFormat.Name = "LabelFormat";
            this.LabelFormat.Size = new System.Drawing.Size(70, 14);
            this.LabelFormat.TabIndex = 80;
            this.LabelFormat.Text = "Log Format";
            // 
            // ComboBoxLogFormat
            // 
            this.ComboBoxLogFormat.BackColor = System.Drawing.Color.White;
            this.ComboBoxLogFormat.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ComboBoxLogFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxLogFormat.FormattingEnabled = true;
            this.ComboBoxLogFormat.Location = new System.Drawing.Point(9, 125);
            this.ComboBoxLogFormat.Name = "ComboBoxLogFormat";
            this.ComboBoxLogFormat.Size = new System.Drawing.Size(419, 23);
            this.ComboBoxLogFormat.TabIndex = 79;
            this.ComboBoxLogFormat.SelectedIndexChanged += new System.EventHandler(this.ComboBoxLogFormat_SelectedIndexChanged);
            // 
            // LabelLogLevel
            // 
            this.LabelLogLevel.AutoSize = true;
            this.LabelLogLevel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelLogLevel.FontType = Talvavan.ObviroControls.ObviroFontType.Regular;
            this.LabelLogLevel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.LabelLogLevel.Location = new System.Drawing.Point(9, 60);
            this.LabelLogLevel.Name = "LabelLogLevel";
            this.LabelLogLevel.Size = new System.Drawing.Size(57, 14);
            this.LabelLogLevel.TabIndex = 77;
            this.LabelLogLevel.Text = "Log Level";
            // 
            // ComboBoxLogLevel
            // 
            this.ComboBoxLogLevel.BackColor = System.Drawing.Color.White;
            this.ComboBoxLogLevel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ComboBoxLogLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxLogLevel.FormattingEnabled = true;
            this.ComboBoxLogLevel.Location = new System.Drawing.Point(9, 77);
            this.ComboBoxLogLevel.Name = "ComboBoxLogLevel";
            this.ComboBoxLogLevel.Size = new System.Drawing.Size(419, 23);
            this.ComboBoxLogLevel.TabIndex = 76;
            this.ComboBoxLogLevel.SelectedIndexChanged += new System.EventHandler(this.ComboBoxLogLevel_SelectedIndexChanged);
            // 
            // LabelProtocolLogging
            // 
            this.LabelProtocolLogging.AutoSize = true;
            this.LabelProtocolLogging.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelProtocolLogging.FontType = Talvavan.ObviroControls.ObviroFontType.Bold;
            this.LabelProtocolLogging.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.LabelProtocolLogging.Location = new System.Drawing.Point(12, 284);
            this.LabelProtocolLogging.Name = "LabelProtocolLogging";
            this.LabelProtocolLogging.Size = new System.Drawing.Size(116, 14);
            this.LabelProtocolLogging.TabIndex = 74;
            this.LabelProtocolLogging.Text = "Protocol Logging";
            // 
            // qcSeparator1
            // 
            this.qcSeparator1.Location = new System.Drawing.Point(12, 298);
            this.qcSeparator1.Name = "qcSeparator1";
            this.qcSeparator1.Orientation = Talvavan.ObviroControls.ControlUtils.OrientationType.Horizontal;
            this.qcSeparator1.Size = new System.Drawing.Size(419, 10);
            this.qcSeparator1.TabIndex = 73;
            // 
            // LabelLogSettings
            // 
            this.LabelLogSettings.AutoSize = true;
            this.LabelLogSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelLogSettings.FontType = Talvavan.ObviroControls.ObviroFontType.Bold;
            this.LabelLogSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.LabelLogSettings.Location = new System.Drawing.Point(9, 165);
            this.LabelLogSettings.Name = "LabelLogSettings";
            this.LabelLogSettings.Size = new System.Drawing.Size(163, 14);
            this.LabelLogSettings.TabIndex = 72;
            this.LabelLogSettings.Text = "Functional Area Logging";
            // 
            // Separator
            // 
            this.Separator.Location = new System.Drawing.Point(9, 179);
            this.Separator.Name = "Separator";
            this.Separator.Orientation = Talvavan.ObviroControls.ControlUtils.OrientationType.Horizontal;
            this.Separator.Size = new System.Drawing.Size(419, 10);
            this.Separator.TabIndex = 71;
            // 
            // PanelTop
            // 
            this.PanelTop.Controls.Add(this.LabelIcon);
            this.PanelTop.Controls.Add(this.LabelSettings);
            this.PanelTop.Controls.Add(this.ButtonClose);
            this.PanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PanelTop.Location = new System.Drawing.Point(0, 0);
            this.PanelTop.Name = "PanelTop";
            this.PanelTop.PanelBackColor = Talvavan.ObviroControls.QcPanel.ObviroBackColor.Dark;
            this.PanelTop.Size = new System.Drawing.Size(443, 25);
            this.PanelTop.TabIndex = 2;
            // 
            // LabelIcon
            // 
            this.LabelIcon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelIcon.ForeColor = System.Drawing.Color.White;
            this.LabelIcon.Image = global::PCATApp.Properties.Resources.settings_fff;
            this.LabelIcon.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LabelIcon.Location = new System.Drawing.Point(0, 0);
            this.LabelIcon.Name = "LabelIcon";
            this.LabelIcon.Size = new System.Drawing.Size(20, 25);
            this.LabelIcon.TabIndex = 92;
            // 
            // LabelSettings
            // 
            this.LabelSettings.AutoSize = true;
            this.LabelSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelSettings.ForeColor = System.Drawing.Color.White;
            this.LabelSettings.Location = new System.Drawing.Point(20, 4);
            this.LabelSettings.Name = "LabelSettings";
            this.LabelSettings.Size = new System.Drawing.Size(72, 17);
            this.LabelSettings.TabIndex = 68;
            this.LabelSettings.Text = "SETTINGS";
            // 
            // ButtonClose
            // 
            this.ButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(43)))), ((int)(((byte)(44)))));
            this.ButtonClose.FlatAppearance.BorderSize = 0;
            this.ButtonClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.ButtonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonClose.Image = global::PCATApp.Properties.Resources.close_win_fff;
            this.ButtonClose.Location = new System.Drawing.Point(413, 0);
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.Size = new System.Drawing.Size(30, 25);
            this.ButtonClose.TabIndex = 67;
            this.ButtonClose.UseVisualStyleBackColor = false;
            this.ButtonClose.Click += new System.EventHandler(this.UpdateSettings);
            // 
            // LabelTitle
            // 
            this.LabelTitle.AutoSize = true;
            this.LabelTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelTitle.ForeColor = System.Drawing.Color.White;
            this.LabelTitle.Location = new System.Drawing.Point(24, 4);
            this.LabelTitle.Name = "LabelTitle";
            this.LabelTitle.Size = new System.Drawing.Size(72, 17);
            this.LabelTitle.TabIndex = 63;
            this.LabelTitle.Text = "SETTINGS";
            // 
            // Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(443, 446);
            this.ControlBox = false;
            this.Controls.Add(this.LabelLogPath);
            this.Controls.Add(this.LabelLogSett);
            this.Controls.Add(this.qcSeparator2);
            this.Controls.Add(this.ButtonFuncDisable);
            this.Controls.Add(this.ButtonProtDisable);
            this.Controls.Add(this.ComboBoxProtocols);
            this.Controls.Add(this.ButtonProtEnable);
            this.Controls.Add(this.LabelProtocols);
            this.Controls.Add(this.ButtonFuncEnable);
            this.Controls.Add(this.ComboBoxFuncAreas);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonUpdate);
            this.Controls.Add(this.LabelFormat);
            this.Controls.Add(this.ComboBoxLogFormat);
            this.Controls.Add(this.LabelLogLevel);
            this.Controls.Add(this.ComboBoxLogLevel);
            this.Controls.Add(this.LabelProtocolLogging);
            this.Controls.Add(this.qcSeparator1);
            this.Controls.Add(this.LabelLogSettings);
            this.Controls.Add(this.Separator);
            this.Controls.Add(this.PanelTop);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Settings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Settings_FormClosing);
            this.PanelTop.ResumeLayout(false);
            this.PanelTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button ButtonClose;
        private Talvavan.ObviroControls.QcLabel LabelTitle;
        private Talvavan.ObviroControls.QcPanel PanelTop;
        private Talvavan.ObviroControls.QcLabel LabelLogSettings;
        private Talvavan.ObviroControls.QcSeparator Separator;
        private Talvavan.ObviroControls.QcLabel LabelProtocolLogging;
        private Talvavan.ObviroControls.QcSeparator qcSeparator1;
        private Talvavan.ObviroControls.QcLabel LabelLogLevel;
        public Talvavan.ObviroControls.QcComboBox ComboBoxLogLevel;
        private Talvavan.ObviroControls.QcLabel LabelFormat;
        public Talvavan.ObviroControls.QcComboBox ComboBoxLogFormat;
        private Talvavan.ObviroControls.QcButton ButtonCancel;
        public Talvavan.ObviroControls.QcButton ButtonUpdate;
        private Talvavan.ObviroControls.QcCheckComboBox ComboBoxFuncAreas;
        public Talvavan.ObviroControls.QcButton ButtonFuncEnable;
        private Talvavan.ObviroControls.QcLabel LabelProtocols;
        public Talvavan.ObviroControls.QcButton ButtonProtEnable;
        private Talvavan.ObviroControls.QcCheckComboBox ComboBoxProtocols;
        public Talvavan.ObviroControls.QcButton ButtonProtDisable;
        public Talvavan.ObviroControls.QcButton ButtonFuncDisable;
        private Talvavan.ObviroControls.QcLabel LabelSettings;
        private Talvavan.ObviroControls.QcLabel LabelIcon;
        private Talvavan.ObviroControls.QcLabel LabelLogSett;
        private Talvavan.ObviroControls.QcSeparator qcSeparator2;
        private Talvavan.ObviroControls.QcLabel LabelLogPath;
    }
}
