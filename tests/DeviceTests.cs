/*
 * Drives the main window against the device server's list. WriteDevices rewrites that list,
 * optionally edited through a callback over its JSON. Dialogs answers the modal windows as they
 * open, and Pump runs the window until a condition holds. Most checks then read the activity log,
 * labels, button states and grid rows that follow a server change or a click. Private controls and
 * handlers are reached by name through Field and Call. DeviceManager.Instance is a single static
 * object, so the connected device carries through the steps of a test. Static settings changed by
 * a test are restored in finally.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Talvavan.CommonUtils;
using Talvavan.CommonUtils.PCATConfig;
using Talvavan.ObviroControls;
using Talvavan.PCATApp;
using Xunit;
using DeviceManager = Talvavan.PCATApp.DeviceManagerInterface.DeviceManagerInterface;

namespace PCATApp.Tests
{
    public class DeviceTests : FormTest
    {
        /// <summary>
        /// Null when no device is connected, as the disconnect and exit asserts rely on.
        /// </summary>
        private static QutsDevice Connected => DeviceManager.Instance.GetConnectedDevice();

        /// <summary>
        /// Clicks a private button of the form by field name. PerformClick runs the Click handler
        /// only when the button can be selected. Handlers behind disabled buttons are therefore
        /// reached with Call instead.
        /// </summary>
        private static void Click(PCATAppForm form, string button) => Field<Button>(form, button).PerformClick();

        [Fact]
        public void DeviceListFollowsTheServer()
        {
            PCATAppForm form = StartForm();

            DataGridViewRow fusion = Row(form, "Fusion Reference Device");
            // Fusion has two chip names, so its chip column is a combo box listing both. Plain has
            // one chip name and shows it as text, with "Unknown" in the next two columns.
            var chips = Assert.IsType<DataGridViewComboBoxCell>(fusion.Cells[2]);
            Assert.Equal(new[] { "SM8550", "SDX75" }, chips.Items.Cast<string>());
            // Mono inserts the combo box cell rather than replacing the text cell, so the serials
            // are looked for in the row rather than at their columns.
            Assert.Subset(new HashSet<object>(fusion.Cells.Cast<DataGridViewCell>().Select(c => c.Value)), new HashSet<object> { "A1B2C3D4", "FUSION-ADB-01" });
            DataGridViewRow plain = Row(form, "Plain Reference Device");
            Assert.Equal(new object[] { "SM6375", "Unknown", "Unknown" }, new[] { plain.Cells[2].Value, plain.Cells[3].Value, plain.Cells[4].Value });
            Assert.NotNull(fusion.Cells[1].FormattedValue);
            // The tooltip lists each protocol description followed by a newline, the last one
            // included.
            Assert.Equal("DIAG - application processor\nDIAG - modem\nADB interface\n", fusion.Cells[1].ToolTipText);

            // Removing device 4098, the plain one, from the server list drops the grid from two
            // rows to one. Writing the default list back brings the row and its chip name back.
            WriteDevices(devices => Device(devices, 4098).Remove());
            Pump(() => Grid(form).Rows.Count == 1);
            WriteDevices();
            Pump(() => Grid(form).Rows.Count == 2 && (string)Row(form, "Plain Reference Device").Cells[2].Value == "SM6375");

            // A device whose one chip name came before its row shows that name and can be selected.
            var early = new QutsDevice { DeviceHandle = 4101, Description = "Early Protocol Device", ChipNames = new List<string> { "SM8250" } };
            // The event is raised directly rather than through the server list, and the row must
            // show its single chip name right away, without pumping.
            DeviceManager.Instance.TriggerQutsEvent(QutsRefreshStatus.DEVICE_AVAILABLE, new QutsEventArgs(early, QutsRefreshStatus.DEVICE_AVAILABLE, null, null));
            Assert.Equal("SM8250", Row(form, "Early Protocol Device").Cells[2].Value);
            Row(form, "Early Protocol Device").Selected = true;
            Assert.True(Field<Button>(Field<Control>(form, "deviceSelectionCtrl"), "ButtonConnect").Enabled);
        }

        [Fact]
        public void ConnectAndDisconnectFollowTheSelectedRow()
        {
            PCATAppForm form = StartForm();
            Control picker = Field<Control>(form, "deviceSelectionCtrl");

            // The chip cell is set to SDX75 before connecting. The description label therefore
            // reads "[SDX75]" instead of the first chip in the list.
            Grid(form).CurrentCell = Row(form, "Fusion Reference Device").Cells[1];
            Row(form, "Fusion Reference Device").Cells[2].Value = "SDX75";
            Connect(form, "Fusion Reference Device");
            Assert.Equal("Fusion Reference Device [SDX75]", Label(form, "LabelDeviceDescription"));
            Assert.Equal(Color.Lime, Field<Control>(form, "LabelDeviceDescription").ForeColor);
            Assert.True(new[] { "ButtonRebootDevice", "ButtonEDL", "ButtonCrashDevice" }.All(b => Field<Control>(form, b).Enabled));
            // The row turns green only after the connect settles, so the test waits up to 8 s for
            // it.
            Pump(() => Row(form, "Fusion Reference Device").DefaultCellStyle.BackColor == Color.Green, 8000);

            // Selecting the row of the connected device turns the button into DISCONNECT, and
            // clicking it drops the connection.
            Row(form, "Fusion Reference Device").Selected = true;
            Assert.Equal("DISCONNECT", Field<Button>(picker, "ButtonConnect").Text);
            Field<Button>(picker, "ButtonConnect").PerformClick();
            Assert.Null(Connected);
            Assert.Equal(Color.Orange, Field<Control>(form, "LabelDeviceDescription").ForeColor);
            Assert.DoesNotContain(new[] { "ButtonRebootDevice", "ButtonEDL", "ButtonCrashDevice" }, b => Field<Control>(form, b).Enabled);

            // A server event clears the selection and leaves CONNECT enabled: pressing it connects nothing.
            Row(form, "Plain Reference Device").Selected = true;
            // Changing device 4097's mode is the server event. Because the Plain row was just
            // selected, clearing the selection is visible.
            WriteDevices(devices => Device(devices, 4097)["Mode"] = "EDL");
            Pump(() => Grid(form).SelectedRows.Count == 0);
            Assert.True(Field<Button>(picker, "ButtonConnect").Enabled);
            // The click runs with a ThrownContext as the thread's synchronization context, so
            // anything it collects in Thrown can be checked to be empty. The window's own context
            // is put back in finally, so later pumping still uses it.
            var context = new ThrownContext();
            SynchronizationContext windowContext = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(context);
            try
            {
                Field<Button>(picker, "ButtonConnect").PerformClick();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(windowContext);
            }
            Assert.Empty(context.Thrown);
            Assert.Null(Connected);

            // CANCEL hides the picker control and leaves it in place.
            Field<Button>(picker, "ButtonCancel").PerformClick();
            Assert.False(picker.Visible);
        }

        [Fact]
        public void PendingDiagAccessAsksToRetryInsteadOfConnecting()
        {
            WriteDevices(AddOtherDevices);
            // devices: 4 matches the two default devices plus the two added by AddOtherDevices.
            PCATAppForm form = StartForm(devices: 4);
            QutsDevice pending = DeviceManager.Devices.First(d => d.Description == "Pending Device");

            using (new Dialogs(dialog =>
            {
                // The dialog that opens is the DIAG retry window, and pressing RETRY NOW records
                // RETRYDIAGACCESSNOW as the user's choice. The test then waits for the device's
                // pending flag to clear and expects no connection to have been made.
                Dialogs.Descendants(dialog).OfType<Button>().First(b => b.Text == "RETRY NOW").PerformClick();
                return true;
            }))
            {
                Grid(form).ClearSelection();
                Row(form, "Pending Device").Selected = true;
                Field<Button>(Field<Control>(form, "deviceSelectionCtrl"), "ButtonConnect").PerformClick();
                Pump(() => !pending.IsDiagAccessPending);
            }
            Assert.Null(Connected);
        }

        [Fact]
        public void PropertiesShowTheImagesAndTheFusionBuildRevision()
        {
            WriteDevices(AddOtherDevices);
            PCATAppForm form = StartForm(devices: 4);
            Control picker = Field<Control>(form, "deviceSelectionCtrl");
            var rows = new List<string>();
            using (var dialogs = new Dialogs(dialog =>
            {
                // Each row of the build table is joined with commas, empty cells included. The
                // first row carries only the Fusion build revision in its fourth cell, and each
                // image row follows with its index, build, image and version.
                rows.AddRange(Field<DataGridView>(dialog, "QcTableBuildInfo").Rows.Cast<DataGridViewRow>().Select(r => string.Join(",", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))));
                Field<Button>(dialog, "ButtonClose").PerformClick();
                return true;
            }))
            {
                Row(form, "Fusion Reference Device").Selected = true;
                Field<ToolStripItem>(picker, "ToolStripMenuItemProperties").PerformClick();
                Pump(() => dialogs.Done);
            }
            Assert.Equal(new[] { ",,,FUSION.REV.42", "0,OEM.1.0,LA,APPS.1.0.0", "1,OEM.1.0,MPSS,MPSS.2.3.1" }, rows);

            Grid(form).ClearSelection();
            Row(form, "Modem Only Device").Selected = true;
            Field<ToolStripItem>(picker, "ToolStripMenuItemProperties").PerformClick();
            // A device with no DIAG protocol opens no properties dialog; the error is only logged.
            Pump(() => ActivityText(form).Contains("ERROR     No Diag protocol present on the device - Modem Only Device"));
        }

        [Fact]
        public void RebootAsksFirstAndTakesTheRouteOfTheMode()
        {
            PCATAppForm form = StartForm();
            // While nothing is connected the reboot button is disabled, so the handler is called
            // directly. It logs a warning instead of rebooting.
            using (var dialogs = new Dialogs(Dialogs.Answer(DialogResult.OK)))
            {
                Call(form, "RebootDevice", null, System.EventArgs.Empty);
                Pump(() => ActivityText(form).Contains("WARNING   Device state: DISCONNECTED, not rebooting the device"));
            }

            Connect(form, "Plain Reference Device");
            // The answers are used in order: the first confirmation is cancelled, so only one
            // dialog text exists and nothing is logged as rebooting. The second confirmation is
            // accepted and the reboot goes ahead.
            using (var dialogs = new Dialogs(Dialogs.Answer(DialogResult.Cancel), Dialogs.Answer(DialogResult.OK)))
            {
                Click(form, "ButtonRebootDevice");
                Pump(() => dialogs.Texts.Count == 1);
                Assert.DoesNotContain("Rebooting", ActivityText(form));
                Click(form, "ButtonRebootDevice");
                Pump(() => ActivityText(form).Contains("STATUS    Rebooting device - Plain Reference Device, DeviceMode - NORMAL"));
                // Each dialog text is recorded as title, " | ", then message.
                Assert.Equal("Reboot | Device is about to reboot. Are you sure you want to continue?", dialogs.Texts[0]);
            }
            // A reboot from NORMAL mode leaves Image Management Service uninitialised. Rebooting
            // back from EDL, as below, ends with the service initialised.
            Assert.False(Connected.IsServiceInitialized("Image Management Service"));

            Click(form, "ButtonEDL");
            Pump(() => Connected.DeviceMode == DeviceMode.EDL);
            using (new Dialogs(Dialogs.Answer(DialogResult.OK)))
            {
                Click(form, "ButtonRebootDevice");
                Pump(() => Connected.DeviceMode == DeviceMode.NORMAL);
            }
            Assert.True(Connected.IsServiceInitialized("Image Management Service"));
        }

        [Fact]
        public void EdlForcesTheDeviceOrReportsTheServiceError()
        {
            WriteDevices(AddOtherDevices);
            PCATAppForm form = StartForm(devices: 4, licensedAddOns: "Download");
            Connect(form, "Plain Reference Device");

            // Download is licensed, so after the switch to EDL the program tries to open that
            // add-on. In this run it fails, and the failure is logged.
            Click(form, "ButtonEDL");
            Pump(() => ActivityText(form).Contains("STATUS    Successfully forced the device - Plain Reference Device to EDL mode"));
            Assert.Equal(DeviceMode.EDL, Connected.DeviceMode);
            Assert.Contains("ERROR     Failed to open plugin - Download", ActivityText(form));

            // The Modem Only device is connected through the manager, bypassing the grid. The EDL
            // attempt then fails with the service's DIAG error.
            DeviceManager.Instance.ConnectDevice(DeviceManager.Devices.First(d => d.Description == "Modem Only Device"));
            Click(form, "ButtonEDL");
            Pump(() => ActivityText(form).Contains("ERROR     Failed to force the device - Modem Only Device to EDL mode, Error - No DIAG protocol on device - Modem Only Device"));
        }

        [Fact]
        public void CrashPutsTheDeviceInMemoryDumpAndLocksTheAddOns()
        {
            PCATAppForm form = StartForm(licensedAddOns: new[] { "Download", "Crash Collection" });
            Connect(form, "Plain Reference Device");

            // Both OK answers are queued for the crash confirmation and the dialog that follows
            // the crash.
            using (new Dialogs(Dialogs.Answer(DialogResult.OK), Dialogs.Answer(DialogResult.OK)))
            {
                Click(form, "ButtonCrashDevice");
                Pump(() => Connected.DeviceMode == DeviceMode.MEMORYDUMP && Field<Control>(form, "pluginCtrlForm") != null);
                Assert.Contains("STATUS    Successfully crashed the device - Plain Reference Device:[SM6375], waiting for the device to enter crash state", ActivityText(form));
                Assert.DoesNotContain("not found in crash", ActivityText(form));
                Assert.Equal("CrashCollectionControl", Field<Control>(form, "pluginCtrlForm").GetType().Name);
                // Once the device is in memory dump, Crash Collection is the only add-on button
                // left enabled in the panel.
                Pump(() => Field<Control>(form, "PanelPlugins").Controls.Cast<Control>().Single(c => c.Enabled).Text == "Crash Collection");

                Click(form, "ButtonEDL");
                Pump(() => Connected.DeviceMode == DeviceMode.EDL);
                // In EDL mode the handler is called directly, so the mode check inside it is what
                // refuses the crash.
                Call(form, "ButtonCrashDevice_Click", null, System.EventArgs.Empty);
                Pump(() => ActivityText(form).Contains("ERROR     Device - Plain Reference Device, DeviceMode - EDL, not crashing the device"));
            }
        }

        [Fact]
        public void WaitingForAModeTheDeviceDoesNotReachTimesOut()
        {
            PCATAppForm form = StartForm();
            QutsDevice plain = DeviceManager.Devices.First(d => d.Description == "Plain Reference Device");

            // Plain is in NORMAL mode. Waiting 300 ms for MEMORYDUMP returns false at the timeout,
            // while asking for the current mode returns true.
            Assert.False(DeviceManager.Instance.WaitForDeviceMode(plain, DeviceMode.MEMORYDUMP, msTimeout: 300));
            Assert.True(DeviceManager.Instance.WaitForDeviceMode(plain, DeviceMode.NORMAL, msTimeout: 300));
        }

        [Fact]
        public void FunctionalAndProtocolLoggingReportTheServersAnswers()
        {
            PCATAppForm form = StartForm();
            Connect(form, "Fusion Reference Device");
            using (var dialogs = new Dialogs(settings =>
            {
                // In the settings dialog, DIAG is checked, functional logging is enabled and
                // protocol logging is disabled before the dialog is cancelled. The results stay in
                // the activity log.
                Field<QcCheckComboBox>(settings, "ComboBoxProtocols").Items.Cast<QcCheckComboBox.CheckboxItem>().First(i => i.Name == "DIAG").Checked = true;
                Field<Button>(settings, "ButtonFuncEnable").PerformClick();
                Field<Button>(settings, "ButtonProtDisable").PerformClick();
                Field<Button>(settings, "ButtonCancel").PerformClick();
                return true;
            }))
            {
                ClickMenu(form, "Functional Logging");
                Pump(() => dialogs.Done);
            }
            string log = ActivityText(form);
            Assert.Contains("STATUS    Logging Operation - ENABLE, Device - Fusion Reference Device, 4097, Functional Areas -\nDeviceManagement\nImageManagement\nDiagService\nAdbService,\nStatus - SUCCESS", log);
            // Disabling DIAG protocol logging writes one line for each DIAG protocol of the
            // device: 8193 on the application processor and 8194 on the modem.
            Assert.Contains("STATUS    [DIAG - application processor, 8193, DIAG] Logging Operation - DISABLE, Status - SUCCESS", log);
            Assert.Contains("STATUS    [DIAG - modem, 8194, DIAG] Logging Operation - DISABLE, Status - SUCCESS", log);
        }

        [Fact]
        public void LoggingIsRefusedWithoutDeviceAreaOrReadyProtocol()
        {
            PCATAppForm form = StartForm();
            var settings = form.Settings;
            Forms.Add(settings);
            settings.Show();
            var exit = new FormClosingEventArgs(CloseReason.ApplicationExitCall, false);
            // The closing handler is called with ApplicationExitCall, and the close must not be
            // cancelled. The settings window is then used while still shown.
            Call(settings, "Settings_FormClosing", settings, exit);
            Assert.False(exit.Cancel);
            Field<Button>(settings, "ButtonFuncEnable").PerformClick();
            Field<Button>(settings, "ButtonProtEnable").PerformClick();
            // The expected text repeats "not not", matching the log line the program writes.
            Assert.Contains("ERROR     Device State == DISCONNECTED, Functional area logging not not allowed", ActivityText(form));
            Assert.Contains("ERROR     Device State == DISCONNECTED, Protocol logging not not allowed", ActivityText(form));

            Connect(form, "Fusion Reference Device");
            // With every functional area unchecked, even DISABLE is refused and the user is asked
            // to select areas.
            Field<QcCheckComboBox>(settings, "ComboBoxFuncAreas").Items.Cast<QcCheckComboBox.CheckboxItem>().ToList().ForEach(i => i.Checked = false);
            Field<Button>(settings, "ButtonFuncDisable").PerformClick();
            Assert.Contains("ERROR     Please select Functional Areas in PCATApp Settings", ActivityText(form));

            // Every protocol but DIAG is checked. QMI is missing on the Fusion device and its ADB
            // interface is busy, so each gives its own error.
            Field<QcCheckComboBox>(settings, "ComboBoxProtocols").Items.Cast<QcCheckComboBox.CheckboxItem>().ToList().ForEach(i => i.Checked = i.Name != "DIAG");
            Field<Button>(settings, "ButtonProtEnable").PerformClick();
            Assert.Contains("ERROR     Device - Fusion Reference Device protocol - QMI not found in the device, logging not allowed", ActivityText(form));
            Assert.Contains("ERROR     Protocol - ADB interface, State - Busy. Protocol logging not allowed", ActivityText(form));
        }

        [Fact]
        public void ConfigurationModeSwitchRaisesResetAndSetForTheRightDevice()
        {
            PCATAppForm form = StartForm();
            Connect(form, "Plain Reference Device");
            var events = new List<QutsEventArgs>();
            // Every server event the manager raises is recorded, to check which callbacks the
            // switch raises and for which device.
            DeviceManager.QUTSEvent += (sender, e) => events.Add(e);
            try
            {
                using (var dialogs = new Dialogs(Dialogs.Answer(DialogResult.OK)))
                {
                    Field<ToolStripItem>(form, "ItemConfigurationCommon").PerformClick();
                    Pump(() => ActivityText(form).Contains("WARNING   Application configuration has been changed to \"Common\" mode"));
                    Assert.Equal("Warning | Are you sure you want to change application configuration to \"Common\" mode?", dialogs.Texts.Single());
                }
                // The reset callback names the previously connected device. The set callback that
                // follows carries a device with no description.
                Assert.Equal(new[] { "ACTIVE_CONNECTION_RESET_CALLBACK", "ACTIVE_CONNECTION_SET_CALLBACK" }, events.Select(e => e.QutsRefreshStatus.ToString()));
                Assert.Equal("Plain Reference Device", events[0].Device.Description);
                Assert.Null(events[1].Device.Description);
                Assert.True(ConfigManager.IsCommonConfig);
                Assert.True(Field<ToolStripMenuItem>(form, "ItemConfigurationCommon").Checked);
                Assert.False(Field<ToolStripMenuItem>(form, "ItemConfigurationDeviceBased").Checked);

                // Clicking the mode that is already selected only logs a warning, and the event
                // count stays at two.
                Field<ToolStripItem>(form, "ItemConfigurationCommon").PerformClick();
                Assert.Contains("WARNING   Already selected config to \"Common\"", ActivityText(form));
                Assert.Equal(2, events.Count);
            }
            finally
            {
                // ConfigManager.IsCommonConfig is static, so it is put back to the device-based
                // mode for the other tests.
                ConfigManager.IsCommonConfig = false;
            }
        }

        [Fact]
        public void ServerEventsReachTheWindow()
        {
            PCATAppForm form = StartForm(licensedAddOns: new[] { "Download", "Crash Collection" });
            Connect(form, "Plain Reference Device");

            WriteDevices(devices => Device(devices, 4098)["Mode"] = "EDL");
            Pump(() => ActivityText(form).Contains("ERROR     Failed to open plugin - Download"));
            WriteDevices(devices => Device(devices, 4098)["Mode"] = "MEMORYDUMP");
            Pump(() => Field<Control>(form, "pluginCtrlForm")?.GetType().Name == "CrashCollectionControl");

            using (var dialogs = new Dialogs(Dialogs.Answer(DialogResult.Cancel)))
            {
                // The mode is written again as MEMORYDUMP alongside the close request, so the only
                // change in this write is the request.
                WriteDevices(devices =>
                {
                    Device(devices, 4098)["Mode"] = "MEMORYDUMP";
                    devices["CloseRequest"] = "server update";
                });
                Pump(() => dialogs.Done);
                Assert.Contains("WARNING   PCAT received client close request from the QUTS, reason - server update", ActivityText(form));
                Assert.Equal("Warning | PCAT received client close request from the QUTS.\n\nAre you sure you want to shutdown PCATApp?", dialogs.Texts.Single());
                // Cancelling the shutdown question leaves the close reason at NORMAL_CLOSE, and
                // the window stays open.
                Assert.Equal(StartCloseReason.NORMAL_CLOSE, form.closeReason);
            }

            // The connected device disappearing from the server list disconnects it. The label
            // turns orange, the reboot button is disabled and no device remains connected.
            WriteDevices(devices => Device(devices, 4098).Remove());
            Pump(() => Grid(form).Rows.Count == 1);
            Assert.Equal(Color.Orange, Field<Control>(form, "LabelDeviceDescription").ForeColor);
            Assert.False(Field<Control>(form, "ButtonRebootDevice").Enabled);
            Assert.Null(Connected);
        }

        [Fact]
        public void ExitDisconnectsReleasesTheServicesAndTheClient()
        {
            PCATAppForm form = StartForm();
            Connect(form, "Plain Reference Device");
            QutsDevice plain = Connected;
            Click(form, "ButtonEDL");
            // The switch to EDL initialises Image Management Service, so the release below has a
            // service to undo.
            Pump(() => plain.IsServiceInitialized("Image Management Service"));

            // DisposePcatClient disconnects the device, uninitialises its services and empties the
            // manager's device list, all in one call.
            PCATAppForm.DisposePcatClient();

            Assert.False(plain.IsConnectedToPCAT);
            Assert.False(plain.IsServiceInitialized("Image Management Service"));
            Assert.Empty(DeviceManager.Devices);
            Assert.Equal(Color.Orange, Field<Control>(form, "LabelDeviceDescription").ForeColor);
        }
    }
}
