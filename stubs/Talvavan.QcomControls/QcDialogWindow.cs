// Stand-in for the maker's older control set Talvavan.QcomControls: the modal message window and
// the progress window, written from the program's calls.
using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Talvavan.Logging;

namespace Talvavan.QcomControls
{
    /// <summary>
    /// A modal message window with the title, the message and the buttons asked for; it answers
    /// the pressed button's DialogResult. Dismissing it (Escape or its close box X) answers Cancel
    /// where a Cancel button is offered, otherwise Abort.
    /// </summary>
    public class QcDialogWindow : Form
    {
        public enum MessageBoxButtons
        {
            OK,
            OKCANCEL,
            RETRYCANCEL
        }

        public static Size ParentSize { get; set; }

        public static Point ParentLocation { get; set; }

        private QcDialogWindow(string title, string message, MessageBoxButtons buttons)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            BackColor = Color.FromArgb(65, 68, 69);
            ForeColor = Color.White;
            ClientSize = new Size(420, 190);

            DialogResult[] results = buttons == MessageBoxButtons.OK ? new[] { DialogResult.OK }
                : buttons == MessageBoxButtons.OKCANCEL ? new[] { DialogResult.OK, DialogResult.Cancel }
                : new[] { DialogResult.Retry, DialogResult.Cancel };
            DismissResult = Array.IndexOf(results, DialogResult.Cancel) >= 0 ? DialogResult.Cancel : DialogResult.Abort;

            var titleBar = new QcPanel { Dock = DockStyle.Top, Height = 28 };
            titleBar.Controls.Add(new QcLabel { Text = title, FontType = QcomFontType.BOLD, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft });
            var closeBox = new Button { Text = "X", DialogResult = DismissResult, FlatStyle = FlatStyle.Flat, Dock = DockStyle.Right, Width = 30, TabStop = false };
            titleBar.Controls.Add(closeBox);
            CancelButton = closeBox;
            Controls.Add(titleBar);
            Controls.Add(new QcLabel { Text = message, FontType = QcomFontType.Normal, Location = new Point(15, 40), Size = new Size(390, 100) });
            for (int i = 0; i < results.Length; i++)
            {
                var button = new QcButton
                {
                    Text = results[i].ToString().ToUpper(),
                    DialogResult = results[i],
                    FlatStyle = FlatStyle.Flat,
                    QcBackColor = QcomColor.QcomColorEnums.Blue,
                    Size = new Size(90, 27),
                    Location = new Point(ClientSize.Width - 105 * (results.Length - i), 150)
                };
                Controls.Add(button);
                AcceptButton = AcceptButton ?? button;
            }

            if (ParentSize.IsEmpty)
            {
                StartPosition = FormStartPosition.CenterScreen;
            }
            else
            {
                StartPosition = FormStartPosition.Manual;
                Location = new Point(ParentLocation.X + (ParentSize.Width - Width) / 2, ParentLocation.Y + (ParentSize.Height - Height) / 2);
            }
        }

        private DialogResult DismissResult { get; }

        public static DialogResult ShowDialog(string title, string message, MessageBoxButtons buttons)
        {
            Form uiForm = UiThreadForm();
            if (uiForm != null)
            {
                return (DialogResult)uiForm.Invoke(new Func<DialogResult>(() => ShowDialog(title, message, buttons)));
            }
            using (var dialog = new QcDialogWindow(title, message, buttons))
            {
                return dialog.ShowDialog();
            }
        }

        /// <summary>
        /// The program's window when the caller is on another thread than the UI's, else null:
        /// the message and progress windows are shown on the UI thread.
        /// </summary>
        internal static Form UiThreadForm()
        {
            return Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.IsHandleCreated && !form.IsDisposed && form.InvokeRequired);
        }
    }

    public static class QcomProgressBar
    {
        public static Size ParentSize { get; set; }

        public static Point ParentLocation { get; set; }

        /// <summary>
        /// Runs the work on a task while a small modal window shows the title and the message;
        /// the window closes when the work ends. Gives the work's result, false when it failed.
        /// </summary>
        public static bool ExecuteWithQProgressBar(Func<bool> work, string title, string message)
        {
            Form uiForm = QcDialogWindow.UiThreadForm();
            if (uiForm != null)
            {
                return (bool)uiForm.Invoke(new Func<bool>(() => ExecuteWithQProgressBar(work, title, message)));
            }
            bool result = false;
            using (var window = new Form
            {
                Text = title,
                FormBorderStyle = FormBorderStyle.None,
                ShowInTaskbar = false,
                BackColor = Color.FromArgb(65, 68, 69),
                ForeColor = Color.White,
                ClientSize = new Size(360, 95),
                StartPosition = ParentSize.IsEmpty ? FormStartPosition.CenterScreen : FormStartPosition.Manual,
                Location = new Point(ParentLocation.X + (ParentSize.Width - 360) / 2, ParentLocation.Y + (ParentSize.Height - 95) / 2)
            })
            {
                window.Controls.Add(new QcLabel { Text = title, FontType = QcomFontType.BOLD, Location = new Point(12, 8), Size = new Size(336, 20) });
                window.Controls.Add(new QcLabel { Text = message, FontType = QcomFontType.Normal, Location = new Point(12, 30), Size = new Size(336, 30) });
                window.Controls.Add(new ProgressBar { Style = ProgressBarStyle.Marquee, Location = new Point(12, 64), Size = new Size(336, 20) });
                window.Shown += (sender, e) => Task.Run(work).ContinueWith(task =>
                {
                    if (task.IsFaulted)
                    {
                        Logger.LogException(task.Exception, "Exception in " + title);
                    }
                    result = task.Status == TaskStatus.RanToCompletion && task.Result;
                    window.BeginInvoke(new Action(window.Close));
                });
                window.ShowDialog();
            }
            return result;
        }
    }
}
