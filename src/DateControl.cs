/*
 * Wraps the DevExpress date editor so that one selection mode drives both how a date is typed and
 * shown and how it becomes a compact query string. __DisplayMode and ufSetDisplayType both rewrite
 * the mask, display format and calendar view. Only __DisplayMode records the mode in _selectMode,
 * and GetQueryString reads that field. The binding and key properties only store values for
 * callers, and GetBindingTable and checkKeyColumn return the same fields as __DBTableName and
 * __KeyColumn.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace WITH.Control
{
    [DisplayName("WITH Component")]
    [Description("")]
    [ToolboxItem(true)]
    public class DateControl : DevExpress.XtraEditors.DateEdit, IControlBase
    {
        private string _sDBTableName = "";
        private string _sDBFieldName = "";
        private bool _isKeyColumn = false;
        /// <summary>
        /// Nothing in this class reads this flag; callers read it through __MustInput.
        /// </summary>
        private bool _bMustInput = false;
        /// <summary>
        /// Starts as Default, but the constructor does not apply Default's mask and view; they are
        /// set only when __DisplayMode is assigned.
        /// </summary>
        private SelectMode _selectMode = SelectMode.Default;
        
        #region IControlBase_Property
        [Description("이 컴포넌트와 바인딩 될 Dataset의 TableName")]
        public string __DBTableName
        {
            set
            {
                _sDBTableName = value;
            }

            get
            {
                return _sDBTableName;
            }

        }

        [Description("이 컴포넌트와 바인딩 될 Dataset의 FieldName")]
        public string __DBFieldName
        {
            set
            {
                _sDBFieldName = value;
            }

            get
            {
                return _sDBFieldName;
            }

        }

        [Description("저장시 필수 입력 여부 체크")]
        public bool __MustInput
        {
            set
            {
                _bMustInput = value;
            }

            get
            {
                return _bMustInput;
            }

        }

        [Description("키 칼럼 여부")]
        public bool __KeyColumn
        {
            set
            {
                _isKeyColumn = value;
            }

            get
            {
                return _isKeyColumn;
            }

        }
        #endregion


        [Description("달력 선택 모드(기본, 월)")]
        public SelectMode __DisplayMode
        {
            // Stores the mode first so GetQueryString matches the new format, then sets mask,
            // display format and calendar view together so typing, display and picker agree.
            set
            {
                _selectMode = value;

                if (value == SelectMode.Default)
                {
                    this.Properties.Mask.EditMask = "yyyy-MM-dd";
                    this.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
                    this.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                    this.Properties.CalendarView = DevExpress.XtraEditors.Repository.CalendarView.Vista;
                    this.Properties.VistaCalendarViewStyle = DevExpress.XtraEditors.VistaCalendarViewStyle.MonthView;
                }
                else if (value == SelectMode.Month)
                {
                    this.Properties.Mask.EditMask = "yyyy-MM";
                    this.Properties.DisplayFormat.FormatString = "yyyy-MM";
                    this.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                    this.Properties.CalendarView = DevExpress.XtraEditors.Repository.CalendarView.Vista;
                    this.Properties.VistaCalendarViewStyle = DevExpress.XtraEditors.VistaCalendarViewStyle.YearView;
                }
                else
                {
                    // Reached for Year and for any other value outside Default and Month; the
                    // calendar opens at century level so only a year is picked.
                    this.Properties.Mask.EditMask = "yyyy";
                    this.Properties.DisplayFormat.FormatString = "yyyy";
                    this.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                    this.Properties.CalendarView = DevExpress.XtraEditors.Repository.CalendarView.Vista;
                    this.Properties.VistaCalendarViewStyle = DevExpress.XtraEditors.VistaCalendarViewStyle.CenturyView;
                }
            }

            get
            {
                return _selectMode;
            }
        }

        public DateControl()
            : base()
        {
            InitializeComponent();

            // Convert.ToDateTime parses these fixed strings with the current culture; the editor
            // limits values to this range.
            this.Properties.MinValue = Convert.ToDateTime("1753-01-01");
            this.Properties.MaxValue = Convert.ToDateTime("9999-12-31");
            // A new control therefore starts non-empty with the current date and time, so
            // GetQueryString returns a value before the user types anything.
            this.EditValue = DateTime.Now;

            this.EnterMoveNextControl = true;
        }

        #region User_Define_Function

        /// <summary>
        /// Formats the current date by _selectMode with no separators: eight digits yyyyMMdd for
        /// Default, six digits yyyyMM for Month, four digits yyyy otherwise.
        /// </summary>
        public string GetQueryString()
        {
            // An empty editor yields an empty string rather than a formatted default date.
            if (this.EditValue == null)
            {
                return "";
            }

            if (_selectMode == SelectMode.Default)
            {
                return string.Format("{0:yyyyMMdd}", this.DateTime);
            }
            else if (_selectMode == SelectMode.Month)
            {
                return string.Format("{0:yyyyMM}", this.DateTime);
            }
            else
            {
                return String.Format("{0:yyyy}", this.DateTime);
            }
        }

        public void setReadOnly(bool value)
        {
            this.Properties.ReadOnly = value;
        }

        public bool checkKeyColumn()
        {
            return _isKeyColumn;
        }

        public string GetBindingTable()
        {
            return _sDBTableName;
        }

        /// <summary>
        /// Matching is case-insensitive: "m" picks month mode, "y" picks year mode and "hh:mm"
        /// picks a time-only mask. Any other string keeps the yyyy-MM-dd and MonthView defaults,
        /// and a null sType throws at ToUpper. _selectMode is left unchanged, so GetQueryString
        /// keeps using the mode last set through __DisplayMode.
        /// </summary>
        public void ufSetDisplayType(string sType)
        {
            string mask="yyyy-MM-dd";
            VistaCalendarViewStyle vType = VistaCalendarViewStyle.MonthView;
            if (sType.ToUpper() == "M")
            {
                mask = "yyyy-MM";
                vType = VistaCalendarViewStyle.YearView;
            }
            if (sType.ToUpper() == "Y")
            {
                mask = "yyyy";
                vType = VistaCalendarViewStyle.CenturyView;
            }
            if (sType.ToUpper() == "HH:MM")
            {
                mask = "HH:mm";
                vType = VistaCalendarViewStyle.Default;
            }

            this.Properties.Mask.EditMask = mask;
            // Unlike __DisplayMode, this also makes the edit mask serve as the display format.
            this.Properties.Mask.UseMaskAsDisplayFormat = true;

            this.Properties.DisplayFormat.FormatString = mask;
            this.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;

            this.Properties.CalendarView = DevExpress.XtraEditors.Repository.CalendarView.Vista;
            this.Properties.VistaCalendarViewStyle = vType;
        }

        #endregion

        #region Protect_Function
        /// <summary>
        /// Releases the container created in InitializeComponent only on an explicit dispose, then
        /// lets the base editor release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        public enum SelectMode 
        {
            Default,
            Month,
            Year
        }
    }
}
