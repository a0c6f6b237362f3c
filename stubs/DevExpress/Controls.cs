// Stand-in for DevExpress's WinForms controls (DevExpress.XtraEditors.Controls), which no registry
// here serves: only the members that src/ calls, on plain Windows Forms.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Ellipsis, Combo }

    public enum TextEditStyles { Standard }

    /// <summary>How a check editor draws a null value: Grayed (the default) as the third state.</summary>
    public enum StyleIndeterminate { Grayed, Unchecked }

    /// <summary>A button at the right of a button editor, shown by a plain Windows Forms button.</summary>
    public class EditorButton
    {
        private bool visible = true;

        public EditorButton() : this(ButtonPredefines.Ellipsis) { }

        public EditorButton(ButtonPredefines kind)
        {
            View = new Button { Dock = DockStyle.Right, Width = 24, TabStop = false, Text = kind == ButtonPredefines.Combo ? "v" : "..." };
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; View.Visible = value; }
        }

        internal Button View { get; private set; }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; set; }
        public string Description { get; set; }
    }

    /// <summary>A list that tells its owner whenever an item is added, replaced or removed.</summary>
    public class NotifyingCollection<T> : Collection<T>
    {
        internal event EventHandler Changed;

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnChanged(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }

        private void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
    }

    public class EditorButtonCollection : NotifyingCollection<EditorButton>
    {
        public void AddRange(IEnumerable<EditorButton> buttons)
        {
            foreach (EditorButton button in buttons) Add(button);
        }
    }

    public class RadioGroupItemCollection : NotifyingCollection<RadioGroupItem> { }
}
