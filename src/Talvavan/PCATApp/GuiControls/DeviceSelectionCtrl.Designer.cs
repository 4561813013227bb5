namespace Talvavan.PCATApp.GuiControls
{
  partial class DeviceSelectionCtrl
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
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
      this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
      this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
      this.dataGridDevices = new Talvavan.ObviroControls.QcTable();
      this.selectDevice = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.deviceDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.deviceType = new System.Windows.Forms.DataGridViewComboBoxColumn();
      this.serialNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.adbSerialNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.QcMenuStripProperties = new Talvavan.ObviroControls.QcMenuStrip();
      this.ToolStripMenuItemProperties = new System.Windows.Forms.ToolStripMenuItem();
      this.PanelTitleBar = new Talvavan.ObviroControls.QcPanel();
      this.LabelTitlebar = new Talvavan.ObviroControls.QcLabel();
      this.qcPanelDeviceSelection = new Talvavan.ObviroControls.QcPanel();
      this.ButtonConnect = new Talvavan.ObviroControls.QcButton();
      this.ButtonCancel = new Talvavan.ObviroControls.QcButton();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridDevices)).BeginInit();
      this.QcMenuStripProperties.SuspendLayout();
      this.PanelTitleBar.SuspendLayout();
      this.qcPanelDeviceSelection.SuspendLayout();
      this.SuspendLayout();
      // 
      // dataGridDevices
      // 
      this.dataGridDevices.AllowUserToAddRows = false;
      this.dataGridDevices.AllowUserToDeleteRows = false;
      this.dataGridDevices.AllowUserToResizeRows = false;
      this.dataGridDevices.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.dataGridDevices.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.dataGridDevices.BackgroundColor = System.Drawing.Color.White;
      this.dataGridDevices.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.dataGridDevices.CausesValidation = false;
      this.dataGridDevices.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
      this.dataGridDevices.ColumnHeadersHeight = 26;
      this.dataGridDevices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      this.dataGridDevices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.selectDevice,
            this.deviceDescription,
            this.deviceType,
            this.serialNumber,
            this.adbSerialNumber});
      this.dataGridDevices.ContextMenuStrip = this.QcMenuStripProperties;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.dataGridDevices.DefaultCellStyle = dataGridViewCellStyle1;
      this.dataGridDevices.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
      this.dataGridDevices.EnableHeadersVisualStyles = false;
      this.dataGridDevices.GridColor = System.Drawing.Color.FromArgb(167, 169, 169);
      this.dataGridDevices.Location = new System.Drawing.Point(10, 8);
      this.dataGridDevices.MultiSelect = false;
      this.dataGridDevices.Name = "dataGridDevices";
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dataGridDevices.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
      this.dataGridDevices.RowHeadersVisible = false;
      this.dataGridDevices.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this.dataGridDevices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dataGridDevices.Size = new System.Drawing.Size(653, 269);
      this.dataGridDevices.TabIndex = 2;
      this.dataGridDevices.TabStop = false;
      this.ToolTip.SetToolTip(this.dataGridDevices, "Select a device");
      this.dataGridDevices.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridDevices_CellContentDoubleClick);
      this.dataGridDevices.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridDevices_CellFormatting);
      this.dataGridDevices.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridDevices_DataError);
      this.dataGridDevices.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridDevices_EditingControlShowing);
      this.dataGridDevices.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridDevices_RowsAdded);
      this.dataGridDevices.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dataGridDevices_RowsRemoved);
      this.dataGridDevices.SelectionChanged += new System.EventHandler(this.DeviceSelectionChanged);
      // 
      // selectDevice
      // 
      this.selectDevice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle3.NullValue = false;
      this.selectDevice.DefaultCellStyle = dataGridViewCellStyle3;
      this.selectDevice.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.selectDevice.HeaderText = "#";
      this.selectDevice.MinimumWidth = 10;
      this.selectDevice.Name = "selectDevice";
      this.selectDevice.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.selectDevice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      this.selectDevice.Width = 39;
      // 
      // deviceDescription
      // 
      this.deviceDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
      dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
      this.deviceDescription.DefaultCellStyle = dataGridViewCellStyle4;
      this.deviceDescription.FillWeight = 290F;
      this.deviceDescription.HeaderText = "DEVICE DESCRIPTION";
      this.deviceDescription.Name = "deviceDescription";
      this.deviceDescription.ReadOnly = true;
      this.deviceDescription.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      // 
      // deviceType
      // 
      this.deviceType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.deviceType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
      this.deviceType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.deviceType.HeaderText = "DEVICE TYPE";
      this.deviceType.Items.AddRange(new object[] {
            "MSM",
            "MDM"});
      this.deviceType.Name = "deviceType";
      this.deviceType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      // 
      // serialNumber
      // 
      this.serialNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
      dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
      this.serialNumber.DefaultCellStyle = dataGridViewCellStyle5;
      this.serialNumber.HeaderText = "QC SERIAL ID";
      this.serialNumber.Name = "serialNumber";
      this.serialNumber.ReadOnly = true;
      this.serialNumber.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.serialNumber.Width = 114;
      // 
      // adbSerialNumber
      // 
      this.adbSerialNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
      dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle6.Font = new System.Drawing.Font("Segoe UI", 10F);
      dataGridViewCellStyle6.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
      this.adbSerialNumber.DefaultCellStyle = dataGridViewCellStyle6;
      this.adbSerialNumber.HeaderText = "ADB SERIAL ID";
      this.adbSerialNumber.Name = "adbSerialNumber";
      this.adbSerialNumber.ReadOnly = true;
      this.adbSerialNumber.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.adbSerialNumber.Width = 122;
      // 
      // QcMenuStripProperties
      // 
      this.QcMenuStripProperties.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemProperties});
      this.QcMenuStripProperties.Name = "QcMenuStripNvGridMain";
      this.QcMenuStripProperties.Size = new System.Drawing.Size(128, 26);
      // 
      // ToolStripMenuItemProperties
      // 
      this.ToolStripMenuItemProperties.Name = "ToolStripMenuItemProperties";
      this.ToolStripMenuItemProperties.Size = new System.Drawing.Size(127, 22);
      this.ToolStripMenuItemProperties.Text = "Properties";
      this.ToolStripMenuItemProperties.Click += new System.EventHandler(this.ToolStripMenuItemProperties_Click);
      // 
      // PanelTitleBar
      // 
      this.PanelTitleBar.Controls.Add(this.LabelTitlebar);
      this.PanelTitleBar.Dock = System.Windows.Forms.DockStyle.Top;
      this.PanelTitleBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.PanelTitleBar.Location = new System.Drawing.Point(0, 0);
      this.PanelTitleBar.Name = "PanelTitleBar";
      this.PanelTitleBar.PanelBackColor = Talvavan.ObviroControls.QcPanel.ObviroBackColor.DarkBlue;
      this.PanelTitleBar.Size = new System.Drawing.Size(673, 25);
      this.PanelTitleBar.TabIndex = 4;
      // 
      // LabelTitlebar
      // 
      this.LabelTitlebar.AutoSize = true;
      this.LabelTitlebar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.LabelTitlebar.FontType = Talvavan.ObviroControls.ObviroFontType.Bold;
      this.LabelTitlebar.ForeColor = System.Drawing.Color.White;
      this.LabelTitlebar.Location = new System.Drawing.Point(1, 5);
      this.LabelTitlebar.Name = "LabelTitlebar";
      this.LabelTitlebar.Size = new System.Drawing.Size(134, 14);
      this.LabelTitlebar.TabIndex = 1;
      this.LabelTitlebar.Text = "CONNECT A DEVICE";
      // 
      // qcPanelDeviceSelection
      // 
      this.qcPanelDeviceSelection.Controls.Add(this.ButtonConnect);
      this.qcPanelDeviceSelection.Controls.Add(this.ButtonCancel);
      this.qcPanelDeviceSelection.Controls.Add(this.dataGridDevices);
      this.qcPanelDeviceSelection.Dock = System.Windows.Forms.DockStyle.Fill;
      this.qcPanelDeviceSelection.Location = new System.Drawing.Point(0, 25);
      this.qcPanelDeviceSelection.Name = "qcPanelDeviceSelection";
      this.qcPanelDeviceSelection.PanelBackColor = Talvavan.ObviroControls.QcPanel.ObviroBackColor.Default;
      this.qcPanelDeviceSelection.Size = new System.Drawing.Size(673, 315);
      this.qcPanelDeviceSelection.TabIndex = 5;
      // 
      // ButtonConnect
      // 
      this.ButtonConnect.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.ButtonConnect.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
      this.ButtonConnect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.ButtonConnect.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
      this.ButtonConnect.Location = new System.Drawing.Point(556, 283);
      this.ButtonConnect.Name = "ButtonConnect";
      this.ButtonConnect.QcBackColor = Talvavan.ObviroControls.ObviroColor.ObviroColorEnums.LightGray;
      this.ButtonConnect.Size = new System.Drawing.Size(108, 25);
      this.ButtonConnect.TabIndex = 7;
      this.ButtonConnect.Text = "CONNECT";
      this.ButtonConnect.UseVisualStyleBackColor = false;
      this.ButtonConnect.Click += new System.EventHandler(this.OnDeviceClick);
      // 
      // ButtonCancel
      // 
      this.ButtonCancel.AllowDrop = true;
      this.ButtonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.ButtonCancel.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
      this.ButtonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.ButtonCancel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
      this.ButtonCancel.Location = new System.Drawing.Point(442, 283);
      this.ButtonCancel.Name = "ButtonCancel";
      this.ButtonCancel.QcBackColor = Talvavan.ObviroControls.ObviroColor.ObviroColorEnums.LightGray;
      this.ButtonCancel.Size = new System.Drawing.Size(108, 25);
      this.ButtonCancel.TabIndex = 6;
      this.ButtonCancel.Text = "CANCEL";
      this.ButtonCancel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.ButtonCancel.UseMnemonic = false;
      this.ButtonCancel.UseVisualStyleBackColor = false;
      this.ButtonCancel.Click += new System.EventHandler(this.btnClose_Click);
      // 
      // DeviceSelectionCtrl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.FromArgb(221, 221, 221);
      this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.Controls.Add(this.qcPanelDeviceSelection);
      this.Controls.Add(this.PanelTitleBar);
      this.Name = "DeviceSelectionCtrl";
      this.Size = new System.Drawing.Size(673, 340);
      this.Load += new System.EventHandler(this.DeviceSelectionCtrl_Load);
      ((System.ComponentModel.ISupportInitialize)(this.dataGridDevices)).EndInit();
      this.QcMenuStripProperties.ResumeLayout(false);
      this.PanelTitleBar.ResumeLayout(false);
      this.PanelTitleBar.PerformLayout();
      this.qcPanelDeviceSelection.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    private System.ComponentModel.BackgroundWorker backgroundWorker;
    private System.Windows.Forms.ToolTip ToolTip;
    private Talvavan.ObviroControls.QcLabel LabelTitlebar;
    private Talvavan.ObviroControls.QcPanel PanelTitleBar;
    private Talvavan.ObviroControls.QcPanel qcPanelDeviceSelection;
    private Talvavan.ObviroControls.QcTable dataGridDevices;
    private Talvavan.ObviroControls.QcButton ButtonConnect;
    private Talvavan.ObviroControls.QcButton ButtonCancel;
    private System.Windows.Forms.DataGridViewCheckBoxColumn selectDevice;
    private System.Windows.Forms.DataGridViewTextBoxColumn deviceDescription;
    private System.Windows.Forms.DataGridViewComboBoxColumn deviceType;
    private System.Windows.Forms.DataGridViewTextBoxColumn serialNumber;
    private System.Windows.Forms.DataGridViewTextBoxColumn adbSerialNumber;
    private Talvavan.ObviroControls.QcMenuStrip QcMenuStripProperties;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemProperties;
  }
}
