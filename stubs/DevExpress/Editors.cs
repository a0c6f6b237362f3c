// Stand-in for DevExpress's WinForms controls (DevExpress.XtraEditors), which no registry here
// serves: only the members that src/ calls, each editor built on plain Windows Forms controls.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum VistaCalendarViewStyle { Default, MonthView, YearView, CenturyView }

    /// <summary>
    /// An editor: a value (EditValue) shown by the Windows Forms controls inside it, and the
    /// settings that it shows it by (Properties).
    /// </summary>
    public class BaseEdit : UserControl
    {
        private readonly RepositoryItem item;
        private object editValue;

        public BaseEdit()
        {
            SetStyle(ControlStyles.Selectable, false);
            item = CreateRepositoryItem();
            item.PropertiesChanged += delegate { RefreshView(); };
            KeyDown += EditorKeyDown;
        }

        public RepositoryItem Properties { get { return item; } }

        /// <summary>When true, Enter in the editor moves focus to the next control in tab order.</summary>
        public bool EnterMoveNextControl { get; set; }

        public object EditValue
        {
            get { return editValue; }
            set { editValue = item.ConvertEditValue(value); RefreshView(); }
        }

        protected virtual RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItem();
        }

        /// <summary>Takes a value the user typed, leaving the typed text as it is.</summary>
        protected void SetTypedValue(object value)
        {
            editValue = value;
        }

        /// <summary>Shows EditValue and Properties in the controls inside the editor.</summary>
        protected virtual void RefreshView() { }

        /// <summary>
        /// Enter moves focus past the controls inside this editor to the next one that takes it,
        /// stepping into the next editor, which GetNextControl passes over, as Tab would.
        /// </summary>
        protected void EditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter || !EnterMoveNextControl) return;
            Form form = FindForm();
            Control next = this;
            do next = form == null ? null : next != this && next is BaseEdit && next.HasChildren ? next.GetNextControl(next, true) : form.GetNextControl(next, true);
            while (next != null && (Contains(next) || !next.CanSelect || !next.TabStop));
            if (next == null) return;
            next.Select();
            e.Handled = true;
        }
    }

    /// <summary>Text typed in a text box; Properties.MaxLength limits it and ReadOnly stops it.</summary>
    public class TextEdit : BaseEdit
    {
        private readonly TextBox maskBox = new TextBox { Dock = DockStyle.Fill };
        private bool showing;

        public TextEdit()
        {
            maskBox.TextChanged += MaskBoxTextChanged;
            maskBox.KeyDown += EditorKeyDown;
            Controls.Add(maskBox);
            Size = new Size(100, maskBox.PreferredHeight);
            RefreshView();
        }

        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

        public override string Text
        {
            get { return maskBox.Text; }
            set { maskBox.Text = value; }
        }

        protected TextBox MaskBox { get { return maskBox; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTextEdit();
        }

        protected override void RefreshView()
        {
            maskBox.ReadOnly = Properties.ReadOnly;
            maskBox.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
            showing = true;
            maskBox.Text = Properties.GetDisplayText(Properties.DisplayFormat, EditValue);
            showing = false;
        }

        private void MaskBoxTextChanged(object sender, EventArgs e)
        {
            object value;
            if (!showing && Properties.TryParseEditText(maskBox.Text, out value)) SetTypedValue(value);
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            MaskBox.Multiline = true;
            MaskBox.AcceptsReturn = true;
            MaskBox.ScrollBars = ScrollBars.Vertical;
        }

        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemMemoEdit();
        }
    }

    /// <summary>A text editor with a Windows Forms button at its right for each visible Properties.Buttons item.</summary>
    public class ButtonEdit : TextEdit
    {
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemButtonEdit();
        }

        protected override void RefreshView()
        {
            base.RefreshView();
            foreach (Button view in Controls.OfType<Button>().ToArray())
                if (!Properties.Buttons.Any(button => button.View == view)) Controls.Remove(view);
            foreach (EditorButton button in Properties.Buttons)
                if (!Controls.Contains(button.View)) Controls.Add(button.View);
        }
    }

    /// <summary>EditValue is the decimal read from the typed text.</summary>
    public class CalcEdit : ButtonEdit
    {
        public new RepositoryItemCalcEdit Properties { get { return (RepositoryItemCalcEdit)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemCalcEdit();
        }
    }

    public class ImageComboBoxEdit : ButtonEdit
    {
        public new RepositoryItemImageComboBox Properties { get { return (RepositoryItemImageComboBox)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemImageComboBox();
        }
    }

    public class TreeListLookUpEdit : ButtonEdit
    {
        public new RepositoryItemTreeListLookUpEdit Properties { get { return (RepositoryItemTreeListLookUpEdit)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTreeListLookUpEdit();
        }
    }

    /// <summary>EditValue is a DateTime or null, shown and typed as Properties says.</summary>
    public class DateEdit : ButtonEdit
    {
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

        /// <summary>EditValue as a DateTime; DateTime.MinValue when there is none.</summary>
        public DateTime DateTime
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemDateEdit();
        }
    }

    public class TimeEdit : DateEdit
    {
        public new RepositoryItemTimeEdit Properties { get { return (RepositoryItemTimeEdit)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTimeEdit();
        }
    }

    /// <summary>A check box: a click sets EditValue to Properties.ValueChecked or ValueUnchecked.</summary>
    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox box = new CheckBox { Dock = DockStyle.Fill, AutoCheck = false };

        public CheckEdit()
        {
            box.Click += BoxClick;
            box.KeyDown += EditorKeyDown;
            Controls.Add(box);
            Size = new Size(100, 20);
            RefreshView();
        }

        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }

        public override string Text
        {
            get { return box.Text; }
            set { box.Text = value; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemCheckEdit();
        }

        protected override void RefreshView()
        {
            if (EditValue == null || EditValue is DBNull)
                box.CheckState = Properties.NullStyle == StyleIndeterminate.Unchecked ? CheckState.Unchecked : CheckState.Indeterminate;
            else
                box.CheckState = Equals(EditValue, Properties.ValueChecked) ? CheckState.Checked : CheckState.Unchecked;
        }

        private void BoxClick(object sender, EventArgs e)
        {
            if (Properties.ReadOnly) RefreshView();
            else EditValue = Equals(EditValue, Properties.ValueChecked) ? Properties.ValueUnchecked : Properties.ValueChecked;
        }
    }

    /// <summary>One radio button per item of Properties.Items, side by side; EditValue is the chosen item's Value.</summary>
    public class RadioGroup : BaseEdit
    {
        public RadioGroup()
        {
            Properties.Items.Changed += delegate { ShowItems(); };
        }

        public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemRadioGroup();
        }

        /// <summary>Checks the chosen item; it, or the first item when none is chosen, is the group's tab stop.</summary>
        protected override void RefreshView()
        {
            RadioButton place = null;
            foreach (RadioButton button in Controls)
            {
                button.TabStop = button.Checked = Equals(((RadioGroupItem)button.Tag).Value, EditValue);
                if (place == null || button.Checked) place = button;
            }
            if (place != null) place.TabStop = true;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            for (int i = 0; i < Controls.Count; i++)
                Controls[i].SetBounds(i * Width / Controls.Count, 0, Width / Controls.Count, Height);
        }

        private void ShowItems()
        {
            while (Controls.Count > 0) Controls[0].Dispose();
            foreach (RadioGroupItem item in Properties.Items)
            {
                RadioButton button = new RadioButton { Text = item.Description, Tag = item, AutoCheck = false };
                button.Click += ButtonClick;
                button.KeyDown += EditorKeyDown;
                Controls.Add(button);
            }
            RefreshView();
        }

        private void ButtonClick(object sender, EventArgs e)
        {
            if (Properties.ReadOnly) RefreshView();
            else EditValue = ((RadioGroupItem)((Control)sender).Tag).Value;
        }
    }

    /// <summary>
    /// A Windows Forms button (so IButtonControl holds) that shows image ImageIndex of the
    /// ImageCollection set as ImageList, and Appearance.Font when Appearance.Options.UseFont.
    /// </summary>
    public class SimpleButton : Button
    {
        private object imageList;
        private int imageIndex = -1;

        public SimpleButton()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += delegate { if (Appearance.Options.UseFont && Appearance.Font != null) Font = Appearance.Font; };
            ImageOptions = new SimpleButtonImageOptions();
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        public AppearanceObject Appearance { get; private set; }

        public SimpleButtonImageOptions ImageOptions { get; private set; }

        public new object ImageList
        {
            get { return imageList; }
            set { imageList = value; ShowListImage(); }
        }

        public new int ImageIndex
        {
            get { return imageIndex; }
            set { imageIndex = value; ShowListImage(); }
        }

        private void ShowListImage()
        {
            ImageCollection images = imageList as ImageCollection;
            if (images != null && imageIndex >= 0 && imageIndex < images.Images.Count) Image = images.Images[imageIndex];
        }
    }

    public class SimpleButtonImageOptions
    {
        public SimpleButtonImageOptions()
        {
            ImageUri = new ImageUri();
        }

        public ImageUri ImageUri { get; private set; }
    }

    /// <summary>Names a gallery image as name;size;style; "" until set.</summary>
    public class ImageUri
    {
        public ImageUri()
        {
            Uri = "";
        }

        public string Uri { get; set; }
    }
}
