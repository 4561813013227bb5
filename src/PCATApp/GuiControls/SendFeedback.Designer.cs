namespace PCATApp.GuiControls
{
    partial class SendFeedback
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendFeedback));
            this.LabelIdentifier = new System.Windows.Forms.LinkLabel();
            this.TextboxSteps = new System.Windows.Forms.RichTextBox();
            this.LabelStepToReproduce = new Talvavan.ObviroControls.QcLabel();
            this.LabelBug = new Talvavan.ObviroControls.QcLabel();
            this.LabelOS = new Talvavan.ObviroControls.QcLabel();
            this.ComboBoxOS = new Talvavan.ObviroControls.QcComboBox();
            this.LabelRelease = new Talvavan.ObviroControls.QcLabel();
            this.ComboBoxRelease = new Talvavan.ObviroControls.QcComboBox();
            this.LabelAtchWarning = new Talvavan.ObviroControls.QcLabel();
            this.LabelNote = new Talvavan.ObviroControls.QcLabel();
            this.TextboxUsername = new Talvavan.ObviroControls.QcTextbox();
            this.LabelUser = new Talvavan.ObviroControls.QcLabel();
            this.LabelPriority = new Talvavan.ObviroControls.QcLabel();
            this.ComboBoxPriority = new Talvavan.ObviroControls.QcComboBox();
            this.LabelReproducible = new Talvavan.ObviroControls.QcLabel();
            this.ComboBoxReproducible = new Talvavan.ObviroControls.QcComboBox();
            this.TextboxVersion = new Talvavan.ObviroControls.QcTextbox();
            this.LabelVersion = new Talvavan.ObviroControls.QcLabel();
            this.LabelProject = new Talvavan.ObviroControls.QcLabel();
            this.ComboBoxProjects = new Talvavan.ObviroControls.QcComboBox();
            this.ButtonClear = new Talvavan.ObviroControls.QcButton();
            this.ButtonAddScreenshot = new Talvavan.ObviroControls.QcButton();
            this.ButtonAddFile = new Talvavan.ObviroControls.QcButton();
            this.ButtonSubmit = new Talvavan.ObviroControls.QcButton();
            this.AttachmentTable = new Talvavan.ObviroControls.QcTable();
            this.FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Close = new System.Windows.Forms.DataGridViewButtonColumn();
            this.LabelAttchments = new Talvavan.ObviroControls.QcLabel();
            this.LabelDescription = new Talvavan.ObviroControls.QcLabel();
            this.TextboxDescription = new Talvavan.ObviroControls.QcRichTextBox(this.components);
            this.TextboxIssueTitle = new Talvavan.ObviroControls.QcTextbox();
            this.LabelIssueTitle = new Talvavan.ObviroControls.QcLabel();
            this.PanelTop = new Talvavan.ObviroControls.QcPanel();
            this.ButtonRestore = new System.Windows.Forms.Button();
            this.ButtonClose = new System.Windows.Forms.Button();
            this.LabelIcon = new Talvavan.ObviroControls.QcLabel();
            this.LabelTitle = new Talvavan.ObviroControls.QcLabel();
            ((System.ComponentModel.ISupportInitialize)(this.AttachmentTable)).BeginInit();
            this.PanelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelIdentifier
            // 
            this.LabelIdentifier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LabelIdentifier.AutoSize = true;
            this.LabelIdentifier.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LabelIdentifier.Location = new System.Drawing.Point(30, 515);
            this.LabelIdentifier.Name = "LabelIdentifier";
            this.LabelIdentifier.Size = new System.Drawing.Size(269, 13);
            this.LabelIdentifier.TabIndex = 99;
            this.LabelIdentifier.TabStop = true;
            this.LabelIdentifier.Text = "https://tracker.example/jira/browse/PCATHELP-805";
            this.LabelIdentifier.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LabelIdentifier.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LabelIdentifier_LinkClicked);
            // 
            // TextboxSteps
            // 
            this.TextboxSteps.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TextboxSteps.BackColor = System.Drawing.Color.White;
            this.TextboxSteps.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextboxSteps.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextboxSteps.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.TextboxSteps.Location = new System.Drawing.Point(12, 306);
            this.TextboxSteps.Name = "TextboxSteps";
            this.TextboxSteps.Size = new System.Drawing.Size(941, 88);
            this.TextboxSteps.TabIndex = 101;
            this.TextboxSteps.TabStop = false;
            this.TextboxSteps.Text = "";
            // 
            // LabelStepToReproduce
            // 
            this.LabelStepToReproduce.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LabelStepToReproduce.AutoSize = true;
            this.LabelStepToReproduce.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelStepToReproduce.FontType = Talvavan.ObviroControls.ObviroFontType.Normal;
            this.LabelStepToReproduce.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.LabelStepToReproduce.Location = new System.Drawing.Point(12, 289);
            this.LabelStepToReproduce.Name = "LabelStepToReproduce";
            this.LabelStepToReproduce.Size = new System.Drawing.Size(113, 14);
            this.LabelStepToReproduce.TabIndex = 102;
            this.LabelStepToReproduce.Text = "Steps To Reproduce";
            // 
            // LabelBug
            // 
            this.LabelBug.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LabelBug.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelBug.FontType = Talvavan.ObviroControls.ObviroFontType.Normal;
            this.LabelBug.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.LabelBug.Image = global::PCATApp.Properties.Resources.debug_414445;
            this.LabelBug.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LabelBug.Location = new System.Drawing.Point(6, 514);
            this.LabelBug.Name = "LabelBug";
            this.LabelBug.Size = new System.Drawing.Size(24, 14);
            this.LabelBug.TabIndex = 100;
            this.LabelBug.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LabelOS
            // 
            this.LabelOS.AutoSize = true;
            this.LabelOS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelOS.FontType = Talvavan.ObviroControls.ObviroFontType.Normal;
            this.LabelOS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.LabelOS.Location = new System.Drawing.Point(282, 82);
            this.LabelOS.Name = "LabelOS";
            this.LabelOS.Size = new System.Drawing.Size(103, 14);
            this.LabelOS.TabIndex = 97;
            this.LabelOS.Text = "Operating System";
            // 
            // ComboBoxOS
            // 
            this.ComboBoxOS.BackColor = System.Drawing.Color.White;
            this.ComboBoxOS.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ComboBoxOS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxOS.FormattingEnabled = true;
            this.ComboBoxOS.Location = new System.Drawing.Point(282, 100);
            this.ComboBoxOS.Name = "ComboBoxOS";
            this.ComboBoxOS.Size = new System.Drawing.Size(127, 23);
            this.ComboBoxOS.TabIndex = 96;
            // 
            // LabelRelease
            // 
            this.LabelRelease.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelRelease.AutoSize = true;
            this.LabelRelease.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelRelease.FontType = Talvavan.ObviroControls.ObviroFontType.Normal;
            this.LabelRelease.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.LabelRelease.Location = new System.Drawing.Point(852, 33);
            this.LabelRelease.Name = "LabelRelease";
            this.LabelRelease.Size = new System.Drawing.Size(48, 14);
            this.LabelRelease.TabIndex = 95;
            this.LabelRelease.Text = "Release";
            // 
            // ComboBoxRelease
            // 
            this.ComboBoxRelease.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ComboBoxRelease.BackColor = System.Drawing.Color.White;
            this.ComboBoxRelease.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ComboBoxRelease.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxRelease.FormattingEnabled = true;
            this.ComboBoxRelease.Location = new System.Drawing.Point(852, 51);
            this.ComboBoxRelease.Name = "ComboBoxRelease";
            this.ComboBoxRelease.Size = new System.Drawing.Size(106, 23);
            this.ComboBoxRelease.TabIndex = 94;
            // 
            // LabelAtchWarning
            // 
            this.LabelAtchWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LabelAtchWarning.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelAtchWarning.FontType = Talvavan.ObviroControls.ObviroFontType.Normal;
            this.LabelAtchWarning.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.LabelAtchWarning.Image = global::PCATApp.Properties.Resources.warning_414445;
            this.LabelAtchWarning.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LabelAtchWarning.Location = new System.Drawing.Point(6, 497);
            this.LabelAtchWarning.Name = "LabelAtchWarning";
            this.LabelAtchWarning.Size = new System.Drawing.Size(396, 14);
            this.LabelAtchWarning.TabIndex = 93;
            this.LabelAtchWarning.Text = "Please provide the network path if the attachement size is more 5MB";
            this.LabelAtchWarning.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LabelNote
            // 
            this.LabelNote.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelNote.FontType = Talvavan.ObviroControls.ObviroFontType.Normal;
            this.LabelNote.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.LabelNote.Image = global::PCATApp.Properties.Resources.warning_414445;
            this.LabelNote.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LabelNote.Location = new System.Drawing.Point(417, 126);
            this.LabelNote.Name = "LabelNote";
            this.LabelNote.Size = new System.Drawing.Size(250, 14);
            this.LabelNote.TabIndex = 92;
            this.LabelNote.Text = "You can change the username in the QPM";
            this.LabelNote.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TextboxUsername
            // 
            this.TextboxUsername.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextboxUsername.Enabled = false;
            this.TextboxUsername.IsTextValidationRequired = true;
            this.TextboxUsername.Location = new System.Drawing.Point(417, 99);
            this.TextboxUsername.Name = "TextboxUsername";
            this.TextboxUsername.Size = new System.Drawing.Size(127, 24);
            this.TextboxUsername.TabIndex = 91;
            this.TextboxUsername.TextChanged += new System.EventHandler(this.JiraTextChanged);
            // 
            // LabelUser
            // 
            this.LabelUser.AutoSize = true;
            this.LabelUser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelUser.FontType = Talvavan.ObviroControls.ObviroFontType.Normal;
            this.LabelUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.LabelUser.Location = new System.Drawing.Point(417, 82);
            this.LabelUser.Name = "LabelUser";
            this.LabelUser.Size = new System.Drawing.Size(67, 14);
            this.LabelUser.TabIndex = 90;
            this.LabelUser.Text = "Username*";
            // 
            // LabelPriority
            // 
            this.LabelPriority.AutoSize = true;
            this.LabelPriority.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelPriority.FontType = Talvavan.ObviroControls.ObviroFontType.Normal;
            this.LabelPriority.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.LabelPriority.Location = new System.Drawing.Point(552, 82);
            this.LabelPriority.Name = "LabelPriority";
            this.LabelPriority.Size = new System.Drawing.Size(46, 14);
            this.LabelPriority.TabIndex = 89;
            this.LabelPriority.Text = "Priority";
            this.LabelPriority.Visible = false;
            // 
            // ComboBoxPriority
            // 
            this.ComboBoxPriority.BackColor = System.Drawing.Color.White;
            this.ComboBoxPriority.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ComboBoxPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxPriority.FormattingEnabled = true;
            this.ComboBoxPriority.Location = new System.Drawing.Point(552, 100);
            this.ComboBoxPriority.Name = "ComboBoxPriority";
            this.ComboBoxPriority.Size = new System.Drawing.Size(127, 23);
            this.ComboBoxPriority.TabIndex = 88;
            this.ComboBoxPriority.Visible = false;
            // 
            // LabelReproducible
            // 
            this.LabelReproducible.AutoSize = true;
            this.LabelReproducible.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelReproducible.FontType = Talvavan.ObviroControls.ObviroFontType.Normal;
            this.LabelReproducible.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.LabelReproducible.Location = new System.Drawing.Point(147, 82);
            this.LabelReproducible.Name = "LabelReproducible";
            this.LabelReproducible.Size = new System.Drawing.Size(77, 14);
            this.LabelReproducible.TabIndex = 87;
            this.LabelReproducible.Text = "Reproducible";
            // 
            // ComboBoxReproducible
            // 
            this.ComboBoxReproducible.BackColor = System.Drawing.Color.White;
            this.ComboBoxReproducible.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ComboBoxReproducible.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxReproducible.FormattingEnabled = true;
            this.ComboBoxReproducible.Location = new System.Drawing.Point(147, 100);
            this.ComboBoxReproducible.Name = "ComboBoxReproducible";
            this.ComboBoxReproducible.Size = new System.Drawing.Size(127, 23);
            this.ComboBoxReproducible.TabIndex = 86;
            // 
            // TextboxVersion
            // 
            this.TextboxVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextboxVersion.Location = new System.Drawing.Point(12, 99);
            this.TextboxVersion.Name = "TextboxVersion";
            this.TextboxVersion.Size = new System.Drawing.Size(127, 24);
            this.TextboxVersion.TabIndex = 85;
            this.TextboxVersion.TextChanged += new System.EventHandler(this.JiraTextChanged);
            // 
            // LabelVersion
            // 
            this.LabelVersion.AutoSize = true;
            this.LabelVersion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelVersion.FontType = Talvavan.ObviroControls.ObviroFontType.Normal;
            this.LabelVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.LabelVersion.Location = new System.Drawing.Point(12, 82);
            this.LabelVersion.Name = "LabelVersion";
            this.LabelVersion.Size = new System.Drawing.Size(116, 14);
            this.LabelVersion.TabIndex = 84;
            this.LabelVersion.Text = "PCAT/QUTS Version";
            // 
            // LabelProject
            // 
            this.LabelProject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelProject.AutoSize = true;
            this.LabelProject.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelProject.FontType = Talvavan.ObviroControls.ObviroFontType.Normal;
            this.LabelProject.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.LabelProject.Location = new System.Drawing.Point(723, 33);
            this.LabelProject.Name = "LabelProject";
            this.LabelProject.Size = new System.Drawing.Size(45, 14);
            this.LabelProject.TabIndex = 83;
            this.LabelProject.Text = "Project";
            // 
            // ComboBoxProjects
            // 
            this.ComboBoxProjects.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ComboBoxProjects.BackColor = System.Drawing.Color.White;
            this.ComboBoxProjects.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ComboBoxProjects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxProjects.FormattingEnabled = true;
            this.ComboBoxProjects.Location = new System.Drawing.Point(723, 51);
            this.ComboBoxProjects.Name = "ComboBoxProjects";
            this.ComboBoxProjects.Size = new System.Drawing.Size(106, 23);
            this.ComboBoxProjects.TabIndex = 82;
            this.ComboBoxProjects.SelectedIndexChanged += new System.EventHandler(this.ComboBoxProjects_SelectedIndexChanged);
            // 
            // ButtonClear
            // 
            this.ButtonClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonClear.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonClear.FontType = Talvavan.ObviroControls.ObviroFontType.Normal;
            this.ButtonClear.ForeColor = System.Drawing.Color.White;
            this.ButtonClear.Location = new System.Drawing.Point(765, 499);
            this.ButtonClear.Name = "ButtonClear";
            this.ButtonClear.QcBackColor = Talvavan.ObviroControls.ObviroColor.ObviroColorEnums.Teal;
            this.ButtonClear.Size = new System.Drawing.Size(91, 25);
            this.ButtonClear.TabIndex = 81;
            this.ButtonClear.Text = "CLEAR";
            this.ButtonClear.UseVisualStyleBackColor = false;
            this.ButtonClear.Click += new System.EventHandler(this.ClearSendbackForm);
            // 
            // ButtonAddScreenshot
            // 
            this.ButtonAddScreenshot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonAddScreenshot.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonAddScreenshot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonAddScreenshot.FontType = Talvavan.ObviroControls.ObviroFontType.Normal;
            this.ButtonAddScreenshot.ForeColor = System.Drawing.Color.White;
            this.ButtonAddScreenshot.Location = new System.Drawing.Point(825, 458);
            this.ButtonAddScreenshot.Name = "ButtonAddScreenshot";
            this.ButtonAddScreenshot.QcBackColor = Talvavan.ObviroControls.ObviroColor.ObviroColorEnums.Teal;
            this.ButtonAddScreenshot.Size = new System.Drawing.Size(128, 25);
            this.ButtonAddScreenshot.TabIndex = 80;
            this.ButtonAddScreenshot.Text = "ADD SCREENSHOT";
            this.ButtonAddScreenshot.UseVisualStyleBackColor = false;
            this.ButtonAddScreenshot.Click += new System.EventHandler(this.TakeScreenshot);
            // 
            // ButtonAddFile
            // 
            this.ButtonAddFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonAddFile.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonAddFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonAddFile.FontType = Talvavan.ObviroControls.ObviroFontType.Normal;
            this.ButtonAddFile.ForeColor = System.Drawing.Color.White;
            this.ButtonAddFile.Location = new System.Drawing.Point(825, 427);
            this.ButtonAddFile.Name = "ButtonAddFile";
            this.ButtonAddFile.QcBackColor = Talvavan.ObviroControls.ObviroColor.ObviroColorEnums.Teal;
            this.ButtonAddFile.Size = new System.Drawing.Size(128, 25);
            this.ButtonAddFile.TabIndex = 79;
            this.ButtonAddFile.Text = "ATTACH FILE";
            this.ButtonAddFile.UseVisualStyleBackColor = false;
            this.ButtonAddFile.Click += new System.EventHandler(this.AddAttachment);
            // 
            // ButtonSubmit
            // 
            this.ButtonSubmit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonSubmit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonSubmit.FontType = Talvavan.ObviroControls.ObviroFontType.Normal;
            this.ButtonSubmit.ForeColor = System.Drawing.Color.White;
            this.ButtonSubmit.Location = new System.Drawing.Point(862, 499);
            this.ButtonSubmit.Name = "ButtonSubmit";
            this.ButtonSubmit.QcBackColor = Talvavan.ObviroControls.ObviroColor.ObviroColorEnums.Teal;
            this.ButtonSubmit.Size = new System.Drawing.Size(91, 25);
            this.ButtonSubmit.TabIndex = 78;
            this.ButtonSubmit.Text = "SUBMIT";
            this.ButtonSubmit.UseVisualStyleBackColor = false;
            this.ButtonSubmit.Click += new System.EventHandler(this.SubmitFeedback);
            // 
            // AttachmentTable
            // 
            this.AttachmentTable.AllowUserToAddRows = false;
            this.AttachmentTable.AllowUserToDeleteRows = false;
            this.AttachmentTable.AllowUserToResizeRows = false;
            this.AttachmentTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.AttachmentTable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.AttachmentTable.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.AttachmentTable.BackgroundColor = System.Drawing.Color.White;
            this.AttachmentTable.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.AttachmentTable.ColumnHeadersHeight = 26;
            this.AttachmentTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.AttachmentTable.ColumnHeadersVisible = false;
            this.AttachmentTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FileName,
            this.Close});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.AttachmentTable.DefaultCellStyle = dataGridViewCellStyle1;
            this.AttachmentTable.EnableHeadersVisualStyles = false;
            this.AttachmentTable.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.AttachmentTable.Location = new System.Drawing.Point(12, 415);
            this.AttachmentTable.MultiSelect = false;
            this.AttachmentTable.Name = "AttachmentTable";
            this.AttachmentTable.ReadOnly = true;
            this.AttachmentTable.RightToLeft = System.Windows.Forms.RightToLeft.No;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.AttachmentTable.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.AttachmentTable.RowHeadersVisible = false;
            this.AttachmentTable.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.AttachmentTable.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.AttachmentTable.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.AttachmentTable.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AttachmentTable.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.White;
            this.AttachmentTable.RowTemplate.Height = 30;
            this.AttachmentTable.RowTemplate.ReadOnly = true;
            this.AttachmentTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.AttachmentTable.Size = new System.Drawing.Size(810, 68);
            this.AttachmentTable.TabIndex = 75;
            this.AttachmentTable.TabStop = false;
            this.AttachmentTable.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.RemoveAttachment);
            // 
            // FileName
            // 
            this.FileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.FileName.FillWeight = 96F;
            this.FileName.HeaderText = "File Name";
            this.FileName.Name = "FileName";
            this.FileName.ReadOnly = true;
            this.FileName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Close
            // 
            this.Close.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Close.FillWeight = 4F;
            this.Close.HeaderText = "Close";
            this.Close.Name = "Close";
            this.Close.ReadOnly = true;
            this.Close.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Close.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // LabelAttchments
            // 
            this.LabelAttchments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LabelAttchments.AutoSize = true;
            this.LabelAttchments.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelAttchments.FontType = Talvavan.ObviroControls.ObviroFontType.Normal;
            this.LabelAttchments.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.LabelAttchments.Location = new System.Drawing.Point(12, 398);
            this.LabelAttchments.Name = "LabelAttchments";
            this.LabelAttchments.Size = new System.Drawing.Size(70, 14);
            this.LabelAttchments.TabIndex = 74;
            this.LabelAttchments.Text = "Attchments";
            // 
            // LabelDescription
            // 
            this.LabelDescription.AutoSize = true;
            this.LabelDescription.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelDescription.FontType = Talvavan.ObviroControls.ObviroFontType.Normal;
            this.LabelDescription.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.LabelDescription.Location = new System.Drawing.Point(12, 131);
            this.LabelDescription.Name = "LabelDescription";
            this.LabelDescription.Size = new System.Drawing.Size(73, 14);
            this.LabelDescription.TabIndex = 73;
            this.LabelDescription.Text = "Description*";
            // 
            // TextboxDescription
            // 
            this.TextboxDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TextboxDescription.BackColor = System.Drawing.Color.White;
            this.TextboxDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextboxDescription.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextboxDescription.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.TextboxDescription.IsTextValidationRequired = true;
            this.TextboxDescription.Location = new System.Drawing.Point(12, 148);
            this.TextboxDescription.Name = "TextboxDescription";
            this.TextboxDescription.Size = new System.Drawing.Size(941, 138);
            this.TextboxDescription.TabIndex = 72;
            this.TextboxDescription.TabStop = false;
            this.TextboxDescription.Text = "";
            this.TextboxDescription.TextChanged += new System.EventHandler(this.JiraTextChanged);
            // 
            // TextboxIssueTitle
            // 
            this.TextboxIssueTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TextboxIssueTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextboxIssueTitle.IsTextValidationRequired = true;
            this.TextboxIssueTitle.Location = new System.Drawing.Point(12, 50);
            this.TextboxIssueTitle.Name = "TextboxIssueTitle";
            this.TextboxIssueTitle.Size = new System.Drawing.Size(698, 24);
            this.TextboxIssueTitle.TabIndex = 71;
            this.TextboxIssueTitle.TextChanged += new System.EventHandler(this.JiraTextChanged);
            // 
            // LabelIssueTitle
            // 
            this.LabelIssueTitle.AutoSize = true;
            this.LabelIssueTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelIssueTitle.FontType = Talvavan.ObviroControls.ObviroFontType.Normal;
            this.LabelIssueTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.LabelIssueTitle.Location = new System.Drawing.Point(12, 33);
            this.LabelIssueTitle.Name = "LabelIssueTitle";
            this.LabelIssueTitle.Size = new System.Drawing.Size(66, 14);
            this.LabelIssueTitle.TabIndex = 69;
            this.LabelIssueTitle.Text = "Issue Title*";
            // 
            // PanelTop
            // 
            this.PanelTop.Controls.Add(this.ButtonRestore);
            this.PanelTop.Controls.Add(this.ButtonClose);
            this.PanelTop.Controls.Add(this.LabelIcon);
            this.PanelTop.Controls.Add(this.LabelTitle);
            this.PanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PanelTop.Location = new System.Drawing.Point(0, 0);
            this.PanelTop.Name = "PanelTop";
            this.PanelTop.PanelBackColor = Talvavan.ObviroControls.QcPanel.ObviroBackColor.MenuGray;
            this.PanelTop.Size = new System.Drawing.Size(965, 25);
            this.PanelTop.TabIndex = 2;
            // 
            // ButtonRestore
            // 
            this.ButtonRestore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonRestore.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(43)))), ((int)(((byte)(44)))));
            this.ButtonRestore.FlatAppearance.BorderSize = 0;
            this.ButtonRestore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonRestore.Image = global::PCATApp.Properties.Resources.maximize_fff;
            this.ButtonRestore.Location = new System.Drawing.Point(901, 0);
            this.ButtonRestore.Name = "ButtonRestore";
            this.ButtonRestore.Size = new System.Drawing.Size(30, 25);
            this.ButtonRestore.TabIndex = 68;
            this.ButtonRestore.UseVisualStyleBackColor = false;
            this.ButtonRestore.Click += new System.EventHandler(this.ButtonRestore_Click);
            // 
            // ButtonClose
            // 
            this.ButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(43)))), ((int)(((byte)(44)))));
            this.ButtonClose.FlatAppearance.BorderSize = 0;
            this.ButtonClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.ButtonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonClose.Image = global::PCATApp.Properties.Resources.close_win_fff;
            this.ButtonClose.Location = new System.Drawing.Point(935, 0);
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.Size = new System.Drawing.Size(30, 25);
            this.ButtonClose.TabIndex = 67;
            this.ButtonClose.UseVisualStyleBackColor = false;
            this.ButtonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // LabelIcon
            // 
            this.LabelIcon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelIcon.ForeColor = System.Drawing.Color.White;
            this.LabelIcon.Image = global::PCATApp.Properties.Resources.feedback_fff;
            this.LabelIcon.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LabelIcon.Location = new System.Drawing.Point(0, 0);
            this.LabelIcon.Name = "LabelIcon";
            this.LabelIcon.Size = new System.Drawing.Size(20, 25);
            this.LabelIcon.TabIndex = 64;
            // 
            // LabelTitle
            // 
            this.LabelTitle.AutoSize = true;
            this.LabelTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelTitle.ForeColor = System.Drawing.Color.White;
            this.LabelTitle.Location = new System.Drawing.Point(24, 4);
            this.LabelTitle.Name = "LabelTitle";
            this.LabelTitle.Size = new System.Drawing.Size(115, 17);
            this.LabelTitle.TabIndex = 63;
            this.LabelTitle.Text = "SEND FEEDBACK";
            // 
            // SendFeedback
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.ClientSize = new System.Drawing.Size(965, 534);
            this.ControlBox = false;
            this.Controls.Add(this.LabelStepToReproduce);
            this.Controls.Add(this.TextboxSteps);
            this.Controls.Add(this.LabelBug);
            this.Controls.Add(this.LabelIdentifier);
            this.Controls.Add(this.LabelOS);
            this.Controls.Add(this.ComboBoxOS);
            this.Controls.Add(this.LabelRelease);
            this.Controls.Add(this.ComboBoxRelease);
            this.Controls.Add(this.LabelAtchWarning);
            this.Controls.Add(this.LabelNote);
            this.Controls.Add(this.TextboxUsername);
            this.Controls.Add(this.LabelUser);
            this.Controls.Add(this.LabelPriority);
            this.Controls.Add(this.ComboBoxPriority);
            this.Controls.Add(this.LabelReproducible);
            this.Controls.Add(this.ComboBoxReproducible);
            this.Controls.Add(this.TextboxVersion);
            this.Controls.Add(this.LabelVersion);
            this.Controls.Add(this.LabelProject);
            this.Controls.Add(this.ComboBoxProjects);
            this.Controls.Add(this.ButtonClear);
            this.Controls.Add(this.ButtonAddScreenshot);
            this.Controls.Add(this.ButtonAddFile);
            this.Controls.Add(this.ButtonSubmit);
            this.Controls.Add(this.AttachmentTable);
            this.Controls.Add(this.LabelAttchments);
            this.Controls.Add(this.LabelDescription);
            this.Controls.Add(this.TextboxDescription);
            this.Controls.Add(this.TextboxIssueTitle);
            this.Controls.Add(this.LabelIssueTitle);
            this.Controls.Add(this.PanelTop);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SendFeedback";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CloseSendfeedForm);
            this.Load += new System.EventHandler(this.SendFeedback_Load);
            ((System.ComponentModel.ISupportInitialize)(this.AttachmentTable)).EndInit();
            this.PanelTop.ResumeLayout(false);
            this.PanelTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Talvavan.ObviroControls.QcPanel PanelTop;
        private System.Windows.Forms.Button ButtonClose;
        private Talvavan.ObviroControls.QcLabel LabelIcon;
        private Talvavan.ObviroControls.QcLabel LabelTitle;
        private Talvavan.ObviroControls.QcLabel LabelIssueTitle;
        public Talvavan.ObviroControls.QcTextbox TextboxIssueTitle;
        public Talvavan.ObviroControls.QcRichTextBox TextboxDescription;
        private Talvavan.ObviroControls.QcLabel LabelDescription;
        private Talvavan.ObviroControls.QcLabel LabelAttchments;
        private Talvavan.ObviroControls.QcButton ButtonAddFile;
        public Talvavan.ObviroControls.QcButton ButtonSubmit;
        private Talvavan.ObviroControls.QcButton ButtonAddScreenshot;
        private Talvavan.ObviroControls.QcButton ButtonClear;
        private Talvavan.ObviroControls.QcLabel LabelProject;
        public Talvavan.ObviroControls.QcComboBox ComboBoxProjects;
        private Talvavan.ObviroControls.QcTable AttachmentTable;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileName;
        private System.Windows.Forms.DataGridViewButtonColumn Close;
        private Talvavan.ObviroControls.QcLabel LabelVersion;
        public Talvavan.ObviroControls.QcTextbox TextboxVersion;
        private Talvavan.ObviroControls.QcLabel LabelReproducible;
        public Talvavan.ObviroControls.QcComboBox ComboBoxReproducible;
        private Talvavan.ObviroControls.QcLabel LabelPriority;
        public Talvavan.ObviroControls.QcComboBox ComboBoxPriority;
        public Talvavan.ObviroControls.QcTextbox TextboxUsername;
        private Talvavan.ObviroControls.QcLabel LabelUser;
        private Talvavan.ObviroControls.QcLabel LabelNote;
        private Talvavan.ObviroControls.QcLabel LabelAtchWarning;
        private Talvavan.ObviroControls.QcLabel LabelRelease;
        public Talvavan.ObviroControls.QcComboBox ComboBoxRelease;
        private Talvavan.ObviroControls.QcLabel LabelOS;
        public Talvavan.ObviroControls.QcComboBox ComboBoxOS;
        private System.Windows.Forms.LinkLabel LabelIdentifier;
        private Talvavan.ObviroControls.QcLabel LabelBug;
        private Talvavan.ObviroControls.QcLabel LabelStepToReproduce;
        public System.Windows.Forms.RichTextBox TextboxSteps;
        private System.Windows.Forms.Button ButtonRestore;
    }
}
