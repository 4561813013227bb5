/*
 * Hosts the main borderless window of a device-tool shell. It draws its own title bar, handles
 * dragging and edge resizing through Win32 messages, builds a licensed list of add-on plugin
 * buttons and shows the chosen plugin's control above an activity log pane. On Load it waits until
 * no QPST/QXDM4 process is running, subscribes to static device, data and close-request callbacks,
 * and stores service singletons in static fields that the static DisposeQutsClient later tears
 * down. Command-line connect requests arrive either at startup or as WM_COPYDATA from another
 * instance; both raise OnDataReceived, which runs SilentExecutionThread on a pool thread to
 * connect the device and click the named plugin button. QUTS refresh events update the toolbar's
 * device label and its Reboot, EDL and Crash buttons, and can force the Crash Collection or
 * Download plugin open. closeReason is set by whichever path asks to close, and FormClosing reads
 * it to decide which dialog, if any, appears before process exit.
 */
using Common;
using LimeClient.Net;
using Talvavan.CliManager;
using Talvavan.CommonUtils;
using Talvavan.CommonUtils.PCATConfig;
using Talvavan.IAddOns;
using Talvavan.Logging;
using Talvavan.PCATApp.ADBService;
using Talvavan.PCATApp.DeviceConfig;
using Talvavan.PCATApp.DeviceManagerInterface;
using Talvavan.PCATApp.ImageManagement;
using Talvavan.PCATApp.InstanceController;
using Talvavan.QcomControls;
using PCATApp;
using PCATApp.GuiControls;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Talvavan.PCATApp
{
    public partial class PCATAppForm : Form, IHostController
    {
        List<String> lineCollection = new List<String>();

        /// <summary>
        /// Created in the constructor with this form; its Plugins list drives the buttons built in
        /// Load, and its LoadPlugin supplies the control for each plugin button.
        /// </summary>
        public PluginController pluginController;
        /// <summary>
        /// Read by FormClosing to pick the prompt. Code that closes the window sets it first
        /// (USER_CANCELLED, DEVICE_NOT_FOUND, PROTOCOL_NOT_FOUND, QUTS_CLIENT_CLOSE_REQUEST,
        /// ODL_AND_OTHER_ERRORS), and a declined QUTS close puts it back to NORMAL_CLOSE.
        /// </summary>
        public Talvavan.CommonUtils.StartCloseReason closeReason = Talvavan.CommonUtils.StartCloseReason.NORMAL_CLOSE;
        public Talvavan.CommonUtils.StartCloseReason startReason = Talvavan.CommonUtils.StartCloseReason.NORMAL_CLOSE;
        /// <summary>
        /// Message and hit-test code sent by DragMainForm, so Windows handles a press on the custom
        /// title bar as a press on a caption and the user can drag the window.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        /// <summary>
        /// Width in pixels of the band along each edge of the client area that WndProc reports as a
        /// resize border.
        /// </summary>
        private const int GRIP = 16;
        private const int CAPTION = 32;
        /// <summary>
        /// Extra characters counted on top of the message when ActivityLogg checks whether the log
        /// box would pass MaxLength; the prefix it adds to each line is 35 characters plus a
        /// newline.
        /// </summary>
        private const int FIX_FORMAT_LEN = 48;

        /// <summary>
        /// Scratch references. CreatePluginButton overwrites pluginButton on every call and
        /// CreatePluginOption reuses dropDownButton for each dropdown plugin, so after Load neither
        /// points at any particular button.
        /// </summary>
        private QcButton pluginButton;
        private SplitContainer dropDownButton;
        /// <summary>
        /// The control of the plugin currently shown in splitContainerPlugin.Panel1;
        /// PluginButtonClickController removes it before it loads the next one.
        /// </summary>
        private Control pluginCtrlForm;

        internal CliManagerInterface cliManager = null;
        /// <summary>
        /// Service singletons fetched in Load, DeviceManagerService included. They are static so
        /// the static DisposeQutsClient can reach them at exit, and they stay null until Load
        /// assigns them.
        /// </summary>
        public static ImgManagementService ImgManagementService = null;
        public static DevConfigService DeviceConfigService = null;
        private static AdbManager AdbService = null;
        public static DeviceManagerInterface.DeviceManagerInterface DeviceManagerService = null;
        /// <summary>
        /// Receives the failure text from deviceSelectionCtrl.ConnectDevice in
        /// SilentExecutionThread, which then checks it for the chip-recognition message.
        /// </summary>
        private String errorMessage;
        private DeviceDiagService.DeviceDiagService DiagService = null;
        /// <summary>
        /// Text of the last plugin button opened. It is prefixed to EFS-ready messages and returned
        /// by GetActivePluginName, and Load resets it to empty.
        /// </summary>
        private String ActivePluginName;
        /// <summary>
        /// Dialog used by the Functional Logging menu item and by OpenSettings; it is built once in
        /// the constructor and reused for each ShowDialog.
        /// </summary>
        internal global::PCATApp.GuiControls.Settings Settings;


#region PInvokes

        /// <summary>
        /// Win32 calls used only by DragMainForm to hand a title-bar mouse press to the window
        /// manager.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int SendMessage(System.IntPtr hWnd, int Msg, int wParam, int lParam);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

#endregion

#region DesignerCodeHiding

        private System.ComponentModel.IContainer components = null;
        private Talvavan.QcomControls.QcPanel PanelTitlebar;
        private Talvavan.QcomControls.QcPanel PanelToolbar;
        private Talvavan.QcomControls.QcPanel PanelStatusbar;
        private System.Windows.Forms.SplitContainer NavigationPanel;
        private Talvavan.QcomControls.QcPanel PanelNavi;
        private Talvavan.QcomControls.QcLabel LabelNavi;
        private Talvavan.QcomControls.QcLabel LabelTitle;
        private System.Windows.Forms.Button ButtonClose;
        private System.Windows.Forms.Button ButtonMinimize;
        private System.Windows.Forms.Button ButtonMaximize;
        private Talvavan.QcomControls.QcLabel LabelVersion;
        private System.Windows.Forms.Button ButtonConnectDevice;
        private Talvavan.QcomControls.QcLabel LabelDeviceDescription;
        private Talvavan.QcomControls.QcButton ButtonSample;
        private Talvavan.QcomControls.QcPanel PanelPlugins;
        private Talvavan.QcomControls.QcButton ButtonRebootDevice;
        private Talvavan.QcomControls.QcButton ButtonEDL;
        private System.Windows.Forms.SplitContainer splitContainerPlugin;
        private Talvavan.QcomControls.QcLabel LabelALTitle;
        private Talvavan.QcomControls.QcPanel PanelALTitlebar;
        private Talvavan.QcomControls.QcButton ButtonALClose;
        private Talvavan.QcomControls.QcPanel PanelALToolbar;
        private Talvavan.QcomControls.QcPanel PanelALStatusbar;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Label labelTime;
        private System.Windows.Forms.Label labelMessageType;
        private System.Windows.Forms.RichTextBox ActivityLogger;
        private Talvavan.QcomControls.QcButton ButtonSaveLogs;
        private Talvavan.QcomControls.QcButton ButtonClearLogs;
        private System.Windows.Forms.Button ButtonView;
        private System.Windows.Forms.ToolStripMenuItem ItemActivityLogger;
        private Talvavan.QcomControls.QcMenuStrip MenuStripView;
        private System.Windows.Forms.ToolStripMenuItem ItemActivityLog;
        private System.Windows.Forms.Button ButtonHelp;
        private Talvavan.QcomControls.QcMenuStrip MenuStripHelp;
        private System.Windows.Forms.ToolStripMenuItem ItemAboutPCATApp;
        private System.Windows.Forms.ToolStripMenuItem ItemPCATAppLogs;
        private System.Windows.Forms.Button ButtonHome;
        private Talvavan.QcomControls.QcPanel PanelPluginViewer;
        private Talvavan.QcomControls.QcLabel LabelPluginViewer;
        private System.Windows.Forms.PictureBox PictureBoxIcon;
        private Talvavan.QcomControls.QcSeparator VerticalSeparator;
        private System.Windows.Forms.ToolTip ToolTip;
        private Talvavan.QcomControls.QcPanel PanelOutterSlider;
        private System.Windows.Forms.Panel PanelInnerSlider;
        private Talvavan.QcomControls.QcButton ButtonCrashDevice;
        private Talvavan.QcomControls.QcLabel LabelHostName;
        private Talvavan.PCATApp.GuiControls.DeviceSelectionCtrl deviceSelectionCtrl;
        private System.Windows.Forms.ToolStripMenuItem ItemFunctionalLogs;
        private Talvavan.QcomControls.QcMenuStrip MenuStripSettings;
        private System.Windows.Forms.ToolStripMenuItem ItemFunctionalLogging;
        private System.Windows.Forms.Button ButtonSettings;
        private Talvavan.QcomControls.QcLabel LabelIcon;
        private System.Windows.Forms.ToolStripMenuItem ItemConfiguration;
        private System.Windows.Forms.ToolStripMenuItem ItemConfigurationDeviceBased;
        private System.Windows.Forms.ToolStripMenuItem ItemConfigurationCommon;

        /// <summary>
        /// Disposes the designer's component container, which owns the ToolTip, then lets the base
        /// class dispose the form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires its events. Load, Shown, FormClosing, SizeChanged and
        /// LocationChanged go to the handlers below, the three menu strips to
        /// OnMenuStripItemClicked, and the two configuration items to ToolStripMenuItem_Click. It
        /// checks ItemConfigurationCommon, which the constructor then reverses, and leaves Reboot,
        /// EDL and Crash disabled until a device event enables them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PCATAppForm));
            this.NavigationPanel = new System.Windows.Forms.SplitContainer();
            this.PanelPlugins = new Talvavan.QcomControls.QcPanel();
            this.PanelOutterSlider = new Talvavan.QcomControls.QcPanel();
            this.PanelInnerSlider = new System.Windows.Forms.Panel();
            this.PanelNavi = new Talvavan.QcomControls.QcPanel();
            this.ButtonHome = new System.Windows.Forms.Button();
            this.LabelNavi = new Talvavan.QcomControls.QcLabel();
            this.splitContainerPlugin = new System.Windows.Forms.SplitContainer();
            this.deviceSelectionCtrl = new Talvavan.PCATApp.GuiControls.DeviceSelectionCtrl();
            this.ActivityLogger = new System.Windows.Forms.RichTextBox();
            this.PanelALStatusbar = new Talvavan.QcomControls.QcPanel();
            this.labelTime = new System.Windows.Forms.Label();
            this.labelMessage = new System.Windows.Forms.Label();
            this.labelMessageType = new System.Windows.Forms.Label();
            this.PanelALToolbar = new Talvavan.QcomControls.QcPanel();
            this.ButtonClearLogs = new Talvavan.QcomControls.QcButton();
            this.ButtonSaveLogs = new Talvavan.QcomControls.QcButton();
            this.PanelALTitlebar = new Talvavan.QcomControls.QcPanel();
            this.ButtonALClose = new Talvavan.QcomControls.QcButton();
            this.LabelALTitle = new Talvavan.QcomControls.QcLabel();
            this.PanelPluginViewer = new Talvavan.QcomControls.QcPanel();
            this.LabelPluginViewer = new Talvavan.QcomControls.QcLabel();
            this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.ButtonConnectDevice = new System.Windows.Forms.Button();
            this.ItemActivityLogger = new System.Windows.Forms.ToolStripMenuItem();
            this.PanelStatusbar = new Talvavan.QcomControls.QcPanel();
            this.LabelIcon = new Talvavan.QcomControls.QcLabel();
            this.LabelHostName = new Talvavan.QcomControls.QcLabel();
            this.LabelVersion = new Talvavan.QcomControls.QcLabel();
            this.PanelToolbar = new Talvavan.QcomControls.QcPanel();
            this.ButtonCrashDevice = new Talvavan.QcomControls.QcButton();
            this.VerticalSeparator = new Talvavan.QcomControls.QcSeparator();
            this.ButtonEDL = new Talvavan.QcomControls.QcButton();
            this.ButtonRebootDevice = new Talvavan.QcomControls.QcButton();
            this.LabelDeviceDescription = new Talvavan.QcomControls.QcLabel();
            this.PanelTitlebar = new Talvavan.QcomControls.QcPanel();
            this.PictureBoxIcon = new System.Windows.Forms.PictureBox();
            this.ButtonSettings = new System.Windows.Forms.Button();
            this.ButtonHelp = new System.Windows.Forms.Button();
            this.ButtonView = new System.Windows.Forms.Button();
            this.ButtonMinimize = new System.Windows.Forms.Button();
            this.LabelTitle = new Talvavan.QcomControls.QcLabel();
            this.ButtonMaximize = new System.Windows.Forms.Button();
            this.ButtonClose = new System.Windows.Forms.Button();
            this.ButtonSample = new Talvavan.QcomControls.QcButton();
            this.MenuStripView = new Talvavan.QcomControls.QcMenuStrip();
            this.ItemActivityLog = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuStripHelp = new Talvavan.QcomControls.QcMenuStrip();
            this.ItemAboutPCATApp = new System.Windows.Forms.ToolStripMenuItem();
            this.ItemPCATAppLogs = new System.Windows.Forms.ToolStripMenuItem();
            this.ItemFunctionalLogs = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuStripSettings = new Talvavan.QcomControls.QcMenuStrip();
            this.ItemFunctionalLogging = new System.Windows.Forms.ToolStripMenuItem();
            this.ItemConfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.ItemConfigurationDeviceBased = new System.Windows.Forms.ToolStripMenuItem();
            this.ItemConfigurationCommon = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.NavigationPanel)).BeginInit();
            this.NavigationPanel.Panel1.SuspendLayout();
            this.NavigationPanel.Panel2.SuspendLayout();
            this.NavigationPanel.SuspendLayout();
            this.PanelOutterSlider.SuspendLayout();
            this.PanelNavi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerPlugin)).BeginInit();
            this.splitContainerPlugin.Panel1.SuspendLayout();
            this.splitContainerPlugin.Panel2.SuspendLayout();
            this.splitContainerPlugin.SuspendLayout();
            this.PanelALStatusbar.SuspendLayout();
            this.PanelALToolbar.SuspendLayout();
            this.PanelALTitlebar.SuspendLayout();
            this.PanelPluginViewer.SuspendLayout();
            this.PanelStatusbar.SuspendLayout();
            this.PanelToolbar.SuspendLayout();
            this.PanelTitlebar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxIcon)).BeginInit();
            this.MenuStripView.SuspendLayout();
            this.MenuStripHelp.SuspendLayout();
            this.MenuStripSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // NavigationPanel
            // 
            this.NavigationPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(43)))), ((int)(((byte)(44)))));
            this.NavigationPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NavigationPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NavigationPanel.ForeColor = System.Drawing.Color.White;
            this.NavigationPanel.IsSplitterFixed = true;
            this.NavigationPanel.Location = new System.Drawing.Point(0, 55);
            this.NavigationPanel.Name = "NavigationPanel";
            // 
            // NavigationPanel.Panel1
            // 
            this.NavigationPanel.Panel1.BackColor = System.Drawing.Color.DimGray;
            this.NavigationPanel.Panel1.Controls.Add(this.PanelPlugins);
            this.NavigationPanel.Panel1.Controls.Add(this.PanelOutterSlider);
            this.NavigationPanel.Panel1.Controls.Add(this.PanelNavi);
            this.NavigationPanel.Panel1MinSize = 28;
            // 
            // NavigationPanel.Panel2
            // 
            this.NavigationPanel.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(68)))), ((int)(((byte)(69)))));
            this.NavigationPanel.Panel2.Controls.Add(this.splitContainerPlugin);
            this.NavigationPanel.Panel2.Controls.Add(this.PanelPluginViewer);
            this.NavigationPanel.Panel2MinSize = 28;
            this.NavigationPanel.Size = new System.Drawing.Size(1200, 620);
            this.NavigationPanel.SplitterDistance = 210;
            this.NavigationPanel.SplitterWidth = 3;
            this.NavigationPanel.TabIndex = 4;
            // 
            // PanelPlugins
            // 
            this.PanelPlugins.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelPlugins.Location = new System.Drawing.Point(8, 21);
            this.PanelPlugins.Name = "PanelPlugins";
            this.PanelPlugins.Size = new System.Drawing.Size(200, 597);
            this.PanelPlugins.TabIndex = 1;
            // 
            // PanelOutterSlider
            // 
            this.PanelOutterSlider.Controls.Add(this.PanelInnerSlider);
            this.PanelOutterSlider.Dock = System.Windows.Forms.DockStyle.Left;
            this.PanelOutterSlider.Location = new System.Drawing.Point(0, 21);
            this.PanelOutterSlider.Name = "PanelOutterSlider";
            this.PanelOutterSlider.Size = new System.Drawing.Size(8, 597);
            this.PanelOutterSlider.TabIndex = 0;
            // 
            // PanelInnerSlider
            // 
            this.PanelInnerSlider.BackColor = System.Drawing.Color.Orange;
            this.PanelInnerSlider.Location = new System.Drawing.Point(1, 0);
            this.PanelInnerSlider.Name = "PanelInnerSlider";
            this.PanelInnerSlider.Size = new System.Drawing.Size(6, 25);
            this.PanelInnerSlider.TabIndex = 0;
            // 
            // PanelNavi
            // 
            this.PanelNavi.Controls.Add(this.ButtonHome);
            this.PanelNavi.Controls.Add(this.LabelNavi);
            this.PanelNavi.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelNavi.ForeColor = System.Drawing.SystemColors.ControlText;
            this.PanelNavi.Location = new System.Drawing.Point(0, 0);
            this.PanelNavi.Name = "PanelNavi";
            this.PanelNavi.PanelBackColor = Talvavan.QcomControls.QcPanel.QcomBackColor.NavigationBarBackColor;
            this.PanelNavi.Size = new System.Drawing.Size(208, 21);
            this.PanelNavi.TabIndex = 0;
            // 
            // ButtonHome
            // 
            this.ButtonHome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(43)))), ((int)(((byte)(44)))));
            this.ButtonHome.Dock = System.Windows.Forms.DockStyle.Left;
            this.ButtonHome.FlatAppearance.BorderSize = 0;
            this.ButtonHome.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonHome.Image = global::PCATApp.Properties.Resources.mainmenu_fff;
            this.ButtonHome.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ButtonHome.Location = new System.Drawing.Point(0, 0);
            this.ButtonHome.Name = "ButtonHome";
            this.ButtonHome.Size = new System.Drawing.Size(29, 21);
            this.ButtonHome.TabIndex = 5;
            this.ButtonHome.UseVisualStyleBackColor = false;
            this.ButtonHome.Click += new System.EventHandler(this.ButtonHome_Click);
            // 
            // LabelNavi
            // 
            this.LabelNavi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelNavi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelNavi.FontType = Talvavan.QcomControls.QcomFontType.BOLD;
            this.LabelNavi.ForeColor = System.Drawing.Color.White;
            this.LabelNavi.Location = new System.Drawing.Point(0, 0);
            this.LabelNavi.Name = "LabelNavi";
            this.LabelNavi.Size = new System.Drawing.Size(208, 21);
            this.LabelNavi.TabIndex = 0;
            this.LabelNavi.Text = "Add-Ons";
            this.LabelNavi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainerPlugin
            // 
            this.splitContainerPlugin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(43)))), ((int)(((byte)(44)))));
            this.splitContainerPlugin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainerPlugin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerPlugin.Location = new System.Drawing.Point(0, 21);
            this.splitContainerPlugin.Name = "splitContainerPlugin";
            this.splitContainerPlugin.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerPlugin.Panel1
            // 
            this.splitContainerPlugin.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(68)))), ((int)(((byte)(69)))));
            this.splitContainerPlugin.Panel1.Controls.Add(this.deviceSelectionCtrl);
            this.splitContainerPlugin.Panel1MinSize = 28;
            // 
            // splitContainerPlugin.Panel2
            // 
            this.splitContainerPlugin.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(68)))), ((int)(((byte)(69)))));
            this.splitContainerPlugin.Panel2.Controls.Add(this.ActivityLogger);
            this.splitContainerPlugin.Panel2.Controls.Add(this.PanelALStatusbar);
            this.splitContainerPlugin.Panel2.Controls.Add(this.PanelALToolbar);
            this.splitContainerPlugin.Panel2.Controls.Add(this.PanelALTitlebar);
            this.splitContainerPlugin.Panel2MinSize = 28;
            this.splitContainerPlugin.Size = new System.Drawing.Size(987, 599);
            this.splitContainerPlugin.SplitterDistance = 424;
            this.splitContainerPlugin.TabIndex = 0;
            // 
            // deviceSelectionCtrl
            // 
            this.deviceSelectionCtrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.deviceSelectionCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.deviceSelectionCtrl.Location = new System.Drawing.Point(118, 54);
            this.deviceSelectionCtrl.Name = "deviceSelectionCtrl";
            this.deviceSelectionCtrl.Size = new System.Drawing.Size(674, 340);
            this.deviceSelectionCtrl.TabIndex = 0;
            // 
            // ActivityLogger
            // 
            this.ActivityLogger.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(68)))), ((int)(((byte)(69)))));
            this.ActivityLogger.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ActivityLogger.DetectUrls = false;
            this.ActivityLogger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ActivityLogger.Location = new System.Drawing.Point(0, 73);
            this.ActivityLogger.Name = "ActivityLogger";
            this.ActivityLogger.ReadOnly = true;
            this.ActivityLogger.Size = new System.Drawing.Size(985, 96);
            this.ActivityLogger.TabIndex = 14;
            this.ActivityLogger.Text = "";
            // 
            // PanelALStatusbar
            // 
            this.PanelALStatusbar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelALStatusbar.Controls.Add(this.labelTime);
            this.PanelALStatusbar.Controls.Add(this.labelMessage);
            this.PanelALStatusbar.Controls.Add(this.labelMessageType);
            this.PanelALStatusbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelALStatusbar.Location = new System.Drawing.Point(0, 53);
            this.PanelALStatusbar.Name = "PanelALStatusbar";
            this.PanelALStatusbar.Size = new System.Drawing.Size(985, 20);
            this.PanelALStatusbar.TabIndex = 13;
            // 
            // labelTime
            // 
            this.labelTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTime.ForeColor = System.Drawing.Color.White;
            this.labelTime.Location = new System.Drawing.Point(55, 2);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(40, 14);
            this.labelTime.TabIndex = 14;
            this.labelTime.Text = "TIME";
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMessage.ForeColor = System.Drawing.Color.White;
            this.labelMessage.Location = new System.Drawing.Point(332, 2);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(66, 15);
            this.labelMessage.TabIndex = 16;
            this.labelMessage.Text = "MESSAGE";
            // 
            // labelMessageType
            // 
            this.labelMessageType.AutoSize = true;
            this.labelMessageType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMessageType.ForeColor = System.Drawing.Color.White;
            this.labelMessageType.Location = new System.Drawing.Point(200, 2);
            this.labelMessageType.Name = "labelMessageType";
            this.labelMessageType.Size = new System.Drawing.Size(37, 15);
            this.labelMessageType.TabIndex = 15;
            this.labelMessageType.Text = "TYPE";
            // 
            // PanelALToolbar
            // 
            this.PanelALToolbar.Controls.Add(this.ButtonClearLogs);
            this.PanelALToolbar.Controls.Add(this.ButtonSaveLogs);
            this.PanelALToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelALToolbar.Location = new System.Drawing.Point(0, 28);
            this.PanelALToolbar.Name = "PanelALToolbar";
            this.PanelALToolbar.Size = new System.Drawing.Size(985, 25);
            this.PanelALToolbar.TabIndex = 12;
            // 
            // ButtonClearLogs
            // 
            this.ButtonClearLogs.FlatAppearance.BorderSize = 0;
            this.ButtonClearLogs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonClearLogs.ForeColor = System.Drawing.Color.White;
            this.ButtonClearLogs.Image = global::PCATApp.Properties.Resources.clear_window_fff;
            this.ButtonClearLogs.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.ButtonClearLogs.Location = new System.Drawing.Point(30, -1);
            this.ButtonClearLogs.Name = "ButtonClearLogs";
            this.ButtonClearLogs.Size = new System.Drawing.Size(30, 25);
            this.ButtonClearLogs.TabIndex = 13;
            this.ButtonClearLogs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonClearLogs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonClearLogs.UseVisualStyleBackColor = false;
            this.ButtonClearLogs.Click += new System.EventHandler(this.ButtonClearLogs_Click);
            // 
            // ButtonSaveLogs
            // 
            this.ButtonSaveLogs.FlatAppearance.BorderSize = 0;
            this.ButtonSaveLogs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonSaveLogs.ForeColor = System.Drawing.Color.White;
            this.ButtonSaveLogs.Image = global::PCATApp.Properties.Resources.save_fff;
            this.ButtonSaveLogs.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.ButtonSaveLogs.Location = new System.Drawing.Point(0, -1);
            this.ButtonSaveLogs.Name = "ButtonSaveLogs";
            this.ButtonSaveLogs.Size = new System.Drawing.Size(30, 25);
            this.ButtonSaveLogs.TabIndex = 12;
            this.ButtonSaveLogs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonSaveLogs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonSaveLogs.UseVisualStyleBackColor = false;
            this.ButtonSaveLogs.Click += new System.EventHandler(this.ButtonSaveLogs_Click);
            // 
            // PanelALTitlebar
            // 
            this.PanelALTitlebar.AutoScroll = true;
            this.PanelALTitlebar.Controls.Add(this.ButtonALClose);
            this.PanelALTitlebar.Controls.Add(this.LabelALTitle);
            this.PanelALTitlebar.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelALTitlebar.Location = new System.Drawing.Point(0, 0);
            this.PanelALTitlebar.Name = "PanelALTitlebar";
            this.PanelALTitlebar.PanelBackColor = Talvavan.QcomControls.QcPanel.QcomBackColor.NavigationBarBackColor;
            this.PanelALTitlebar.Size = new System.Drawing.Size(985, 28);
            this.PanelALTitlebar.TabIndex = 0;
            // 
            // ButtonALClose
            // 
            this.ButtonALClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonALClose.FlatAppearance.BorderSize = 0;
            this.ButtonALClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonALClose.ForeColor = System.Drawing.Color.White;
            this.ButtonALClose.Image = global::PCATApp.Properties.Resources.close_win_fff;
            this.ButtonALClose.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.ButtonALClose.Location = new System.Drawing.Point(954, 0);
            this.ButtonALClose.Name = "ButtonALClose";
            this.ButtonALClose.QcBackColor = Talvavan.QcomControls.QcomColor.QcomColorEnums.NavigationBarBackColor;
            this.ButtonALClose.Size = new System.Drawing.Size(30, 25);
            this.ButtonALClose.TabIndex = 11;
            this.ButtonALClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonALClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonALClose.UseVisualStyleBackColor = false;
            this.ButtonALClose.Click += new System.EventHandler(this.ButtonALClose_Click);
            // 
            // LabelALTitle
            // 
            this.LabelALTitle.AutoSize = true;
            this.LabelALTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelALTitle.Image = global::PCATApp.Properties.Resources.file_text_fff;
            this.LabelALTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LabelALTitle.Location = new System.Drawing.Point(0, 4);
            this.LabelALTitle.Name = "LabelALTitle";
            this.LabelALTitle.Size = new System.Drawing.Size(105, 17);
            this.LabelALTitle.TabIndex = 0;
            this.LabelALTitle.Text = "        Activity Log";
            this.LabelALTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PanelPluginViewer
            // 
            this.PanelPluginViewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelPluginViewer.Controls.Add(this.LabelPluginViewer);
            this.PanelPluginViewer.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelPluginViewer.Location = new System.Drawing.Point(0, 0);
            this.PanelPluginViewer.Name = "PanelPluginViewer";
            this.PanelPluginViewer.PanelBackColor = Talvavan.QcomControls.QcPanel.QcomBackColor.NavigationBarBackColor;
            this.PanelPluginViewer.Size = new System.Drawing.Size(987, 21);
            this.PanelPluginViewer.TabIndex = 1;
            // 
            // LabelPluginViewer
            // 
            this.LabelPluginViewer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelPluginViewer.FontType = Talvavan.QcomControls.QcomFontType.BOLD;
            this.LabelPluginViewer.Image = global::PCATApp.Properties.Resources.code_fff;
            this.LabelPluginViewer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LabelPluginViewer.Location = new System.Drawing.Point(4, 0);
            this.LabelPluginViewer.Name = "LabelPluginViewer";
            this.LabelPluginViewer.Size = new System.Drawing.Size(272, 21);
            this.LabelPluginViewer.TabIndex = 1;
            this.LabelPluginViewer.Text = "         Select a Plugin";
            this.LabelPluginViewer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ToolTip
            // 
            this.ToolTip.IsBalloon = true;
            // 
            // ButtonConnectDevice
            // 
            this.ButtonConnectDevice.BackColor = System.Drawing.Color.Transparent;
            this.ButtonConnectDevice.Dock = System.Windows.Forms.DockStyle.Left;
            this.ButtonConnectDevice.FlatAppearance.BorderSize = 0;
            this.ButtonConnectDevice.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(137)))), ((int)(((byte)(139)))));
            this.ButtonConnectDevice.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(94)))), ((int)(((byte)(96)))));
            this.ButtonConnectDevice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonConnectDevice.Image = global::PCATApp.Properties.Resources.connect_device_fff_24;
            this.ButtonConnectDevice.Location = new System.Drawing.Point(0, 0);
            this.ButtonConnectDevice.Name = "ButtonConnectDevice";
            this.ButtonConnectDevice.Size = new System.Drawing.Size(30, 30);
            this.ButtonConnectDevice.TabIndex = 3;
            this.ButtonConnectDevice.Tag = "";
            this.ToolTip.SetToolTip(this.ButtonConnectDevice, "Connect A Device");
            this.ButtonConnectDevice.UseVisualStyleBackColor = false;
            this.ButtonConnectDevice.Click += new System.EventHandler(this.ButtonConnectDevice_Click);
            // 
            // ItemActivityLogger
            // 
            this.ItemActivityLogger.AutoSize = false;
            this.ItemActivityLogger.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ItemActivityLogger.ForeColor = System.Drawing.Color.White;
            this.ItemActivityLogger.Image = global::PCATApp.Properties.Resources.file_check_515151;
            this.ItemActivityLogger.Name = "ItemActivityLogger";
            this.ItemActivityLogger.Size = new System.Drawing.Size(200, 23);
            this.ItemActivityLogger.Text = "Activity Log";
            this.ItemActivityLogger.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PanelStatusbar
            // 
            this.PanelStatusbar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelStatusbar.Controls.Add(this.LabelIcon);
            this.PanelStatusbar.Controls.Add(this.LabelHostName);
            this.PanelStatusbar.Controls.Add(this.LabelVersion);
            this.PanelStatusbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelStatusbar.Location = new System.Drawing.Point(0, 675);
            this.PanelStatusbar.Name = "PanelStatusbar";
            this.PanelStatusbar.Size = new System.Drawing.Size(1200, 25);
            this.PanelStatusbar.TabIndex = 3;
            // 
            // LabelIcon
            // 
            this.LabelIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LabelIcon.BackColor = System.Drawing.Color.Transparent;
            this.LabelIcon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelIcon.FontType = Talvavan.QcomControls.QcomFontType.NORMAL;
            this.LabelIcon.ForeColor = System.Drawing.Color.White;
            this.LabelIcon.Image = global::PCATApp.Properties.Resources.desktop_fff;
            this.LabelIcon.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LabelIcon.Location = new System.Drawing.Point(2, 0);
            this.LabelIcon.Name = "LabelIcon";
            this.LabelIcon.Size = new System.Drawing.Size(26, 25);
            this.LabelIcon.TabIndex = 5;
            this.LabelIcon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelHostName
            // 
            this.LabelHostName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LabelHostName.AutoSize = true;
            this.LabelHostName.BackColor = System.Drawing.Color.Transparent;
            this.LabelHostName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelHostName.FontType = Talvavan.QcomControls.QcomFontType.NORMAL;
            this.LabelHostName.ForeColor = System.Drawing.Color.White;
            this.LabelHostName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LabelHostName.Location = new System.Drawing.Point(28, 5);
            this.LabelHostName.Name = "LabelHostName";
            this.LabelHostName.Size = new System.Drawing.Size(69, 14);
            this.LabelHostName.TabIndex = 4;
            this.LabelHostName.Text = "Host Name";
            this.LabelHostName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelVersion
            // 
            this.LabelVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelVersion.BackColor = System.Drawing.Color.Transparent;
            this.LabelVersion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelVersion.FontType = Talvavan.QcomControls.QcomFontType.NORMAL;
            this.LabelVersion.ForeColor = System.Drawing.Color.White;
            this.LabelVersion.Location = new System.Drawing.Point(1096, -1);
            this.LabelVersion.Name = "LabelVersion";
            this.LabelVersion.Size = new System.Drawing.Size(104, 25);
            this.LabelVersion.TabIndex = 3;
            this.LabelVersion.Text = "PCAT v1.0.0.000";
            this.LabelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PanelToolbar
            // 
            this.PanelToolbar.Controls.Add(this.ButtonCrashDevice);
            this.PanelToolbar.Controls.Add(this.VerticalSeparator);
            this.PanelToolbar.Controls.Add(this.ButtonEDL);
            this.PanelToolbar.Controls.Add(this.ButtonRebootDevice);
            this.PanelToolbar.Controls.Add(this.LabelDeviceDescription);
            this.PanelToolbar.Controls.Add(this.ButtonConnectDevice);
            this.PanelToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelToolbar.Location = new System.Drawing.Point(0, 25);
            this.PanelToolbar.Name = "PanelToolbar";
            this.PanelToolbar.Size = new System.Drawing.Size(1200, 30);
            this.PanelToolbar.TabIndex = 1;
            // 
            // ButtonCrashDevice
            // 
            this.ButtonCrashDevice.Enabled = false;
            this.ButtonCrashDevice.FlatAppearance.BorderSize = 0;
            this.ButtonCrashDevice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonCrashDevice.ForeColor = System.Drawing.Color.White;
            this.ButtonCrashDevice.Image = global::PCATApp.Properties.Resources.error_fff;
            this.ButtonCrashDevice.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonCrashDevice.Location = new System.Drawing.Point(593, 0);
            this.ButtonCrashDevice.Name = "ButtonCrashDevice";
            this.ButtonCrashDevice.Size = new System.Drawing.Size(98, 30);
            this.ButtonCrashDevice.TabIndex = 31;
            this.ButtonCrashDevice.Text = "CRASH";
            this.ButtonCrashDevice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonCrashDevice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonCrashDevice.UseVisualStyleBackColor = false;
            this.ButtonCrashDevice.Click += new System.EventHandler(this.ButtonCrashDevice_Click);
            // 
            // VerticalSeparator
            // 
            this.VerticalSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(68)))), ((int)(((byte)(69)))));
            this.VerticalSeparator.Location = new System.Drawing.Point(451, 3);
            this.VerticalSeparator.Name = "VerticalSeparator";
            this.VerticalSeparator.Size = new System.Drawing.Size(30, 25);
            this.VerticalSeparator.TabIndex = 30;
            this.VerticalSeparator.Text = "qcVerticalSeparator1";
            // 
            // ButtonEDL
            // 
            this.ButtonEDL.Enabled = false;
            this.ButtonEDL.FlatAppearance.BorderSize = 0;
            this.ButtonEDL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonEDL.ForeColor = System.Drawing.Color.White;
            this.ButtonEDL.Image = global::PCATApp.Properties.Resources.download_fff;
            this.ButtonEDL.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonEDL.Location = new System.Drawing.Point(699, 0);
            this.ButtonEDL.Name = "ButtonEDL";
            this.ButtonEDL.Size = new System.Drawing.Size(98, 30);
            this.ButtonEDL.TabIndex = 10;
            this.ButtonEDL.Text = "EDL";
            this.ButtonEDL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonEDL.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonEDL.UseVisualStyleBackColor = false;
            this.ButtonEDL.Click += new System.EventHandler(this.ForceDeviceToEDL);
            // 
            // ButtonRebootDevice
            // 
            this.ButtonRebootDevice.Enabled = false;
            this.ButtonRebootDevice.FlatAppearance.BorderSize = 0;
            this.ButtonRebootDevice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonRebootDevice.ForeColor = System.Drawing.Color.White;
            this.ButtonRebootDevice.Image = global::PCATApp.Properties.Resources.power_on_fff;
            this.ButtonRebootDevice.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.ButtonRebootDevice.Location = new System.Drawing.Point(487, 0);
            this.ButtonRebootDevice.Name = "ButtonRebootDevice";
            this.ButtonRebootDevice.Size = new System.Drawing.Size(98, 30);
            this.ButtonRebootDevice.TabIndex = 9;
            this.ButtonRebootDevice.Text = "REBOOT";
            this.ButtonRebootDevice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonRebootDevice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonRebootDevice.UseVisualStyleBackColor = false;
            this.ButtonRebootDevice.Click += new System.EventHandler(this.RebootDevice);
            // 
            // LabelDeviceDescription
            // 
            this.LabelDeviceDescription.AutoSize = true;
            this.LabelDeviceDescription.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelDeviceDescription.FontType = Talvavan.QcomControls.QcomFontType.BOLD;
            this.LabelDeviceDescription.ForeColor = System.Drawing.Color.Orange;
            this.LabelDeviceDescription.Location = new System.Drawing.Point(33, 8);
            this.LabelDeviceDescription.Name = "LabelDeviceDescription";
            this.LabelDeviceDescription.Size = new System.Drawing.Size(134, 14);
            this.LabelDeviceDescription.TabIndex = 3;
            this.LabelDeviceDescription.Text = "CONNECT A DEVICE";
            this.LabelDeviceDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PanelTitlebar
            // 
            this.PanelTitlebar.Controls.Add(this.PictureBoxIcon);
            this.PanelTitlebar.Controls.Add(this.ButtonSettings);
            this.PanelTitlebar.Controls.Add(this.ButtonHelp);
            this.PanelTitlebar.Controls.Add(this.ButtonView);
            this.PanelTitlebar.Controls.Add(this.ButtonMinimize);
            this.PanelTitlebar.Controls.Add(this.LabelTitle);
            this.PanelTitlebar.Controls.Add(this.ButtonMaximize);
            this.PanelTitlebar.Controls.Add(this.ButtonClose);
            this.PanelTitlebar.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelTitlebar.Location = new System.Drawing.Point(0, 0);
            this.PanelTitlebar.Name = "PanelTitlebar";
            this.PanelTitlebar.PanelBackColor = Talvavan.QcomControls.QcPanel.QcomBackColor.NavigationBarBackColor;
            this.PanelTitlebar.Size = new System.Drawing.Size(1200, 25);
            this.PanelTitlebar.TabIndex = 0;
            this.PanelTitlebar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragMainForm);
            // 
            // PictureBoxIcon
            // 
            this.PictureBoxIcon.Image = global::PCATApp.Properties.Resources.pcat_20px;
            this.PictureBoxIcon.Location = new System.Drawing.Point(4, 2);
            this.PictureBoxIcon.Name = "PictureBoxIcon";
            this.PictureBoxIcon.Size = new System.Drawing.Size(20, 20);
            this.PictureBoxIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBoxIcon.TabIndex = 1;
            this.PictureBoxIcon.TabStop = false;
            // 
            // ButtonSettings
            // 
            this.ButtonSettings.FlatAppearance.BorderSize = 0;
            this.ButtonSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonSettings.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonSettings.ForeColor = System.Drawing.Color.White;
            this.ButtonSettings.Location = new System.Drawing.Point(398, 0);
            this.ButtonSettings.Name = "ButtonSettings";
            this.ButtonSettings.Size = new System.Drawing.Size(60, 25);
            this.ButtonSettings.TabIndex = 4;
            this.ButtonSettings.Text = "Settings";
            this.ButtonSettings.UseVisualStyleBackColor = true;
            this.ButtonSettings.Click += new System.EventHandler(this.ButtonSettings_Click);
            // 
            // ButtonHelp
            // 
            this.ButtonHelp.FlatAppearance.BorderSize = 0;
            this.ButtonHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonHelp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonHelp.ForeColor = System.Drawing.Color.White;
            this.ButtonHelp.Location = new System.Drawing.Point(518, 0);
            this.ButtonHelp.Name = "ButtonHelp";
            this.ButtonHelp.Size = new System.Drawing.Size(57, 25);
            this.ButtonHelp.TabIndex = 4;
            this.ButtonHelp.Text = "Help";
            this.ButtonHelp.UseVisualStyleBackColor = true;
            this.ButtonHelp.Click += new System.EventHandler(this.ButtonHelp_Click);
            // 
            // ButtonView
            // 
            this.ButtonView.FlatAppearance.BorderSize = 0;
            this.ButtonView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonView.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonView.ForeColor = System.Drawing.Color.White;
            this.ButtonView.Location = new System.Drawing.Point(462, 0);
            this.ButtonView.Name = "ButtonView";
            this.ButtonView.Size = new System.Drawing.Size(57, 25);
            this.ButtonView.TabIndex = 3;
            this.ButtonView.Text = "View";
            this.ButtonView.UseVisualStyleBackColor = true;
            this.ButtonView.Click += new System.EventHandler(this.ButtonView_Click);
            // 
            // ButtonMinimize
            // 
            this.ButtonMinimize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonMinimize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(43)))), ((int)(((byte)(44)))));
            this.ButtonMinimize.FlatAppearance.BorderSize = 0;
            this.ButtonMinimize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonMinimize.Image = global::PCATApp.Properties.Resources.minimize_fff;
            this.ButtonMinimize.Location = new System.Drawing.Point(1110, 0);
            this.ButtonMinimize.Name = "ButtonMinimize";
            this.ButtonMinimize.Size = new System.Drawing.Size(30, 25);
            this.ButtonMinimize.TabIndex = 2;
            this.ButtonMinimize.UseVisualStyleBackColor = false;
            this.ButtonMinimize.Click += new System.EventHandler(this.ButtonMinimize_Click);
            // 
            // LabelTitle
            // 
            this.LabelTitle.AutoSize = true;
            this.LabelTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelTitle.FontType = Talvavan.QcomControls.QcomFontType.BOLD;
            this.LabelTitle.ForeColor = System.Drawing.Color.White;
            this.LabelTitle.Location = new System.Drawing.Point(24, 5);
            this.LabelTitle.Name = "LabelTitle";
            this.LabelTitle.Size = new System.Drawing.Size(243, 14);
            this.LabelTitle.TabIndex = 0;
            this.LabelTitle.Text = "Product Configuration Assistant Tool";
            // 
            // ButtonMaximize
            // 
            this.ButtonMaximize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonMaximize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(43)))), ((int)(((byte)(44)))));
            this.ButtonMaximize.FlatAppearance.BorderSize = 0;
            this.ButtonMaximize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonMaximize.Image = global::PCATApp.Properties.Resources.maximize_fff;
            this.ButtonMaximize.Location = new System.Drawing.Point(1140, 0);
            this.ButtonMaximize.Name = "ButtonMaximize";
            this.ButtonMaximize.Size = new System.Drawing.Size(30, 25);
            this.ButtonMaximize.TabIndex = 1;
            this.ButtonMaximize.UseVisualStyleBackColor = false;
            this.ButtonMaximize.Click += new System.EventHandler(this.ButtonMaximize_Click);
            // 
            // ButtonClose
            // 
            this.ButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(43)))), ((int)(((byte)(44)))));
            this.ButtonClose.FlatAppearance.BorderSize = 0;
            this.ButtonClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.ButtonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonClose.Image = global::PCATApp.Properties.Resources.close_win_fff;
            this.ButtonClose.Location = new System.Drawing.Point(1170, 0);
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.Size = new System.Drawing.Size(30, 25);
            this.ButtonClose.TabIndex = 0;
            this.ButtonClose.UseVisualStyleBackColor = false;
            this.ButtonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // ButtonSample
            // 
            this.ButtonSample.FlatAppearance.BorderSize = 0;
            this.ButtonSample.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonSample.Location = new System.Drawing.Point(3, 5);
            this.ButtonSample.Name = "ButtonSample";
            this.ButtonSample.Size = new System.Drawing.Size(238, 28);
            this.ButtonSample.TabIndex = 1;
            this.ButtonSample.Text = "Crash Collection";
            this.ButtonSample.UseVisualStyleBackColor = false;
            // 
            // MenuStripView
            // 
            this.MenuStripView.AutoSize = false;
            this.MenuStripView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(68)))), ((int)(((byte)(69)))));
            this.MenuStripView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ItemActivityLog});
            this.MenuStripView.Name = "MenuStripView";
            this.MenuStripView.Size = new System.Drawing.Size(200, 40);
            this.MenuStripView.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.OnMenuStripItemClicked);
            // 
            // ItemActivityLog
            // 
            this.ItemActivityLog.AutoSize = false;
            this.ItemActivityLog.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(68)))), ((int)(((byte)(69)))));
            this.ItemActivityLog.ForeColor = System.Drawing.Color.White;
            this.ItemActivityLog.Image = global::PCATApp.Properties.Resources.file_text_fff;
            this.ItemActivityLog.Name = "ItemActivityLog";
            this.ItemActivityLog.ShowShortcutKeys = false;
            this.ItemActivityLog.Size = new System.Drawing.Size(200, 22);
            this.ItemActivityLog.Text = "Activity Log Window";
            // 
            // MenuStripHelp
            // 
            this.MenuStripHelp.AutoSize = false;
            this.MenuStripHelp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(68)))), ((int)(((byte)(69)))));
            this.MenuStripHelp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ItemAboutPCATApp,
            this.ItemPCATAppLogs,
            this.ItemFunctionalLogs});
            this.MenuStripHelp.Name = "MenuStripHelp";
            this.MenuStripHelp.Size = new System.Drawing.Size(200, 92);
            this.MenuStripHelp.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.OnMenuStripItemClicked);
            // 
            // ItemAboutPCATApp
            // 
            this.ItemAboutPCATApp.AutoSize = false;
            this.ItemAboutPCATApp.Image = global::PCATApp.Properties.Resources.help_fff;
            this.ItemAboutPCATApp.Name = "ItemAboutPCATApp";
            this.ItemAboutPCATApp.Size = new System.Drawing.Size(200, 22);
            this.ItemAboutPCATApp.Text = "About PCATApp";
            // 
            // ItemPCATAppLogs
            // 
            this.ItemPCATAppLogs.AutoSize = false;
            this.ItemPCATAppLogs.Image = global::PCATApp.Properties.Resources.file_output_text_fff;
            this.ItemPCATAppLogs.Name = "ItemPCATAppLogs";
            this.ItemPCATAppLogs.Size = new System.Drawing.Size(200, 22);
            this.ItemPCATAppLogs.Text = "Open PCATApp Logs";
            // 
            // ItemFunctionalLogs
            // 
            this.ItemFunctionalLogs.AutoSize = false;
            this.ItemFunctionalLogs.Image = global::PCATApp.Properties.Resources.file_output_text_fff;
            this.ItemFunctionalLogs.Name = "ItemFunctionalLogs";
            this.ItemFunctionalLogs.Size = new System.Drawing.Size(200, 22);
            this.ItemFunctionalLogs.Text = "Open Functional Logs";
            // 
            // MenuStripSettings
            // 
            this.MenuStripSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(68)))), ((int)(((byte)(69)))));
            this.MenuStripSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ItemFunctionalLogging,
            this.ItemConfiguration});
            this.MenuStripSettings.Name = "MenuStripSettings";
            this.MenuStripSettings.Size = new System.Drawing.Size(220, 70);
            this.MenuStripSettings.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.OnMenuStripItemClicked);
            // 
            // ItemFunctionalLogging
            // 
            this.ItemFunctionalLogging.Image = global::PCATApp.Properties.Resources.file_output_text_fff;
            this.ItemFunctionalLogging.Name = "ItemFunctionalLogging";
            this.ItemFunctionalLogging.Size = new System.Drawing.Size(219, 22);
            this.ItemFunctionalLogging.Text = "Functional Logging";
            // 
            // ItemConfiguration
            // 
            this.ItemConfiguration.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ItemConfigurationDeviceBased,
            this.ItemConfigurationCommon});
            this.ItemConfiguration.Image = global::PCATApp.Properties.Resources.file_output_text_fff;
            this.ItemConfiguration.Name = "ItemConfiguration";
            this.ItemConfiguration.Size = new System.Drawing.Size(219, 22);
            this.ItemConfiguration.Text = "Manage App Configuration";
            // 
            // ItemConfigurationDeviceBased
            // 
            this.ItemConfigurationDeviceBased.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ItemConfigurationDeviceBased.Image = global::PCATApp.Properties.Resources.file_output_text_fff;
            this.ItemConfigurationDeviceBased.Name = "ItemConfigurationDeviceBased";
            this.ItemConfigurationDeviceBased.Size = new System.Drawing.Size(180, 22);
            this.ItemConfigurationDeviceBased.Text = "Device Based";
            this.ItemConfigurationDeviceBased.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // ItemConfigurationCommon
            // 
            this.ItemConfigurationCommon.Checked = true;
            this.ItemConfigurationCommon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ItemConfigurationCommon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ItemConfigurationCommon.Image = global::PCATApp.Properties.Resources.file_output_text_fff;
            this.ItemConfigurationCommon.Name = "ItemConfigurationCommon";
            this.ItemConfigurationCommon.Size = new System.Drawing.Size(180, 22);
            this.ItemConfigurationCommon.Text = "Common";
            this.ItemConfigurationCommon.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // PCATAppForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.ControlBox = false;
            this.Controls.Add(this.NavigationPanel);
            this.Controls.Add(this.PanelStatusbar);
            this.Controls.Add(this.PanelToolbar);
            this.Controls.Add(this.PanelTitlebar);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1202, 702);
            this.Name = "PCATAppForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PCATAppForm_FormClosing);
            this.Load += new System.EventHandler(this.PCATAppForm_Load);
            this.Shown += new System.EventHandler(this.PCATAppForm_Shown);
            this.LocationChanged += new System.EventHandler(this.PCATAppForm_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.PCATAppForm_SizeChanged);
            this.NavigationPanel.Panel1.ResumeLayout(false);
            this.NavigationPanel.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NavigationPanel)).EndInit();
            this.NavigationPanel.ResumeLayout(false);
            this.PanelOutterSlider.ResumeLayout(false);
            this.PanelNavi.ResumeLayout(false);
            this.splitContainerPlugin.Panel1.ResumeLayout(false);
            this.splitContainerPlugin.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerPlugin)).EndInit();
            this.splitContainerPlugin.ResumeLayout(false);
            this.PanelALStatusbar.ResumeLayout(false);
            this.PanelALStatusbar.PerformLayout();
            this.PanelALToolbar.ResumeLayout(false);
            this.PanelALTitlebar.ResumeLayout(false);
            this.PanelALTitlebar.PerformLayout();
            this.PanelPluginViewer.ResumeLayout(false);
            this.PanelStatusbar.ResumeLayout(false);
            this.PanelStatusbar.PerformLayout();
            this.PanelToolbar.ResumeLayout(false);
            this.PanelToolbar.PerformLayout();
            this.PanelTitlebar.ResumeLayout(false);
            this.PanelTitlebar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxIcon)).EndInit();
            this.MenuStripView.ResumeLayout(false);
            this.MenuStripHelp.ResumeLayout(false);
            this.MenuStripSettings.ResumeLayout(false);
            this.ResumeLayout(false);
        }

#endregion DesignerCodeHiding

        /// <summary>
        /// Takes the command-line state; WndProc may later overwrite its execution mode and
        /// arguments when another instance sends data.
        /// </summary>
        public PCATAppForm(CliManagerInterface cliManager)
        {
            this.cliManager = cliManager;

#region Initalization

            // InitializeComponent runs first so every designer control exists by the time
            // PluginController and Settings are handed this form.
            this.InitializeComponent();
            this.pluginController = new PluginController(this);
            this.Settings = new global::PCATApp.GuiControls.Settings(this);

            // Set maxlength of activitylogger
            this.ActivityLogger.MaxLength = 1 * 1024 * 1024 * 1024; //1 GB

            // Starts in the Device Based configuration, replacing the Common check set by the
            // designer; ToolStripMenuItem_Click keeps exactly one of the two checked after each
            // change.
            this.ItemConfigurationCommon.Checked = false;
            this.ItemConfigurationDeviceBased.Checked = true;
#endregion

        }

        /// <summary>
        /// Appends a 200x22 item to the given strip at run time, named "Item" plus the text. It
        /// does nothing for a null strip or an empty name. OnMenuStripItemClicked dispatches on the
        /// item's Text, so the name passed here is the string that handler compares against.
        /// </summary>
        private void AddMenuStripItem(QcMenuStrip menuStrip, string name, Bitmap image)
        {
            if (menuStrip == null || string.IsNullOrEmpty(name)) return;

            ToolStripMenuItem menu = new ToolStripMenuItem();
            menu.Name = "Item" + name;
            menu.AutoSize = false;
            if (image != null) menu.Image = image;
            menu.Size = new Size(200, 22);
            menu.Text = name;
            menuStrip.Items.Add(menu);
        }

        /// <summary>
        /// Goes through FormClosing like any other close, so the prompt for the current closeReason
        /// still applies.
        /// </summary>
        private void ButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Toggles between maximized and normal and swaps the button image to match the new state.
        /// </summary>
        private void ButtonMaximize_Click(object sender, EventArgs e)
        {
            if (this.WindowState != FormWindowState.Maximized)
            {
                // MaximizedBounds is taken relative to the monitor's own origin. With Bounds at
                // (1920, 0, 1920x1080) and a working area of (1920, 0, 1920x1040), it becomes (0,
                // 0, 1920x1040), so the maximized window fills that monitor and leaves the taskbar
                // strip free.
                Screen screen = Screen.FromControl(this);
                if (screen != null)
                {
                    //Resolved issue of maximizing in the multi monitor
                    MaximizedBounds = new Rectangle(screen.WorkingArea.X - screen.Bounds.X, screen.WorkingArea.Y - screen.Bounds.Y,
                        screen.WorkingArea.Width, screen.WorkingArea.Height);

                }
                else
                {
                    // Without a screen the previous MaximizedBounds stays in force, and the window
                    // is still maximized below.
                    Logger.LogDebug("MainForm_Maximize: failed to get screen rectangle");
                }
                this.WindowState = FormWindowState.Maximized;
                this.ButtonMaximize.Image = global::PCATApp.Properties.Resources.resize_fff;
            }
            else
            {
                this.ButtonMaximize.Image = global::PCATApp.Properties.Resources.maximize_fff;
                this.WindowState = FormWindowState.Normal;
            }
        }

        private void ButtonMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// MouseDown on the title bar panel. ReleaseCapture drops the panel's mouse capture so that
        /// the WM_NCLBUTTONDOWN with HT_CAPTION sent next starts a normal window move; right and
        /// middle presses are ignored.
        /// </summary>
        private void DragMainForm(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                PCATAppForm.ReleaseCapture();
                PCATAppForm.SendMessage(this.Handle, PCATAppForm.WM_NCLBUTTONDOWN, PCATAppForm.HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// Adds style bits to the parameters of every window handle this form creates: the minimize
        /// style, a drop-shadow class style and one further extended style bit.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams baseParams = base.CreateParams;
                baseParams.Style |= 0x00020000;  // minimize
                baseParams.ClassStyle |= 0x00020000; //drop shadow
                baseParams.ExStyle |= 0x2000000;

                return baseParams;
            }
        }

        /// <summary>
        /// Handles three kinds of message itself and passes all others to the base. A message of -1
        /// is swallowed, WM_COPYDATA carries command-line data from another instance, and 0x84
        /// (WM_NCHITTEST) turns a 16-pixel band around the client area into resize borders.
        /// Messages taken by these three branches never reach base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int HTLEFT = 10;
            const int HTRIGHT = 11;
            const int HTTOP = 12;
            const int HTTOPLEFT = 13;
            const int HTTOPRIGHT = 14;
            const int HTBOTTOM = 15;
            const int HTBOTTOMLEFT = 16;
            const int HTBOTTOMRIGHT = 17;

            if (m.Msg == -1)
            {
                return;
            }
            else if (m.Msg == InstanceController.InstanceController.WM_COPYDATA)
            {
                InstanceController.InstanceController.COPYDATASTRUCT cds;
                // lParam points to a COPYDATASTRUCT that is valid only while the message is being
                // handled, so it is copied out at once; only RECEIVE_CLI_DATA payloads are read.
                cds = (InstanceController.InstanceController.COPYDATASTRUCT)Marshal.PtrToStructure(m.LParam, typeof(InstanceController.InstanceController.COPYDATASTRUCT));
                if ((int)cds.dwData == (int)InstanceController.InstanceController.CopyDataMessagesEnum.RECEIVE_CLI_DATA)
                {
                    // The payload is read as a null-terminated ANSI string and parsed as JSON
                    // CommunicationData. Its mode and arguments replace the current ones before
                    // OnDataReceived fires, so the silent connect that follows uses the new device
                    // handle and plugin name.
                    string receivedData = Marshal.PtrToStringAnsi(cds.lpData);
                    CommunicationData cliDataReceived = Utils.DeserializeJsonObject<CommunicationData>(receivedData);
                    this.cliManager.executionMode = cliDataReceived.ExecutionMode;
                    this.cliManager.commandLineArguments = cliDataReceived.CommandLineArguments;

                    this.ActivityLog("Received Data: " + receivedData, "ERROR", true);
                    // Load subscribed OnDataReceived to this delegate, so invoking it starts
                    // SilentExecutionThread on a pool thread.
                    DeviceCallbackServices.OnDataReceived?.Invoke();
                }
            }
            else if (m.Msg == 0x84)
            {
                const int RESIZE_HANDLE_SIZE = GRIP;

                // Get the point coordinates for the hit test.
                Point ptScreen = new Point((int)(m.LParam.ToInt64() & 0xFFFF), (int)((m.LParam.ToInt64() & 0xFFFF0000) >>
                   16));

                // Convert the screen coordinates to client coordinates.
                Point ptClient = this.PointToClient(ptScreen);

                // Get the client rectangle.
                Size clientSize = this.ClientSize;

                // If the hit test is in the resize handles, change the hit test
                // result to the appropriate result.
                if (ptClient.X >= clientSize.Width - RESIZE_HANDLE_SIZE &&
                    ptClient.Y >= clientSize.Height - RESIZE_HANDLE_SIZE &&
                    clientSize.Height >= RESIZE_HANDLE_SIZE)
                {

                    // Example for a 1200x700 client area: a point at (1190, 690) has X >= 1184 and
                    // Y >= 684, so it reports HTBOTTOMRIGHT (17). Corners are tested before edges,
                    // so a corner point never reaches the plain edge branches below. On a mirrored
                    // right-to-left layout the left and right corners swap.
                    m.Result = new IntPtr(!this.IsMirrored ? HTBOTTOMRIGHT : HTBOTTOMLEFT);
                }

                else if (ptClient.X <= RESIZE_HANDLE_SIZE &&
                    ptClient.Y >= clientSize.Height - RESIZE_HANDLE_SIZE &&
                    clientSize.Height >= RESIZE_HANDLE_SIZE)
                {
                    m.Result = new IntPtr(!this.IsMirrored ? HTBOTTOMLEFT : HTBOTTOMRIGHT);
                }

                else if (ptClient.X <= RESIZE_HANDLE_SIZE &&
                    ptClient.Y <= RESIZE_HANDLE_SIZE &&
                    clientSize.Height >= RESIZE_HANDLE_SIZE)
                {

                    m.Result = new IntPtr(!this.IsMirrored ? HTTOPLEFT : HTTOPRIGHT);
                }

                else if (ptClient.X >= clientSize.Width - RESIZE_HANDLE_SIZE &&
                    ptClient.Y <= RESIZE_HANDLE_SIZE &&
                    clientSize.Height >= RESIZE_HANDLE_SIZE)
                {
                    m.Result = new IntPtr(!this.IsMirrored ? HTTOPRIGHT : HTTOPLEFT);
                }

                else if (ptClient.Y <= RESIZE_HANDLE_SIZE && clientSize.Height >= RESIZE_HANDLE_SIZE)
                {
                    // Edge bands are tested after the corners, top before bottom, so on a client
                    // area shorter than 32 pixels a point inside both bands reports the top edge.
                    m.Result = new IntPtr(HTTOP);
                }

                else if (ptClient.Y >= clientSize.Height - RESIZE_HANDLE_SIZE &&
                    clientSize.Height >= RESIZE_HANDLE_SIZE)
                {
                    m.Result = new IntPtr(HTBOTTOM);
                }

                else if (ptClient.X <= RESIZE_HANDLE_SIZE && clientSize.Height >= RESIZE_HANDLE_SIZE)
                {
                    m.Result = new IntPtr(HTLEFT);
                }

                else if (ptClient.X >= clientSize.Width - RESIZE_HANDLE_SIZE &&
                    clientSize.Height >= RESIZE_HANDLE_SIZE)
                {
                    // A point outside every band leaves m.Result as it arrived, and because this
                    // branch does not call base.WndProc, the default hit test does not run.
                    m.Result = new IntPtr(HTRIGHT);
                }
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// Startup sequence. It waits until no QPST/QXDM4 process is running, builds the plugin
        /// buttons, subscribes to callbacks, fetches service singletons, then opens Crash
        /// Collection and shows the device selection panel on top.
        /// </summary>
        private void PCATAppForm_Load(object sender, EventArgs e)
        {
            this.ActivePluginName = String.Empty;
            // Appends the process ID to the title text, so a title ends in, for example, " [PID:
            // 4321]".
            this.LabelTitle.Text += " [PID: " + Process.GetCurrentProcess().Id + "]";

            Logger.LogDebug("Application Execution mode - " + this.cliManager.executionMode.ToString());
            this.LabelHostName.Text = System.Environment.MachineName;

            // Loops until no QPST/QXDM4 process is found. RETRY waits 2 seconds and checks again.
            // CANCEL sets USER_CANCELLED and closes; FormClosing has no case for that reason, so
            // it goes straight to Program.OnProcessExit without asking.
            while (true)
            {
                var bIsQpstRunning = Utils.IsQpstRunning();
                Logger.LogDebug("Is QPST or QXDM4 application is running - " + bIsQpstRunning.ToString().ToUpper());
                if (!bIsQpstRunning)
                    break;

                if (QcDialogWindow.ShowDialog("Warning", "An instance on QPST or QXDM4 is already running. Please terminate it using Task Manager.\n\nPress RETRY to relaunch PCATApp or CANCEL to quit",
                    QcDialogWindow.MessageBoxButtons.RETRYCANCEL) == DialogResult.Retry)
                {
                    Thread.Sleep(2000);
                }
                else
                {
                    Logger.LogDebug("User cancelled PCAT operation");
                    this.closeReason = Talvavan.CommonUtils.StartCloseReason.USER_CANCELLED;
                    this.Close();
                    return;
                }
            }

            // Count() > 0 on a null list yields null, which compares as false, so a null Plugins
            // list takes the same error path as an empty one.
            if (this.pluginController.Plugins?.Count() > 0)
            {
                this.PanelPlugins.Controls.Clear();
                //Ordering here
                foreach (var plugin in this.pluginController.Plugins.OrderByDescending(x => x.Metadata?.PluginName))
                {
                    // Plugins are added in descending PluginName order; every button docks to the
                    // top of PanelPlugins, so this order sets their on-screen order.
                    CreatePluginOption(plugin);
                }
            }
            else
            {
                Logger.LogError("PCAT Addon components found = None. Please check PCAT installation or license information");
                QcDialogWindow.ShowDialog("Error", "PCAT Addon components found = None. Please check PCAT installation or license information",
                    QcDialogWindow.MessageBoxButtons.OK);
                Program.OnProcessExit();
            }

            // Subscribes to static callbacks. OnDataReceived starts the silent connect,
            // OnClientCloseRequest closes with QUTS_CLIENT_CLOSE_REQUEST, QUTSEvent drives
            // OnDeviceDiscovery, and OnEfsReadyEvent writes to the activity log.
            DeviceCallbackServices.OnDataReceived += this.OnDataReceived;
            CommonCallbackServices.OnClientCloseRequest += this.OnClientCloseRequest;
            DeviceManagerInterface.DeviceManagerInterface.QUTSEvent += OnDeviceDiscovery;
            DeviceCallbackServices.OnEfsReadyEvent += OnEfsReadyEvent;
            DeviceManagerService = DeviceManagerInterface.DeviceManagerInterface.Instance;

            // A null service skips this check; a service whose last response was not SUCCESS shows
            // the error and calls Program.OnProcessExit.
            if (DeviceManagerService != null && DeviceManagerService.Response.ErrorCode != ErrorCode.SUCCESS)
            {
                QcDialogWindow.ShowDialog("Error", DeviceManagerService.Response.ErrorString +
                    ". Unable to communicate with QUTS service", QcDialogWindow.MessageBoxButtons.OK);
                Program.OnProcessExit();
            }

            if (this.cliManager.PCATInfo != null && string.IsNullOrEmpty(this.cliManager.PCATInfo.Version) == false)
            {
                this.LabelVersion.Text = string.Format("PCAT v {0}", this.cliManager.PCATInfo.Version);
            }

            ImgManagementService = ImgManagementService.Instance;
            DeviceConfigService = DevConfigService.Instance;
            AdbService = AdbManager.Instance;
            DiagService = DeviceDiagService.DeviceDiagService.Instance;
            // In AUTO_CRASH_COLLECTION mode the silent connect starts during Load; in Silent mode
            // PCATAppForm_Shown starts it instead, after the window handle has been registered.
            if(cliManager.executionMode == ExecutionMode.AUTO_CRASH_COLLECTION)
            {
                DeviceCallbackServices.OnDataReceived?.Invoke();
            }

            // Opens Crash Collection by default. PluginButtonClickController hides
            // deviceSelectionCtrl, so the following steps make it visible again and bring it in
            // front of the plugin.
            FirePluginClickEvent("Crash Collection");
            this.deviceSelectionCtrl.Visible = true;
            this.deviceSelectionCtrl.BringToFront();

            // Setting TopMost and then clearing it raises the window above the others once without
            // leaving it pinned on top.
            this.TopMost = true;
            this.Activate();
            this.Focus();
            this.TopMost = false;
            this.Refresh();
            this.ShowInTaskbar = true;
        }

        /// <summary>
        /// Adds the Help menu's Send Feedback item, records this window in the instance registry
        /// and, in silent mode, starts the silent connect for the command line.
        /// </summary>
        private void PCATAppForm_Shown(object sender, EventArgs e)
        {
            AddMenuStripItem(this.MenuStripHelp, PCATAppMenuStrip.SendFeedback, global::PCATApp.Properties.Resources.feedback_fff);
            InstanceController.InstanceController.UpdateWindowHandle(this.Handle);
            if (this.cliManager.executionMode == ExecutionMode.Silent)
            {
                DeviceCallbackServices.OnDataReceived?.Invoke();
            }
        }

        /// <summary>
        /// Before any plugin has been opened ActivePluginName is empty, so the line reads " - "
        /// followed by the message.
        /// </summary>
        private void OnEfsReadyEvent(string message)
        {
            this.ActivityLog(this.ActivePluginName + " - " + message, "WARNING");
        }

        /// <summary>
        /// The connect sequence runs on a pool thread so the message loop stays responsive.
        /// ActivityLog and FirePluginClickEvent marshal back to the UI thread themselves; the
        /// silent connect invokes the window's own calls there.
        /// </summary>
        private async void OnDataReceived()
        {
             await Task.Run(() =>
             {
                 this.SilentExecutionThread();
             });
        }

        /// <summary>
        /// Runs on a pool thread and needs a PluginName; a blank one logs an error and closes with
        /// the current closeReason. Otherwise it connects the device by DeviceHandle and
        /// ProtocolHandle and clicks the named plugin button. On a failed connect it picks
        /// DEVICE_NOT_FOUND or PROTOCOL_NOT_FOUND, so FormClosing shows the matching error. Close
        /// always goes through Invoke because it has to run on the UI thread.
        /// </summary>
        public void SilentExecutionThread()
        {
            try
            {
                if (string.IsNullOrWhiteSpace(this.cliManager.commandLineArguments.PluginName))
                {
                    this.ActivityLog("Undefined PCATApp commandline argument: PluginName", "ERROR");
                    this.Invoke(new MethodInvoker(this.Close));
                    return;
                }
                else
                {
                    this.ActivityLog("Connecting QUTS device via external application, please wait for a moment...", "STATUS");
                    // Handles are logged in hex through Utils.DecimalToHex; a ProtocolHandle of
                    // zero or less is left out of the log.
                    this.ActivityLog("[ Device Handle   - " + Utils.DecimalToHex(this.cliManager.commandLineArguments.DeviceHandle) + " ]", "STATUS");
                    this.ActivityLog("[ Plugin Name     - " + this.cliManager.commandLineArguments.PluginName + " ]", "STATUS");
                    if (this.cliManager.commandLineArguments.ProtocolHandle > 0)
                    {
                        this.ActivityLog("[ Protocol Handle - " + Utils.DecimalToHex(this.cliManager.commandLineArguments.ProtocolHandle) + " ]", "STATUS");
                    }
                }

                this.errorMessage = String.Empty;
                // errorMessage is the out target, so after a failure it holds the reason text
                // checked below.
                if (this.deviceSelectionCtrl.ConnectDevice(this.cliManager.commandLineArguments.DeviceHandle, this.cliManager.commandLineArguments.ProtocolHandle, out this.errorMessage))
                {
                    this.ActivityLog("Device - " + Utils.DecimalToHex(this.cliManager.commandLineArguments.DeviceHandle) + " connected successfully", "STATUS");
                    // FirePluginClickEvent marshals to the UI thread itself; false means no
                    // top-level button and no dropdown option matched the name.
                    if (FirePluginClickEvent(this.cliManager.commandLineArguments.PluginName) == false)
                    {
                        this.ActivityLog("Plugin Name - " + this.cliManager.commandLineArguments.PluginName + " not found in PCATApp", "ERROR");
                        this.Invoke(new MethodInvoker(this.Close));
                        Program.OnProcessExit();
                    }
                    // Once the plugin is open, this restores a minimized window and brings it to
                    // the front on the UI thread.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        if (WindowState == FormWindowState.Minimized) WindowState = FormWindowState.Normal;
                        this.TopMost = true;
                        this.Activate();
                        this.Focus();
                        this.TopMost = false;
                    }));
                }
                else
                {
                    this.ActivityLog("Failed to connect the device - " +
                        Utils.DecimalToHex(this.cliManager.commandLineArguments.DeviceHandle) +
                        ", Error - " + this.errorMessage, "ERROR");
                    this.closeReason = Talvavan.CommonUtils.StartCloseReason.DEVICE_NOT_FOUND;
                    // A failure whose message contains the chip-recognition text is reported as
                    // PROTOCOL_NOT_FOUND, which FormClosing turns into the protocol-handle error
                    // dialog.
                    if (this.errorMessage.Contains("PCATApp doesnot recognize Device Type or Chip Name"))
                    {
                        this.closeReason = Talvavan.CommonUtils.StartCloseReason.PROTOCOL_NOT_FOUND;
                    }

                    this.Invoke(new MethodInvoker(this.Close));
                }
            }
            catch(Exception ex)
            {
                // Any exception closes with ODL_AND_OTHER_ERRORS; FormClosing has no case for that
                // reason, so the window closes without a prompt.
                Logger.LogException(ex, "Failed to start SilentExecutionThread");
                this.ActivityLog("Unhandled exception has occured in PCATApp, failed to open plugin " + 
                    this.cliManager.commandLineArguments.PluginName, "STATUS");
                this.closeReason = Talvavan.CommonUtils.StartCloseReason.ODL_AND_OTHER_ERRORS;
                this.Invoke(new MethodInvoker(this.Close));
            }
        }

        /// <summary>
        /// Finds a plugin button by name, clicks it and returns whether one was found. Off the UI
        /// thread it re-enters itself through a synchronous Invoke, so the result is known before
        /// it returns. Top-level QcButtons match case-insensitively. Inside a dropdown only the
        /// option buttons in Panel2 are searched, with a case-sensitive match, so a dropdown's own
        /// header name never matches.
        /// </summary>
        private bool FirePluginClickEvent(string pluginName)
        {
            bool isButtonClicked = false;
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    isButtonClicked = this.FirePluginClickEvent(pluginName);
                }));
            }
            else
            {
                foreach (Control ctlButton in this.PanelPlugins.Controls)
                {
                    // GetType() is compared exactly, so only controls whose runtime type is
                    // exactly QcButton or SplitContainer are considered.
                    if (ctlButton.GetType() == typeof(QcButton))
                    {
                        if (pluginName.Equals(ctlButton.Text, StringComparison.InvariantCultureIgnoreCase))
                        {
                            (ctlButton as QcButton).PerformClick();
                            isButtonClicked = true;
                            break;
                        }
                    }
                    else if (ctlButton.GetType() == typeof(SplitContainer))
                    {
                        var ctlDropDownButton = ctlButton as SplitContainer;
                        if (ctlDropDownButton != null )
                        {
                            // Cast<QcButton> expects every Panel2 control to be a QcButton, which
                            // holds for the dropdowns that CreatePluginOption builds.
                            ctlDropDownButton.Panel2.Controls.Cast<QcButton>().
                                    Where(x => x.Text.Equals(pluginName)).ToList().
                                    ForEach(y =>
                                    {
                                        if(y!= null)
                                        {
                                            y.PerformClick();
                                            isButtonClicked = true;
                                        }
                                    });
                        

                            // Stops at the first dropdown that had a match.
                            if (isButtonClicked)
                            {
                                break;
                            }
                        }
                    }
                }
            }

            return isButtonClicked;
        }
        private void OnMemoryDumpCompleted()
        {
            UpdateAllPluginButtons(true);
        }

        /// <summary>
        /// Sets Enabled on each top-level plugin button and on each dropdown container; disabling a
        /// container also disables the option buttons inside it. When called off the UI thread,
        /// BeginInvoke queues the work and the method returns at once.
        /// </summary>
        private void UpdateAllPluginButtons(bool enable)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    UpdateAllPluginButtons(enable);
                }));
                return;
            }

            foreach (Control ctlButton in this.PanelPlugins.Controls)
            {
                if (ctlButton.GetType() == typeof(QcButton) || ctlButton.GetType() == typeof(SplitContainer))
                {
                    if(enable != ctlButton.Enabled)
                        ctlButton.Enabled = enable;
                }
            }
        }

        //Update button based on name of a plugin in a list
        private void UpdatePluginButton(String pluginName, bool enable)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    UpdatePluginButton(pluginName, enable);
                }));
                return;
            }

            // Only top-level QcButtons are matched, so a name that exists only as a dropdown
            // option is left unchanged.
            foreach (Control ctlButton in this.PanelPlugins.Controls)
            {
                if (ctlButton.GetType() == typeof(QcButton))
                {
                    if (pluginName.Equals(ctlButton.Text, StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (enable != ctlButton.Enabled)
                            ctlButton.Enabled = enable;
                    }
                }
            }
        }
        /// <summary>
        /// On a memory dump every plugin button is disabled, and Crash Collection is then
        /// re-enabled and opened. OnMemoryDumpCompleted re-enables the rest.
        /// </summary>
        private void OnMemoryDumpStated()
        {
            UpdateAllPluginButtons(false);
            UpdatePluginButton("Crash Collection", true);
            //Must invoke crash collect
            FirePluginClickEvent("Crash Collection");
        }

        // QUTS discovery callback to receive the list of devices found
        private void OnDeviceDiscovery(object sender, QutsEventArgs e)
        {
            // QUTS event handler. It re-runs itself on the UI thread through a synchronous Invoke,
            // ignores events that have no device, and then takes the first branch whose status and
            // device flags match. Exceptions are logged and not rethrown to the event source.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        OnDeviceDiscovery(sender, e);
                    }));
                    return;
                }

                // Every branch below reads e.Device, so events without a device stop here.
                if (e == null || (e != null && e.Device == null))
                {
                    return;
                }
                #region DeviceStatus

                else if (e.QutsRefreshStatus == QutsRefreshStatus.DEVICE_CONNECTED && e.Device.IsConnected && e.Device.IsConnectedToPCAT)
                {
                    // A connect counts only when the device is both connected and attached to
                    // PCAT. The label turns lime, Reboot and EDL are enabled, and Crash is enabled
                    // only in NORMAL mode.
                    Logger.LogInfo(string.Format("QUTS REFRESH EVENT: Device - {0}, {1},  Status - {2}", e.Device.Description, e.Device.DeviceHandle, e.QutsRefreshStatus.ToString()));

                    this.LabelDeviceDescription.Text = e.Device.Description + " [" + e.Device.ChipName + "]";
                    this.LabelDeviceDescription.ForeColor = Color.Lime;
                    this.ButtonRebootDevice.Enabled = true;
                    this.ButtonEDL.Enabled = true;
                    this.ButtonCrashDevice.Enabled = (e.Device.DeviceMode == DeviceMode.NORMAL) ? true : false;

                    // Any mode other than MEMORYDUMP re-enables the plugin buttons that
                    // OnMemoryDumpStated disabled; a device in EDL also opens the Download plugin.
                    if (e.Device.DeviceMode != DeviceMode.MEMORYDUMP)
                    {
                        this.OnMemoryDumpCompleted();
                    }
                    if (e.Device.DeviceMode == DeviceMode.EDL)
                    {
                        FirePluginClickEvent("Download");
                    }
                }
                else if (e.QutsRefreshStatus == QutsRefreshStatus.DEVICE_DISCONNECTED && !e.Device.IsConnected && e.Device.IsConnectedToPCAT)
                {
                    // A disconnect of the attached device turns the label orange and disables all
                    // three device buttons; the description text stays on the label.
                    Logger.LogInfo(string.Format("QUTS REFRESH EVENT: Device - {0}, {1},  Status - {2}", e.Device.Description, e.Device.DeviceHandle, e.QutsRefreshStatus.ToString()));

                    this.LabelDeviceDescription.Text = e.Device.Description + " [" + e.Device.ChipName + "]";
                    this.LabelDeviceDescription.ForeColor = Color.Orange;
                    this.ButtonRebootDevice.Enabled = false;
                    this.ButtonEDL.Enabled = false;
                    this.ButtonCrashDevice.Enabled = false;
                }

                #endregion

                #region ProtocalStatus

                else if (e.QutsRefreshStatus == QutsRefreshStatus.PROTOCOL_CONNECTED)
                {
                    // Protocol and service status changes are only logged; e.Protocol and
                    // e.Service may be null, so they are read with null-conditionals.
                    Logger.LogInfo(string.Format("QUTS REFRESH EVENT: DeviceHandle - Device - {0}, {1},  Status - {2}, " +
                        "ProtocolDescription - {3}, ProtocolType - {4}, ProtocolHandle - {5}",
                        e.Device.Description, e.Device.DeviceHandle, e.QutsRefreshStatus.ToString(), e.Protocol?.Description, e.Protocol?.ProtocolType, e.Protocol?.ProtocolHandle));

                }
                else if (e.QutsRefreshStatus == QutsRefreshStatus.PROTOCOL_DISCONNECTED)
                {
                    Logger.LogInfo(string.Format("QUTS REFRESH EVENT: DeviceHandle - Device - {0}, {1},  Status - {2}, " +
                        "ProtocolDescription - {3}, ProtocolType - {4}, ProtocolHandle - {5}",
                        e.Device.Description, e.Device.DeviceHandle, e.QutsRefreshStatus.ToString(), e.Protocol?.Description, e.Protocol?.ProtocolType, e.Protocol?.ProtocolHandle));
                }

                #endregion

                #region ServiceStatus

                else if (e.QutsRefreshStatus == QutsRefreshStatus.DEVICE_SERVICE_INITIALIZED)
                {
                    Logger.LogInfo(string.Format("QUTS REFRESH EVENT: Device - {0}, {1},  Status - {2}, Service - {3}", e.Device.Description, e.Device.DeviceHandle, e.QutsRefreshStatus.ToString(), e.Service?.ToString()));
                }
                else if (e.QutsRefreshStatus == QutsRefreshStatus.DEVICE_SERVICE_DISCONNECTED)
                {
                    Logger.LogInfo(string.Format("QUTS REFRESH EVENT: Device - {0}, {1},  Status - {2}, Service - {3}", e.Device.Description, e.Device.DeviceHandle, e.QutsRefreshStatus.ToString(), e.Service?.ToString()));
                }

                #endregion

                #region UI MemoryDump Callback

                else if (e.QutsRefreshStatus == QutsRefreshStatus.DEVICE_MEMORYDUMP_STARTED && e.Device.IsConnectedToPCAT)
                {
                    // A memory dump start on the attached device hands control to
                    // OnMemoryDumpStated.
                    Logger.LogInfo(string.Format("QUTS REFRESH EVENT: Device - {0}, {1},  Status - {2}", e.Device.Description, e.Device.DeviceHandle, e.QutsRefreshStatus.ToString()));
                    this.OnMemoryDumpStated();
                }
                else if (e.QutsRefreshStatus == QutsRefreshStatus.DEVICE_MODE_CHANGED)
                {
                    // A mode change is acted on first: a memory dump or EDL opens the matching
                    // plugin. The toolbar is then refreshed only if the device is attached to
                    // PCAT. EDL mode disables the EDL button, and Crash stays enabled only in
                    // NORMAL mode.
                    Logger.LogInfo(string.Format("QUTS REFRESH EVENT: Device - {0}, {1},  Status - {2}", e.Device.Description, e.Device.DeviceHandle, e.QutsRefreshStatus.ToString()));

                    if (e.Device.DeviceMode == DeviceMode.MEMORYDUMP)
                    {
                        this.OnMemoryDumpStated();
                    }
                    else if (e.Device.DeviceMode == DeviceMode.EDL)
                    {
                        // Must fire download
                        FirePluginClickEvent("Download");
                    }

                    if (e.Device.IsConnectedToPCAT)
                    {
                        this.LabelDeviceDescription.Text = e.Device.Description?.Trim() + " [" + e.Device.ChipName?.Trim() + "]";
                        this.LabelDeviceDescription.ForeColor = Color.Lime;
                        this.ButtonRebootDevice.Enabled = true;
                        this.ButtonEDL.Enabled = e.Device.DeviceMode == DeviceMode.EDL ? false : true;
                        this.ButtonCrashDevice.Enabled = (e.Device.DeviceMode == DeviceMode.NORMAL) ? true : false;
                    }
                }
                else if (e.QutsRefreshStatus == QutsRefreshStatus.DEVICE_MODE_DISCONNECTED)
                {
                    Logger.LogInfo(string.Format("QUTS REFRESH EVENT: Device - {0}, {1},  Status - {2}", e.Device.Description, e.Device.DeviceHandle, e.QutsRefreshStatus.ToString()));
                    if (e.Device != null)
                    {
                        // Only a device no longer attached to PCAT resets the toolbar to its
                        // disconnected look.
                        if (e.Device.IsConnectedToPCAT == false)
                        {
                            this.LabelDeviceDescription.Text = e.Device.Description?.Trim() + " [" + e.Device.ChipName?.Trim() + "]";
                            this.LabelDeviceDescription.ForeColor = Color.Orange;
                            this.ButtonRebootDevice.Enabled = false;
                            this.ButtonEDL.Enabled = false;
                            this.ButtonCrashDevice.Enabled = false;
                        }
                    }
                }

                #endregion

                #region NotProcssedStatus

                else if (e.QutsRefreshStatus == QutsRefreshStatus.DATA_AVAILABLE || e.QutsRefreshStatus == QutsRefreshStatus.FILE_TRANSFER_COMPLETED)
                {
                    // Data and file-transfer events are logged and otherwise ignored.
                    Logger.LogInfo(string.Format("QUTS REFRESH EVENT: Device - {0}, {1},  Status - {2}, Service - {3}", e.Device.Description, e.Device.DeviceHandle, e.QutsRefreshStatus.ToString(), e.Service?.ToString()));
                }

                #endregion

                #region SwitchProtocolCallback
                else if (e.QutsRefreshStatus == QutsRefreshStatus.PROTOCOL_STATE_CHANGED)
                {

                    Logger.LogInfo(string.Format("QUTS REFRESH EVENT: DeviceHandle - {0}, Device Mode - {1}  Status - {2}, " +
                        "ProtocolDescription - {3}, ProtocolType - {4}, ProtocolHandle - {5}, ProtocolState - {6}",
                        e.Device.DeviceHandle, e.Device.DeviceMode, e.QutsRefreshStatus.ToString(), e.Protocol?.Description,
                        e.Protocol?.ProtocolType, e.Protocol?.ProtocolHandle, e.Protocol?.ProtocolState));
                }
                else if (e.QutsRefreshStatus == QutsRefreshStatus.RECONNECTING_PROTOCOL)
                {

                    Logger.LogInfo("QUTS REFRESH EVENT: Device -  Status - " + e.QutsRefreshStatus.ToString());
                }
                #endregion

                #region SwitchModeCallback

                else if (e.QutsRefreshStatus == QutsRefreshStatus.SWITCHING_DEVICE_MODE && e.Device != null && e.Device.IsConnectedToPCAT)
                {
                    // While the attached device switches mode, EDL disables the EDL button and
                    // opens the Download plugin.
                    this.ButtonEDL.Enabled = e.Device.DeviceMode == DeviceMode.EDL ? false : true;

                    if (e.Device.DeviceMode == DeviceMode.EDL)
                    {
                        // Must fire download
                        FirePluginClickEvent("Download");
                    }
                }
                #endregion

                else
                {
                    // Every other status is logged with the device's description and handle.
                    Logger.LogInfo(string.Format("QUTS REFRESH EVENT: Device - {0}, {1},  Status - {2}", e.Device.Description, e.Device.DeviceHandle, e.QutsRefreshStatus.ToString()));
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, "Exception in OnQutsEvent");
            }
        }

        /// <summary>
        /// Adds the button or buttons for one plugin. Plugins without a FeatureID are skipped with
        /// no message. A licensed plugin gets a plain button, or, when Metadata.Options is set, a
        /// dropdown whose header collapses the list and whose options open the plugin. A failed
        /// license check is logged and reported in the activity log.
        /// </summary>
        private void CreatePluginOption(Lazy<IPluginModule, IMetadata> plugin)
        {
            if (plugin.Metadata?.FeatureID?.Length > 0)
            {
                // Checks the plugin's FeatureID with the license manager using a fixed host ID
                // string; only LimeReturnCode.SUCCESS adds a button.
                LimeReturnCode err = Talvavan.CommonUtils.LicenseManager.CheckLicense("LICENSE-HOST-ID-PLACEHOLDER", plugin.Metadata.FeatureID);
                if (err == LimeReturnCode.SUCCESS)
                {
                    Logger.LogDebug("PCAT AddOn Component - " + plugin.Metadata.PluginName + ", License Response code - " + err.ToString());

                    //Options Can be null or non-null
                    if (!string.IsNullOrWhiteSpace(plugin.Metadata.Options))
                    {
                        dropDownButton = new SplitContainer();
                        dropDownButton.Dock = DockStyle.Top;
                        dropDownButton.IsSplitterFixed = true;
                        dropDownButton.Name = plugin.Metadata.PluginName;
                        dropDownButton.Orientation = Orientation.Horizontal;
                        pluginButton = CreatePluginButton(plugin.Metadata.PluginName);
                        pluginButton.Dock = DockStyle.Fill;
                        pluginButton.Image = global::PCATApp.Properties.Resources.arrow_down_sm_fff;
                        // A dropdown header toggles its option list and does not open a plugin, so
                        // the click handler added by CreatePluginButton is swapped for
                        // CollapseDropdownButton.
                        pluginButton.Click -= PluginButtonClickController;
                        pluginButton.Click += this.CollapseDropdownButton;
                        dropDownButton.Panel1.Controls.Add(pluginButton);
                        dropDownButton.Panel1MinSize = 0;

                        // Options is a comma-separated list; its entries are sorted, blank ones
                        // are skipped and each is trimmed before it becomes a button.
                        foreach (string option in plugin.Metadata.Options.Split(',').OrderBy(x => x).ToList())
                        {
                            if (!string.IsNullOrWhiteSpace(option))
                            {
                                pluginButton = CreatePluginButton(option.Trim());
                                pluginButton.Dock = DockStyle.Top;
                                pluginButton.FontType = QcomFontType.NORMAL;
                                pluginButton.Image = global::PCATApp.Properties.Resources.code_85898b;
                                // Tag carries the parent plugin name. PluginButtonClickController
                                // loads the plugin by Tag and uses a non-null Tag to place the
                                // slider relative to the dropdown.
                                pluginButton.Tag = plugin.Metadata.PluginName;
                                dropDownButton.Panel2.Controls.Add(pluginButton);
                            }
                        }

                        dropDownButton.Panel2MinSize = 0;
                        // The expanded height is stored in Tag for CollapseDropdownButton: 26
                        // pixels per row for the header and each comma-separated entry, plus 4.
                        // For example, "Read,Write" gives (2 + 1) * 26 + 4 = 82. SplitterDistance
                        // 26 keeps the header row 26 pixels tall.
                        dropDownButton.Tag = (plugin.Metadata.Options.Split(',').Count() + 1) * 26 + 4;
                        dropDownButton.Size = new Size(244, (int)dropDownButton.Tag);
                        dropDownButton.SplitterDistance = 26;
                        dropDownButton.SplitterWidth = 1;
                        dropDownButton.TabIndex = 1;
                        this.PanelPlugins.Controls.Add(dropDownButton);
                    }
                    else
                    {
                        this.PanelPlugins.Controls.Add(this.CreatePluginButton(plugin.Metadata.PluginName));
                    }
                }
                else
                {
                    Logger.LogError("PCAT AddOn Component - " + plugin.Metadata.PluginName + ", License Response code - " + err.ToString());
                    this.ActivityLog("PCAT AddOn Component - " + plugin.Metadata.PluginName + ", License Response code - " + err.ToString(), "ERROR");
                }
            }
        }
        /// <summary>
        /// Makes a 244x26 flat, left-aligned QcButton with the given text and
        /// PluginButtonClickController as its click handler; it also stores the new button in the
        /// pluginButton field.
        /// </summary>
        private QcButton CreatePluginButton(string buttonName)
        {
            this.pluginButton = new QcButton();
            this.pluginButton.Dock = DockStyle.Top;
            this.pluginButton.FlatAppearance.BorderSize = 0;
            this.pluginButton.FlatStyle = FlatStyle.Flat;
            this.pluginButton.ForeColor = Color.White;
            this.pluginButton.Image = global::PCATApp.Properties.Resources.code_fff;
            this.pluginButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.pluginButton.Size = new Size(244, 26);
            this.pluginButton.Text = buttonName;
            this.pluginButton.TextAlign = ContentAlignment.MiddleLeft;
            this.pluginButton.UseVisualStyleBackColor = false;
            this.pluginButton.Click += new EventHandler(this.PluginButtonClickController);
            return this.pluginButton;
        }

        /// <summary>
        /// Opens the plugin for a clicked button on the UI thread. It removes the previous plugin
        /// control, moves the orange slider beside the button, hides device selection, loads the
        /// control through pluginController and docks it in the upper pane. It then raises
        /// FirePluginClick with the button text and the connected device. If no control comes back,
        /// the failure goes to the activity log and the pane stays empty.
        /// </summary>
        private void PluginButtonClickController(object sender, EventArgs e)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        PluginButtonClickController(sender, e);
                    }));
                    return;
                }

                if (this.pluginCtrlForm != null && this.splitContainerPlugin.Panel1.Controls.Contains(this.pluginCtrlForm))
                {
                    this.splitContainerPlugin.Panel1.Controls.Remove(this.pluginCtrlForm);
                }

                var pluginButton = sender as Button;
                // A top-level button (Tag null) uses its own Y. An option button's Y is inside
                // Panel2, so the dropdown's Y and Panel2's offset are added; the slider height 25
                // plus 2 equals that 27-pixel offset, the 26-pixel header plus the 1-pixel
                // splitter. Example: a dropdown at Y 52 with an option at Y 26 puts the slider at
                // 52 + 25 + 26 + 2 = 105.
                this.PanelInnerSlider.Location = new Point(this.PanelInnerSlider.Location.X, pluginButton.Tag == null ? pluginButton.Bounds.Y :
                    pluginButton.Parent.Parent.Bounds.Y + PanelInnerSlider.Height + pluginButton.Bounds.Y + 2);

                Logger.LogDebug("Opening Plugin - " + pluginButton.Text);

                this.LabelPluginViewer.Text = "         " + pluginButton.Text;
                this.deviceSelectionCtrl.Visible = false;

                // An option loads its parent plugin through Tag; a top-level button loads by its
                // text.
                this.pluginCtrlForm =
                    this.GetPluginControl<IPluginModule>(pluginButton.Tag?.ToString()??pluginButton.Text);

                if (this.pluginCtrlForm == null)
                {
                    this.ActivityLog("Failed to open plugin - " + pluginButton.Text, "ERROR");
                    return;
                }
                this.pluginCtrlForm.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                this.pluginCtrlForm.Dock = DockStyle.Fill;

                this.splitContainerPlugin.Panel1.Controls.Add(this.pluginCtrlForm);
                this.pluginCtrlForm.BringToFront();
                this.pluginCtrlForm.Visible = true;
                this.ActivePluginName = pluginButton.Text;
                // For an option button both ActivePluginName and the text passed to listeners are
                // the option name, not the plugin name.
                DeviceCallbackServices.FirePluginClick?.Invoke(pluginButton.Text, DeviceManagerService.GetConnectedDevice());
            }
            catch (Exception ex)
            {
                // Any failure while opening is only logged; the previous plugin control has
                // already been removed by then.
                Logger.LogException(ex);

            }
        }

        /// <summary>
        /// Returns the first control that LoadPlugin yields for the name, or null when it yields
        /// none or the first is not a UserControl; T does not affect the lookup.
        /// </summary>
        public UserControl GetPluginControl<T>(string pluginName)
        {
            return pluginController.LoadPlugin(this, pluginName).FirstOrDefault() as UserControl;
        }

        /// <summary>
        /// Header click of a dropdown. It either expands to the height stored in Tag and shows a
        /// down arrow, or collapses to the 26-pixel header and shows a right arrow.
        /// SplitterDistance is set again after each resize to keep the header 26 pixels tall.
        /// </summary>
        private void CollapseDropdownButton(object sender, EventArgs e)
        {
            var pluginButton = sender as Button;

            if (pluginButton != null)
            {
                var CurrentSplitContainer = pluginButton.Parent.Parent as SplitContainer;
                if (CurrentSplitContainer != null)
                {
                    if (CurrentSplitContainer.Panel2Collapsed)
                    {
                        pluginButton.Image = global::PCATApp.Properties.Resources.arrow_down_sm_fff;
                        CurrentSplitContainer.Panel2Collapsed = false;
                        CurrentSplitContainer.Size = new Size(CurrentSplitContainer.Width, (int)CurrentSplitContainer.Tag);
                        CurrentSplitContainer.SplitterDistance = 26;
                    }
                    else
                    {
                        pluginButton.Image = global::PCATApp.Properties.Resources.arrow_right_sm_fff;
                        CurrentSplitContainer.Panel2Collapsed = true;
                        CurrentSplitContainer.Size = new Size(CurrentSplitContainer.Width, 26);
                        CurrentSplitContainer.SplitterDistance = 26;
                    }
                }
            }
        }

        /// <summary>
        /// Toggles the activity log pane; the View menu also calls it, passing null arguments.
        /// </summary>
        private void ButtonALClose_Click(object sender, EventArgs e)
        {
            if (this.splitContainerPlugin.Panel2Collapsed)
            {
                this.splitContainerPlugin.Panel2Collapsed = false;
            }
            else
            {
                this.splitContainerPlugin.Panel2Collapsed = true;
            }
        }

        /// <summary>
        /// Appends one colored, timestamped line to the activity log box and, when logToFile is
        /// true, also writes it to the debug log with a "[UI]" prefix. Off the UI thread it queues
        /// ActivityLog through BeginInvoke and returns at once.
        /// </summary>
        public void ActivityLogg(string msg, string msgType, bool logToFile)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    ActivityLog(msg, msgType, logToFile);
                }));
                return;
            }

            try
            {
                if (logToFile)
                {
                    Logger.LogInfo("[UI] " + msgType + " - " + msg);
                }

                // When the box would pass MaxLength, its text is saved as plain text to a file in
                // ActivityLogFolder named with the time and process ID. The box is then cleared,
                // and a notice with the file path is put in front of the new message.
                if (this.ActivityLogger.MaxLength < (this.ActivityLogger.Text.Length + msg.Length + FIX_FORMAT_LEN))
                {
                    string logFile = "ActivityLog.";
                    logFile += DateTime.Now.ToString("yyyyddMM-HHmmss.");
                    logFile += string.Format("PCATApp_{0}.log", System.Diagnostics.Process.GetCurrentProcess().Id);
                    logFile = Path.Combine(Constants.ActivityLogFolder, logFile);
                    this.ActivityLogger.SaveFile(logFile, RichTextBoxStreamType.PlainText);
                    this.ActivityLogger.Clear();
                    logFile = string.Format("Exceeds maximum length limit of {0} characters, Saved older logs at - {1}\n",
                        this.ActivityLogger.MaxLength, logFile);
                    msg = logFile + msg;
                }

                this.ActivityLogger.SelectionLength = 0;
                // STATUS and any unknown type are white, ERROR is orange, WARNING is yellow and
                // DEBUG is dark gray.
                this.ActivityLogger.SelectionColor = msgType == "STATUS" ? Color.White : msgType == "ERROR" ? Color.Orange :
                    msgType == "WARNING" ? Color.Yellow : msgType == "DEBUG" ? Color.DarkGray : Color.White;

                this.ActivityLogger.SelectionBackColor = this.ActivityLogger.SelectionBackColor;
                this.ActivityLogger.SelectionColor = this.ActivityLogger.SelectionColor;
                this.ActivityLogger.SelectionFont = new Font("Consolas", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
                // Columns: the 22-character timestamp padded to 25, the type padded to 10, then
                // the message. A STATUS line therefore has 3 spaces after the time and 4 after
                // "STATUS".
                var strMessage = String.Format("{0,-25}{1,-10}{2,0}",
                    DateTime.Now.ToString("MMM dd, yyyy  HH:mm:ss"),
                    msgType, msg) + "\n";
                this.ActivityLogger.AppendText(strMessage);
                this.ActivityLogger.ScrollToCaret();
            }
            catch (Exception ex)
            {

                // An out-of-memory failure clears the whole box before the exception is logged;
                // other exceptions are only logged.
                if (ex is OutOfMemoryException)
                {
                    this.ActivityLogger.Clear();
                }

                Logger.LogException(ex);
            }
        }

        public CliManagerInterface GetCliManagerInstance()
        {
            return this.cliManager;
        }

        /// <summary>
        /// Saves the whole log box as plain text to the chosen .log file; cancelling the dialog or
        /// choosing an empty name saves nothing.
        /// </summary>
        private void ButtonSaveLogs_Click(object sender, EventArgs e)
        {
            string strFileName = string.Empty; 
            using (var fileDlg = new SaveFileDialog())
            {
                
                fileDlg.InitialDirectory = @"C:\";
                fileDlg.Title = "Save As...";
                fileDlg.Filter = "Activity Logs (*.log)|*.log";
                fileDlg.DefaultExt = "*.log";
                if (fileDlg.ShowDialog() == DialogResult.OK)
                {
                    strFileName = fileDlg.FileName;
                    if (!string.IsNullOrEmpty(strFileName))
                    {
                        this.ActivityLogger.SaveFile(strFileName, RichTextBoxStreamType.PlainText);
                    }
                }
            }            
        }

        private void ButtonClearLogs_Click(object sender, EventArgs e)
        {
            this.ActivityLogger.Clear();
        }

        /// <summary>
        /// Opens the View menu just below its button, overlapping the button by one pixel.
        /// </summary>
        private void ButtonView_Click(object sender, EventArgs e)
        {
            this.MenuStripView.Show(this.ButtonView,new Point(0,ButtonView.Height - 1));
        }

        /// <summary>
        /// Toggles the check image on an "Activity Log" item together with the log pane; other
        /// items are ignored.
        /// </summary>
        private void MenuStripTitlebar_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(e.ClickedItem.Text) == false && e.ClickedItem.Text.Equals("Activity Log", StringComparison.InvariantCultureIgnoreCase))
            {
                if (e.ClickedItem.Image == null) e.ClickedItem.Image = global::PCATApp.Properties.Resources.file_check_515151;
                else e.ClickedItem.Image = null;
                this.ButtonALClose_Click(null, null);
                return;
            }
        }

        /// <summary>
        /// Runs for every close, including those started by this form's own code. A close that is
        /// not cancelled calls Program.OnProcessExit after the switch, so reasons without a case,
        /// such as USER_CANCELLED or ODL_AND_OTHER_ERRORS, exit without a prompt.
        /// </summary>
        private void PCATAppForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            QcDialogWindow.MessageBoxButtons buttons = QcDialogWindow.MessageBoxButtons.OKCANCEL;
            string headerMessage = "Warning";

            Logger.LogDebug(String.Format("Closing Product Configuration Assistant Tool. FormCloseReason = {0}, PCATCloseReason = {1}",
                e.CloseReason, this.closeReason));

            // The closeReason decides the prompt. AUTO_CRASH_COLLECTION_COMPLETED always cancels
            // the close. The device and protocol error dialogs cancel unless they return OK. A
            // declined QUTS close request resets the reason to NORMAL_CLOSE so the next close asks
            // normally.
            switch (this.closeReason)
            {
                case Talvavan.CommonUtils.StartCloseReason.AUTO_CRASH_COLLECTION_COMPLETED:
                    e.Cancel = true;
                    return;
                case Talvavan.CommonUtils.StartCloseReason.NORMAL_CLOSE:

                    // In auto crash collection with the flag set, the prompt warns that collection
                    // is active; otherwise the normal shutdown prompt is shown.
                    if (this.cliManager.executionMode == ExecutionMode.AUTO_CRASH_COLLECTION &&
                        this.cliManager.commandLineArguments.AutoCrashCollection)
                    {
                        if (QcDialogWindow.ShowDialog(headerMessage, "Auto memory dump collection enabled, are you sure you want to close PCATApp Tool?",
                            buttons) != DialogResult.OK)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    else if (QcDialogWindow.ShowDialog(headerMessage, "Are you sure you want to shutdown PCATApp?", buttons) != DialogResult.OK)
                    {
                        e.Cancel = true;
                        return;
                    }

                    break;

                // Shows the missing device handle in hex in an OK-only dialog.
                case Talvavan.CommonUtils.StartCloseReason.DEVICE_NOT_FOUND:
                    if (QcDialogWindow.ShowDialog("Error", string.Format("Device handle - " +
                        Utils.DecimalToHex(this.cliManager.commandLineArguments.DeviceHandle) + " not found. Please verify the device in QUTSStatus"),
                        QcDialogWindow.MessageBoxButtons.OK) != DialogResult.OK)
                    {
                        e.Cancel = true;
                        return;
                    }

                    break;

                case StartCloseReason.PROTOCOL_NOT_FOUND:
                    if (QcDialogWindow.ShowDialog("Error", String.Format("PCATApp doesn't recognize the chipset. Please verify protocol handle - " +
                       Utils.DecimalToHex(this.cliManager.commandLineArguments.ProtocolHandle) + " in QUTSStatus")
                       , QcDialogWindow.MessageBoxButtons.OK) != DialogResult.OK)
                    {
                        e.Cancel = true;
                        return;
                    }
                    break;

                case StartCloseReason.QUTS_CLIENT_CLOSE_REQUEST:
                    if (QcDialogWindow.ShowDialog("Warning", String.Format("PCAT received client close request from the QUTS.\n\n" +
                        "Are you sure you want to shutdown PCATApp?")
                       , QcDialogWindow.MessageBoxButtons.OKCANCEL) == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                        this.closeReason = StartCloseReason.NORMAL_CLOSE;
                        return;
                    }
                    break;
            }

            // Call application exit routine here
            Program.OnProcessExit();
        }

        /// <summary>
        /// Brings the device selection panel back over the plugin area; the current plugin control
        /// stays loaded behind it.
        /// </summary>
        private void ButtonConnectDevice_Click(object sender, EventArgs e)
        {
            this.deviceSelectionCtrl.BringToFront();
            this.deviceSelectionCtrl.Visible = true;
        }

        private void ButtonHelp_Click(object sender, EventArgs e)
        {
            // The offset uses ButtonView's height; every title bar button is 25 pixels tall.
            this.MenuStripHelp.Show(this.ButtonHelp, new Point(0, ButtonView.Height - 1));
        }

        private void ButtonSettings_Click(object sender, EventArgs e)
        {
            this.MenuStripSettings.Show(this.ButtonSettings, new Point(0, ButtonSettings.Height - 1));
        }

        /// <summary>
        /// Toggles the navigation pane between 38 and 250 pixels wide; from the designer's 210, the
        /// first click narrows it to 38.
        /// </summary>
        private void ButtonHome_Click(object sender, EventArgs e)
        {
            if (this.NavigationPanel.SplitterDistance == 38)
            {
                this.NavigationPanel.SplitterDistance = 250;
            }
            else
            {
                this.NavigationPanel.SplitterDistance = 38;
            }
        }

        /// <summary>
        /// Shared ItemClicked handler for the View, Help and Settings strips; it dispatches on the
        /// clicked item's text. Send Feedback opens its dialog and then falls through the remaining
        /// checks, none of which match its text.
        /// </summary>
        private void OnMenuStripItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem == null || (e.ClickedItem != null && string.IsNullOrWhiteSpace(e.ClickedItem.Text))) return;

            var menu = e.ClickedItem.Text;
            if (menu == "Send Feedback")
            {
                var sendFeedback = new global::PCATApp.GuiControls.SendFeedback(this);
                sendFeedback.ShowDialog(this);
            }

            if (e.ClickedItem.Text.Equals("Activity Log Window", StringComparison.InvariantCultureIgnoreCase))
            {
                this.ButtonALClose_Click(null, null);
                return;
            }

            if (e.ClickedItem.Text.Equals("Open PCATApp Logs", StringComparison.InvariantCultureIgnoreCase))
            {
                // Process.Start on a folder path opens it in the shell's file browser.
                Process.Start(Constants.PcatDebugLogsFolder());
                return;
            }

            if (e.ClickedItem.Text.Equals("Open Functional Logs", StringComparison.InvariantCultureIgnoreCase))
            {
                Process.Start(Constants.FunctionalLogPath());
                return;
            }

            if (e.ClickedItem.Text.Equals("About PCATApp", StringComparison.InvariantCultureIgnoreCase))
            {
                var frmAbout = new About();
                frmAbout.StartPosition = FormStartPosition.CenterParent;
                frmAbout.ShowDialog(this);
                return;
            }

            // Functional Logging opens the Settings dialog created in the constructor.
            if (e.ClickedItem.Text.Equals("Functional Logging", StringComparison.InvariantCultureIgnoreCase))
            {
                if (this.Settings != null)
                {
                    this.Settings.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Asks for confirmation, then resets the connected device through Utils.ExecuteAsTaskAsync
        /// with the lock flag set. A device in MEMORYDUMP or EDL is reset through the image
        /// management service, and any other mode through the device manager. The finally block
        /// re-enables the button on every exit, including the cancel path.
        /// </summary>
        private async void RebootDevice(object sender, EventArgs e)
        {
            try
            {
                QcDialogWindow.MessageBoxButtons buttons = QcDialogWindow.MessageBoxButtons.OKCANCEL;
                string headerMessage = "Reboot";
                if (QcDialogWindow.ShowDialog(headerMessage, "Device is about to reboot. Are you sure you want to continue?", buttons) == DialogResult.Cancel)
                {
                    return;
                }

                this.ButtonRebootDevice.Enabled = false;
                QutsDevice device = DeviceManagerService.GetConnectedDevice();

                if (device != null)
                {
                    this.ActivityLog(string.Format("Rebooting device - {0}, DeviceMode - {1}", device.Description, device.DeviceMode), "STATUS", false);

                    bool isSuccess = false;

                    if (device.DeviceMode == DeviceMode.MEMORYDUMP || device.DeviceMode == DeviceMode.EDL)
                    {
                        isSuccess = await Utils.ExecuteAsTaskAsync(() =>
                            ImgManagementService.ResetDevice(device,
                            ResetDeviceJobCommand.NORMAL_RESET), isLockObtainRequired: true);
                    }
                    else
                    {
                        isSuccess = await Utils.ExecuteAsTaskAsync(() =>
                            DeviceManagerService.RebootDevice(device,
                            ResetDeviceJobCommand.NORMAL_RESET), isLockObtainRequired: true);
                    }

                    if (!isSuccess)
                    {
                        ActivityLog("Failed to reboot the device - " + device?.Description, "ERROR", false);
                    }
                }
                else
                {
                    ActivityLog("Device state: DISCONNECTED, not rebooting the device", "WARNING", false);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, "Failed to reboot the device");
            }
            finally
            {
                this.ButtonRebootDevice.Enabled = true;
            }
        }

        /// <summary>
        /// Forces the connected device into EDL without asking for confirmation. The button is
        /// disabled while the task runs and re-enabled in finally, and the failure message uses
        /// ImgManagementService.Response.ErrorString.
        /// </summary>
        private async void ForceDeviceToEDL(object sender, EventArgs e)
        {
            try
            {
                this.ButtonEDL.Enabled = false;
                var device = DeviceManagerService.GetConnectedDevice();
                if (device != null)
                {
                    if (await Utils.ExecuteAsTaskAsync(() => ImgManagementService.ForceToEdl(device), isLockObtainRequired: true))
                    {
                        this.ActivityLog("Successfully forced the device - " + device.Description + " to EDL mode", "STATUS", false);
                    }
                    else
                    {
                        this.ActivityLog("Failed to force the device - " + device.Description + " to EDL mode, Error - " + ImgManagementService.Response.ErrorString, "ERROR", false);
                    }
                }
                else
                {
                    this.ActivityLog("Device state: DISCONNECTED, not forcing device to EDL mode", "WARNING", false);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            finally
            {
                this.ButtonEDL.Enabled = true;
            }
        }

        /// <summary>
        /// Asks for confirmation, refuses a device already in MEMORYDUMP or EDL, sends a forced
        /// crash through the diag service, then waits for the device to report MEMORYDUMP. The
        /// button is re-enabled in finally, including after the early returns.
        /// </summary>
        private async void ButtonCrashDevice_Click(object sender, EventArgs e)
        {
            try
            {
                var buttons = QcDialogWindow.MessageBoxButtons.OKCANCEL;
                var headerMessage = "Crash";

                if (QcDialogWindow.ShowDialog(headerMessage, "Device is about to crash. Are you sure you want to continue?", buttons) == DialogResult.Cancel)
                {
                    return;
                }

                this.ButtonCrashDevice.Enabled = false;
                var device = DeviceManagerService.GetConnectedDevice();
                if (device != null)
                {
                    if (device.DeviceMode == DeviceMode.MEMORYDUMP || device.DeviceMode == DeviceMode.EDL)
                    {
                        this.ActivityLog(string.Format("Device - {0}, DeviceMode - {1}, not crashing the device", device.Description, device.DeviceMode), "ERROR", false);
                        return;
                    }

                    bool crashStatus = false;
                    if (device.IsFusion && (device.GetDeviceType() == DeviceTypes.MDM || device.GetDeviceType() == DeviceTypes.INTEGRATED_MDM))
                    {
                        crashStatus = await Utils.ExecuteAsTaskAsync(() => DiagService.ForceCrash(device,
                        (byte)ForceCrashType.MSM, (byte)ForceCrashType.MSM), isLockObtainRequired: true);
                    }
                    else
                    {
                        crashStatus = await Utils.ExecuteAsTaskAsync(() => DiagService.ForceCrash(device,
                        (byte)ForceCrashType.MSM, (byte)ForceCrashType.MSM), isLockObtainRequired: true);
                    }

                    if (crashStatus)
                    {
                        this.ActivityLog("Successfully crashed the device - " + device.Description + ":[" + device.ChipName + "], waiting for the device to enter crash state", "STATUS", false);
                        // After a successful crash command, this waits up to 90 seconds for the
                        // device to report MEMORYDUMP.
                        if (await Utils.ExecuteAsTaskAsync(() => DeviceManagerService.WaitForDeviceMode(device, DeviceMode.MEMORYDUMP, msTimeout: 90 * 1000)) == false)
                        {
                            this.ActivityLog("Even after 90 seconds, device - " + device.Description + ":[" + device.ChipName + "], not found in crash", "ERROR", false);
                        }
                    }
                    else
                    {
                        this.ActivityLog("Failed to crash the device - " + device.Description + ":[" + device.ChipName + "], Error - " + DiagService.ErrorString, "ERROR", false);
                    }
                }
                else
                {
                    this.ActivityLog("Device state: DISCONNECTED, not crashing the device", "WARNING", false);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            finally
            {
                this.ButtonCrashDevice.Enabled = true;
            }
        }

        /// <summary>
        /// Runs DisposeQutsClient behind a progress dialog titled "Exit PCATApp".
        /// </summary>
        internal static void DisposePcatClient()
        {
            QcomProgressBar.ExecuteWithQProgressBar(() => DisposeQutsClient(), "Exit PCATApp", "Disposing PCAT Quts client, Please wait for a moment...");
        }

        /// <summary>
        /// Static teardown that uses the services stored in Load, and does nothing if Load never
        /// set DeviceManagerService. In order it announces RECONNECTING_PROTOCOL, disconnects the
        /// connected device, destroys the image management and ADB services on each device that has
        /// them, disposes the QUTS client and stops the monitor. It returns true in every case.
        /// </summary>
        internal static bool DisposeQutsClient()
        {
            if (DeviceManagerService != null)
            {
                // The event carries an empty QutsDevice in common configuration and no device
                // otherwise.
                DeviceManagerService.TriggerQutsEvent(QutsRefreshStatus.RECONNECTING_PROTOCOL,
                  new QutsEventArgs( ConfigManager.IsCommonConfig ? new QutsDevice():null, QutsRefreshStatus.RECONNECTING_PROTOCOL,
                  null, null));
                if (DeviceManagerService.GetConnectedDevice() != null)
                {
                    DeviceManagerService.DisconnectDevice(DeviceManagerService.GetConnectedDevice());
                }
                DeviceManagerInterface.DeviceManagerInterface.Devices.ToList().ForEach(x => { if (x.IsServiceInitialized("Image Management Service")) ImgManagementService.DestroyService(x); });
                DeviceManagerInterface.DeviceManagerInterface.Devices.ToList().ForEach(x => { if (x.IsServiceInitialized("ADB Service")) AdbService.DestroyAdbService(x); });
                DeviceManagerService.DisposeQutsClient();
                AxiomMonitor.StopMonitor();
            }

            return true;
        }

        /// <summary>
        /// Logging entry point used throughout the form. The default type is STATUS, and the line
        /// also goes to the debug log unless logToFile is false.
        /// </summary>
        public void ActivityLog(string Msg, string MsgType = "STATUS", bool logToFile = true)
        {
            ActivityLogg(Msg, MsgType, logToFile);
        }

        public string GetActivePluginName()
        {
            return this.ActivePluginName;
        }

        private void OpenSettings(object sender, EventArgs e)
        {
            if (this.Settings != null)
            {
                this.Settings.ShowDialog(this);
            }
        }

        /// <summary>
        /// Runs when QUTS asks the client to close. It logs the reason, sets
        /// QUTS_CLIENT_CLOSE_REQUEST and closes, so FormClosing asks the user; if they cancel, the
        /// reason goes back to NORMAL_CLOSE.
        /// </summary>
        private void OnClientCloseRequest(string closeReasonResponse)
        {
            this.ActivityLog("PCAT received client close request from the QUTS, reason - " + closeReasonResponse, "WARNING");
            this.closeReason = Talvavan.CommonUtils.StartCloseReason.QUTS_CLIENT_CLOSE_REQUEST;
            this.Close();
        }

        private void PCATAppForm_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the static ParentSize of the dialog and progress bar classes equal to this
            // form's size after every resize; LocationChanged does the same for position.
            QcDialogWindow.ParentSize = this.Size;
            QcomProgressBar.ParentSize = this.Size;
        }

        private void PCATAppForm_LocationChanged(object sender, EventArgs e)
        {
            QcDialogWindow.ParentLocation = this.Location;
            QcomProgressBar.ParentLocation = this.Location;
        }

        /// <summary>
        /// Switches between the Common and Device Based configurations. An item that is already
        /// checked only logs a warning. Otherwise, after confirmation, it raises
        /// ACTIVE_CONNECTION_RESET_CALLBACK for the old configuration, flips the checks, waits 5
        /// seconds behind a progress bar, stores the choice in ConfigManager.IsCommonConfig and
        /// raises ACTIVE_CONNECTION_SET_CALLBACK for the new one.
        /// </summary>
        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem item = (ToolStripMenuItem)sender;

                if (item == null)
                {
                    return;
                }

                if (item.Checked)
                {
                    this.ActivityLog("Already selected config to \"" + item.Text + "\"", "WARNING");
                    return;
                }

                if (QcDialogWindow.ShowDialog("Warning", "Are you sure you want to change application configuration to \"" + item.Text + "\" mode?", QcDialogWindow.MessageBoxButtons.OKCANCEL) != DialogResult.OK)
                {
                    return;
                }

                // The device argument is chosen before the checks flip, so it follows the
                // configuration being left: an empty QutsDevice when leaving Common, the connected
                // device when leaving Device Based.
                DeviceManagerService.TriggerQutsEvent(QutsRefreshStatus.ACTIVE_CONNECTION_RESET_CALLBACK,
                 new QutsEventArgs(this.ItemConfigurationCommon.Checked ? new QutsDevice() : DeviceManagerService.GetConnectedDevice(), QutsRefreshStatus.ACTIVE_CONNECTION_RESET_CALLBACK,
                 null, null));

                if (item.Text.Equals(this.ItemConfigurationCommon.Text, StringComparison.InvariantCultureIgnoreCase))
                {
                    this.ItemConfigurationCommon.Checked = true;
                    this.ItemConfigurationDeviceBased.Checked = !this.ItemConfigurationCommon.Checked;
                }
                else if (item.Text.Equals(this.ItemConfigurationDeviceBased.Text, StringComparison.InvariantCultureIgnoreCase))
                {
                    this.ItemConfigurationDeviceBased.Checked = true;
                    this.ItemConfigurationCommon.Checked = !this.ItemConfigurationDeviceBased.Checked;
                }

                this.ActivityLog("Reflecting application configuration to \"" + item.Text + "\" mode, please wait...!!!", "WARNING");
                
                // The 5000 ms sleep runs under ExecuteWithQProgressBar; Sleep returns true so it
                // can be passed there the same way DisposeQutsClient is.
                QcomProgressBar.ExecuteWithQProgressBar(() => this.Sleep(5000), "Save", "Saving application configuration, please wait...!!!");                
                
                ConfigManager.IsCommonConfig = this.ItemConfigurationCommon.Checked;

                // This argument is chosen after the flip: switching to Common sends an empty
                // QutsDevice, and switching to Device Based sends the connected device.
                DeviceManagerService.TriggerQutsEvent(QutsRefreshStatus.ACTIVE_CONNECTION_SET_CALLBACK,
                 new QutsEventArgs(this.ItemConfigurationCommon.Checked ? new QutsDevice() : DeviceManagerService.GetConnectedDevice(), QutsRefreshStatus.ACTIVE_CONNECTION_SET_CALLBACK,
                 null, null));

                this.ActivityLog("Application configuration has been changed to \"" + item.Text + "\" mode", "WARNING");
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private bool Sleep(int timeMs)
        {
            Thread.Sleep(timeMs);
            return true;
        }
    }
}
