/*
 * Exercises the feedback form end to end and reads each filed ticket back as JSON from a folder
 * named by its key under the test folder. The first test opens the form from the Help menu and
 * drives it, the file chooser and the result window through a queue of modal handlers. The second
 * test builds the form directly and checks submit gating, project switching, the attachment table
 * and the failing path.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using PCATApp.GuiControls;
using Talvavan.CommonUtils;
using Talvavan.PCATApp;
using Xunit;

namespace PCATApp.Tests
{
    public class FeedbackTests : FormTest
    {
        private static readonly string Tickets = Path.Combine(Folder, "test-tickets");

        public FeedbackTests()
        {
            // Each test gets a fresh instance, so wiping here lets every test expect its ticket as
            // number 1, such as PCAT-1 or QUTS-1.
            if (Directory.Exists(Tickets))
            {
                Directory.Delete(Tickets, true);
            }
        }

        /// <summary>
        /// Ticket("QUTS-1") reads test-tickets/QUTS-1/ticket.json.
        /// </summary>
        private static JObject Ticket(string key) => JObject.Parse(File.ReadAllText(Path.Combine(Tickets, key, "ticket.json")));

        [Fact]
        public void FeedbackFromTheHelpMenuFilesATicketWithItsAttachments()
        {
            PCATAppForm form = StartForm();
            string attachment = Path.Combine(Folder, "device.log");
            File.WriteAllText(attachment, "device log line");
            // Starts true, so the assertion below passes only if the handler really saw Submit
            // disabled before any text was entered.
            bool submitFirst = true;
            string link = null;

            // Handlers take the modal windows in order: the feedback form, then the file dialog
            // that ButtonAddFile opens, then the window that shows the filed ticket.
            using (var dialogs = new Dialogs(
                dialog =>
                {
                    var feedback = (SendFeedback)dialog;
                    submitFirst = feedback.ButtonSubmit.Enabled;
                    feedback.TextboxIssueTitle.Text = "Crash on start";
                    feedback.TextboxDescription.Text = "It crashes.";
                    Field<Button>(feedback, "ButtonAddFile").PerformClick();
                    Field<Button>(feedback, "ButtonAddScreenshot").PerformClick();
                    feedback.ButtonSubmit.PerformClick();
                    return true;
                },
                Dialogs.ChooseFile(attachment),
                dialog =>
                {
                    // Returning false puts this handler back, so the window is offered again until
                    // its identifier label is visible.
                    if (!Field<Control>(dialog, "LabelIdentifier").Visible)
                    {
                        return false;
                    }
                    link = Field<Control>(dialog, "LabelIdentifier").Text;
                    Field<Button>(dialog, "ButtonClose").PerformClick();
                    return true;
                }))
            {
                // The handlers must be running before this click, because the feedback form only
                // opens as a modal window from it.
                ClickMenu(form, "Send Feedback");
            }

            Assert.False(submitFirst);
            JObject ticket = Ticket("PCAT-1");
            // The identifier shown to the user is the file URI of the ticket's JSON.
            Assert.Equal(new Uri(Path.Combine(Tickets, "PCAT-1", "ticket.json")).AbsoluteUri, link);
            // The summary is the title prefixed with the project and version, here PCAT v1.0.0.
            Assert.Equal("[ PCAT v1.0.0 ] Crash on start", (string)ticket["ticket"]["summary"]);
            Assert.Equal(Environment.UserName, (string)ticket["ticket"]["reporter"]);
            Assert.Contains("It crashes.", (string)ticket["ticket"]["description"]);
            // Attachments keep the order they were added: the chosen file first, then the
            // screenshot.
            var files = ticket["fileAttachments"].Select(a => (string)a["Name"]).ToList();
            Assert.Equal("device.log", files[0]);
            Assert.StartsWith("Screenshot_", files[1]);
            Assert.Equal("device log line", File.ReadAllText(Path.Combine(Tickets, "PCAT-1", "device.log")));
            Assert.True(new FileInfo(Path.Combine(Tickets, "PCAT-1", files[1])).Length > 0);
            Assert.Contains("STATUS    Status     - TRUE", ActivityText(form));
        }

        [Fact]
        public void TheFormChecksItsInputAndTheTicketFollowsTheProject()
        {
            PCATAppForm form = StartForm();
            var feedback = new SendFeedback(form);
            Forms.Add(feedback);
            feedback.Show();
            // Closing for an application exit must not be cancelled by the form's closing handler.
            var exit = new FormClosingEventArgs(CloseReason.ApplicationExitCall, false);
            Call(feedback, "CloseSendfeedForm", feedback, exit);
            Assert.False(exit.Cancel);

            feedback.TextboxIssueTitle.Text = "Title";
            // Submit enables only once both the title and the description are non-empty.
            Assert.False(feedback.ButtonSubmit.Enabled);
            feedback.TextboxDescription.Text = "Text";
            Assert.True(feedback.ButtonSubmit.Enabled);
            feedback.ComboBoxProjects.SelectedItem = JiraProject.QUTS;
            // Choosing QUTS fills in that project's version, which then heads the summary.
            Assert.Equal("1.0.0.0", feedback.TextboxVersion.Text);
            feedback.ButtonSubmit.PerformClick();
            // Submission finishes asynchronously, so the UI is pumped until the activity log shows
            // the status.
            Pump(() => ActivityText(form).Contains("Status     - TRUE"));
            Assert.Equal("[ QUTS v1.0.0.0 ] Title", (string)Ticket("QUTS-1")["ticket"]["summary"]);
            // No files were added, so the ticket has no fileAttachments key at all.
            Assert.Null(Ticket("QUTS-1")["fileAttachments"]);

            var attachments = Field<DataGridView>(feedback, "AttachmentTable");
            Field<Button>(feedback, "ButtonAddScreenshot").PerformClick();
            Field<Button>(feedback, "ButtonAddScreenshot").PerformClick();
            Assert.Equal(2, attachments.Rows.Count);
            // A content click on column 1 of row 0 removes that row, taking the table from 2 rows
            // to 1.
            Call(attachments, "OnCellContentClick", new DataGridViewCellEventArgs(1, 0));
            Assert.Equal(1, attachments.Rows.Count);
            Field<Button>(feedback, "ButtonClear").PerformClick();
            Assert.Equal(new[] { "", "", "0" }, new[] { feedback.TextboxIssueTitle.Text, feedback.TextboxDescription.Text, attachments.Rows.Count.ToString() });

            // The fields are now empty, so calling the handler directly, past the disabled button,
            // logs an invalid-title error and a FALSE status.
            Call(feedback, "SubmitFeedback", null, EventArgs.Empty);
            Pump(() => ActivityText(form).Contains("ERROR     Jira title = INVALID, provide valid jira title"));
            Assert.Contains("ERROR     Status     - FALSE", ActivityText(form));
        }
    }
}
