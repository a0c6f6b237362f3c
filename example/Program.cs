/*
 * Starts a Windows Forms application and shows one form that fills a white boxed panel with one
 * instance of each library control at fixed pixel bounds. Every control goes through Place, which
 * sizes it, gives it the next tab index and adds it to the panel, so tab order follows the order
 * of the Place calls. The close button's Click handler closes the form, and the two date controls
 * are handed to the date navigator.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace WITH.Control.Example
{
    /// <summary>
    /// The host's part: one form that places every control of the library inside a bordered panel.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread for COM-based features
        /// such as the clipboard and common dialogs.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new ExampleForm());
        }
    }

    class ExampleForm : Form
    {
        public ExampleForm()
        {
            Text = "WITH.Control";
            ClientSize = new Size(472, 342);
            // With the panel docked to fill, this padding insets it by 6 px on each side, so the
            // 472x342 client area leaves a 460x330 panel, wide enough for the 430 px memo at x 10.
            Padding = new Padding(6);

            var panel = new PanelControl { Dock = DockStyle.Fill, _PanelBorderStyle = LabelBorderStyle.Box, BackColor = Color.White };
            Controls.Add(panel);

            var close = new ButtonControl { __ButtonType = BUTTON_WORK_TYPE.CLOSE };
            close.Click += delegate { Close(); };
            Place(panel, 10, 10, 100, 28, new ButtonControl { __ButtonType = BUTTON_WORK_TYPE.SEARCH });
            Place(panel, 120, 10, 100, 28, new ButtonControl { __ButtonType = BUTTON_WORK_TYPE.SAVE });
            Place(panel, 230, 10, 100, 28, close);

            Place(panel, 10, 50, 210, 22, new TextControl { EditValue = "TextControl" });
            Place(panel, 230, 50, 210, 22, new ButtonEditControl { EditValue = "ButtonEditControl" });
            Place(panel, 10, 80, 210, 22, new ComboControl { EditValue = "ComboControl" });
            Place(panel, 230, 80, 210, 22, new TreeListLookUpEditControl { EditValue = "TreeListLookUpEditControl" });
            Place(panel, 10, 110, 210, 22, new NumberControl { EditValue = 1234.5m });
            Place(panel, 230, 110, 210, 22, new TimeControl { TimeValue = "09:30" });
            Place(panel, 10, 140, 210, 22, new CheckControl { Text = "CheckControl", EditValue = true });

            // The table holds the radio control's choices, and CODE and NAME are the column names
            // passed to AppendItem below.
            var codes = new DataTable();
            codes.Columns.Add("CODE", typeof(int));
            codes.Columns.Add("NAME", typeof(string));
            codes.Rows.Add(1, "One");
            codes.Rows.Add(2, "Two");
            codes.Rows.Add(3, "Three");
            var radio = new RadioControl();
            radio.AppendItem(codes, "CODE", "NAME");
            radio.EditValue = 1;
            Place(panel, 230, 140, 210, 22, radio);

            Place(panel, 10, 170, 430, 60, new MemoControl { EditValue = "MemoControl" });

            var start = new DateControl { __DisplayMode = DateControl.SelectMode.Default };
            var end = new DateControl { __DisplayMode = DateControl.SelectMode.Default };
            Place(panel, 10, 240, 120, 22, start);
            Place(panel, 140, 240, 120, 22, end);
            Place(panel, 270, 240, 94, 25, new DateNaviControl { __DateEditStart = start, __DateEditEnd = end });
        }

        private static void Place(System.Windows.Forms.Control panel, int x, int y, int width, int height, System.Windows.Forms.Control control)
        {
            control.SetBounds(x, y, width, height);
            // The panel's child count before adding becomes the new control's tab index: the first
            // control placed gets 0, and the Close button, placed third, gets 2.
            control.TabIndex = panel.Controls.Count;
            panel.Controls.Add(control);
        }
    }
}
