/*
 * Tests that drive the PCATApp main window through the FormTest helpers: StartForm opens the form,
 * Field and Call reach its controls and handlers by name, ClickMenu picks menu entries, and
 * Dialogs answers modal dialogs raised inside its using block. Each test clicks or calls something
 * and then asserts on control state, the activity log text or the process's debug log file. The
 * crash test instead runs the program as a separate process and inspects its output, log and crash
 * report.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LimeClient.Net;
using Talvavan.CommonUtils;
using Talvavan.IAddOns;
using Talvavan.PCATApp;
using Xunit;

namespace PCATApp.Tests
{
    public class MainWindowTests : FormTest
    {
        /// <summary>
        /// Counts matching lines, not occurrences: for "a\nab\nc" and part "a" the result is 2, and
        /// a line holding part twice still counts once.
        /// </summary>
        private static int Count(string text, string part) => text.Split('\n').Count(line => line.Contains(part));

        private static string TestLog()
        {
            // The pattern includes the current process id, and Single throws unless exactly one
            // such log exists for this test run.
            string file = Directory.GetFiles(Constants.PcatDebugLogsFolder(), $"PCATApp.Tests_*_{Process.GetCurrentProcess().Id}.log").Single();
            // FileShare.ReadWrite lets this open the log while another handle may still hold it
            // open for writing.
            using (var reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                return reader.ReadToEnd();
            }
        }

        [Fact]
        public void AddOnsAreFoundAndOpenBehindTheLicence()
        {
            PCATAppForm form = StartForm();
            Assert.Equal(new[] { "Crash Collection" }, form.pluginController.GetPluginNames());
            // Startup may already have logged this line, so the count is taken first and the later
            // assertion checks that opening the panel adds exactly one.
            int initialized = Count(ActivityText(form), "STATUS    Crash Collection add-on initialized");

            UserControl panel = form.GetPluginControl<IPluginModule>("Crash Collection");

            Assert.Equal("CrashCollectionControl", panel.GetType().Name);
            Assert.Equal(initialized + 1, Count(ActivityText(form), "STATUS    Crash Collection add-on initialized"));
            // A name absent from the plugin list yields null rather than a control.
            Assert.Null(form.GetPluginControl<IPluginModule>("Download"));
        }

        [Fact]
        public void ActivityLogColoursSavesClearsAndHides()
        {
            PCATAppForm form = StartForm();
            var log = Field<RichTextBox>(form, "ActivityLogger");
            var pane = Field<SplitContainer>(form, "splitContainerPlugin");
            Field<Button>(form, "ButtonClearLogs").PerformClick();
            Assert.Equal("", log.Text);

            var types = new[] { "STATUS", "ERROR", "WARNING", "DEBUG", "OTHER" };
            types.ToList().ForEach(type => form.ActivityLog("a line of " + type, type));
            // Each logged line has a 25-character prefix and then the type padded to 10
            // characters, so "STATUS    " trims to "STATUS".
            Assert.Equal(types, log.Lines.Take(5).Select(line => line.Substring(25, 10).Trim()));
            var colours = types.Select((type, line) =>
            {
                // Offset 35 is 25 plus 10, the start of the message, so the colour read is the
                // message's; OTHER shows as white like STATUS.
                log.Select(log.GetFirstCharIndexFromLine(line) + 35, 4);
                return log.SelectionColor;
            });
            Assert.Equal(new[] { Color.White, Color.Orange, Color.Yellow, Color.DarkGray, Color.White }, colours);

            string saved = Path.Combine(Folder, "saved-activity.log");
            // Removing any earlier file makes the comparison below read only what the save button
            // wrote.
            File.Delete(saved);
            using (var dialogs = new Dialogs(Dialogs.ChooseFile(saved)))
            {
                Field<Button>(form, "ButtonSaveLogs").PerformClick();
            }
            Assert.Equal(log.Text.Trim(), File.ReadAllText(saved).Trim());

            ClickMenu(form, "Activity Log Window");
            Assert.True(pane.Panel2Collapsed);
            ClickMenu(form, "Activity Log Window");
            Assert.False(pane.Panel2Collapsed);
            Field<Button>(form, "ButtonALClose").PerformClick();
            Assert.True(pane.Panel2Collapsed);
            var item = Field<ToolStripItem>(form, "ItemActivityLogger");
            // Invoking the title bar handler with the activity log item reopens the pane and
            // leaves that item with no image.
            Call(form, "MenuStripTitlebar_ItemClicked", null, new ToolStripItemClickedEventArgs(item));
            Assert.False(pane.Panel2Collapsed);
            Assert.Null(item.Image);
        }

        [Fact]
        public void ActivityLogPastItsMaxLengthSavesTheOlderText()
        {
            PCATAppForm form = StartForm();
            var log = Field<RichTextBox>(form, "ActivityLogger");
            string older = log.Text;
            // The limit is set just above the current length so that the next ActivityLog call
            // overflows and the older text is saved to a file.
            log.MaxLength = log.Text.Length + 60;

            form.ActivityLog("twenty characters...");

            string notice = log.Text.Substring(log.Text.IndexOf("Exceeds"));
            Assert.StartsWith($"Exceeds maximum length limit of {log.MaxLength} characters, Saved older logs at - {Constants.ActivityLogFolder}", notice);
            // Cuts the path out of the notice: it starts after the first " - " and runs to the end
            // of that line.
            string file = notice.Substring(notice.IndexOf(" - ") + 3, notice.IndexOf('\n') - notice.IndexOf(" - ") - 3);
            Assert.Equal(older.Trim(), File.ReadAllText(file).Trim());
            // After the save the box keeps the notice followed by the newly logged line.
            Assert.EndsWith("twenty characters...\n", log.Text);
        }

        [Fact]
        public void WindowMinimizesMaximizesFoldsAndAsksBeforeClosing()
        {
            PCATAppForm form = StartForm();
            Field<Button>(form, "ButtonMinimize").PerformClick();
            Assert.Equal(FormWindowState.Minimized, form.WindowState);
            // Restoring Normal lets the maximize check start from a normal window.
            form.WindowState = FormWindowState.Normal;

            Image restoreImage = Field<Button>(form, "ButtonMaximize").Image;
            Field<Button>(form, "ButtonMaximize").PerformClick();
            Assert.Equal(FormWindowState.Maximized, form.WindowState);
            // The maximize button swaps its image while the window is maximized and the second
            // click returns it to Normal.
            Assert.NotSame(restoreImage, Field<Button>(form, "ButtonMaximize").Image);
            Field<Button>(form, "ButtonMaximize").PerformClick();
            Assert.Equal(FormWindowState.Normal, form.WindowState);

            Field<Button>(form, "ButtonHome").PerformClick();
            // The home button toggles the navigation splitter between 38 and 250.
            Assert.Equal(38, Field<SplitContainer>(form, "NavigationPanel").SplitterDistance);
            Field<Button>(form, "ButtonHome").PerformClick();
            Assert.Equal(250, Field<SplitContainer>(form, "NavigationPanel").SplitterDistance);

            // Answering Cancel to the shutdown question must leave the form open; Texts records
            // each dialog as caption, a bar, then text.
            using (var dialogs = new Dialogs(Dialogs.Answer(DialogResult.Cancel)))
            {
                Field<Button>(form, "ButtonClose").PerformClick();
                Assert.Equal("Warning | Are you sure you want to shutdown PCATApp?", dialogs.Texts.Single());
            }
            Assert.True(form.Visible);
        }

        [Fact]
        public void HelpMenuShowsAboutAndHandsTheLogFoldersToTheShell()
        {
            PCATAppForm form = StartForm();
            var about = new List<string>();
            // The handler reads the About dialog's labels and feature list before closing it.
            using (new Dialogs(dialog =>
            {
                about.Add(Field<Label>(dialog, "LabelVersion").Text);
                about.Add(Field<Label>(dialog, "LabelLicense").Text);
                about.Add(Field<ListView>(dialog, "ListViewSuppFeatures").Items.Count.ToString());
                dialog.Close();
                return true;
            }))
            {
                ClickMenu(form, "About PCATApp");
            }
            // The licence client refuses, so the feature list is empty and the refusal goes to the
            // debug log.
            Assert.Equal(new[] { "Version 1.0.0", "Copyright © Talvavan. All rights reserved.", "0" }, about);
            Assert.Contains("Failed to get supported features, Error - " + LicenseClient.RefusalText, TestLog());

            // These machines have no desktop shell to open a folder: the shell's refusal shows the
            // item handed its folder on.
            foreach (var (item, folder) in new[] { ("Open PCATApp Logs", Constants.PcatDebugLogsFolder()), ("Open Functional Logs", Constants.FunctionalLogPath()) })
            {
                Assert.True(Directory.Exists(folder));
                // ClickMenu reaches the handler by reflection, so the shell's Win32Exception
                // arrives wrapped in a TargetInvocationException.
                var refused = Assert.Throws<TargetInvocationException>(() => ClickMenu(form, item));
                Assert.IsType<Win32Exception>(refused.InnerException);
            }
        }

        [Fact]
        public void FeatureIdsMapToTheirModulesVersions()
        {
            var features = new List<LicenseFeature>
            {
                new LicenseFeature { id = "6b6bd279-c677-11e8-86c5-02d1be17a85f", name = "PCAT" },
                new LicenseFeature { id = "77a76af5-c74f-11e8-86c5-02d1be17a85f", name = "Crash Collection" },
                new LicenseFeature { id = "3795c1a6-c678-11e8-86c5-02d1be17a85f", name = "Device Config" },
                new LicenseFeature { id = "00000000-c677-11e8-86c5-02d1be17a85f", name = "Unknown Feature" },
                new LicenseFeature { id = "77a76af5-c74f-11e8-86c5-02d1be17a85f", name = "Crash Collection" },
                new LicenseFeature { id = "ae5efb2c-c67c-11e8-86c5-02d1be17a85f", name = "Software Download" }
            };

            // Six input features give three entries: the repeated Crash Collection appears once,
            // Device Config maps to "Unknown", and the unknown id and Software Download are left
            // out.
            Dictionary<string, string> versions = new About().GetFeatureNameAndVersion(features);

            Assert.Equal(new Dictionary<string, string> { { "PCAT", "1.0.0.0" }, { "Crash Collection", "1.0.0.0" }, { "Device Config", "Unknown" } }, versions);
        }

        [Fact]
        public void AnUnhandledExceptionShowsTheCrashDialogWritesAReportAndExits()
        {
            // A child process is used because the crash ends the program; the run returns its
            // console output, its log and the crash report text.
            var (output, log, crashReport) = ChildProgram.Run("run --crash");

            Assert.Contains("DIALOG: Crash Report | PCATApp has encountered internal error and need to close.", output);
            Assert.StartsWith("PCATApp version: 1.0.0", crashReport);
            Assert.Contains("Newtonsoft.Json.JsonReaderException", crashReport);
            Assert.Contains("**************** Closing Application Name", log);
        }
    }
}
