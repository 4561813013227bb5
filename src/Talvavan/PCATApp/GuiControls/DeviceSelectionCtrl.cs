/*
 * Lists discovered devices in a grid and lets the user, or an automation caller, connect or
 * disconnect one of them. Device events from the static QUTSEvent arrive in OnDeviceDiscovery,
 * which re-enters on the UI thread and adds or removes rows keyed by the device handle stored in
 * each row's Tag, then fills in chip name and serial cells as DIAG protocols connect. Selecting a
 * row stores the matching device and labels the button CONNECT or DISCONNECT; the button, a
 * double-click or Enter then runs OnDeviceClick. A five-second timer recolors rows, and
 * ConnectDevice drives the same selection and click from a worker thread.
 */
using Common;
using PCATApp.GuiControls;
using Talvavan.CommonUtils;
using Talvavan.Logging;
using Talvavan.PCATApp.DeviceManagerInterface;
using Talvavan.PCATApp.InstanceController;
using Talvavan.ObviroControls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using static Talvavan.ObviroControls.ControlUtils;
using System.Threading.Tasks;
using System.Diagnostics;

namespace Talvavan.PCATApp.GuiControls
{
  public partial class DeviceSelectionCtrl : UserControl
  {
    /// <summary>
    /// Device picked in the grid, set by DeviceSelectionChanged from the selected row's handle and
    /// read by OnDeviceClick, so a click acts on the last row whose checkbox was turned on.
    /// </summary>
    private QutsDevice device;
    private DeviceManagerInterface.DeviceManagerInterface DeviceManager;
    /// <summary>
    /// Used as both the due time and the period of the refresh timer, so the first recolor happens
    /// five seconds after construction and then every five seconds.
    /// </summary>
    internal static TimeSpan RefreshInterval = new TimeSpan(0, 0, 5);
    /// <summary>
    /// True while OnDeviceDiscovery is changing the grid, so that DeviceSelectionChanged ignores
    /// selection events raised by rows being added or removed rather than by the user.
    /// </summary>
    public bool IsProgrammaticChange {get; private set;}
    /// <summary>
    /// Held for the whole of OnDeviceDiscovery so that discovery events are handled one at a time.
    /// </summary>
    private readonly object DeviceUpdateLock = new object();
    private readonly SemaphoreSlim DeviceUpdateSemaphore = new SemaphoreSlim(1, 1);
    private System.Threading.Timer MmfRefreshTimer = null;
    /// <summary>
    /// Row the user last connected; UpdateDatagridDevicesRow compares its Tag, not the row object,
    /// so a row recreated for the same handle is still painted as connected.
    /// </summary>
    private DataGridViewRow ConnectedRow = null;
    /// <summary>
    /// Set in the Load handler; until then, or when the parent form is not a PCATAppForm,
    /// LogActivityLog drops its messages.
    /// </summary>
    private PCATAppForm mainForm = null;

    public DeviceSelectionCtrl()
    {
      InitializeComponent();
      DoubleBuffered = true;
      DeviceManager = DeviceManagerInterface.DeviceManagerInterface.Instance;
      // The event is static, so every instance of this control receives every discovery event from
      // the time it is constructed.
      DeviceManagerInterface.DeviceManagerInterface.QUTSEvent += OnDeviceDiscovery;
      MmfRefreshTimer = new System.Threading.Timer(OnMmfTimerExpire, null, RefreshInterval, RefreshInterval);
    }

    /// <summary>
    /// Runs on a timer thread, so it re-posts itself to the UI thread and only touches the grid
    /// there.
    /// </summary>
    private void OnMmfTimerExpire(object state)
    {
      try
      {
        if (InvokeRequired)
        {
          BeginInvoke(new Action(() => { OnMmfTimerExpire(state); }));
        }
        else
        {
          // ToList takes a snapshot of the rows, so rows added or removed by a discovery event
          // during the pass do not affect the loop.
          dataGridDevices.Rows.Cast<DataGridViewRow>().ToList<DataGridViewRow>()?.ForEach(row =>
          {
            if (row != null)
              UpdateDatagridDevicesRow(row);
          });
        }
      }
      catch (Exception ex)
      {
        // Exceptions are logged and swallowed so that a failing tick cannot stop later ticks.
        Logger.LogException(ex, $"Exception in OnMmfTimerExpire()");
      }
    }

    /// <summary>
    /// Paints one row in one of three states, checked in order: held by another instance (gray,
    /// checkbox cleared), same handle as ConnectedRow (green on white text), otherwise plain white.
    /// Rows without a Tag are left untouched.
    /// </summary>
    private void UpdateDatagridDevicesRow(DataGridViewRow row)
    {
      // null check
      if (row == null || (row != null && row.Tag == null))
        return;

      // read only check, devices that are connected to other PCAT instance are readonly
      if (row.Cells[1].Value != null && InstanceController.InstanceController.IsConnectedToOtherInstance((long)row.Tag))
      {
        row.DefaultCellStyle.BackColor = ObviroColor.LightGrayD;
        row.DefaultCellStyle.ForeColor = ObviroColor.MediumGray;
        // Unchecking here keeps a row that another instance owns from still looking selected in
        // this one.
        row.Cells[0].Value = false;
      }
      //connected device row highlight
      else if (ConnectedRow !=null && ConnectedRow.Tag != null && (long)row.Tag == (long)ConnectedRow.Tag)
      {
        row.DefaultCellStyle.BackColor = Color.Green;
        row.DefaultCellStyle.ForeColor = Color.White;
      }
      else
      {
        row.DefaultCellStyle.BackColor = Color.White;
        row.DefaultCellStyle.ForeColor = Color.Black;
      }
    }

    private void DeviceSelectionCtrl_Load(object sender, EventArgs e)
    {
      ButtonConnect.Enabled = false;
      // Starts with nothing selected and CONNECT disabled until DeviceSelectionChanged enables it
      // for a real choice.
      dataGridDevices.ClearSelection();
      mainForm = this.ParentForm as PCATAppForm;
    }

    /// <summary>
    /// Handles one discovery event under DeviceUpdateLock; called off the UI thread, it posts
    /// itself back through BeginInvoke and returns.
    /// </summary>
    private void OnDeviceDiscovery(object sender, QutsEventArgs e)
    {
      try
      {
        Monitor.Enter(DeviceUpdateLock);
        // Raised before any row change so that DeviceSelectionChanged returns early for the
        // selection events those changes raise.
        IsProgrammaticChange = true;

        if (InvokeRequired)
        {
          BeginInvoke(new MethodInvoker(() =>
          {
            OnDeviceDiscovery(sender, e);
          }));
        }
        else if (e != null)
        {
          switch (e.QutsRefreshStatus)
          {
            case Talvavan.CommonUtils.QutsRefreshStatus.DEVICE_AVAILABLE:
              // A device handle already present in the grid is ignored, so a repeated
              // DEVICE_AVAILABLE never adds a duplicate row.
              if (e.Device != null)
              {
                DataGridViewRow existingRow = dataGridDevices.Rows.Cast<DataGridViewRow>().ToList<DataGridViewRow>().Where(r => ((long)r.Tag == e.Device.DeviceHandle)).FirstOrDefault();
                if (existingRow == null)
                {
                  DataGridViewRow row = CreateRow(e.Device);
                  ControlUtils.SetControlProperty(this.dataGridDevices, () => { dataGridDevices.Rows.Add(row); });
                  ControlUtils.SetControlProperty(this.dataGridDevices, () => { dataGridDevices.Update(); });
                  ControlUtils.SetControlProperty(this.dataGridDevices, () => { dataGridDevices.Refresh(); });
                  // The predicate assigns ReadOnly = true and evaluates to true, so FirstOrDefault
                  // stops at the new row after marking it read-only.
                  ControlUtils.SetControlProperty(this.dataGridDevices, () => { dataGridDevices.Rows.Cast<DataGridViewRow>().Where(r => ((long)r.Tag == e.Device.DeviceHandle)).FirstOrDefault(mr => mr.ReadOnly = true); });
                }
              }
              break;
            // Only a device that still has a row is cleared; its chip names and protocol map are
            // reset so a later reappearance rebuilds them from fresh PROTOCOL_AVAILABLE events.
            case Talvavan.CommonUtils.QutsRefreshStatus.DEVICE_UNAVAILABLE:
              if (e.Device != null)
              {
                DataGridViewRow row = dataGridDevices.Rows.Cast<DataGridViewRow>().ToList<DataGridViewRow>().Where(r => ((long)r.Tag == e.Device.DeviceHandle)).FirstOrDefault();

                if (row != null)
                {
                  ControlUtils.SetControlProperty(this.dataGridDevices, () => { dataGridDevices.Rows.Remove(row); });
                  ControlUtils.SetControlProperty(this.dataGridDevices, () => { dataGridDevices.Update(); });
                  ControlUtils.SetControlProperty(this.dataGridDevices, () => { dataGridDevices.Refresh(); });

                  e.Device.ChipNames = new List<string>();
                  e.Device.ProtocolMap = new Dictionary<string, long>();
                }
              }
              break;
            case Talvavan.CommonUtils.QutsRefreshStatus.PROTOCOL_AVAILABLE:
              // Only a connected DIAG protocol is handled; each such event can add one chip name
              // to the device.
              if (e.Device != null && e.Protocol != null
                && e.Protocol.ProtocolState == ProtocolState.STATE_CONNECTED//STATE_CONNECTED update only once per protocol handle
                && e.Protocol.ProtocolType == ProtocolType.DIAG)
              {
                Logger.LogInfo($"QUTS REFRESH EVENT: DeviceHandle - {e.Device.DeviceHandle}, Device Mode - {e.Device.DeviceMode}  Status - {e.QutsRefreshStatus.ToString()}, ProtocolDescription - {e.Protocol?.Description}, ProtocolType - {e.Protocol?.ProtocolType}, ProtocolHandle - {e.Protocol?.ProtocolHandle}, ProtocolState - {e.Protocol?.ProtocolState}");

                DataGridViewRow row = dataGridDevices.Rows.Cast<DataGridViewRow>().Where(x => (long)x.Tag == e.Protocol.DeviceHandle).FirstOrDefault();

                //read chipset name from protocol handle, only diag protocol associated with device
                string chipsetName = string.Empty;
                if (e.Protocol.ProtocolType == ProtocolType.DIAG)
                {
                  // Asks the device manager service for the chip name behind this protocol handle.
                  chipsetName = Utils.ExecuteQutsRpc<string>(() => this.DeviceManager.DeviceManagerService.getChipName(e.Protocol.DeviceHandle, e.Protocol.ProtocolHandle));

                  // A device reported with chip name "Unknown" takes the name found here, which
                  // later lets OnDeviceClick's combobox default pick it.
                  if (!string.IsNullOrWhiteSpace(e.Device.ChipName) && e.Device.ChipName.Equals("Unknown"))
                    e.Device.ChipName = chipsetName; //if QUTS does not have a chip name during device available (e.g. MDM9X07) , get chip name from protocol available event
                }

                // Returning inside the try still runs the finally block, but skips the
                // ClearSelection call at the end of the method.
                if (string.IsNullOrWhiteSpace(chipsetName))
                  return;

                Logger.LogDebug($"Device - {e.Device.Description}, DH - {e.Protocol.DeviceHandle}, PH - {e.Protocol.ProtocolHandle}, Chipset Name - {chipsetName}");
                // Each chip is recorded once; the protocol map keeps the first protocol handle
                // seen for that chip, which ConnectDevice later uses to turn a protocol handle
                // back into a chip name.
                if (!e.Device.ChipNames.Contains(chipsetName))
                {
                  e.Device.ChipNames.Add(chipsetName);
                  //update protocol map
                  if (!e.Device.ProtocolMap.ContainsKey(chipsetName))
                    e.Device.ProtocolMap.Add(chipsetName, e.Protocol.ProtocolHandle);
                }

                if (row == null)
                  return;

                // Serial cells are filled only while they are empty or "Unknown", so a value once
                // found is not overwritten by later events.
                if (row.Cells[3].Value == null || row.Cells[3].Value.Equals("Unknown"))
                {
                  row.Cells[3].Value = !string.IsNullOrWhiteSpace(e.Device.SerialNumber) ? e.Device.SerialNumber.ToUpper() : "Unknown";
                  row.Cells[3].ReadOnly = true;
                }

                if (row.Cells[4].Value == null || row.Cells[4].Value.Equals("Unknown"))
                {
                  row.Cells[4].Value = !string.IsNullOrWhiteSpace(e.Device.AdbSerialNumber) ? e.Device.AdbSerialNumber.ToUpper() : "Unknown";
                  row.Cells[4].ReadOnly = true;
                }

                #region update 
                // With one chip the type cell just shows it. For example, after chips X and then Y
                // arrive, the first event writes "X" as text, and the second finds ChipNames [X,
                // Y] and swaps in a combobox listing both.
                if (e.Device.ChipNames.Count() == 1)
                {
                  row.Cells[2].Value = chipsetName;
                  row.Cells[2].ReadOnly = true;
                }
                else
                {
                  // The text-cell test is a substring match, so text that already contains the
                  // chip name counts as showing it and the cell is left alone.
                  if (row.Cells[2].GetType().Name.Equals("DataGridViewTextBoxCell")
                    && row.Cells[2].Value.ToString().Contains(chipsetName))
                    return;
                  else if (row.Cells[2].GetType().Name.Equals("DataGridViewComboBoxCell")
                    && ((DataGridViewComboBoxCell)row.Cells[2])?.Items.Contains(chipsetName) == true)
                    return;
                  else if (row.Cells[2].GetType().Name.Equals("DataGridViewTextBoxCell")
                    || row.Cells[2].GetType().Name.Equals("DataGridViewComboBoxCell"))
                  {
                    DataGridViewComboBoxCell combobox = new DataGridViewComboBoxCell();
                    combobox.FlatStyle = FlatStyle.Flat;
                    combobox.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                    combobox.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    combobox.Items.AddRange(e.Device.ChipNames.ToArray());
                    combobox.ValueType = typeof(string);
                    // Defaults the new combobox to the device's ChipName when it is listed,
                    // otherwise to the first chip, or to an empty string when the list is empty.
                    string chipSetItem = combobox.Items.Cast<string>().Where(c => c.Equals(e.Device.ChipName)).FirstOrDefault();
                    combobox.Value = !string.IsNullOrWhiteSpace(chipSetItem) ? chipSetItem : combobox.Items.Count == 0 ? string.Empty : combobox.Items[0];
                    row.Cells[2] = combobox; //replacing combobox on MSM PID to support CombinedFusions
                    // Unlike the single-chip text cell, the combobox stays editable so the user
                    // can pick which chip to connect.
                    row.Cells[2].ReadOnly = false;
                  }
                  else
                    return;
                }
                #endregion

              }
              break;
            case Talvavan.CommonUtils.QutsRefreshStatus.DEVICE_FULLY_CONNECTED:
              if (e.Device != null && e.Protocol != null)
              {
                // Device selected on PCAT GUI
                IsProgrammaticChange = false;
                // Protocol handle 0 makes ConnectDevice take whatever chip name the row already
                // shows. It waits and sleeps, so it runs on a worker thread, off the UI thread and
                // outside the lock.
                Task.Run(() =>
                {
                  ConnectDevice(e.Device.DeviceHandle, 0, out string Error);
                  if (!string.IsNullOrWhiteSpace(Error))
                  {
                    LogActivityLog($"Failed to connect device - {e.Device.Description}", "ERROR");
                  }
                });
              }
              break;
          }
        }
      }
      catch (Exception ex)
      {
        Logger.LogException(ex, $"Exception in DeviceSelectionCtrl.OnDeviceDiscovery()");
      }
      finally
      {
        // Reset and unlock happen in finally so an exception or an early return cannot leave the
        // lock held or selection events suppressed.
        IsProgrammaticChange = false;
        Monitor.Exit(DeviceUpdateLock);
      }

      // Outside the lock; clears any selection that the row changes left behind.
      ControlUtils.SetControlProperty(this.dataGridDevices, () => { dataGridDevices.ClearSelection(); });
    }

    //create a new row in the data grid view for a new device
    private DataGridViewRow CreateRow(QutsDevice device)
    {
      // Cells must be added in the designer's column order: checkbox, description, type/chip, QC
      // serial, ADB serial; the rest of the class reads them by these indexes.
      DataGridViewRow row = new DataGridViewRow();

      DataGridViewCell dgvCellSelect = new DataGridViewCheckBoxCell();

      DataGridViewCell descriptionCell = new DataGridViewTextBoxCell();
      descriptionCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

      DataGridViewComboBoxCell chipnameCell = new DataGridViewComboBoxCell();
      DataGridViewTextBoxCell chipnameTextCell = new DataGridViewTextBoxCell();
      // More than one chip name gives a combobox defaulting to the first; exactly one gives a text
      // cell with that name; none gives the text "Unknown", which PROTOCOL_AVAILABLE later
      // replaces.
      if (device.ChipNames.Count > 1)
      {
        chipnameCell.FlatStyle = FlatStyle.Flat;
        chipnameCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
        chipnameCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        chipnameCell.Items.AddRange(device.ChipNames.ToArray());
        chipnameCell.ValueType = typeof(string);
        chipnameCell.Value = chipnameCell.Items.Count == 0 ? string.Empty : chipnameCell.Items[0];
      }
      else
      {
        chipnameTextCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        chipnameTextCell.ValueType = typeof(string);
        chipnameTextCell.Value = device.ChipNames.Count == 1 ? device.ChipNames[0] : "Unknown";
      }


      DataGridViewCell serialNumberCell = new DataGridViewTextBoxCell();
      serialNumberCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
      DataGridViewCell adbSerialNumberCell = new DataGridViewTextBoxCell();
      adbSerialNumberCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

      descriptionCell.Value = device.Description;
      serialNumberCell.Value = !string.IsNullOrWhiteSpace(device.SerialNumber) ? device.SerialNumber.ToUpper() : "Unknown";
      adbSerialNumberCell.Value = !string.IsNullOrWhiteSpace(device.AdbSerialNumber) ? device.AdbSerialNumber.ToUpper() : "Unknown";

      row.Cells.Add(dgvCellSelect);
      row.Cells.Add(descriptionCell);
      if (device.ChipNames.Count > 1)
      {
        row.Cells.Add(chipnameCell);
      }
      else
      {
        row.Cells.Add(chipnameTextCell);
      }
      row.Cells.Add(serialNumberCell);
      row.Cells.Add(adbSerialNumberCell);
      // Every lookup in this class casts Tag to long and matches it against a device handle, so
      // each row must carry its handle here.
      row.Tag = device.DeviceHandle;
      // Colors the row before it is added, so a device already held by another instance appears
      // gray at once.
      UpdateDatagridDevicesRow(row);
      return row;
    }

    // close device selection screen
    private void btnClose_Click(object sender, EventArgs e)
    {
      Visible = false;
    }

    //connect device
    private async void OnDeviceClick(object sender, EventArgs e)
    {
      // Commits any pending combobox edit so the type and chip cells read below hold the user's
      // latest pick.
      dataGridDevices.EndEdit();

      // A refresh can clear the selection while CONNECT stays enabled; then there is nothing to
      // connect.
      if (ButtonConnect.Text.Equals("CONNECT") && dataGridDevices.SelectedRows.Count > 0)
      {
        if (dataGridDevices.SelectedRows[0].Cells["deviceType"].Value != null)
        {
          // PidSupport is true only when the type cell reads "MSM".
          device.PidSupport = dataGridDevices.SelectedRows[0].Cells["deviceType"].Value.Equals("MSM") ? true : false;
          //if combobox chip setname is visible
          if (dataGridDevices.CurrentRow.Cells[2].GetType().Name.Equals("DataGridViewComboBoxCell"))
            device.ChipName = dataGridDevices.CurrentRow.Cells[2].Value.ToString();

          //if diag protocol is available
          if (device.Protocols.Any(p => p.ProtocolType == ProtocolType.DIAG))
          {
            //if non NV request is pending
            if (device.IsDiagAccessPending)
            {
              Logger.LogDebug($"Device Diag access is pending, retry.");
              // Hides the control while the modal retry dialog is open.
              ControlUtils.SetControlVisible(this, false);

              Wdg_Form form = new Wdg_Form(new Wdg_Mdl());
              form.WdgMdl.DevStatusMessage.DeviceDetails = device;
              form.WdgMdl.DevStatusMessage.Status = QutsDiagRetryOptions.UserOptions.RETRYDIAGACCESS;
              form.ShowDialog(this);

              if (form.WdgMdl.DevStatusMessage.Status == QutsDiagRetryOptions.RetryOptions.RETRYDIAGACCESSNOW)
              {
                // Runs the retry on a worker thread so the UI stays responsive while it waits.
                bool bStatus = await Task.Run(() => DeviceManager.RetryQUTSDiagAccess(device));
                if (!bStatus)
                {
                  Logger.LogError($"An error occurred while requesting to retry Diag access.");
                  return;
                }
              }
              ControlUtils.SetControlVisible(this, true);
              return;
            }
            else
            {
              // Remembered so the refresh timer paints this row green.
              ConnectedRow = dataGridDevices.SelectedRows[0];
              DeviceManager.ConnectDevice(device);
              dataGridDevices.ClearSelection();
              return;
            }
          }
          else //diag protocol is not available
          {
            if (device != null)
            {
              //if user selects the device before diag protocol comes, then select the row and connect() will continue connection process 
              if (device.ChipNames != null && device.ChipNames.Count > 0)
              {
                // Re-selecting the row keeps it current so the connection can continue once the
                // DIAG protocol is reported.
                dataGridDevices.Rows[dataGridDevices.SelectedRows[0].Index].Selected = true;
                return;
              }
            }
          }
          return;
        }
        else
        {
          Logger.LogError($"Select TALVAVAN Device options(MSM/MDM) from combo box.");
          MessageBox.Show("Please select TALVAVAN Device options(MSM/MDM) from combo box", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
          return;
        }
      }
      else if (ButtonConnect.Text.Equals("DISCONNECT"))
      {
        //here deviceType is modified as a flag to indicate a sleep reset is required on a device disconnect
        device.PidSupport = false;
        // ConnectedRow is cleared next, so the next timer tick paints the row white again.
        DeviceManager.DisconnectDevice(device);
        ConnectedRow = null;
        dataGridDevices.ClearSelection();
      }
    }

    /// <summary>
    /// Commits the dirty cell at once and ends edit mode, so a checkbox or combobox change takes
    /// effect without leaving the cell.
    /// </summary>
    private void dataGridDevices_CurrentCellDirtyStateChanged(object sender, EventArgs e)
    {
      dataGridDevices.CommitEdit(DataGridViewDataErrorContexts.Commit);
      dataGridDevices.EndEdit();
    }

    #region Device Button Connect
    /// <summary>
    /// Dark background with white text when enabled, light gray when disabled.
    /// </summary>
    private void btnConnect_EnabledChanged(object sender, EventArgs e)
    {
      Button button = sender as Button;
      if (button.Enabled == true)
      {
        button.ForeColor = Color.White;
        button.BackColor = Color.FromArgb(30, 30, 30);
      }
      else
      {
        button.ForeColor = Color.White;
        button.BackColor = Color.LightGray;
      }
    }
    #endregion

    #region Device Selection
    //device selection
    private void DeviceSelectionChanged(object sender, EventArgs e)
    {
      try
      {
        // Ignores an empty selection, a row with no type value, and selection changes raised while
        // OnDeviceDiscovery is updating the grid.
        if (dataGridDevices.SelectedRows.Count <= 0 ||
          (dataGridDevices.SelectedRows.Count > 0 && dataGridDevices.SelectedRows[0].Cells["deviceType"].Value == null) || IsProgrammaticChange == true)
        {
          Logger.LogDebug($"DataGridDevices.CurrentRow == NULL");
          return;
        }
        else if (InstanceController.InstanceController.IsConnectedToOtherInstance((long)dataGridDevices.SelectedRows[0].Tag))
        {
          //row cannot be selected due to connected PCAT instance
          Logger.LogDebug($"Device - {dataGridDevices.SelectedRows[0].Cells["deviceDescription"].Value} already connected to other PCAT instance");
          // A device owned by another instance cannot be picked: selection and every checkbox are
          // cleared and CONNECT is disabled.
          dataGridDevices.ClearSelection();
          dataGridDevices.Rows.Cast<DataGridViewRow>().ToList().ForEach((row) =>
          {
            if (row != null)
              row.Cells["selectDevice"].Value = false;
          });
          ButtonConnect.Enabled = false;
          return;
        }

        bool rowSelection = false;
        string connectedDeviceDescription = this.DeviceManager.GetConnectedDevice()?.Description;

        // The button toggles to DISCONNECT when the selected row's description equals the
        // connected device's description; rows are matched by description here, not by handle.
        if (!string.IsNullOrEmpty(connectedDeviceDescription) &&
          connectedDeviceDescription.Equals(dataGridDevices.SelectedRows[0].Cells["deviceDescription"].Value))
        {
          ButtonConnect.Text = "DISCONNECT";
        }
        else
        {
          ButtonConnect.Text = "CONNECT";
        }

        // Keeps at most one checkbox set: every other row is unchecked, and the selected row is
        // checked if it was not already.
        foreach (DataGridViewRow row in dataGridDevices.Rows)
        {
          if (row.Index != dataGridDevices.SelectedRows[0].Index) //clear other device selection
          {
            row.Cells["selectDevice"].Value = false;
          }
          else
          {
            rowSelection = true;

            if (dataGridDevices.SelectedRows[0].Cells["selectDevice"].Value == null || dataGridDevices.SelectedRows[0].Cells["selectDevice"].Value.ToString().ToUpper() == "FALSE")
            {
              row.Cells["selectDevice"].Value = true;
              Logger.LogDebug($"Selected Device - {dataGridDevices.SelectedRows[0].Cells["deviceDescription"].Value}");
              // The device field is refreshed only when the checkbox goes from off to on, which
              // happens whenever a different row becomes selected.
              device = DeviceManagerInterface.DeviceManagerInterface.Devices.Where(d => d.DeviceHandle == (long)row.Tag).FirstOrDefault();
            }
          }
        }
        // CONNECT is enabled only for a selected row that has a type value.
        ButtonConnect.Enabled = rowSelection && (dataGridDevices.SelectedRows[0].Cells["deviceType"].Value != null);

        if (!rowSelection)
        {
          //default, clear selection from grid view
          dataGridDevices.ClearSelection();
        }
      }
      catch (Exception ex)
      {
        Logger.LogException(ex, $"Exception in DeviceSelectionChanged()");
      }
    }

    private void dataGridDevices_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
    {
      // New rows are added without a selection, so the user must choose one explicitly.
      dataGridDevices.ClearSelection();
    }

    // ComboBox in DataGridView
    void dataGridDevices_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
      ComboBox comboBox = e.Control as ComboBox;
      if (comboBox != null)
      {
        // The grid reuses its editing control, so removing the handler before adding it keeps
        // exactly one subscription no matter how often the editor is shown.
        comboBox.SelectionChangeCommitted -= new EventHandler(ComboBox_SelectedIndexChanged);
        comboBox.SelectionChangeCommitted += new EventHandler(ComboBox_SelectedIndexChanged);
      }
    }

    void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      ComboBox comboBox = sender as ComboBox;

      if (comboBox != null)
      {
        Logger.LogDebug($"Selected DeviceType - {comboBox.SelectedItem}");
        // Sending TAB moves focus out of the cell, which ends the edit so the combobox choice is
        // committed right away.
        SendKeys.Send("{TAB}");
      }
    }
    #endregion
    
    //to be used by automation interfaces e.g. accessor interface, ADS, ATP
    internal bool ConnectDevice(long deviceHandle, long protocolHandle, out string errorMessage)
    {
      // Returns true only if the device ends up connected; otherwise errorMessage says which stage
      // failed. It blocks with sleeps, so it must not run on the UI thread.
      bool status = false;
      errorMessage = string.Empty;

      try
      {
        //update UI to show fadeout control
        SetControlProperty(this, () => { Visible = true; });
        //bring selection menu to front
        SetControlProperty(this, () => { BringToFront(); });

        if (deviceHandle <= 0)
        {
          errorMessage = $"Invalid QUTS device handle - {deviceHandle}";
          return status;
        }
        //1. verify if the QUTS refresh event has been received for this deviceHandle.
        DataGridViewRow row = null; QutsDevice prevDevice = null;
        Stopwatch sw = new Stopwatch();
        sw.Start();
        // Polls for the device's row about every five seconds, up to 30 seconds, since the
        // discovery event may not have added it yet.
        while (sw.Elapsed < TimeSpan.FromSeconds(30)) //wait for 30 sec for PCATApp to capture the deviceHandle
        {
          row = GetControlProperty<DataGridViewRow>(dataGridDevices, () => dataGridDevices.Rows.Cast<DataGridViewRow>().ToList<DataGridViewRow>().Where(r => (r != null && (long)r.Tag == deviceHandle)).FirstOrDefault());
          if (row != null)
          {
            prevDevice = DeviceManagerInterface.DeviceManagerInterface.Devices.Where(d => d.DeviceHandle == deviceHandle).FirstOrDefault();
            break;
          }
          else
          {
            LogActivityLog($"Device handle - {Utils.DecimalToHex(deviceHandle)} not found, sleep for 5000 msec","WARNING");
            Thread.Sleep(5000);
          }
        }
        // Both a grid row and a device manager entry for the handle are needed before going on.
        if (row == null || prevDevice == null)
        {
          errorMessage = $"PCATApp doesnot recognize QUTS device handle - {Utils.DecimalToHex(deviceHandle)}";
          return status;
        }

        /********************************************************************/
        string chipName = string.Empty;
        sw.Start();
        while (sw.Elapsed < TimeSpan.FromSeconds(30))
        {
          // A positive protocol handle must appear in the device's protocol map. For a combobox
          // cell the map is inverted to find the chip name: with map {X: 10, Y: 11} and handle 11
          // the chip is Y, which then becomes the combobox's value.
          if (protocolHandle > 0
            && prevDevice.ProtocolMap.ContainsValue(protocolHandle))
          {
            if (row.Cells[2].GetType() == typeof(DataGridViewComboBoxCell))
            {
              DataGridViewComboBoxCell comboBox = row.Cells[2] as DataGridViewComboBoxCell;
              //Get chip name for select protocol handle
              chipName = prevDevice.ProtocolMap.ToDictionary(x => x.Value, x => x.Key)[protocolHandle];
              if (!string.IsNullOrWhiteSpace(chipName))
              {
                //update combobox value
                SetControlProperty(dataGridDevices, () => { comboBox.Value = comboBox.Items.Cast<string>().Where(x => x.Equals(chipName)).FirstOrDefault(); });
                status = true;
                break;
              }
            }
            else if (row.Cells[2].GetType() == typeof(DataGridViewTextBoxCell))
            {
              // A text cell means a single chip, so the map's first key is taken.
              chipName = prevDevice.ProtocolMap.FirstOrDefault().Key; //Get chip name
              status = true;
              break;
            }
          }
          else if (protocolHandle <= 0 && (row.Cells[2].Value != null))
          {
            chipName = row.Cells[2].Value.ToString();
            status = true;
            break;
          }

          LogActivityLog($"PCATApp doesnot recognize Device Type or Chip Name, sleep for 5000 msec", "WARNING");
          Thread.Sleep(5000);
        }

        if (!status)
        {
          errorMessage = $"PCATApp doesnot recognize Device Type or Chip Name, please verify protocol handle - {Utils.DecimalToHex(protocolHandle)}";
          return status;
        }

        /********************************************************************/
        for (int i = 3; i > 0; i--)
        {
          if (prevDevice.IsConnectedToPCAT) //does attempt to reconnect for 3 (internal) times
            break;

          //3. select device on the menu, on the UI thread
          SetControlProperty(dataGridDevices, () =>
          {
            dataGridDevices.ClearSelection();
            // Making the checkbox cell current before selecting the row raises the selection
            // change that DeviceSelectionChanged turns into a device choice.
            dataGridDevices.CurrentCell = row.Cells[0];
            dataGridDevices.Rows[row.Index].Selected = true;
          });
          //Here the new event is triggered which will update the DeviceType auto.
          Thread.Sleep(3000);
          // Goes through the same OnDeviceClick path as a user click.
          SetControlProperty(ButtonConnect, () => { ButtonConnect.PerformClick(); });
        }

        //4. wait for device connection to finish
        //Update status for device connection
        status = prevDevice.IsConnectedToPCAT;
        if (!status)
          errorMessage = "Failed to select device in selection menu";
      }
      catch (Exception ex)
      {
        // Any exception ends the call with status false and its message in errorMessage.
        Logger.LogException(ex, $"Exception in ConnectDevice()");
        errorMessage = ex.Message;
      }
      return status;
    }

    //log activity log
    private void LogActivityLog(string message, string logType="STATUS")
    {
      // Messages logged before Load, or with no PCATAppForm parent, are dropped.
      if (this.mainForm == null)
        return;

      mainForm.ActivityLog(message,logType,true);
    }

    private void dataGridDevices_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
    {
      // Disables CONNECT once the last row is removed, since nothing is left to select.
      if (dataGridDevices.Rows.Count <= 0)
        ButtonConnect.Enabled = false;
    }

    //dataGrid data error event
    private void dataGridDevices_DataError(object sender, DataGridViewDataErrorEventArgs e)
    {
      Logger.LogDebug(e.ToString());
      Logger.LogException(e.Exception, $"Exception in dataGridDevices_DataError()");
      // Cancelling and not throwing stops the grid from raising its default error dialog; the
      // error is only logged.
      e.Cancel = true;
      e.ThrowException = false;
    }

    private void ToolStripMenuItemProperties_Click(object sender, EventArgs e)
    {
      try
      {
        if (dataGridDevices.SelectedRows.Count > 0)
        {
          // The wait cursor is restored in finally, even when building the properties dialog
          // throws.
          Cursor = Cursors.WaitCursor;
          var row = dataGridDevices.SelectedRows[0];
          QutsDevice device = DeviceManagerInterface.DeviceManagerInterface.Devices.Where(x => x.DeviceHandle == (long)row.Tag).FirstOrDefault();
          if (device != null)
          {
            //if a diag protocol has already come up then show Image properties
            if (device.Protocols.Any(p => p.ProtocolType == ProtocolType.DIAG))
            {
              global::PCATApp.GuiControls.Properties propertiesForm = new global::PCATApp.GuiControls.Properties(this.mainForm,
                this.DeviceManager.GetImageInfos(device),
                device.IsFusion ? this.DeviceManager.GetBuildInfo(device) : null);
              propertiesForm.ShowDialog(this);
            }
            else
            {
              LogActivityLog($"No Diag protocol present on the device - {device.Description}", "ERROR");
            }
          }
          else
          {
            LogActivityLog($"Unable to find device - {row.Cells[1].Value . ToString()} from device manager", "ERROR");
          }
        }
      }
      catch (Exception ex)
      {
        Logger.LogException(ex, $"Exception in ToolStripMenuItemProperties_Click()");
      }
      finally
      {
        Cursor = Cursors.Default;
      }
    }

    private void dataGridDevices_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
      // Double-clicking a cell acts exactly like pressing the Connect button.
      ButtonConnect.PerformClick();
    }

    /// <summary>
    /// Escape works as Cancel and Enter as Connect; returning true marks the key as handled so the
    /// grid does not also act on it.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      if (keyData == (Keys.Escape))
      {
        ButtonCancel.PerformClick();
        return true;
      }
      else if (keyData== Keys.Return)
      {
        ButtonConnect.PerformClick();
        return true;
      }
      return base.ProcessCmdKey(ref msg, keyData);
    }

    /// <summary>
    /// Rebuilds the row's tooltip on each formatting pass: one line per protocol description of the
    /// row's device, set on every cell of the row.
    /// </summary>
    private void dataGridDevices_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
      try
      {
        long deviceHandle = 0;
        string toolTipText = string.Empty;

        // Header cells have row index -1 and are skipped.
        if (e.RowIndex != -1)
        {
          deviceHandle = (long)dataGridDevices.Rows[e.RowIndex].Tag;
          // Handles of zero or less have no device to look up, so the tooltips stay as they were.
          if (deviceHandle > 0)
          {
            QutsDevice device = DeviceManagerInterface.DeviceManagerInterface.Devices.Where(x => x.DeviceHandle == deviceHandle).FirstOrDefault();
            if (device != null)
            {
              foreach (var prot in device.Protocols)
              {
                toolTipText += $"{prot.Description}{"\n"}";
              }

              //set tooltip to each column
              for (int rC = 0; rC < dataGridDevices.Rows[e.RowIndex].Cells.Count; rC++)
              {
                dataGridDevices.Rows[e.RowIndex].Cells[rC].ToolTipText = toolTipText;
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        Logger.LogException(ex, $"Exception in dataGridDevices_CellFormatting()");
      }
    }
  }
}
