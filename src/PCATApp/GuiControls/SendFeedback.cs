/*
 * Collects a bug report in a borderless window and sends it to a Jira project through the shared
 * AxiomApiClient. The constructor fills the combo boxes from enums and styles the attachment grid,
 * and the Load handler puts the QPM login user into the read-only username box, which enables
 * Submit once title and description are also filled. Attachments live as grid rows whose Tag holds
 * a FileInfo; picking files or taking a screenshot adds rows, the X cell removes them, and only
 * the rows present at submit time are read, Base64-encoded and sent. SubmitFeedback builds the
 * summary and a Jira wiki-markup description, awaits the service, logs the outcome to the
 * workbench activity log and shows the new issue's link.
 */
using Talvavan.PCATApp;
using System;
using System.Text;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections.Generic;
using Talvavan.Logging;
using Talvavan.CommonUtils;
using Talvavan.ObviroControls;
using System.Diagnostics;
using System.IO;
using PCATApp.Properties;

namespace PCATApp.GuiControls
{
    public partial class SendFeedback : Form
    {

        /// <summary>
        /// Jira  username
        /// </summary>
        public string UserName { get; private set; }

        /// <summary>
        /// Shared singleton client, assigned at the end of the constructor and used only by
        /// SubmitFeedback.
        /// </summary>
        private AxiomApiClient JiraService = null;
        /// <summary>
        /// Owner form: supplies the activity log, the bounds captured by screenshots and the
        /// installed PCAT/QUTS versions.
        /// </summary>
        private PCATAppForm Workbench = null;
        /// <summary>
        /// Holds only the most recent file-picker selection; the grid rows, not this list, decide
        /// what gets sent.
        /// </summary>
        private List<FileInfo> Attachments = new List<FileInfo>();
        
        
        public SendFeedback(PCATAppForm form)
        {
            Workbench = form;

            InitializeComponent();

            // One style is used for both normal and alternating rows, so every attachment row
            // looks the same.
            DataGridViewCellStyle attachmentStyle = new DataGridViewCellStyle
            {
                Alignment = DataGridViewContentAlignment.MiddleLeft,
                BackColor = ObviroColor.White,
                Font = ObviroFont.AssignFont(ObviroFontType.Normal),
                ForeColor = ObviroColor.TitleGray,
                WrapMode = DataGridViewTriState.False,
                SelectionBackColor = ObviroColor.LightGrayD,
                SelectionForeColor = ObviroColor.MenuGray
            };

            // Assign to all labels
            LabelIdentifier.Font = ObviroFont.AssignFont(ObviroFontType.Normal);
            TextboxDescription.Font = ObviroFont.AssignFont(ObviroFontType.Normal);
            TextboxSteps.Font = ObviroFont.AssignFont(ObviroFontType.Normal);

            // Assign style to datagridview.
            AttachmentTable.RowsDefaultCellStyle = attachmentStyle;
            AttachmentTable.AlternatingRowsDefaultCellStyle = attachmentStyle;

            //Assign data source to all comboboxes
            this.ComboBoxProjects.DataSource = Enum.GetValues(typeof(JiraProject))
                                              .Cast<JiraProject>().ToArray();
            // Each combo lists the enum's values, so the selected value can be cast straight back
            // to the enum when submitting.
            this.ComboBoxReproducible.DataSource = Enum.GetValues(typeof(IssueReproducible))
                                                  .Cast<IssueReproducible>().ToArray();
            // The index below equals Medium's numeric value, so it lands on Medium only while
            // JiraPriority's values run 0, 1, 2 in declaration order.
            this.ComboBoxPriority.DataSource = Enum.GetValues(typeof(JiraPriority))
                                                  .Cast<JiraPriority>().ToArray();
            //Select medium as default priority
            this.ComboBoxPriority.SelectedIndex = (int)JiraPriority.Medium;

            this.ComboBoxRelease.DataSource = Enum.GetValues(typeof(ReleaseType))
                                              .Cast<ReleaseType>().ToArray();
            // Keeps the remaining PlatformID names in upper case as plain strings, for example
            // Win32NT becomes "WIN32NT" and Unix becomes "UNIX"; the chosen string is written into
            // the description as is.
            this.ComboBoxOS.DataSource = Enum.GetValues(typeof(PlatformID))
                                         .Cast<PlatformID>()
                                         .Where(item => item != PlatformID.Win32Windows &&
                                                item != PlatformID.Win32S && item != PlatformID.WinCE && item != PlatformID.Xbox)
                                         .Select(x => x.ToString().ToUpper())
                                         .ToArray();
            //Get axiom instance
            JiraService = AxiomApiClient.Instance;

            // Sets Submit's initial state; the username is still empty here, so Submit stays
            // disabled until Load fills it.
            this.JiraTextChanged(this.TextboxIssueTitle, new EventArgs());

            // The result icon and link stay hidden until a submit succeeds.
            LabelBug.Visible = false;
            LabelIdentifier.Visible = false;
        }

        private void SendFeedback_Load(object sender, EventArgs e)
        {
            // The username box is disabled, so this login user is also what is sent as the
            // reporter; setting its text raises TextChanged and rechecks Submit.
            UserName = this.TextboxUsername.Text = LicenseManager.GetQPMLoginUser(true);
        }

        private void LogActivityLog(string message, string logType = "STATUS")
        {
            // Without an owner form there is nowhere to log, so the message is dropped.
            if (Workbench == null)
                return;
            Workbench.ActivityLog(message, logType, true);
        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Runs when ATTACH FILE is clicked; any failure, including one from the picker, is only
        /// logged.
        /// </summary>
        private void AddAttachment(object sender, EventArgs e)
        {
            try
            {
                // Only the list is reset; rows from earlier selections and screenshots stay in the
                // grid and are still sent.
                if (Attachments.Count > 0)
                {
                    Attachments.Clear();
                }
                Attachments = Utils.GetFileInfoList(ControlUtils.ChooseMultipleFiles("Choose Attachment Files", 
                                "PCAT/QUTS Log(*.log) |*.log|All Files(*.*) |*.*", true, true, true).ToList());

                //Add file to attachment table
                Attachments.Select((FileInfo f, int i) => new { file = f, index = i }).ToList()
                     .ForEach(x => {
                         // Each chosen file becomes one row appended after the existing ones.
                         AttachmentTable.Rows.Add(this.CreateRow(x.file, x.index));
                     });
            }
            catch (Exception ex)
            {
                //Log exception to output window and file.
                Logger.LogException(ex, "Filed to add attachment files");
            }
        }

        /// <summary>
        /// Builds a two-cell row: the file name and an "X" button cell that RemoveAttachment reacts
        /// to.
        /// </summary>
        private DataGridViewRow CreateRow(FileInfo file, int index)
        {
            DataGridViewRow row = new DataGridViewRow();

            DataGridViewTextBoxCell FileName = new DataGridViewTextBoxCell
            {
                Value = file.Name,
                ValueType = typeof(string)
            };

            DataGridViewButtonCell BtnRemove = new DataGridViewButtonCell
            {
                Value = "X",
                ValueType = typeof(string)
            };

            row.Cells.AddRange(new DataGridViewCell[] { FileName, BtnRemove });

            //Atatch file to tag.
            row.Tag = file;

            return row;
        }

        /// <summary>
        /// The button is disabled during the capture so a second click cannot start another one.
        /// </summary>
        private void TakeScreenshot(object sender, EventArgs e)
        {
            //Cache old opacity
            var _opacity = this.Opacity;
            try
            {
                //Disable button
                ButtonAddScreenshot.Enabled = false;

                int width = Workbench.Width;
                int height = Workbench.Height;
                var rect = Workbench.Bounds;

                // Makes this form fully transparent so it is not captured over the workbench; the
                // finally block restores the cached opacity even on failure.
                this.Opacity = 0;

                // Copies the screen area under the workbench's bounds, not the window itself.
                // Anything on top of it is captured too. Both are released however it ends.
                using (Bitmap bm = new Bitmap(width, height))
                using (Graphics g = Graphics.FromImage(bm))
                {
                    //Take screenshot
                    g.CopyFromScreen(rect.X, rect.Y, 0, 0, rect.Size, CopyPixelOperation.SourceCopy);

                    // The name carries the time to the second, so screenshots taken in different
                    // seconds get different files in the temp folder.
                    String fileName = Path.Combine(Constants.PcatTempFolder(),
                                      "Screenshot_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".jpg");

                    bm.Save(fileName, ImageFormat.Jpeg);

                    // The saved JPEG is attached like a picked file and is read from disk again
                    // when the ticket is sent.
                    AttachmentTable.Rows.Add(this.CreateRow(new FileInfo(fileName), AttachmentTable.Rows.Count + 1));
                }
            }
            catch (Exception ex)
            {
                //Log exception to output window and file.
                Logger.LogException(ex, "TakeScreenshot()");
            }
            finally
            {
                this.Opacity = _opacity;

                //Enable button
                ButtonAddScreenshot.Enabled = true;
            }
        }

        /// <summary>
        /// Clears the free text and every attachment row, but keeps version, project, release, OS,
        /// reproducibility and username; emptying title and description disables Submit through
        /// JiraTextChanged.
        /// </summary>
        private void ClearSendbackForm(object sender, EventArgs e)
        {
            this.TextboxIssueTitle.Clear();
            this.TextboxDescription.Clear();
            this.TextboxSteps.Clear();

            if (AttachmentTable.Rows.Count > 0)
            {
                AttachmentTable.Rows.Clear();
            }
        }

        /// <summary>
        /// Async void because it is a Click handler; everything after the await is inside the try,
        /// so a failed call ends in the catch rather than escaping.
        /// </summary>
        private async void SubmitFeedback(object sender, EventArgs e)
        {
            Response<AxiomJiraResponse> response = new Response<AxiomJiraResponse>();
            try
            {
                //Disable buttons.
                UpdateControls(false);

                LabelBug.Visible = false;
                LabelIdentifier.Visible = false;

                // Repeats the title and description check of JiraTextChanged and logs which one is
                // blank.
                if (!IsValidFeedback())
                {
                    response.Error = string.Format($"Failed to send feedback to {ComboBoxProjects.SelectedItem}, " +
                                                    $"Invalid inputs");
                    return;
                }

                StringBuilder SystemEnvironment = new StringBuilder();

                string summary = this.TextboxIssueTitle.Text.Trim();
                // Prefixes the title with product and version, for example version "2.1" and title
                // "Crash" give "[ PCAT v2.1 ] Crash"; any project other than PCAT gets the QUTS
                // prefix.
                if ((JiraProject)ComboBoxProjects.SelectedValue == JiraProject.PCAT)
                {
                    summary = $"[ PCAT v{this.TextboxVersion.Text.Trim()} ] {this.TextboxIssueTitle.Text.Trim()}";
                }
                else
                {
                    summary = $"[ QUTS v{this.TextboxVersion.Text.Trim()} ] {this.TextboxIssueTitle.Text.Trim()}";
                }


                // Jira wiki markup: each line is a two-cell table row with a teal bold field name,
                // for example |*{color:#008080}OS{color}*|UNIX|.
                SystemEnvironment.AppendLine($"|*{{color:#008080}}VERSION{{color}}*|{this.TextboxVersion.Text.Trim()}|");
                SystemEnvironment.AppendLine($"|*{{color:#008080}}RELEASE{{color}}*|{this.ComboBoxRelease.SelectedItem}|");
                SystemEnvironment.AppendLine($"|*{{color:#008080}}OS{{color}}*|{this.ComboBoxOS.SelectedItem}|");
                SystemEnvironment.AppendLine($"|*{{color:#008080}}REPRODUCIBLE{{color}}*|{this.ComboBoxReproducible.SelectedItem}|");

                // The steps panel is added only when steps were entered; the description panel
                // always follows.
                if (!string.IsNullOrWhiteSpace(this.TextboxSteps.Text))
                {
                    SystemEnvironment.AppendLine("{panel:title=STEPS TO REPRODUCE|borderColor=#008080|titleBGColor=#20B2AA|titleColor=#FFFFFF|bgColor=#FFFFFF}");
                    SystemEnvironment.AppendLine($"{this.TextboxSteps.Text}");
                    SystemEnvironment.AppendLine("{panel}");
                }

                SystemEnvironment.AppendLine("{panel:title=DESCRIPTION|borderColor=#008080|titleBGColor=#20B2AA|titleColor=#FFFFFF|bgColor=#FFFFFF}");
                SystemEnvironment.AppendLine($"{this.TextboxDescription.Text}");
                SystemEnvironment.AppendLine("{panel}");

                //Create issue
                var jira = new Dictionary<string, object>
                {
                    { "environment", "ALL" },
                    { "summary", summary },
                    { "priority", ((int)ComboBoxPriority.SelectedValue).ToString() },
                    { "description", SystemEnvironment.ToString() },
                    { "labels", "PCAT" },
                    { "issuetype", JiraUtils.GetIssueType(IssueTypes.Bug) },
                    { "project", JiraUtils.GetJiraProject((JiraProject) ComboBoxProjects.SelectedValue) },
                    { "reporter", this.UserName }
                };

                // The ticket fields go under "ticket", with the project also sent beside it.
                var data = new Dictionary<string, object>
                {
                    { "ticket", jira },
                    { "projectName", JiraUtils.GetJiraProject((JiraProject)ComboBoxProjects.SelectedValue) }
                };

                //Attachments
                var attachments = GetAttachments();
                // The key is left out entirely when there are no attachments, rather than sent as
                // an empty array.
                if (attachments.Count() > 0)
                {
                    data.Add("fileAttachments", attachments.ToArray());
                }
                response = await JiraService.CreateJira(data);

                // On success the Error field is reused to carry the new issue's URL, which the
                // finally block logs and shows in the link label.
                if (response.Data != null)
                {
                    //Assign new issue url to display in result
                    response.Error = String.Format($"{response.Data.Url}");
                }
            }
            catch (Exception ex)
            {
                // Any exception marks the response as failed, so the finally block logs it as
                // ERROR and leaves the result link hidden.
                response.Error = string.Format($"Failed to send feedback to {ComboBoxProjects.SelectedItem}. " +
                                                $"Please visit https://tracker.example/jira/projects/PCATHELP");
                response.IsSuccessStatusCode = false;
                //Log exception to output window and file.
                Logger.LogException(ex);
            }
            finally
            {
                // Logged on every path; the level follows IsSuccessStatusCode, for example TRUE is
                // logged as STATUS and FALSE as ERROR.
                LogActivityLog("Status     - " + response.IsSuccessStatusCode.ToString().ToUpper(),
                               response.IsSuccessStatusCode ? "STATUS" : "ERROR");

                LogActivityLog("Response   - " + response.Error,
                    response.IsSuccessStatusCode ? "STATUS" : "ERROR");

                //Enable buttons
                UpdateControls(true);
                // Only a successful response reveals the link, whose text is the URL placed in
                // Error above.
                if(response.IsSuccessStatusCode)
                {
                    LabelBug.Visible = true;
                    LabelIdentifier.Visible = true;
                    LabelIdentifier.Text = response.Error;
                }

            }
        }

        /// <summary>
        /// Project, release, OS and username controls are not touched and stay as they were during
        /// a submit.
        /// </summary>
        private void UpdateControls(bool enable)
        {
            //Update common controls
            this.TextboxVersion.Enabled = this.TextboxSteps.Enabled = this.ComboBoxReproducible.Enabled =
            this.ComboBoxPriority.Enabled = this.ButtonSubmit.Enabled = this.ButtonClear.Enabled =
            this.ButtonAddScreenshot.Enabled = this.ButtonAddFile.Enabled = this.TextboxDescription.Enabled =
            this.TextboxIssueTitle.Enabled = enable;
        }

        /// <summary>
        /// Called only from SubmitFeedback; the returned list is sent as the fileAttachments array.
        /// </summary>
        private List<FileAttachment> GetAttachments()
        {
            List<FileAttachment> fileAttachments = new List<FileAttachment>();
            try
            {
                // Reads every row's file from disk when the ticket is sent, not when it is
                // attached. A file that has been moved or deleted throws. Files read before that
                // point are still returned, the rest are skipped, and the activity log says so.
                this.AttachmentTable.Rows.Cast<DataGridViewRow>().ToList().ForEach(row =>
                {
                    FileInfo file = (FileInfo)row.Tag;
                    if (file != null)
                    {
                        using (FileStream fs = new FileStream(file.FullName, FileMode.Open, FileAccess.Read))
                        {
                            // The buffer is sized to the whole file, so each file is held fully in
                            // memory before encoding.
                            byte[] bytes = new byte[fs.Length];
                            fs.Read(bytes, 0, Convert.ToInt32(fs.Length));

                            // Base64 turns every 3 bytes into 4 characters, for example a 3-byte
                            // file gives 4 characters, and InsertLineBreaks splits long output
                            // into 76-character lines.
                            string data = Convert.ToBase64String(bytes, Base64FormattingOptions.InsertLineBreaks);

                            FileAttachment fileAttachment = new FileAttachment
                            {
                                Content = data,
                                Name = file.Name,
                                Size = (int)fs.Length
                            };

                            fileAttachments.Add(fileAttachment);
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                //Log exception
                Logger.LogException(ex);
                LogActivityLog("Failed to attach files, Error - " + ex.Message, "ERROR");
            }
            return fileAttachments;
        }

        /// <summary>
        /// Only title and description are checked here; the username is checked by JiraTextChanged
        /// before Submit can be clicked.
        /// </summary>
        private bool IsValidFeedback()
        {
            if (string.IsNullOrWhiteSpace(this.TextboxIssueTitle.Text))
            {
                LogActivityLog("Jira title = INVALID, provide valid jira title", "ERROR");
                return false;
            }

            if (string.IsNullOrWhiteSpace(this.TextboxDescription.Text))
            {
                LogActivityLog("Jira description = INVALID, provide valid jira description", "ERROR");
                return false;
            }
            return true;
        }

        private void CloseSendfeedForm(object sender, FormClosingEventArgs e)
        {
            // Closes with no reason are cancelled here. The user, the owner form closing, the
            // application's exit and the system shutting down close it.
            if (e.CloseReason == CloseReason.None)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Enable the send button if title, description and username are provided.
        /// </summary>
        private void JiraTextChanged(object sender, EventArgs e)
        {
            // The non-short-circuit & still evaluates all three checks; Submit is enabled only
            // when none of the three boxes is empty or whitespace.
            ButtonSubmit.Enabled = (!string.IsNullOrWhiteSpace(this.TextboxIssueTitle.Text)) &
                                   (!string.IsNullOrWhiteSpace(this.TextboxDescription.Text)) &
                                   (!string.IsNullOrWhiteSpace(this.TextboxUsername.Text));
        }

        private void RemoveAttachment(object sender, DataGridViewCellEventArgs e)
        {
            var dataGrid = (QcTable)sender;
            if (dataGrid != null)
            {
                var column = dataGrid.Columns[e.ColumnIndex];
                // Acts only on the X column, and a row index of -1 (the header) is ignored, so
                // clicks on the file name do nothing.
                if ((column is DataGridViewButtonColumn) && e.RowIndex >= 0)
                {
                    // Removing the row is enough to drop the file from the next submit, since
                    // GetAttachments reads the rows.
                    AttachmentTable.Rows.RemoveAt(e.RowIndex);
                }
            }
        }

        private void ComboBoxProjects_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns before the cast below, which would throw on a null value.
            if(this.ComboBoxProjects.SelectedValue == null)
            {
                return;
            }

            if ((JiraProject)this.ComboBoxProjects.SelectedValue == JiraProject.PCAT)
            {
                // Writing the version raises the textbox's TextChanged, which rechecks Submit.
                this.TextboxVersion.Text = this.Workbench.cliManager.PCATInfo.Version;
            }
            else
            {
                // Uses the first QUTS product's installed version, or "UNKNOWN" when any step of
                // the chain is null or there are no products.
                this.TextboxVersion.Text = this.Workbench.cliManager.QUTSInfo?.Products?.FirstOrDefault()?.InstalledVersion?.Version ?? "UNKNOWN";
            }
        }

        private void ComboboxIssueType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Recomputes Submit's state; JiraTextChanged ignores which control is passed as
            // sender.
            this.JiraTextChanged(this.TextboxVersion, new EventArgs());
        }

        private void LabelIdentifier_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(LabelIdentifier.Text))
                return;
            // Opens the issue URL that a successful submit placed in the label text.
            Process.Start(LabelIdentifier.Text);
        }

        /// <summary>
        /// The form has no border, so this button toggles between maximized and normal and swaps
        /// its icon to match.
        /// </summary>
        private void ButtonRestore_Click(object sender, EventArgs e)
        {
            if (this.WindowState != FormWindowState.Maximized)
            {
                Screen screen = Screen.FromControl(this);

                if (screen != null)
                {
                    // MaximizedBounds is relative to the screen's own origin, so the working area
                    // is offset by the screen bounds; for a 1920x1080 screen with a 40-pixel
                    // taskbar at the bottom this gives (0, 0, 1920, 1040) and the form does not
                    // cover the taskbar.
                    this.MaximizedBounds = new Rectangle((screen.WorkingArea.X - screen.Bounds.X),
                                                 (screen.WorkingArea.Y - screen.Bounds.Y),
                                                 screen.WorkingArea.Width,
                                                 screen.WorkingArea.Height);
                }

                this.WindowState = FormWindowState.Maximized;
                this.ButtonRestore.Image = Resources.resize_fff;
            }
            else
            {
                this.ButtonRestore.Image = Resources.maximize_fff;
                this.WindowState = FormWindowState.Normal;
            }
        }
    }
}
