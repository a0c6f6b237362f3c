// Stand-in for DevExpress's WinForms controls (repository items, masks, registration), which no
// registry here serves: only the members that src/ calls, on plain Windows Forms.
using System;
using System.ComponentModel;
using System.Globalization;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Mask
{
    public class MaskProperties
    {
        private string editMask = "";
        private bool useMaskAsDisplayFormat;

        internal event EventHandler Changed;

        public string EditMask
        {
            get { return editMask; }
            set { editMask = value ?? ""; OnChanged(); }
        }

        public bool UseMaskAsDisplayFormat
        {
            get { return useMaskAsDisplayFormat; }
            set { useMaskAsDisplayFormat = value; OnChanged(); }
        }

        private void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.XtraEditors.Registrator
{
    /// <summary>Only marks a repository item class with the name of its register method.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class UserRepositoryItemAttribute : Attribute
    {
        public UserRepositoryItemAttribute(string registerMethodName) { }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public enum CalendarView { Default, Vista }

    /// <summary>
    /// The settings of one editor, usable without one. An editor that owns the item shows each
    /// change at once; between BeginUpdate and EndUpdate the changes are shown once, at the end.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private int updateCount;
        private bool readOnly;

        public RepositoryItem()
        {
            DisplayFormat = new FormatInfo();
            DisplayFormat.Changed += delegate { OnPropertiesChanged(); };
        }

        internal event EventHandler PropertiesChanged;

        public string Name { get; set; }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; OnPropertiesChanged(); }
        }

        public FormatInfo DisplayFormat { get; private set; }

        public void BeginUpdate()
        {
            updateCount++;
        }

        public void EndUpdate()
        {
            if (--updateCount == 0) OnPropertiesChanged();
        }

        public void BeginInit() { BeginUpdate(); }
        public void EndInit() { EndUpdate(); }

        public virtual void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                ReadOnly = item.ReadOnly;
                DisplayFormat.FormatType = item.DisplayFormat.FormatType;
                DisplayFormat.FormatString = item.DisplayFormat.FormatString;
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>The value's text as an editor shows it; null gives "".</summary>
        public virtual string GetDisplayText(FormatInfo format, object editValue)
        {
            return format == null ? FormatInfo.Format(editValue, "") : format.Format(editValue);
        }

        /// <summary>The value an editor holds when it is given this one.</summary>
        internal virtual object ConvertEditValue(object value)
        {
            return value;
        }

        internal void OnPropertiesChanged()
        {
            if (updateCount == 0 && PropertiesChanged != null) PropertiesChanged(this, EventArgs.Empty);
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;

        public RepositoryItemTextEdit()
        {
            Mask = new MaskProperties();
            Mask.Changed += delegate { OnPropertiesChanged(); };
        }

        /// <summary>How many characters can be typed; 0: no limit.</summary>
        public int MaxLength
        {
            get { return maxLength; }
            set { maxLength = value; OnPropertiesChanged(); }
        }

        public MaskProperties Mask { get; private set; }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            RepositoryItemTextEdit source = item as RepositoryItemTextEdit;
            if (source == null) return;
            MaxLength = source.MaxLength;
            Mask.EditMask = source.Mask.EditMask;
            Mask.UseMaskAsDisplayFormat = source.Mask.UseMaskAsDisplayFormat;
        }

        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            if (Mask.UseMaskAsDisplayFormat && Mask.EditMask != "") return FormatInfo.Format(editValue, Mask.EditMask);
            return base.GetDisplayText(format, editValue);
        }

        /// <summary>Reads typed text into a value; false while the text can't be read.</summary>
        internal virtual bool TryParseEditText(string text, out object value)
        {
            value = text;
            return true;
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit()
        {
            Buttons = new EditorButtonCollection();
            Buttons.Add(new EditorButton());
            Buttons.Changed += delegate { OnPropertiesChanged(); };
            TextEditStyle = TextEditStyles.Standard;
        }

        public EditorButtonCollection Buttons { get; private set; }

        public TextEditStyles TextEditStyle { get; set; }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

    public class RepositoryItemTreeListLookUpEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemImageComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemImageComboBox()
        {
            AppearanceDropDown = new AppearanceObject();
        }

        public AppearanceObject AppearanceDropDown { get; private set; }
    }

    /// <summary>Typed text is read as a decimal; empty text is no value.</summary>
    public class RepositoryItemCalcEdit : RepositoryItemButtonEdit
    {
        internal override bool TryParseEditText(string text, out object value)
        {
            decimal number;
            bool read = decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out number);
            value = read ? (object)number : null;
            return read || text == "";
        }
    }

    /// <summary>
    /// A date: a string value is read into a DateTime, and typed text is read by Mask.EditMask
    /// within MinValue and MaxValue. Both start as the short date pattern.
    /// </summary>
    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemDateEdit()
        {
            MinValue = DateTime.MinValue;
            MaxValue = DateTime.MaxValue;
            DisplayFormat.FormatType = FormatType.DateTime;
            DisplayFormat.FormatString = "d";
            Mask.EditMask = "d";
        }

        public DateTime MinValue { get; set; }
        public DateTime MaxValue { get; set; }
        public CalendarView CalendarView { get; set; }
        public VistaCalendarViewStyle VistaCalendarViewStyle { get; set; }

        internal override object ConvertEditValue(object value)
        {
            string text = value as string;
            if (text == null) return value;
            return text == "" ? null : (object)DateTime.Parse(text, CultureInfo.CurrentCulture);
        }

        internal override bool TryParseEditText(string text, out object value)
        {
            DateTime date;
            value = null;
            if (text == "") return true;
            if (!DateTime.TryParseExact(text, Mask.EditMask, CultureInfo.CurrentCulture, DateTimeStyles.None, out date)) return false;
            if (date < MinValue || date > MaxValue) return false;
            value = date;
            return true;
        }
    }

    /// <summary>A time: a date item shown and typed by the short time pattern until its mask is set.</summary>
    public class RepositoryItemTimeEdit : RepositoryItemDateEdit
    {
        public RepositoryItemTimeEdit()
        {
            DisplayFormat.FormatString = "t";
            Mask.EditMask = "t";
        }
    }

    public class RepositoryItemTimeSpanEdit : RepositoryItemTimeEdit { }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private object valueChecked = true;
        private object valueUnchecked = false;
        private StyleIndeterminate nullStyle = StyleIndeterminate.Grayed;

        public object ValueChecked
        {
            get { return valueChecked; }
            set { valueChecked = value; OnPropertiesChanged(); }
        }

        public object ValueUnchecked
        {
            get { return valueUnchecked; }
            set { valueUnchecked = value; OnPropertiesChanged(); }
        }

        public StyleIndeterminate NullStyle
        {
            get { return nullStyle; }
            set { nullStyle = value; OnPropertiesChanged(); }
        }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup()
        {
            Items = new RadioGroupItemCollection();
            Items.Changed += delegate { OnPropertiesChanged(); };
        }

        public RadioGroupItemCollection Items { get; private set; }
    }
}
