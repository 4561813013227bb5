/*
 * Shows a settings dialog for choosing a log level and format, and for switching functional-area
 * and protocol logging on or off for the connected device. The constructor fills four combo boxes
 * from enum values, and the level and format boxes' change handlers stage each choice in private
 * members. UPDATE copies the staged values into the public properties, while CANCEL and the
 * title-bar close button put the committed values back into the boxes. The ENABLE and DISABLE
 * buttons act on the device at once through the DeviceManagerInterface singleton, read level and
 * format straight from the boxes, and report every outcome to the owning form's activity log.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Common;
using Talvavan.CommonUtils;
using Talvavan.Logging;
using Talvavan.PCATApp;
using Talvavan.PCATApp.DeviceManagerInterface;
using Talvavan.ObviroControls;

namespace PCATApp.GuiControls
{
    public partial class Settings : Form
    {
        #region Properties

        /// <summary>
        /// Committed choices; only the UPDATE branch of UpdateSettings assigns them.
        /// </summary>
        public LogLevel LogLevel { get; private set; }
        public LogFormat LogFormat { get; private set; }
        public List<FunctionArea> FunctionalAreas { get; private set; } = new List<FunctionArea>();

        /// <summary>
        /// Staged choices written by the combo box change handlers, so they follow the boxes until
        /// UPDATE commits them.
        /// </summary>
        LogLevel _logLevel { get; set; }
        LogFormat _logFormat { get; set; }
        public List<FunctionArea> _functionalAreas { get; private set; } = new List<FunctionArea>();
        DeviceManagerInterface DeviceManagerService;
        public PCATAppForm PCATAppForm { get; }

        #endregion Properties
        
        #region Constructor

        public Settings(PCATAppForm pcatAppForm)
        {
            PCATAppForm = pcatAppForm;
            InitializeComponent();
            // Every functional area starts checked, while protocols below start unchecked and
            // leave out Unknown; each item's text is the enum name, which the logging handlers map
            // back to enum values.
            Enum.GetValues(typeof(FunctionArea)).Cast<FunctionArea>().ToList().ForEach(x => { ComboBoxFuncAreas.Items.Add(new QcCheckComboBox.CheckboxItem(x.ToString(), true)); });
            // The change handlers are already attached by InitializeComponent, so binding the data
            // source here can raise them and seed the staged level and format.
            ComboBoxLogLevel.DataSource = Enum.GetValues(typeof(LogLevel)).Cast<LogLevel>().ToArray();
            ComboBoxLogFormat.DataSource = Enum.GetValues(typeof(LogFormat)).Cast<LogFormat>().ToArray();
            Enum.GetValues(typeof(ProtocolType)).Cast<ProtocolType>().Where(x => x != ProtocolType.Unknown).ToList().ForEach(x => { ComboBoxProtocols.Items.Add(new QcCheckComboBox.CheckboxItem(x.ToString(), false)); });
            DeviceManagerService = DeviceManagerInterface.Instance;
        }
        #endregion Constructor

        private void UpdateSettings(object sender, EventArgs e)
        {
            if (!(sender is Button button))
            {
                return;
            }
            // The branch is picked by control name, compared upper-cased, so renaming ButtonUpdate
            // in the designer would turn it into a cancel.
            if (button.Name.ToUpper().Equals("BUTTONUPDATE"))
            {
                FunctionalAreas = _functionalAreas;
                LogLevel = _logLevel;
                LogFormat = _logFormat;
            }
            else
            {
                FunctionalAreas.ForEach(x => { });
                // Putting the committed values back into the boxes raises the change handlers,
                // which resets the staged values to match.
                ComboBoxLogLevel.SelectedItem = LogLevel;
                ComboBoxLogFormat.SelectedItem = LogFormat;
            }
            Close();
        }

        private void ComboBoxLogLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            _logLevel = (LogLevel)ComboBoxLogLevel.SelectedItem;
        }

        private void ComboBoxLogFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            _logFormat = (LogFormat)ComboBoxLogFormat.SelectedItem;
        }

        private void FunctionalLogging(object sender, EventArgs e)
        {
            // Holds the device call's result, which decides whether the summary is logged as
            // STATUS or ERROR.
            ErrorCode enableError = ErrorCode.Failed;
            try
            {
                if (!(sender is QcButton button))
                {
                    return;
                }
                // Nothing is sent when no device is connected; the user gets an error entry
                // instead.
                QutsDevice device = DeviceManagerService.GetConnectedDevice();
                if (device == null)
                {
                    PCATAppForm.ActivityLog($"Device State == DISCONNECTED, Functional area logging not not allowed", Talvavan.Logging.Logger.ERROR, true);
                    return;
                }
                // Checked items map back to enum values by substring, so a checked item whose name
                // contains the names of two areas yields both of them.
                List<FunctionArea> functionalAreas = ComboBoxFuncAreas.Items.Cast<QcCheckComboBox.CheckboxItem>().Where(y => y.Checked).SelectMany(x => Enum.GetValues(typeof(FunctionArea)).Cast<FunctionArea>().Where(z => x.Name.Contains(z.ToString()))).ToList();
                if (functionalAreas.Count == 0)
                {
                    PCATAppForm.ActivityLog($"Please select Functional Areas in PCATApp Settings", Talvavan.Logging.Logger.ERROR, true);
                    return;
                }
                // The caption picks the operation: exactly "ENABLE" enables, and any other caption
                // disables.
                if (button.Text.Equals("ENABLE"))
                {
                    // Options use every LogLayout value and the boxes' current level and format
                    // rather than the committed ones; 100 * 1024 KB is 102400 KB per file before
                    // rotation.
                    enableError = DeviceManagerService.DeviceManagerService.enableFunctionLog(device.DeviceHandle, functionalAreas, new LogOptions
                    {
                        Layout = Enum.GetValues(typeof(LogLayout)).Cast<LogLayout>().ToList(),
                        Format = (LogFormat)ComboBoxLogFormat.SelectedValue,
                        Level = (LogLevel)ComboBoxLogLevel.SelectedValue,
                        SavePath = Constants.FunctionalLogPath(),
                        SizeRotationKB = 100 * 1024        //100MB
                    });
                }
                else
                {
                    enableError = DeviceManagerService.DeviceManagerService.disableFunctionLog(device.DeviceHandle, functionalAreas);
                }
                // A single summary entry lists every area sent, one per line, with the returned
                // status.
                PCATAppForm.ActivityLog($"Logging Operation - {button.Text}, Device - {device.Description}, {device.DeviceHandle}, " +
                                        $"Functional Areas -\n{string.Join("\n", functionalAreas.Select(x => x.ToString()))}," +
                                        $"\nStatus - {enableError}", enableError == ErrorCode.Success ? Talvavan.Logging.Logger.STATUS : Talvavan.Logging.Logger.ERROR, true);
            }
            catch (Exception ex)
            {
                // Exceptions are only written to the logger, so the user sees no activity entry
                // for them.
                Logger.LogException(ex);
            }
        }

        private void Settings_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close with no reason is cancelled, so the dialog outlives it; the user, the owner
            // form, the application's exit and the system's shutdown close it.
            if (e.CloseReason == CloseReason.None)
            {
                e.Cancel = true;
            }
        }

        private void ProtocoloLogging(object sender, EventArgs e)
        {
            ErrorCode enableError = ErrorCode.Failed;
            try
            {
                if (!(sender is QcButton button))
                {
                    return;
                }
                QutsDevice device = DeviceManagerService.GetConnectedDevice();
                if(device == null)
                {
                    PCATAppForm.ActivityLog($"Device State == DISCONNECTED, Protocol logging not not allowed", Talvavan.Logging.Logger.ERROR, true);
                    return;
                }
                // Each checked protocol type is handled on its own; the return inside this lambda
                // only skips to the next type.
                ComboBoxProtocols.Items.Cast<QcCheckComboBox.CheckboxItem>().Where(item => item.Checked).SelectMany(x => Enum.GetValues(typeof(ProtocolType)).Cast<ProtocolType>().Where(z => x.Name.Contains(z.ToString()))).ToList().ForEach(prot => 
                {
                    // One type can match several protocol instances on the device, and each one is
                    // enabled or disabled separately.
                    List<ProtocolInfo> protocolList = device.Protocols.Where(p => p.ProtocolType == prot).ToList();
                    if (protocolList.Count == 0)
                    {
                        PCATAppForm.ActivityLog($"Device - {device.Description} protocol - {prot} not found in the device, logging not allowed ", Talvavan.Logging.Logger.ERROR, true);
                        return;
                    }
                    foreach(var protocol in protocolList)
                    {
                        // A protocol that is not Ready is reported and skipped, and the rest still
                        // proceed.
                        if(protocol.ProtocolState != ProtocolState.Ready)
                        {
                            PCATAppForm.ActivityLog($"Protocol - {protocol.Description}, State - {protocol.ProtocolState}. Protocol logging not allowed", Talvavan.Logging.Logger.ERROR, true);
                            continue;
                        }
                        if (button.Text.Equals("ENABLE"))
                        {
                            // Protocol logging gets only format and level; layout, save path and
                            // rotation are left at LogOptions defaults.
                            enableError = DeviceManagerService.DeviceManagerService.enableProtocolLog(protocol.ProtocolHandle, new LogOptions
                            {
                                Format = (LogFormat)ComboBoxLogFormat.SelectedValue,
                                Level = (LogLevel)ComboBoxLogLevel.SelectedValue,
                            });
                        }
                        else
                        {
                            enableError = DeviceManagerService.DeviceManagerService.disableProtocolLog(protocol.ProtocolHandle);
                        }
                        PCATAppForm.ActivityLog($"[{protocol.Description}, {protocol.ProtocolHandle}, {protocol.ProtocolType}] Logging Operation - {button.Text}, Status - {enableError}", enableError == Common.ErrorCode.Success ? Talvavan.Logging.Logger.STATUS : Talvavan.Logging.Logger.ERROR, true);
                    }
                });
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private void qcButton2_Click(object sender, EventArgs e)
        {

        }

        private void ButtonProtDisable_Click(object sender, EventArgs e)
        {

        }

        private void OnProtocoloLoggingClicked(object sender, EventArgs e)
        {
            
        }
    }
}
