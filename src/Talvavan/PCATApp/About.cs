using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Talvavan.CommonUtils;
using Talvavan.Logging;
using LimeClient.Net;
using Talvavan.QcomControls;

namespace Talvavan.PCATApp
{
    public class CommunicationData
    {
        public ExecutionMode ExecutionMode { get; internal set; }
        public Talvavan.CliManager.CliArguments CommandLineArguments { get; internal set; } = new Talvavan.CliManager.CliArguments();//initializing(not null)
    }

    public class About : Form
    {
        private System.ComponentModel.IContainer components;
        private QcPanel PanelTitle;
        private Button ButtonClose;
        private QcLabel LabelTitle;
        private QcPanel PanelBody;
        private PictureBox pictureBox;
        private QcLabel LabelName;
        private QcLabel LabelVersion;
        private QcLabel LabelLicense;
        private QcLabel LabelAllrights;
        private ListView ListViewSuppFeatures;
        private ColumnHeader columnHeaderFeatures;
        private ColumnHeader columnHeaderVersion;

        public About()
        {
            InitializeComponent();

            ListViewSuppFeatures.Font = QcomFont.AssignFont(QcomFontType.Normal);
            ListViewSuppFeatures.FullRowSelect = true;
            ListViewSuppFeatures.GridLines = true;
            // Each column's ListView property is the owning list, so every pass sets the whole
            // list's font to Small, replacing the Normal font set just above. Rows still show
            // Normal only because each item is given that font when it is added on load.
            for (int counter = 0; counter < ListViewSuppFeatures.Columns.Count; counter++)
                ListViewSuppFeatures.Columns[counter].ListView.Font = QcomFont.AssignFont(QcomFontType.Small);
        }

        /// <summary>
        /// Maps each feature whose id matches one of the known ids to the version read from its
        /// assembly file, keyed by feature name. Features with other ids are skipped. A repeated
        /// name makes Dictionary.Add throw, and the catch logs it and returns only the entries
        /// added before it.
        /// </summary>
        public Dictionary<string, string> GetFeatureNameAndVersion(List<LicenseFeature> licenseFeatures)
        {
            Dictionary<string, string> listSuppFeaturesText = new Dictionary<string, string>();
            try
            {
                foreach (LicenseFeature feature in licenseFeatures)
                {
                    if ("6b6bd279-c677-11e8-86c5-02d1be17a85f".Equals(feature.id))
                    {
                        listSuppFeaturesText.Add(feature.name, Utils.GetVersionFromAssembly("PCATApp.exe"));
                    }
                    else if ("77a76af5-c74f-11e8-86c5-02d1be17a85f".Equals(feature.id))
                    {
                        listSuppFeaturesText.Add(feature.name, Utils.GetVersionFromAssembly("CrashCollectionUI.dll"));
                    }
                    else if ("3795c1a6-c678-11e8-86c5-02d1be17a85f".Equals(feature.id))
                    {
                        listSuppFeaturesText.Add(feature.name, Utils.GetVersionFromAssembly("DeviceConfigUI.dll"));
                    }
                    else if ("b57ca6c8-c67c-11e8-86c5-02d1be17a85f".Equals(feature.id))
                    {
                        listSuppFeaturesText.Add(feature.name, Utils.GetVersionFromAssembly("EFSExplorerUI.dll"));
                    }
                    else if ("b9750682-c67c-11e8-86c5-02d1be17a85f".Equals(feature.id))
                    {
                        listSuppFeaturesText.Add(feature.name, Utils.GetVersionFromAssembly("MBNDownloadUI.dll"));
                    }
                    else if ("b2defe57-c67c-11e8-86c5-02d1be17a85f".Equals(feature.id))
                    {
                        listSuppFeaturesText.Add(feature.name, Utils.GetVersionFromAssembly("NVBrowserUI.dll"));
                    }
                    else if ("ae5efb2c-c67c-11e8-86c5-02d1be17a85f".Equals(feature.id))
                    {
                        listSuppFeaturesText.Add(feature.name, Utils.GetVersionFromAssembly("SoftwareDownloadUI.dll"));
                    }
                    else if ("2be7547a-41fb-11e9-9638-028d88600cae".Equals(feature.id))
                    {
                        listSuppFeaturesText.Add(feature.name, Utils.GetVersionFromAssembly("ServiceProgrammingUI.dll"));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, "Exception in GetFeatureNameAndVersion");
            }
            return listSuppFeaturesText;
        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void AboutPCATApp_Load(object sender, EventArgs e)
        {
            try
            {
                SoftwareInfo pcatVersionInfo = CurrentApplication.GetPcatVersionInfo("PCATApp");
                // A missing version record gives "Version: Unknown"; otherwise a version of 2.1
                // shows as "Version 2.1".
                LabelVersion.Text = pcatVersionInfo != null ? "Version " + pcatVersionInfo.Version : "Version: Unknown";

                LabelLicense.Text = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false)
                                            .ToList().Select(asmAttribute => ((AssemblyCopyrightAttribute)asmAttribute).Copyright).FirstOrDefault();

                ListViewSuppFeatures.Items.Clear();
                string queryError = string.Empty;

                List<LicenseFeature> licenseFeatures = LicenseManager.GetSupportedFeatures(ref queryError);
                // A query error is only logged; the returned list is still used below.
                if (!string.IsNullOrEmpty(queryError))
                {
                    Logger.LogError("Failed to get supported features, Error - " + queryError);
                }

                licenseFeatures = licenseFeatures.OrderBy(o => o.name).ToList();
                // Each pair becomes one row, with the name in the first column and the version as
                // a subitem under VERSION.
                foreach (var pair in GetFeatureNameAndVersion(licenseFeatures))
                {
                    var listViewText = new ListViewItem(pair.Key);
                    listViewText.Font = QcomFont.AssignFont(QcomFontType.Normal);
                    listViewText.SubItems.AddRange(new string[] { pair.Value });
                    ListViewSuppFeatures.Items.Add(listViewText);
                }
            }
            catch (Exception ex)
            {

                Logger.LogException(ex, "Exception in AboutPCATApp_Load");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the controls are configured and resumed at the end, so it is
        /// computed once. ControlBox is off, so ButtonClose stands in for the title-bar close box.
        /// At x 394 with width 30 it ends at the 424-pixel client edge, over the 25-pixel title
        /// panel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(About));
            this.ButtonClose = new System.Windows.Forms.Button();
            this.PanelBody = new Talvavan.QcomControls.QcPanel();
            this.ListViewSuppFeatures = new System.Windows.Forms.ListView();
            this.columnHeaderFeatures = new System.Windows.Forms.ColumnHeader();
            this.LabelAllrights = new Talvavan.QcomControls.QcLabel();
            this.LabelLicense = new Talvavan.QcomControls.QcLabel();
            this.LabelVersion = new Talvavan.QcomControls.QcLabel();
            this.LabelName = new Talvavan.QcomControls.QcLabel();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.PanelTitle = new Talvavan.QcomControls.QcPanel();
            this.LabelTitle = new Talvavan.QcomControls.QcLabel();
            this.columnHeaderVersion = new System.Windows.Forms.ColumnHeader();
            this.PanelBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.PanelTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonClose
            // 
            this.ButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonClose.BackColor = System.Drawing.Color.FromArgb(42, 43, 44);
            this.ButtonClose.FlatAppearance.BorderSize = 0;
            this.ButtonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonClose.Image = global::PCATApp.Properties.Resources.close_win_fff;
            this.ButtonClose.Location = new System.Drawing.Point(394, 0);
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.Size = new System.Drawing.Size(30, 25);
            this.ButtonClose.TabIndex = 2;
            this.ButtonClose.UseVisualStyleBackColor = false;
            this.ButtonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // PanelBody
            // 
            this.PanelBody.Controls.Add(this.ListViewSuppFeatures);
            this.PanelBody.Controls.Add(this.LabelAllrights);
            this.PanelBody.Controls.Add(this.LabelLicense);
            this.PanelBody.Controls.Add(this.LabelVersion);
            this.PanelBody.Controls.Add(this.LabelName);
            this.PanelBody.Controls.Add(this.pictureBox);
            this.PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelBody.Location = new System.Drawing.Point(0, 25);
            this.PanelBody.Name = "PanelBody";
            this.PanelBody.PanelBackColor = Talvavan.QcomControls.QcPanel.QcomBackColor.Body;
            this.PanelBody.Size = new System.Drawing.Size(424, 346);
            this.PanelBody.TabIndex = 3;
            // 
            // ListViewSuppFeatures
            // 
            this.ListViewSuppFeatures.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderFeatures,
            this.columnHeaderVersion});
            this.ListViewSuppFeatures.HideSelection = false;
            this.ListViewSuppFeatures.Location = new System.Drawing.Point(7, 112);
            this.ListViewSuppFeatures.Name = "ListViewSuppFeatures";
            this.ListViewSuppFeatures.Size = new System.Drawing.Size(411, 227);
            this.ListViewSuppFeatures.TabIndex = 5;
            this.ListViewSuppFeatures.UseCompatibleStateImageBehavior = false;
            this.ListViewSuppFeatures.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderFeatures
            // 
            this.columnHeaderFeatures.Text = "SUPPORTED FEATURES";
            this.columnHeaderFeatures.Width = 297;
            // 
            // LabelAllrights
            // 
            this.LabelAllrights.AutoSize = true;
            this.LabelAllrights.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelAllrights.FontType = Talvavan.QcomControls.QcomFontType.Normal;
            this.LabelAllrights.Location = new System.Drawing.Point(102, 75);
            this.LabelAllrights.Name = "LabelAllrights";
            this.LabelAllrights.Size = new System.Drawing.Size(103, 14);
            this.LabelAllrights.TabIndex = 4;
            this.LabelAllrights.Text = "All rights reserved";
            // 
            // LabelLicense
            // 
            this.LabelLicense.AutoSize = true;
            this.LabelLicense.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelLicense.FontType = Talvavan.QcomControls.QcomFontType.Normal;
            this.LabelLicense.Location = new System.Drawing.Point(102, 54);
            this.LabelLicense.Name = "LabelLicense";
            this.LabelLicense.Size = new System.Drawing.Size(307, 14);
            this.LabelLicense.TabIndex = 3;
            this.LabelLicense.Text = "Copyright (c) {2012, 2017} Talvavan Technologies, Inc";
            // 
            // LabelVersion
            // 
            this.LabelVersion.AutoSize = true;
            this.LabelVersion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelVersion.FontType = Talvavan.QcomControls.QcomFontType.Normal;
            this.LabelVersion.Location = new System.Drawing.Point(102, 34);
            this.LabelVersion.Name = "LabelVersion";
            this.LabelVersion.Size = new System.Drawing.Size(88, 14);
            this.LabelVersion.TabIndex = 2;
            this.LabelVersion.Text = "Version 1.0.0.1";
            // 
            // LabelName
            // 
            this.LabelName.AutoSize = true;
            this.LabelName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelName.FontType = Talvavan.QcomControls.QcomFontType.Normal;
            this.LabelName.Location = new System.Drawing.Point(102, 14);
            this.LabelName.Name = "LabelName";
            this.LabelName.Size = new System.Drawing.Size(253, 14);
            this.LabelName.TabIndex = 1;
            this.LabelName.Text = "Product Configuration Assistant Tool [ PCAT ]";
            // 
            // pictureBox
            // 
            this.pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox.Image")));
            this.pictureBox.Location = new System.Drawing.Point(10, 14);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(76, 76);
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            // 
            // PanelTitle
            // 
            this.PanelTitle.Controls.Add(this.LabelTitle);
            this.PanelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelTitle.Location = new System.Drawing.Point(0, 0);
            this.PanelTitle.Name = "PanelTitle";
            this.PanelTitle.PanelBackColor = Talvavan.QcomControls.QcPanel.QcomBackColor.Title;
            this.PanelTitle.Size = new System.Drawing.Size(424, 25);
            this.PanelTitle.TabIndex = 0;
            // 
            // LabelTitle
            // 
            this.LabelTitle.AutoSize = true;
            this.LabelTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelTitle.FontType = Talvavan.QcomControls.QcomFontType.Small;
            this.LabelTitle.ForeColor = System.Drawing.Color.White;
            this.LabelTitle.Location = new System.Drawing.Point(10, 5);
            this.LabelTitle.Name = "LabelTitle";
            this.LabelTitle.Size = new System.Drawing.Size(285, 14);
            this.LabelTitle.TabIndex = 3;
            this.LabelTitle.Text = "About Product Configuration Assistant Tool";
            // 
            // columnHeaderVersion
            // 
            this.columnHeaderVersion.Text = "VERSION";
            this.columnHeaderVersion.Width = 101;
            // 
            // About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 371);
            this.ControlBox = false;
            this.Controls.Add(this.PanelBody);
            this.Controls.Add(this.ButtonClose);
            this.Controls.Add(this.PanelTitle);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.AboutPCATApp_Load);
            this.PanelBody.ResumeLayout(false);
            this.PanelBody.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.PanelTitle.ResumeLayout(false);
            this.PanelTitle.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
