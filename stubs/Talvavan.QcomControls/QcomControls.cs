// Stand-in for the maker's older control set Talvavan.QcomControls, written from the program's
// calls: WinForms controls whose style properties apply a font or a colour.
using System.Drawing;
using System.Windows.Forms;

namespace Talvavan.QcomControls
{
    public enum QcomFontType
    {
        NORMAL,
        BOLD,
        Normal,
        Small,
        TableContent
    }

    public static class QcomFont
    {
        public static Font AssignFont(QcomFontType fontType)
        {
            switch (fontType)
            {
                case QcomFontType.BOLD:
                    return new Font("Segoe UI", 9F, FontStyle.Bold);
                case QcomFontType.Small:
                    return new Font("Segoe UI", 8F);
                case QcomFontType.TableContent:
                    return new Font("Consolas", 9F);
                default:
                    return new Font("Segoe UI", 9F);
            }
        }
    }

    public static class QcomColor
    {
        public enum QcomColorEnums
        {
            NavigationBarBackColor,
            Blue
        }

        internal static Color ToColor(QcomColorEnums color)
        {
            return color == QcomColorEnums.Blue ? Color.FromArgb(0, 102, 204) : Color.FromArgb(42, 43, 44);
        }
    }

    public class QcPanel : Panel
    {
        public enum QcomBackColor
        {
            NavigationBarBackColor,
            Body,
            Title,
            Header
        }

        private QcomBackColor panelBackColor;

        public QcPanel()
        {
            PanelBackColor = QcomBackColor.NavigationBarBackColor;
        }

        public QcomBackColor PanelBackColor
        {
            get => panelBackColor;
            set
            {
                panelBackColor = value;
                BackColor = value == QcomBackColor.Body ? Color.FromArgb(65, 68, 69)
                    : value == QcomBackColor.Header ? Color.FromArgb(0, 102, 204) : Color.FromArgb(42, 43, 44);
            }
        }
    }

    public class QcLabel : Label
    {
        private QcomFontType fontType;

        public QcomFontType FontType
        {
            get => fontType;
            set
            {
                fontType = value;
                Font = QcomFont.AssignFont(value);
            }
        }
    }

    public class QcButton : Button
    {
        private QcomFontType fontType;
        private QcomColor.QcomColorEnums qcBackColor;

        public QcomFontType FontType
        {
            get => fontType;
            set
            {
                fontType = value;
                Font = QcomFont.AssignFont(value);
            }
        }

        public QcomColor.QcomColorEnums QcBackColor
        {
            get => qcBackColor;
            set
            {
                qcBackColor = value;
                BackColor = QcomColor.ToColor(value);
            }
        }
    }

    public class QcMenuStrip : ContextMenuStrip
    {
    }

    public class QcSeparator : Control
    {
    }

    public class QcTable : DataGridView
    {
    }
}
