// Stand-in for the maker's newer control set Talvavan.ObviroControls: control helpers, written
// from the program's calls.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Talvavan.ObviroControls
{
    public static class ControlUtils
    {
        public enum OrientationType
        {
            Horizontal,
            Vertical
        }

        /// <summary>
        /// Runs the action on the control's UI thread.
        /// </summary>
        public static void SetControlProperty(Control control, Action action)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Evaluates on the control's UI thread and gives the result.
        /// </summary>
        public static T GetControlProperty<T>(Control control, Func<T> func)
        {
            return control.InvokeRequired ? (T)control.Invoke(func) : func();
        }

        public static void SetControlVisible(Control control, bool visible)
        {
            SetControlProperty(control, () => control.Visible = visible);
        }

        /// <summary>
        /// The files chosen in an open-file dialog; none when it is cancelled.
        /// </summary>
        public static IEnumerable<string> ChooseMultipleFiles(string title, string filter, bool multiselect, bool checkFileExists, bool restoreDirectory)
        {
            using (var dialog = new OpenFileDialog { Title = title, Filter = filter, Multiselect = multiselect, CheckFileExists = checkFileExists, RestoreDirectory = restoreDirectory })
            {
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileNames : new string[0];
            }
        }
    }
}
