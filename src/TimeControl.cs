/*
 * A DevExpress time editor that binds to a dataset field and edits a time of day as HH:mm.
 * TimeValue converts between an HH:mm string and EditValue, which holds a full date-time whose
 * date part is today's date. GetQueryString formats EditValue as a date string whose precision
 * depends on _selectMode. The IControlBase members expose the read-only setting, the key-column
 * flag and the bound table name.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

namespace WITH.Control
{
    public class TimeControl : DevExpress.XtraEditors.TimeEdit, IControlBase
    {
        [Description("이 컴포넌트와 바인딩 될 Dataset의 TableName")]
        public string __DBTableName { get { return _sDBTableName; } set { _sDBTableName = value; } }

        [Description("이 컴포넌트와 바인딩 될 Dataset의 FieldName")]
        public string __DBFieldName { get { return _sDBFieldName; } set { _sDBFieldName = value; } }

        [Description("저장시 필수 입력 여부 체크")]
        public bool __MustInput { get { return _bMustInput; } set { _bMustInput = value; } }

        [Description("키 칼럼 여부")]
        public bool __KeyColumn { get { return _isKeyColumn; } set { _isKeyColumn = value; } }

        [Description("키 칼럼 여부")]
        public string TimeValue
        {
            get
            {
                // Convert.ToDateTime turns a null EditValue into DateTime.MinValue, so an empty
                // editor reads back as "00:00".
                DateTime returnDate =Convert.ToDateTime(this.EditValue);
                return string.Format("{0:HH:mm}", returnDate);
            }
            set
            {
                // Null or empty input leaves the current EditValue unchanged.
                if (value == null || value == "")
                    return;

                // Any string that is not exactly five characters resets the value to midnight of
                // the current day. For a five-character value such as "09:30", characters 0-1
                // become the hours and 3-4 the minutes, giving today's date followed by
                // "09:30:00". The character at index 2 is not checked.
                if (value.Length != 5)
                {
                    this.EditValue = DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00";
                }
                else
                    this.EditValue = DateTime.Now.ToString("yyyy-MM-dd ") + string.Format("{0}:{1}:00", value.Substring(0, 2), value.Substring(3, 2)); ;
            }
        }

        private string _sDBTableName = ""; private string _sDBFieldName = ""; private string _timeValue = "00:00"; private bool _isKeyColumn = false; private bool _bMustInput = false;

        public TimeControl()
        {
            InitializeComponent(); 
            
            this.EditValue = DateTime.Now;

            this.EnterMoveNextControl = true;

            // Input and display both use the HH:mm mask, as in RepositoryItemTimeCustomEdit, and
            // clearing Buttons removes the editor's buttons.
            Properties.Mask.EditMask = "HH:mm";
            Properties.Mask.UseMaskAsDisplayFormat = true;
            Properties.Buttons.Clear();
        }

        private SelectMode _selectMode = SelectMode.Default;
        public enum SelectMode
        {
            Default,
            Month,
            Year
        }

        public string GetQueryString()
        {
            if (this.EditValue == null)
            {
                return "";
            }
            else if (_selectMode == SelectMode.Default)
            {
                // Only the date part of EditValue is written, so the HH:mm time being edited does
                // not appear in the query string.
                return string.Format("{0:yyyyMMdd}", Convert.ToDateTime(this.EditValue));
            }
            else if (_selectMode == SelectMode.Month)
            {
                return string.Format("{0:yyyyMM}", Convert.ToDateTime(this.EditValue));
            }
            else
            {
                return string.Format("{0:yyyy}", Convert.ToDateTime(this.EditValue));
            }
        }

        #region IControlBase members
        public void setReadOnly(bool value)
        {
            Properties.ReadOnly = value;
        }

        public bool checkKeyColumn()
        {
            return _isKeyColumn;
        }

            public string GetBindingTable()
        {
            return _sDBTableName;
        }
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.fProperties = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            ((System.ComponentModel.ISupportInitialize)(this.fProperties)).BeginInit();
            this.SuspendLayout();
            this.fProperties.Name = "fProperties";
            ((System.ComponentModel.ISupportInitialize)(this.fProperties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit fProperties;


    }
}
