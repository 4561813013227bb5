namespace PCATApp.GuiControls
{
    partial class Properties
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.PanelTop = new Talvavan.QcomControls.QcPanel();
            this.LabelIcon = new Talvavan.QcomControls.QcLabel();
            this.LabelSettings = new Talvavan.QcomControls.QcLabel();
            this.ButtonClose = new System.Windows.Forms.Button();
            this.LabelTitle = new Talvavan.QcomControls.QcLabel();
            this.ButtonClose2 = new Talvavan.QcomControls.QcButton();
            this.QcPanelBuildInfo = new Talvavan.QcomControls.QcPanel();
            this.QcTableBuildInfo = new Talvavan.QcomControls.QcTable();
            this.Index = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OemVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Variant = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ImageVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PanelTop.SuspendLayout();
            this.QcPanelBuildInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.QcTableBuildInfo)).BeginInit();
            this.SuspendLayout();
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
            this.PanelTop.PanelBackColor = Talvavan.QcomControls.QcPanel.QcomBackColor.Header;
            this.PanelTop.Size = new System.Drawing.Size(650, 25);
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
            this.LabelSettings.Size = new System.Drawing.Size(89, 17);
            this.LabelSettings.TabIndex = 68;
            this.LabelSettings.Text = "PROPERTIES";
            // 
            // ButtonClose
            // 
            this.ButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(43)))), ((int)(((byte)(44)))));
            this.ButtonClose.FlatAppearance.BorderSize = 0;
            this.ButtonClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.ButtonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonClose.Image = global::PCATApp.Properties.Resources.close_win_fff;
            this.ButtonClose.Location = new System.Drawing.Point(620, 0);
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.Size = new System.Drawing.Size(30, 25);
            this.ButtonClose.TabIndex = 67;
            this.ButtonClose.UseVisualStyleBackColor = false;
            this.ButtonClose.Click += new System.EventHandler(this.ButtonClose_Click);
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
            // ButtonClose2
            // 
            this.ButtonClose2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonClose2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonClose2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonClose2.ForeColor = System.Drawing.Color.White;
            this.ButtonClose2.Location = new System.Drawing.Point(551, 345);
            this.ButtonClose2.Name = "ButtonClose2";
            this.ButtonClose2.QcBackColor = Talvavan.QcomControls.QcomColor.QcomColorEnums.Blue;
            this.ButtonClose2.Size = new System.Drawing.Size(91, 25);
            this.ButtonClose2.TabIndex = 82;
            this.ButtonClose2.Text = "CLOSE";
            this.ButtonClose2.UseVisualStyleBackColor = false;
            this.ButtonClose2.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // QcPanelBuildInfo
            // 
            this.QcPanelBuildInfo.Controls.Add(this.QcTableBuildInfo);
            this.QcPanelBuildInfo.Location = new System.Drawing.Point(8, 30);
            this.QcPanelBuildInfo.Name = "QcPanelBuildInfo";
            this.QcPanelBuildInfo.Size = new System.Drawing.Size(633, 308);
            this.QcPanelBuildInfo.TabIndex = 83;
            // 
            // QcTableBuildInfo
            // 
            this.QcTableBuildInfo.AllowUserToAddRows = false;
            this.QcTableBuildInfo.AllowUserToDeleteRows = false;
            this.QcTableBuildInfo.AllowUserToResizeRows = false;
            this.QcTableBuildInfo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.QcTableBuildInfo.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.QcTableBuildInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.QcTableBuildInfo.CausesValidation = false;
            this.QcTableBuildInfo.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.QcTableBuildInfo.ColumnHeadersHeight = 26;
            this.QcTableBuildInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.QcTableBuildInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Index,
            this.OemVersion,
            this.Variant,
            this.ImageVersion});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.QcTableBuildInfo.DefaultCellStyle = dataGridViewCellStyle1;
            this.QcTableBuildInfo.EnableHeadersVisualStyles = false;
            this.QcTableBuildInfo.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.QcTableBuildInfo.Location = new System.Drawing.Point(-3, 0);
            this.QcTableBuildInfo.MultiSelect = false;
            this.QcTableBuildInfo.Name = "QcTableBuildInfo";
            this.QcTableBuildInfo.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.QcTableBuildInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.QcTableBuildInfo.RowHeadersVisible = false;
            this.QcTableBuildInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.QcTableBuildInfo.Size = new System.Drawing.Size(636, 308);
            this.QcTableBuildInfo.TabIndex = 95;
            this.QcTableBuildInfo.TabStop = false;
            // 
            // Index
            // 
            this.Index.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Index.DefaultCellStyle = dataGridViewCellStyle3;
            this.Index.HeaderText = "INDEX";
            this.Index.Name = "Index";
            this.Index.ReadOnly = true;
            // 
            // OemVersion
            // 
            this.OemVersion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.OemVersion.HeaderText = "OEM VERSION";
            this.OemVersion.Name = "OemVersion";
            this.OemVersion.ReadOnly = true;
            // 
            // Variant
            // 
            this.Variant.HeaderText = "VARIANT";
            this.Variant.Name = "Variant";
            this.Variant.ReadOnly = true;
            // 
            // ImageVersion
            // 
            this.ImageVersion.HeaderText = "IMAGE VERSION";
            this.ImageVersion.Name = "ImageVersion";
            this.ImageVersion.ReadOnly = true;
            // 
            // Properties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 379);
            this.ControlBox = false;
            this.Controls.Add(this.QcPanelBuildInfo);
            this.Controls.Add(this.ButtonClose2);
            this.Controls.Add(this.PanelTop);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Properties";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Properties_FormClosing);
            this.PanelTop.ResumeLayout(false);
            this.PanelTop.PerformLayout();
            this.QcPanelBuildInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.QcTableBuildInfo)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button ButtonClose;
        private Talvavan.QcomControls.QcLabel LabelTitle;
        private Talvavan.QcomControls.QcPanel PanelTop;
        private Talvavan.QcomControls.QcLabel LabelSettings;
        private Talvavan.QcomControls.QcLabel LabelIcon;
        public Talvavan.QcomControls.QcButton ButtonClose2;
        private Talvavan.QcomControls.QcPanel QcPanelBuildInfo;
        private Talvavan.QcomControls.QcTable QcTableBuildInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Index;
        private System.Windows.Forms.DataGridViewTextBoxColumn OemVersion;
        private System.Windows.Forms.DataGridViewTextBoxColumn Variant;
        private System.Windows.Forms.DataGridViewTextBoxColumn ImageVersion;
    }
}
