/*
 * Wraps the DevExpress radio button group with binding metadata and helpers that fill its choices.
 * Items go into Properties.Items either one value-and-caption pair at a time or from the rows of a
 * DataTable. ClearItems empties the list first when a caller needs to replace the items rather
 * than extend them.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.XtraEditors;

namespace WITH.Control
{
    [DisplayName("WITH Component")]
    [Description("")]
    [ToolboxItem(true)]
    public class RadioControl : DevExpress.XtraEditors.RadioGroup, IControlBase
    {
        private string _sDBTableName = "";
        private string _sDBFieldName = "";
        private bool _isKeyColumn = false;
        /// <summary>
        /// Only stored and returned through __MustInput.
        /// </summary>
        private bool _bMustInput = false;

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

        public RadioControl()
            : base()
        {
            InitializeComponent();
            this.Font = new System.Drawing.Font(Constants.DefaultFont, 9);
            // Enter moves focus to the next control.
            this.EnterMoveNextControl = true;

        }

        #region User_Define_Function
        public void ClearItems()
        {
            this.Properties.Items.Clear();
        }

        /// <summary>
        /// Appends without checking for an existing item with the same value, so duplicates are
        /// allowed.
        /// </summary>
        public void AppendItem(object value, string description)
        {
            this.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(value, description));
        }

        /// <summary>
        /// Adds one item per row in row order, reading both columns by name. A column name missing
        /// from dt throws ArgumentException, and a null dt throws before any item is added. A
        /// DBNull description becomes an empty caption through ToString, while a DBNull value is
        /// passed through as is. Rows are appended after existing items, so call ClearItems first
        /// to reload.
        /// </summary>
        public void AppendItem(DataTable dt, string valueColumn, string desColumn)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                this.AppendItem(dt.Rows[i][valueColumn], dt.Rows[i][desColumn].ToString());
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
        #endregion

        #region Protect_Function
        /// <summary>
        /// Disposes the container only on an explicit dispose, then lets the base group dispose.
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
    }
}
