/*
 * Checks the program's command-line and multi-instance paths. Silent runs name a device handle and
 * an add-on. They are run either in this process through StartForm or in a child program whose
 * console output and log are read back. Other tests connect by protocol handle from a worker
 * thread and pass a silent request by window message between instances that share one registry.
 * Tests that touch the window from another thread turn on WinForms cross-thread checking and reset
 * it in finally, because the flag is static and would carry into later tests.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Talvavan.CliManager;
using Talvavan.CommonUtils;
using Talvavan.ObviroControls;
using Talvavan.PCATApp;
using Xunit;
using DeviceManager = Talvavan.PCATApp.DeviceManagerInterface.DeviceManagerInterface;
using Instances = Talvavan.PCATApp.InstanceController.InstanceController;

namespace PCATApp.Tests
{
    public class CommandLineTests : FormTest
    {
        /// <summary>
        /// Reads the private pluginCtrlForm field and compares its type name. The null-conditional
        /// gives false while no add-on control is shown, so this can be polled by Pump.
        /// </summary>
        private static bool AddOnOpened(PCATAppForm form) => Field<Control>(form, "pluginCtrlForm")?.GetType().Name == "CrashCollectionControl";

        [Fact]
        public void SilentModeConnectsTheDeviceAndOpensTheAddOn()
        {
            // The silent connect runs on a worker thread: the window is only touched on its own thread.
            Control.CheckForIllegalCrossThreadCalls = true;
            // The flag makes WinForms throw InvalidOperationException on any control access from a
            // thread other than the one that created the control, so a stray cross-thread call
            // fails the test.
            try
            {
                // Handle 0x1002 is 4098 in decimal, and the activity log prints it back in hex as
                // "0x1002".
                PCATAppForm form = StartForm(NewCli("-DeviceHandle", "0x1002", "-PluginName", "Crash Collection"), licensedAddOns: "Crash Collection");

                Pump(() => AddOnOpened(form), 40000);
                // After the add-on opens, the window keeps pumping for one more second. Log lines
                // or exceptions raised late by the silent connect then appear before the asserts
                // read the activity text.
                Stopwatch settled = Stopwatch.StartNew();
                Pump(() => settled.ElapsedMilliseconds > 1000);
                Assert.Contains("STATUS    Device - 0x1002 connected successfully", ActivityText(form));
                Assert.DoesNotContain("Unhandled exception", ActivityText(form));
                // closeReason is still NORMAL_CLOSE, so the silent run left the window open.
                Assert.Equal(StartCloseReason.NORMAL_CLOSE, form.closeReason);
                Assert.Equal("Plain Reference Device [SM6375]", Label(form, "LabelDeviceDescription"));
                Assert.Equal("         Crash Collection", Label(form, "LabelPluginViewer"));
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = false;
            }
        }

        [Fact]
        public void ProgramEndsAfterTheDeviceNotFoundDialogInSilentMode()
        {
            // The run happens in a child program because the silent failure closes the
            // application. The test reads the child's console output and its log.
            var (output, log, _) = ChildProgram.Run("run -DeviceHandle 0x7777 -PluginName \"Crash Collection\"");

            Assert.Contains("[UI] ERROR - Failed to connect the device - 0x7777, Error - PCATApp doesnot recognize QUTS device handle - 0x7777", log);
            Assert.Contains("DIALOG: Error | Device handle - 0x7777 not found. Please verify the device in QUTSStatus", output);
            Assert.Contains("**************** Closing Application Name", log);
        }

        [Fact]
        public void AProtocolHandlePicksItsChipName()
        {
            PCATAppForm form = StartForm();
            var picker = (Talvavan.PCATApp.GuiControls.DeviceSelectionCtrl)Field<Control>(form, "deviceSelectionCtrl");

            bool connected = false;
            string error = null;
            // The automation call comes from a worker thread: the grid is only touched on its own thread.
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                // ConnectDevice takes a device handle and a protocol handle: 4097 is the Fusion
                // device and 8194 is its "DIAG - modem" protocol. Connecting by that protocol
                // picks SDX75, the second of the device's chips SM8550 and SDX75.
                var connecting = System.Threading.Tasks.Task.Run(() => connected = picker.ConnectDevice(4097, 8194, out error));
                Pump(() => connecting.IsCompleted, 30000);
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = false;
            }

            Assert.True(connected, error);
            Assert.Equal("SDX75", DeviceManager.Instance.GetConnectedDevice().ChipName);
            Assert.Equal("Fusion Reference Device [SDX75]", Label(form, "LabelDeviceDescription"));

            // The server's fully-connected event connects its device without holding up the window.
            QutsDevice plain = DeviceManager.Devices.First(d => d.DeviceHandle == 4098);
            // The event is raised on the test thread. The stopwatch proves that TriggerQutsEvent
            // returns within two seconds, so the connect it starts does not block the caller. The
            // Pump below then waits up to 30 s for device 4098 to become the connected one.
            Stopwatch handled = Stopwatch.StartNew();
            DeviceManager.Instance.TriggerQutsEvent(QutsRefreshStatus.DEVICE_FULLY_CONNECTED, new QutsEventArgs(plain, QutsRefreshStatus.DEVICE_FULLY_CONNECTED, plain.Protocols.First(), null));
            Assert.InRange(handled.ElapsedMilliseconds, 0, 2000);
            Pump(() => DeviceManager.Instance.GetConnectedDevice() == plain, 30000);
        }

        [Fact]
        public void InstancesSeeEachOthersDevicesAndWindows()
        {
            // The registry name includes this process's id, so concurrent test runs never share an
            // instance registry.
            string registry = "PCAT_TEST_" + Process.GetCurrentProcess().Id;
            Assert.True(Instances.Init(registry));
            PCATAppForm form;
            using (Process other = ChildProgram.Start($"hold {registry} 4098 4660"))
            {
                // The child prints "ready" once it has registered device 4098 with window handle
                // 4660, so the asserts below only run after that registration exists.
                Assert.Equal("ready", other.StandardOutput.ReadLine());
                form = StartForm(licensedAddOns: "Crash Collection");
                DataGridViewRow plain = Row(form, "Plain Reference Device");
                // A device held by another instance shows light grey. Moving the current cell to
                // it selects no row, and CONNECT stays disabled.
                Assert.Equal(ObviroColor.LightGrayD, plain.DefaultCellStyle.BackColor);
                Grid(form).CurrentCell = plain.Cells[1];
                Assert.Empty(Grid(form).SelectedRows);
                Assert.False(Field<Button>(Field<Control>(form, "deviceSelectionCtrl"), "ButtonConnect").Enabled);
                Assert.Equal(new IntPtr(4660), Instances.FindWindowHandle(4098));
                other.Kill();
                other.WaitForExit();
            }
            // Once the child process is dead, its registration no longer counts as a connection by
            // another instance.
            Assert.False(Instances.IsConnectedToOtherInstance(4098));

            // The test builds the same silent request another instance would send: execution mode
            // plus the command-line arguments, serialized to JSON.
            string json = Utils.JsonSerialize(new CommunicationData
            {
                ExecutionMode = ExecutionMode.Silent,
                CommandLineArguments = new CliArguments { DeviceHandle = 4098, PluginName = "Crash Collection" }
            });
            // cbData is json.Length + 1 because StringToHGlobalAnsi appends a terminating null
            // that the receiver's byte count includes.
            var data = new Instances.COPYDATASTRUCT { dwData = new IntPtr(2), cbData = json.Length + 1, lpData = Marshal.StringToHGlobalAnsi(json) };
            IntPtr pointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(data));
            Marshal.StructureToPtr(data, pointer, false);
            object[] message = { Message.Create(form.Handle, Instances.WM_COPYDATA, IntPtr.Zero, pointer) };
            // WndProc is protected, so reflection delivers the WM_COPYDATA message straight to it
            // on the test thread, without going through the Windows message queue.
            typeof(PCATAppForm).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, message);

            Assert.Equal(ExecutionMode.Silent, form.cliManager.executionMode);
            Assert.Equal(4098, form.cliManager.commandLineArguments.DeviceHandle);
            Pump(() => AddOnOpened(form), 40000);
            Assert.Contains("STATUS    Device - 0x1002 connected successfully", ActivityText(form));
            // A second child looks up device 4098 in the registry. It must print this window's
            // handle, because the form registered itself after the silent connect.
            using (Process second = ChildProgram.Start($"find {registry} 4098"))
            {
                Assert.Equal(form.Handle.ToString(), second.StandardOutput.ReadLine());
            }
        }

        [Fact]
        public void ProgramEndsAtTheAddOnRefusalInSilentMode()
        {
            // Handle 0x1002 passes the device lookup. The expected log line names only the add-on,
            // so the run ends at the add-on refusal.
            var (output, log, _) = ChildProgram.Run("run -DeviceHandle 0x1002 -PluginName \"Crash Collection\"");

            Assert.Contains("[UI] ERROR - Plugin Name - Crash Collection not found in PCATApp", log);
            Assert.Contains("**************** Closing Application Name", log);
        }

        [Fact]
        public void ProgramEndsOnABadCommandLine()
        {
            // "zz" is not a number, so argument parsing fails. The error is shown as a dialog,
            // which the child prints with the "DIALOG:" prefix, and the program then closes.
            var (output, log, _) = ChildProgram.Run("run -DeviceHandle zz");

            Assert.Contains("DIALOG: Error | PCAT Commandline Exception: Invalid value 'zz' for -DeviceHandle", output);
            Assert.Contains("**************** Closing Application Name", log);
        }
    }
}
