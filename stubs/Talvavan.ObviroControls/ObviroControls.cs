// Stand-in for the maker's newer control set Talvavan.ObviroControls, written from the program's
// calls: WinForms controls whose style properties apply a font or a colour.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Talvavan.ObviroControls
{
    public enum ObviroFontType
    {
        Normal,
        Regular,
        Bold
    }

    public static class ObviroFont
    {
        public static Font AssignFont(ObviroFontType fontType)
        {
            return new Font("Segoe UI", 9F, fontType == ObviroFontType.Bold ? FontStyle.Bold : FontStyle.Regular);
        }
    }

    public static class ObviroColor
    {
        public enum ObviroColorEnums
        {
            LightGray,
            Blue,
            Teal
        }

        public static Color LightGrayD => Color.FromArgb(211, 211, 211);
        public static Color MediumGray => Color.FromArgb(133, 137, 139);
        public static Color White => Color.White;
        public static Color TitleGray => Color.FromArgb(65, 68, 69);
        public static Color MenuGray => Color.FromArgb(42, 43, 44);

        internal static Color ToColor(ObviroColorEnums color)
        {
            return color == ObviroColorEnums.Blue ? Color.FromArgb(0, 102, 204)
                : color == ObviroColorEnums.Teal ? Color.FromArgb(0, 128, 128) : Color.FromArgb(30, 30, 30);
        }
    }

    public class QcPanel : Panel
    {
        public enum ObviroBackColor
        {
            DarkBlue,
            Default,
            Dark,
            MenuGray
        }

        private ObviroBackColor panelBackColor;

        public ObviroBackColor PanelBackColor
        {
            get => panelBackColor;
            set
            {
                panelBackColor = value;
                BackColor = value == ObviroBackColor.DarkBlue ? Color.FromArgb(0, 51, 102)
                    : value == ObviroBackColor.Default ? Color.White : ObviroColor.MenuGray;
            }
        }
    }

    public class QcLabel : Label
    {
        private ObviroFontType fontType;

        public ObviroFontType FontType
        {
            get => fontType;
            set
            {
                fontType = value;
                Font = ObviroFont.AssignFont(value);
            }
        }
    }

    public class QcButton : Button
    {
        private ObviroFontType fontType;
        private ObviroColor.ObviroColorEnums qcBackColor;

        /// <summary>
        /// Kept here and not handed to the form. The designers give these buttons a DialogResult
        /// while their dialogs cancel every close that the user didn't start, so on Windows the
        /// buttons never close their dialog; Mono reports such a close as the user's.
        /// </summary>
        public new DialogResult DialogResult { get; set; }

        public ObviroFontType FontType
        {
            get => fontType;
            set
            {
                fontType = value;
                Font = ObviroFont.AssignFont(value);
            }
        }

        public ObviroColor.ObviroColorEnums QcBackColor
        {
            get => qcBackColor;
            set
            {
                qcBackColor = value;
                BackColor = ObviroColor.ToColor(value);
                ForeColor = Color.White;
            }
        }
    }

    public class QcMenuStrip : ContextMenuStrip
    {
    }

    public class QcSeparator : Control
    {
        public ControlUtils.OrientationType Orientation { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int middle = (Orientation == ControlUtils.OrientationType.Horizontal ? Height : Width) / 2;
            if (Orientation == ControlUtils.OrientationType.Horizontal)
            {
                e.Graphics.DrawLine(Pens.Gray, 0, middle, Width, middle);
            }
            else
            {
                e.Graphics.DrawLine(Pens.Gray, middle, 0, middle, Height);
            }
        }
    }

    public class QcTable : DataGridView
    {
    }

    /// <summary>
    /// Draws its own items when the designer makes it owner-drawn.
    /// </summary>
    public class QcComboBox : ComboBox
    {
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    /// <summary>
    /// A drop-down of check box items: choosing an item checks or unchecks it.
    /// </summary>
    public class QcCheckComboBox : QcComboBox
    {
        public QcCheckComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public class CheckboxItem
        {
            public CheckboxItem(string name, bool isChecked)
            {
                Name = name;
                Checked = isChecked;
            }

            public string Name { get; }

            public bool Checked { get; set; }

            public override string ToString() => (Checked ? "[x] " : "[  ] ") + Name;
        }

        protected override void OnSelectionChangeCommitted(System.EventArgs e)
        {
            if (SelectedItem is CheckboxItem item)
            {
                item.Checked = !item.Checked;
                Items[SelectedIndex] = item;
            }
            base.OnSelectionChangeCommitted(e);
        }
    }

    public class QcTextbox : TextBox
    {
        public bool IsTextValidationRequired { get; set; }
    }

    public class QcRichTextBox : RichTextBox
    {
        public QcRichTextBox(IContainer container)
        {
            container.Add(this);
        }

        public bool IsTextValidationRequired { get; set; }
    }
}
