/*
 * Starts the main window and checks what shows at once: title with process id, host name and
 * version labels, the licence refusal for the add-on in the activity log, an empty plugin panel
 * and the device grid.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Talvavan.PCATApp;
using Xunit;

namespace PCATApp.Tests
{
    public class StartTests : FormTest
    {
        [Fact]
        public void StartShowsTheWindowTheAddOnRefusalAndTheDevices()
        {
            PCATAppForm form = StartForm();

            Assert.EndsWith($"[PID: {Process.GetCurrentProcess().Id}]", Label(form, "LabelTitle"));
            Assert.Equal(Environment.MachineName, Label(form, "LabelHostName"));
            Assert.Equal("PCAT v 1.0.0", Label(form, "LabelVersion"));
            Assert.Contains("ERROR     PCAT AddOn Component - Crash Collection, License Response code - LICENSE_NOT_FOUND", ActivityText(form));
            Assert.Empty(Field<System.Windows.Forms.Control>(form, "PanelPlugins").Controls);
            // The second cell of each grid row holds the device name.
            Assert.Equal(new[] { "Fusion Reference Device", "Plain Reference Device" }, Grid(form).Rows.Cast<System.Windows.Forms.DataGridViewRow>().Select(r => (string)r.Cells[1].Value));
        }
    }
}
