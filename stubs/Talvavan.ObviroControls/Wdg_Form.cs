// Stand-in for the maker's newer control set Talvavan.ObviroControls: the DIAG-access retry
// dialog, written from the program's calls. The user's choice ends in DevStatusMessage.Status.
using System.Drawing;
using System.Windows.Forms;
using Talvavan.CommonUtils;

namespace Talvavan.ObviroControls
{
    public static class QutsDiagRetryOptions
    {
        public enum DiagRetryOption
        {
            RETRYDIAGACCESS,
            RETRYDIAGACCESSNOW
        }

        /// <summary>
        /// What the user is asked.
        /// </summary>
        public static class UserOptions
        {
            public const DiagRetryOption RETRYDIAGACCESS = DiagRetryOption.RETRYDIAGACCESS;
        }

        /// <summary>
        /// What the user chose.
        /// </summary>
        public static class RetryOptions
        {
            public const DiagRetryOption RETRYDIAGACCESSNOW = DiagRetryOption.RETRYDIAGACCESSNOW;
        }
    }

    public class DevStatusMessage
    {
        public QutsDevice DeviceDetails { get; set; }
        public QutsDiagRetryOptions.DiagRetryOption Status { get; set; }
    }

    public class Wdg_Mdl
    {
        public DevStatusMessage DevStatusMessage { get; } = new DevStatusMessage();
    }

    /// <summary>
    /// RETRY NOW sets the status to RETRYDIAGACCESSNOW; CANCEL leaves it.
    /// </summary>
    public class Wdg_Form : Form
    {
        public Wdg_Form(Wdg_Mdl wdgMdl)
        {
            WdgMdl = wdgMdl;
            Text = "DIAG access pending";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(400, 130);
            var retry = new QcButton { Text = "RETRY NOW", QcBackColor = ObviroColor.ObviroColorEnums.Blue, Location = new Point(190, 90), Size = new Size(95, 27) };
            var cancel = new QcButton { Text = "CANCEL", QcBackColor = ObviroColor.ObviroColorEnums.Blue, Location = new Point(295, 90), Size = new Size(95, 27) };
            cancel.Click += (sender, e) => Close();
            retry.Click += (sender, e) =>
            {
                WdgMdl.DevStatusMessage.Status = QutsDiagRetryOptions.RetryOptions.RETRYDIAGACCESSNOW;
                Close();
            };
            Controls.Add(new QcLabel { Location = new Point(12, 12), Size = new Size(376, 70) });
            Controls.Add(retry);
            Controls.Add(cancel);
            Shown += (sender, e) => Controls[0].Text = $"A DIAG request to the device - {WdgMdl.DevStatusMessage.DeviceDetails?.Description} is pending. Retry DIAG access now?";
        }

        public Wdg_Mdl WdgMdl { get; }
    }
}
