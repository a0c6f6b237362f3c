/*
 * Wraps the DevExpress multi-line text editor with binding metadata. Table, field, key and
 * must-input settings are stored in fields and handed back to callers, while __MaxLength passes
 * straight through to the editor's own MaxLength setting.
 */
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors;

namespace WITH.Control
{
    [DisplayName("WITH Component")]
    [Description("")]
    [ToolboxItem(true)]
    public class MemoControl : DevExpress.XtraEditors.MemoEdit, IControlBase
    {
        private string _sDBTableName = "";
        private string _sDBFieldName = "";
        private bool _isKeyColumn = false;
        /// <summary>
        /// Nothing in this class reads this flag; callers read it through __MustInput.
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

        [Description("최대 길이")]
        public int __MaxLength
        {
            set
            {
                this.Properties.MaxLength = value;
            }

            get
            {
                return this.Properties.MaxLength;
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

        public MemoControl()
            : base()
        {
            InitializeComponent();

            // Replaces the inherited font with Constants.DefaultFont at 9 points for each new
            // instance.
            this.Font = new System.Drawing.Font(Constants.DefaultFont, 9);
        }

        #region User_Define_Function

        /// <summary>
        /// Only the editor's read-only state changes; the binding properties keep their values.
        /// </summary>
        public void setReadOnly(bool value)
        {
            this.Properties.ReadOnly = value;
        }

        public bool checkKeyColumn()
        {
            return _isKeyColumn;
        }

        /// <summary>
        /// Returns the same field as __DBTableName; checkKeyColumn likewise mirrors __KeyColumn.
        /// </summary>
        public string GetBindingTable()
        {
            return _sDBTableName;
        }
        #endregion

        #region Protect_Function
        /// <summary>
        /// The container is disposed only when disposing is true, before the base editor cleans up.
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
