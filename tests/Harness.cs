using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Talvavan.CliManager;
using Talvavan.CommonUtils;
using Talvavan.Logging;
using Talvavan.PCATApp;
using Talvavan.QcomControls;

// Forms created in parallel crash Mono.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace PCATApp.Tests
{
    /// <summary>
    /// Base of the tests that start the main form: each test gets its own devices file, and its
    /// forms, device-server client and callbacks are released after it.
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        protected static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;
        protected readonly List<Form> Forms = new List<Form>();

        static FormTest()
        {
            Logger.Initialize("PCATApp.Tests");
        }

        protected FormTest()
        {
            WriteDevices();
        }

        /// <summary>
        /// The shipped devices file (a fusion device with two DIAG chips, a plain device), edited
        /// by the test, as the devices file of the test configuration.
        /// </summary>
        protected static void WriteDevices(Action<JObject> edit = null)
        {
            JObject devices = JObject.Parse(File.ReadAllText(Path.Combine(Folder, "devices.json")));
            edit?.Invoke(devices);
            File.WriteAllText(Path.Combine(Folder, "test-devices.json"), devices.ToString());
        }

        protected static JObject Device(JObject devices, long handle)
        {
            return (JObject)devices["Devices"].First(d => (long)d["DeviceHandle"] == handle);
        }

        /// <summary>
        /// A device with no DIAG protocol, and one whose DIAG access is pending.
        /// </summary>
        protected static void AddOtherDevices(JObject devices)
        {
            ((JArray)devices["Devices"]).Add(JObject.FromObject(new
            {
                DeviceHandle = 4099, Description = "Modem Only Device", SerialNumber = "m1", AdbSerialNumber = "", Mode = "NORMAL",
                Protocols = new[] { new { ProtocolHandle = 8705, ProtocolType = "QMI", ProtocolState = "Ready", Description = "QMI", ChipName = "" } }
            }));
            ((JArray)devices["Devices"]).Add(JObject.FromObject(new
            {
                DeviceHandle = 4100, Description = "Pending Device", SerialNumber = "p1", AdbSerialNumber = "", Mode = "NORMAL", IsDiagAccessPending = true,
                Protocols = new[] { new { ProtocolHandle = 8961, ProtocolType = "DIAG", ProtocolState = "STATE_CONNECTED", Description = "DIAG", ChipName = "SM7250" } }
            }));
        }

        /// <summary>
        /// The command line and version information as Program builds them.
        /// </summary>
        protected static CliManagerInterface NewCli(params string[] args)
        {
            var cliManager = new CliManagerInterface(args, CliClasses.WindowsCommandLine);
            cliManager.QUTSInfo = LicenseManager.GetVersionInfo("QUTS");
            cliManager.PCATInfo = CurrentApplication.GetPcatVersionInfo("PCATApp");
            return cliManager;
        }

        /// <summary>
        /// The main form as Program starts it, shown, once the server's devices are listed.
        /// </summary>
        protected PCATAppForm StartForm(CliManagerInterface cliManager = null, int devices = 2, params string[] licensedAddOns)
        {
            var form = new PCATAppForm(cliManager ?? NewCli());
            Forms.Add(form);
            form.Load += (sender, e) => AddLicensedButtons(form, licensedAddOns);
            form.Show();
            Pump(() => Grid(form).Rows.Count == devices && Talvavan.PCATApp.DeviceManagerInterface.DeviceManagerInterface.Devices
                .All(d => d.ChipNames.Count == d.Protocols.Count(p => p.ProtocolType == Common.ProtocolType.DIAG)));
            return form;
        }

        /// <summary>
        /// Gives the add-ons buttons, as a licensed start would (the licence stand-in refuses);
        /// StartForm does it when the form has loaded.
        /// </summary>
        private static void AddLicensedButtons(PCATAppForm form, params string[] pluginNames)
        {
            foreach (string pluginName in pluginNames)
            {
                Field<Control>(form, "PanelPlugins").Controls.Add((Control)Call(form, "CreatePluginButton", pluginName));
            }
        }

        /// <summary>
        /// Clicks the menu item with that text as its strip reports it.
        /// </summary>
        protected static void ClickMenu(PCATAppForm form, string text)
        {
            ToolStripItem menuItem = new[] { "MenuStripView", "MenuStripHelp", "MenuStripSettings" }
                .SelectMany(strip => Field<ToolStrip>(form, strip).Items.Cast<ToolStripItem>()).First(item => item.Text == text);
            typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(menuItem.Owner, new object[] { new ToolStripItemClickedEventArgs(menuItem) });
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
        }

        protected static DataGridView Grid(PCATAppForm form)
        {
            return Field<DataGridView>(Field<Control>(form, "deviceSelectionCtrl"), "dataGridDevices");
        }

        protected static DataGridViewRow Row(PCATAppForm form, string description)
        {
            return Grid(form).Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == description);
        }

        protected static string ActivityText(PCATAppForm form) => Field<RichTextBox>(form, "ActivityLogger").Text;

        protected static string Label(PCATAppForm form, string name) => Field<Control>(form, name).Text;

        /// <summary>
        /// Selects the row and presses CONNECT, as the user does.
        /// </summary>
        protected static void Connect(PCATAppForm form, string description)
        {
            Pump(() => Row(form, description).Cells[2].Value != null);
            Grid(form).ClearSelection();
            Grid(form).CurrentCell = Row(form, description).Cells[1];
            Row(form, description).Selected = true;
            Field<Button>(Field<Control>(form, "deviceSelectionCtrl"), "ButtonConnect").PerformClick();
            Pump(() => Talvavan.PCATApp.DeviceManagerInterface.DeviceManagerInterface.Instance.GetConnectedDevice()?.Description == description);
        }

        /// <summary>
        /// Runs the UI's messages until the condition holds; fails after the timeout.
        /// </summary>
        public static void Pump(Func<bool> until, int timeoutMs = 20000)
        {
            Stopwatch waited = Stopwatch.StartNew();
            while (!until())
            {
                if (waited.ElapsedMilliseconds > timeoutMs)
                {
                    throw new TimeoutException("Condition not reached in " + timeoutMs + " ms");
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public virtual void Dispose()
        {
            PCATAppForm.DisposeQutsClient();
            DeviceCallbackServices.OnDataReceived = null;
            DeviceCallbackServices.OnEfsReadyEvent = null;
            DeviceCallbackServices.FirePluginClick = null;
            CommonCallbackServices.OnClientCloseRequest = null;
            Forms.ForEach(form => form.Dispose());
        }
    }

    /// <summary>
    /// Keeps what an async void handler throws, which Mono's window context drops unseen.
    /// </summary>
    public sealed class ThrownContext : SynchronizationContext
    {
        public readonly List<Exception> Thrown = new List<Exception>();

        public override void Post(SendOrPostCallback callback, object state)
        {
            try
            {
                callback(state);
            }
            catch (Exception ex)
            {
                Thrown.Add(ex);
            }
        }
    }

    /// <summary>
    /// Handles the modal windows that open while it runs, on the UI thread: each handler in turn
    /// gets the topmost one and says whether it is done with it (false: offer it again). A handler
    /// may open another modal window, which the next handler gets. Message window texts are kept.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        private readonly List<Func<Form, bool>> handlers;
        private bool handlerQueued;
        public readonly List<string> Texts = new List<string>();

        /// <summary>
        /// A handler runs from the window's messages rather than from the timer, which Mono does
        /// not run again while its tick runs.
        /// </summary>
        public Dialogs(params Func<Form, bool>[] handlers)
        {
            this.handlers = handlers.ToList();
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog == null || this.handlers.Count == 0 || handlerQueued)
                {
                    return;
                }
                if (dialog is QcDialogWindow && !Texts.Contains(TextOf(dialog)))
                {
                    Texts.Add(TextOf(dialog));
                }
                Func<Form, bool> handler = this.handlers[0];
                this.handlers.RemoveAt(0);
                handlerQueued = true;
                dialog.BeginInvoke(new Action(() =>
                {
                    handlerQueued = false;
                    if (!handler(dialog))
                    {
                        this.handlers.Insert(0, handler);
                    }
                }));
            };
            timer.Start();
        }

        public bool Done => handlers.Count == 0;

        public static Func<Form, bool> Answer(DialogResult result)
        {
            return dialog =>
            {
                dialog.DialogResult = result;
                return true;
            };
        }

        /// <summary>
        /// Chooses the file in Mono's file dialog.
        /// </summary>
        public static Func<Form, bool> ChooseFile(string path)
        {
            return dialog =>
            {
                Descendants(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Descendants(dialog).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
                return true;
            };
        }

        public static string TextOf(Control control)
        {
            return string.Join(" | ", Descendants(control).OfType<Label>().Select(l => l.Text));
        }

        public static IEnumerable<Control> Descendants(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    /// <summary>
    /// The test assembly is also a program, for the tests that need another process:
    ///   hold REGISTRY DEVICE WINDOW  registers as a running PCAT instance holding a device;
    ///   find REGISTRY DEVICE         prints the window of the instance holding the device;
    ///   run [--crash] ARGS...        runs PCATApp's own start (Program.Main) with the arguments,
    ///                                printing and accepting each message window; --crash hands
    ///                                the window a malformed WM_COPYDATA.
    /// </summary>
    public static class ChildProgram
    {
        [STAThread]
        public static void Main(string[] args)
        {
            if (args[0] == "hold")
            {
                Talvavan.PCATApp.InstanceController.InstanceController.Init(args[1]);
                Talvavan.PCATApp.InstanceController.InstanceController.UpdateWindowHandle(new IntPtr(long.Parse(args[3])));
                Talvavan.PCATApp.InstanceController.InstanceController.UpdateDeviceHandle(long.Parse(args[2]));
                Console.WriteLine("ready");
                Thread.Sleep(Timeout.Infinite);
            }
            if (args[0] == "find")
            {
                Talvavan.PCATApp.InstanceController.InstanceController.Init(args[1]);
                Console.WriteLine(Talvavan.PCATApp.InstanceController.InstanceController.FindWindowHandle(long.Parse(args[2])));
                return;
            }
            bool crash = args.Length > 1 && args[1] == "--crash";
            new Thread(() => WatchProgram(crash)) { IsBackground = true }.Start();
            typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args.Skip(crash ? 2 : 1).ToArray() });
        }

        private static void WatchProgram(bool crash)
        {
            var answered = new HashSet<Form>();
            while (true)
            {
                Thread.Sleep(200);
                foreach (QcDialogWindow dialog in Application.OpenForms.Cast<Form>().OfType<QcDialogWindow>().Where(d => d.IsHandleCreated && d.Visible && answered.Add(d)).ToList())
                {
                    dialog.BeginInvoke(new Action(() =>
                    {
                        Console.WriteLine("DIALOG: " + Dialogs.TextOf(dialog));
                        Console.Out.Flush();
                        dialog.DialogResult = DialogResult.OK;
                    }));
                }
                PCATAppForm form = Application.OpenForms.Cast<Form>().OfType<PCATAppForm>().FirstOrDefault(f => f.IsHandleCreated && f.Visible);
                if (crash && form != null && answered.Add(form))
                {
                    SendMalformedCopyData(form);
                }
            }
        }

        /// <summary>
        /// Delivers WM_COPYDATA through Mono's own window messaging, as another instance would on
        /// Windows (user32 SendMessage does not reach other windows under Mono).
        /// </summary>
        private static void SendMalformedCopyData(PCATAppForm form)
        {
            var data = new Talvavan.PCATApp.InstanceController.InstanceController.COPYDATASTRUCT
            {
                dwData = new IntPtr(2),
                cbData = 9,
                lpData = Marshal.StringToHGlobalAnsi("{not json")
            };
            IntPtr pointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(data));
            Marshal.StructureToPtr(data, pointer, false);
            Type messageType = typeof(Form).Assembly.GetType("System.Windows.Forms.Msg");
            MethodInfo send = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethods(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == "SendMessage" && m.GetParameters().Length == 4 && m.GetParameters()[1].ParameterType == messageType);
            IntPtr handle = (IntPtr)form.Invoke(new Func<IntPtr>(() => form.Handle));
            send.Invoke(null, new object[] { handle, Enum.ToObject(messageType, Talvavan.PCATApp.InstanceController.InstanceController.WM_COPYDATA), IntPtr.Zero, pointer });
        }

        /// <summary>
        /// Starts the test program in another process; Stop kills it.
        /// </summary>
        public static Process Start(string arguments)
        {
            var start = new ProcessStartInfo("mono", $"\"{Assembly.GetExecutingAssembly().Location}\" {arguments}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            return Process.Start(start);
        }

        /// <summary>
        /// Runs the program's start to its end: its output, and the debug log and crash report
        /// (if any) it wrote.
        /// </summary>
        public static (string output, string log, string crashReport) Run(string arguments, int timeoutMs = 90000)
        {
            using (Process child = Start(arguments))
            {
                var output = child.StandardOutput.ReadToEndAsync();
                if (!child.WaitForExit(timeoutMs))
                {
                    child.Kill();
                    throw new TimeoutException("The program did not end: " + output.Result);
                }
                string[] written = Directory.GetFiles(Constants.PcatDebugLogsFolder(), $"*_{child.Id}.*");
                return (output.Result, written.Where(f => f.EndsWith(".log")).Select(File.ReadAllText).FirstOrDefault(),
                    written.Where(f => f.EndsWith(".txt")).Select(File.ReadAllText).FirstOrDefault());
            }
        }
    }
}
