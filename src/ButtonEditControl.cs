/*
 * A DevExpress ButtonEdit that carries binding metadata (the target table and field names) plus
 * key-column and required-on-save flags for other code to read. The constructor applies the shared
 * default font, lets the user type freely and makes Enter move focus to the next control. Small
 * accessor methods expose the table name, the key flag and a read-only switch.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Registrator;
using DevExpress.Utils;
using System.ComponentModel;
using WITH;
using DevExpress.XtraEditors.Repository;

namespace WITH.Control
{
    /// <summary>
    /// 버튼에딧 컴포넌트.
    /// </summary>
    [DisplayName("WITH Component")]
    [Description("")]
    [ToolboxItem(true)]
    public class ButtonEditControl : DevExpress.XtraEditors.ButtonEdit, IControlBase
    {
        /// <summary>
        /// Empty by default; GetBindingTable returns it unchanged, so an unbound editor reports an
        /// empty table name.
        /// </summary>
        private string _sDBTableName = "";
        /// <summary>
        /// 이 컴포넌트와 바인딩 될 Dataset의 TableName
        /// </summary>
        [Description("이 컴포넌트와 바인딩 될 Dataset의 TableName")]
        public string __DBTableName
        {
            get { return _sDBTableName; }
            set { _sDBTableName = value; }
        }

        private string _sDBFieldName = "";
        /// <summary>
        /// 이 컴포넌트와 바인딩 될 Dataset의 FieldName
        /// </summary>
        [Description("이 컴포넌트와 바인딩 될 Dataset의 FieldName")]
        public string __DBFieldName
        {
            get { return _sDBFieldName; }
            set { _sDBFieldName = value; }
        }

        private bool _isKeyColumn = false;
        /// <summary>
        /// 키 칼럼 여부
        /// </summary>
        [Description("키 칼럼 여부")]
        public bool __KeyColumn
        {
            get { return _isKeyColumn; }
            set { _isKeyColumn = value; }
        }

        private bool _bMustInput = false;
        /// <summary>
        /// 저장시 필수 입력 여부 체크
        /// </summary>
        [Description("저장시 필수 입력 여부 체크")]
        public bool __MustInput
        {
            get { return _bMustInput; }
            set { _bMustInput = value; }
        }

        /// <summary>
        /// 최대 길이
        /// </summary>
        [Description("최대 길이")]
        public int __MaxLength
        {
            // There is no backing field: reads and writes go straight to Properties.MaxLength, so
            // the limit is the same whether it is set here or on Properties.
            get { return Properties.MaxLength; }
            set { Properties.MaxLength = value; }
        }

        /// <summary>
        /// 이 클래스의 인스턴스를 사용합니다.
        /// </summary>
        public ButtonEditControl()
        {
            InitializeComponent();

            this.Font = new System.Drawing.Font(Constants.DefaultFont, 9f);
            // Standard lets the user type into the text box instead of only using the edit
            // buttons.
            Properties.TextEditStyle = TextEditStyles.Standard;
            this.EnterMoveNextControl = true;
        }

        /// <summary>
        /// Sets ReadOnly on the properties only; Enabled is not touched, so the value stays visible
        /// and focusable but can't be edited.
        /// </summary>
        public void setReadOnly(bool value)
        {
            Properties.ReadOnly = value;
        }


        /// <summary>
        /// Returns the same flag that __KeyColumn exposes.
        /// </summary>
        public bool checkKeyColumn()
        {
            return _isKeyColumn;
        }

        /// <summary>
        /// Returns the value of __DBTableName, or an empty string if it was never set.
        /// </summary>
        public string GetBindingTable()
        {
            return _sDBTableName;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code
        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
