using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ControlTests
{
    /// <summary>Drives controls on a shown form as a person would: by focus, typed keys and mouse clicks.</summary>
    static class Ui
    {
        const int WM_KEYDOWN = 0x0100, WM_KEYUP = 0x0101, WM_CHAR = 0x0102, WM_LBUTTONDOWN = 0x0201, WM_LBUTTONUP = 0x0202;

        /// <summary>Shows a form holding the controls one under another, in tab order as given.</summary>
        public static Form Show(params Control[] controls)
        {
            var form = new Form { ClientSize = new Size(400, 400) };
            for (int i = 0, top = 10; i < controls.Length; top += controls[i++].Height + 10)
            {
                controls[i].Location = new Point(10, top);
                controls[i].TabIndex = i;
                form.Controls.Add(controls[i]);
            }
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Find<T>(Control root) where T : Control
        {
            return root.Controls.OfType<T>().FirstOrDefault()
                ?? root.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(found => found != null);
        }

        public static Control Focused(Control root)
        {
            return root.Focused ? root : root.Controls.Cast<Control>().Select(Focused).FirstOrDefault(found => found != null);
        }

        /// <summary>Focuses the control and types the text into whatever inside it takes focus.</summary>
        public static void Type(Control control, string text)
        {
            control.Focus();
            var target = Focused(control);
            foreach (char ch in text) Send(target, WM_CHAR, ch, 0);
        }

        /// <summary>Presses a key in the control that has focus on the form.</summary>
        public static void Press(Form form, Keys key)
        {
            var target = Focused(form);
            foreach (int msg in new[] { WM_KEYDOWN, WM_KEYUP })
            {
                var message = Message.Create(target.Handle, msg, (IntPtr)(int)key, IntPtr.Zero);
                if (!target.PreProcessMessage(ref message)) target.WindowTarget.OnMessage(ref message);
            }
            Application.DoEvents();
        }

        /// <summary>Clicks the middle of the control, on the innermost control that lies there.</summary>
        public static void Click(Control control)
        {
            var point = new Point(control.Width / 2, control.Height / 2);
            for (var inner = control.GetChildAtPoint(point); inner != null; inner = control.GetChildAtPoint(point))
            {
                point = inner.PointToClient(control.PointToScreen(point));
                control = inner;
            }
            int lParam = (point.Y << 16) | point.X;
            Send(control, WM_LBUTTONDOWN, 1, lParam);
            Send(control, WM_LBUTTONUP, 0, lParam);
        }

        static void Send(Control target, int msg, int wParam, int lParam)
        {
            var message = Message.Create(target.Handle, msg, (IntPtr)wParam, (IntPtr)lParam);
            target.WindowTarget.OnMessage(ref message);
            Application.DoEvents();
        }
    }
}
