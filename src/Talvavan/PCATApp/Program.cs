using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Talvavan.CliManager;
using Talvavan.CommonUtils;
using Talvavan.Logging;
using Talvavan.QcomControls;
using Talvavan.PCATApp.InstanceController;

namespace Talvavan.PCATApp
{
    /// <summary>
    /// Main program class of the Product Configuration Assistant Tool(PCAT) 
    /// </summary>
    public class Program
    {
        /// <summary>
        /// Cli Manager interface which manages the cli interactions
        /// </summary>
        private static CliManagerInterface cliManager;

        /// <summary>
        /// Entry point of PCAT application
        /// </summary>
        /// <param name="args">Command line arguments, array of strings</param>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // The logger is started first so that every later step, including failures, can be
                // logged.
                Logger.Initialize(Process.GetCurrentProcess().ProcessName);

                TelematicsManager.InitializeTelematics("00000000-0000-0000-0000-000000000000");

                LicenseManager.Initialize();

                AxiomMonitor.StartMonitor();

                //Initialize the Instance controller and restrict multiple instances of PCAT from running
                if (!InstanceController.InstanceController.Init("PCAT_MMF"))
                {
                    QcDialogWindow.ShowDialog("Error",
                        "Failed to initialize instanceController for PCAT",
                        QcDialogWindow.MessageBoxButtons.OK);

                    // OnProcessExit kills the process, so execution never goes past this point
                    // when initialization fails.
                    OnProcessExit();
                }

                // This default instance is replaced just below. If parsing fails, the process
                // exits before the default is used.
                cliManager = new CliManagerInterface();

                try
                {
                    #region Command line Argument Processing into command line object

                    // Commandline argument processing
                    cliManager = new CliManagerInterface(args, Talvavan.CliManager.CliClasses.WindowsCommandLine);

                    #endregion
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);

                    QcDialogWindow.ShowDialog("Error",
                        $"PCAT Commandline Exception: {ex.Message}",
                        QcDialogWindow.MessageBoxButtons.OK);

                    // A command line that cannot be parsed ends the process after the user sees
                    // the error.
                    OnProcessExit();
                }

                // Catch any thread exceptions, log to file and cleanup resource for PCATApp
                Application.ThreadException += ApplicationThreadException;

                // Catch any unhandled exceptions, log to file and cleanup resource for PCATApp
                AppDomain.CurrentDomain.UnhandledException += CurrentDomainUnhandledException;

                // Enable visual styles
                Application.EnableVisualStyles();

                #region Version Info retrieving and logging

                SoftwareInfo versionInfo = CurrentApplication.GetPcatVersionInfo("PCATApp");

                /* Assumption: 'AssemblyInformationalVersion' will always be set from VS-AssemblyInfo.cs in case of released V2 PCAT 
                    * Regardless of configuration there will always be a value for AssemblyInformationalVersion.
                    * If we see a UNKNOWN here, it means the framework cannot return the value from the assembly
                    * and a non-released version of the PCAT application is in use.
                    * In case somehow this fails, set version info as 'UNKNOWN'
                    * */
                if (versionInfo == null || String.IsNullOrEmpty(versionInfo.Version))
                {
                    // A missing versionInfo is made here, so both a null and an empty version
                    // become UNKNOWN.
                    versionInfo = versionInfo ?? new SoftwareInfo();
                    versionInfo.SetVersion("UNKNOWN");
                }

                cliManager.QUTSInfo = LicenseManager.GetVersionInfo("QUTS");
                cliManager.PCATInfo = versionInfo;

                // Each part of the QUTS product chain may be missing, so any missing part is
                // logged as UNKNOWN.
                Logger.LogInfo("**************** Starting Product Configuration Assistant Tool, HostName - " + Environment.MachineName +
                    ", Version - " + versionInfo.Version + ", QUTS Info - " + (cliManager.QUTSInfo?.Products?.FirstOrDefault()?.Name?.ToUpper() ?? "UNKNOWN") + " v" + (cliManager.QUTSInfo?.Products?.FirstOrDefault()?.InstalledVersion?.Version ?? "UNKNOWN") + " ****************");

                Logger.LogInfo(@"QUTS Information - " + (cliManager.QUTSInfo?.Products?.FirstOrDefault()?.Name?.ToUpper() ?? "UNKNOWN") + " v" + (cliManager.QUTSInfo?.Products?.FirstOrDefault()?.InstalledVersion?.Version ?? "UNKNOWN"));

                Logger.LogInfo("PCATApp Solution Configuration - [ PCAT-EXTERNAL ]");

                #endregion

                #region Populate telemetry data to send to backend Ex- HostName, ProcessId, Version, Status, Response

                TelematicsManager.PrimitiveData.HostName = Environment.MachineName;
                TelematicsManager.PrimitiveData.ProcessId = Process.GetCurrentProcess().Id;
                TelematicsManager.PrimitiveData.Version = versionInfo?.Version;
                TelematicsManager.PrimitiveData.Status = true;
                TelematicsManager.PrimitiveData.Response = "NO ERROR";

                // This must run before any window is created, because WinForms rejects the call
                // once a window exists.
                Application.SetCompatibleTextRenderingDefault(false);

                // A handle of IntPtr.Zero means no window is open yet for this device handle.
                IntPtr deviceHandleWindow = InstanceController.InstanceController.FindWindowHandle(cliManager.commandLineArguments.DeviceHandle);

                Logger.LogInfo($"Retrieved Top-level PCAT window handle for device {cliManager.commandLineArguments.DeviceHandle} is {deviceHandleWindow}");

                #endregion Populate telemetry data to send to backend Ex- HostName, ProcessId, Version, Status, Response

                // A new form starts in silent mode, or when no window exists for the device. If a
                // window already exists, the request is forwarded to it instead.
                if (cliManager.executionMode == ExecutionMode.Silent || deviceHandleWindow != IntPtr.Zero)
                {
                    if (deviceHandleWindow == IntPtr.Zero)
                    {
                        Logger.LogInfo("Starting PCAT as new form in silent mode");
                        Application.Run(new PCATAppForm(cliManager));
                    }
                    else
                    {
                        // This starts as Zero so the finally block frees the memory only if it was
                        // actually allocated.
                        IntPtr communicationData = IntPtr.Zero;

                        try
                        {
                            //Wrap execution context in a CommunicationData object and serialize it to a json string
                            string communicationDataJsonString = Utils.JsonSerialize(
                                new CommunicationData()
                                {
                                    ExecutionMode = cliManager.executionMode,
                                    CommandLineArguments = cliManager.commandLineArguments
                                });

                            Logger.LogInfo("PCAT window already exists, sending communication data - " + communicationDataJsonString);

                            //Send Window Message - WM_COPYDATA to the already existing instance PCATApp and transfer the command lines
                            InstanceController.InstanceController.COPYDATASTRUCT communicationStructure = new InstanceController.InstanceController.COPYDATASTRUCT();

                            //Provide a unique identifier for the message being sent between PCAT's(2 because, int value '1' is already used in InstanceController)
                            communicationStructure.dwData = new IntPtr((int)InstanceController.InstanceController.CopyDataMessagesEnum.RECEIVE_CLI_DATA);

                            // The length is the ANSI byte count, with the terminating null.
                            communicationStructure.cbData = System.Text.Encoding.Default.GetByteCount(communicationDataJsonString) + 1;
                            // This unmanaged ANSI buffer is freed once SendMessage returns.
                            communicationStructure.lpData = Marshal.StringToHGlobalAnsi(communicationDataJsonString);

                            //Set value of communication structure in pointer
                            communicationData = Marshal.AllocCoTaskMem(Marshal.SizeOf(communicationStructure));
                            // fDeleteOld is false because the target memory is newly allocated and
                            // holds no earlier structure to free.
                            Marshal.StructureToPtr(communicationStructure, communicationData, false);

                            //Send message to the found PCAT window with execution details and exit.
                            InstanceController.InstanceController.SendMessage(deviceHandleWindow, InstanceController.InstanceController.WM_COPYDATA, IntPtr.Zero, communicationData);
                            Marshal.FreeHGlobal(communicationStructure.lpData);

                            Logger.LogInfo($"Communication data sent to PCAT window - {deviceHandleWindow}, exiting application now");
                        }
                        catch (Exception ex)
                        {
                            // A failed handoff is shown to the user, and the process still exits
                            // through OnProcessExit.
                            MessageBox.Show(ex.ToString(), "PCAT Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        finally
                        {
                            // SendMessage is synchronous, so the receiver has finished reading the
                            // data before this memory is freed.
                            if (communicationData != IntPtr.Zero)
                            {
                                Marshal.FreeCoTaskMem(communicationData);
                            }
                        }
                    }
                }
                else
                {
                    Application.Run(new PCATAppForm(cliManager));
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            // This is reached after the form closes, after a handoff, or after any error, and it
            // always ends the process.
            OnProcessExit();
        }



        #region OnProcessExit Section

        /// <summary>
        /// OnProcessExit to dispose telematics and  exit the application
        /// </summary>
        public static void OnProcessExit()
        {
            // Teardown order matters here. The client is disposed first, then the closing line is
            // logged before the logger stops, then the instance record is removed.
            PCATAppForm.DisposePcatClient();

            string applicationName = Path.GetFileNameWithoutExtension(Application.ExecutablePath);

            int processId = Process.GetCurrentProcess().Id;

            Logger.LogInfo($"**************** Closing Application Name - {applicationName} , ProcessId = {processId} ****************");

            Logger.Stop();

            InstanceController.InstanceController.RemoveInstance();

            // Kill ends the process even if foreground threads or handlers are still running, so
            // no code runs after this call.
            Process.GetCurrentProcess().Kill();
        }

        #endregion

        #region PCAT Error/Exception Handling
        /// <summary>
        /// Application thread exception handling in case of unhandled thread exceptions
        /// </summary>
        /// <param name="sender">Sender in the form of an object</param>
        /// <param name="e">Thread exception event args</param>
        private static void ApplicationThreadException(Object sender, ThreadExceptionEventArgs e)
        {
            Logger.LogException(e.Exception);

            //Show the message box pop up with crash reason information
            QcDialogWindow.ShowDialog("Crash Report",
                "PCATApp has encountered internal error and need to close. We apologize for the inconvenience. \n\nPlease send the logs to help us to fix the issue and improve PCATApp",
                QcDialogWindow.MessageBoxButtons.OK);

            //Send the crash report for the exception
            Utils.SendCrashReport(cliManager.PCATInfo.Version, e.Exception);

            //Shutdown the PCAT application
            OnProcessExit();
        }

        /// <summary>
        /// If the error/exception is unhandled like a AppDomain exception
        /// </summary>
        /// <param name="sender">Sender in the form of an object</param>
        /// <param name="e">Unhandled Exception argument</param>
        private static void CurrentDomainUnhandledException(Object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject can be something other than an Exception, and in that case ex is
            // null.
            Exception ex = e.ExceptionObject as Exception;

            Logger.LogException(ex);

            //Show the message box pop up with crash reason information
            QcDialogWindow.ShowDialog("Crash Report",
                "PCATApp has encountered internal error and need to close. We apologize for the inconvenience. \n\nPlease send us logs to help us to fix the issue and improve PCATApp",
                QcDialogWindow.MessageBoxButtons.OK);

            //Send the crash report for the exception
            Utils.SendCrashReport(cliManager.PCATInfo.Version, ex);

            //Shutdown the PCAT application
            OnProcessExit();
        }

        #endregion PCAT Error/Exception Handling
    }
}
