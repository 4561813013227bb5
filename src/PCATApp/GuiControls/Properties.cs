/*
 * Shows a read-only table of build and image version details. The constructor keeps the owner form
 * and builds the designer controls. It then styles the table's rows and adds an optional build row
 * first, followed by one row per image entry. Finally it measures each column and fixes that
 * width. Both close buttons route to Close, and the closing handler decides which closes go
 * through.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Talvavan.PCATApp;
using Talvavan.QcomControls;

namespace PCATApp.GuiControls
{
    public partial class Properties : Form
    {
        private readonly PCATAppForm pCATAppForm;

        public Properties(PCATAppForm pcatAppForm, List<ImageInfo> imageInfos, BuildInfo buildInfo)
        {
            pCATAppForm = pcatAppForm;
            // Must run before any use of QcTableBuildInfo, since this call creates the table and
            // its four columns.
            InitializeComponent();
            var defaultCellStyle = new DataGridViewCellStyle
            {
                BackColor = Color.FromArgb(238, 238, 238),
                Font = QcomFont.AssignFont(QcomFontType.TableContent),
                ForeColor = Color.Black,
                SelectionBackColor = Color.FromArgb(65, 68, 69),
                WrapMode = DataGridViewTriState.False,
                Alignment = DataGridViewContentAlignment.MiddleCenter
            };
            QcTableBuildInfo.RowsDefaultCellStyle = defaultCellStyle;
            // Giving alternating rows the same style object means the rows show no striping.
            QcTableBuildInfo.AlternatingRowsDefaultCellStyle = defaultCellStyle;

            if (buildInfo != null)
            {
                // The build row leaves index, OEM and variant blank and puts the revision under
                // the IMAGE VERSION column.
                QcTableBuildInfo.Rows.Add("", "", "", buildInfo.MobileSoftwareRevision);
            }

            foreach (var v in imageInfos)
            {
                // Entries with a negative index are skipped, so an entry with Index -1 adds no
                // row.
                if (v.Index >= 0)
                {
                    QcTableBuildInfo.Rows.Add(v.Index.ToString(), v.OemVersion, v.Variant, v.ImageVersion);
                }
            }

            // Autosize all columns so the data is visible

            QcTableBuildInfo.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            QcTableBuildInfo.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            QcTableBuildInfo.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            // The last column takes whatever width the first three leave.
            QcTableBuildInfo.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // Reading Width after autosizing captures the measured size; switching to None and
            // writing it back pins that width so later content no longer resizes the column.
            for (var i = 0; i <= QcTableBuildInfo.Columns.Count-1; i++)
            {
                var columnWidth = QcTableBuildInfo.Columns[i].Width;
                QcTableBuildInfo.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                QcTableBuildInfo.Columns[i].Width = columnWidth;
            }
        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Properties_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes with no reason are cancelled; the user, the owner form, the application's exit
            // and the system's shutdown close it.
            if (e.CloseReason==CloseReason.None)
            {
               // Cancelling keeps the dialog open.
               e.Cancel = true;
            }
        }
    }
}
