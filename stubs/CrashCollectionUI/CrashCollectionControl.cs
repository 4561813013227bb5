// Stand-in add-on for the program to host: a panel exported to MEF as the "Crash Collection"
// add-on. The real add-on collects memory dumps; this one only shows that it was opened.
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using Talvavan.IAddOns;

namespace CrashCollectionUI
{
    [Export(typeof(IPluginModule))]
    [ExportMetadata("PluginName", "Crash Collection")]
    [ExportMetadata("FeatureID", "77a76af5-c74f-11e8-86c5-02d1be17a85f")]
    public class CrashCollectionControl : UserControl, IPluginModule
    {
        public CrashCollectionControl()
        {
            Controls.Add(new Label { Text = "Crash Collection (stand-in add-on)", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
        }

        private IHostController host;

        public void Initialize(IHostController host)
        {
            this.host = host;
            this.host.ActivityLog("Crash Collection add-on initialized", "STATUS", true);
        }
    }
}
