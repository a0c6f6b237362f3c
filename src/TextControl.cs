/*
 * A DevExpress TextEdit that keeps the dataset table and field it binds to, plus key-column and
 * required-input flags, as properties, and answers IControlBase from them. The constructor sets a
 * 9-point font and lets Enter move focus to the next control. Max length and read-only state pass
 * straight through to the editor's Properties.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace WITH.Control
{
    //=============================
    // 사용법
    //  1. 컨트롤을 상속받는다.
    //  2. 바인딩 문자열 정보를 설정할 수 있또록 함
    //=============================
    [DisplayName("WITH Component")]
    [Description("")]
    [ToolboxItem(true)]
    public class TextControl : TextEdit, IControlBase
    {
        #region Variables
        //=============================
        // 필드
        //=============================
        private string _sDBTableName = "";
        private string _sDBFieldName = "";
        private bool _isKeyColumn = false;
        private bool _bMustInput = false;
        private System.ComponentModel.IContainer components = null;

        #endregion

        //=============================
        // 속성
        //=============================

        [Description("이 컴포넌트와 바인딩 될 Dataset의 TableName")]
        public string __DBTableName
        {
            get
            {
                return _sDBTableName;
            }
            set
            {
                _sDBTableName = value;
            }
        }

        [Description("이 컴포넌트와 바인딩 될 Dataset의 FieldName")]
        public string __DBFieldName
        {
            get
            {
                return _sDBFieldName;
            }
            set
            {
                _sDBFieldName = value;
            }
        }

        [Description("최대 길이")]
        public int __MaxLength
        {
            get
            {
                // Nothing is stored in this class: the value lives in the editor's own
                // Properties.MaxLength.
                return this.Properties.MaxLength;
            }
            set
            {
                this.Properties.MaxLength = value;
            }
        }

        [Description("저장시 필수 입력 여부 체크")]
        public bool __MustInput
        {
            get
            {
                // Only stored here; nothing in this class reads it, so any check before saving
                // happens in the caller.
                return _bMustInput;
            }
            set
            {
                _bMustInput = value;
            }
        }

        [Description("키 칼럼 여부")]
        public bool __KeyColumn
        {
            get
            {
                return _isKeyColumn;
            }
            set
            {
                _isKeyColumn = value;
            }
        }

        public TextControl()
        {
            // Runs first so that the components container exists before anything can call Dispose.
            InitializeComponent();

            // Constants.DefaultFont supplies the font family name, and the size is fixed at 9
            // points.
            this.Font = new Font(Constants.DefaultFont, 9F);

            this.EnterMoveNextControl = true;
        }

        public void setReadOnly(bool value)
        {
            this.Properties.ReadOnly = value;
        }

        public bool checkKeyColumn()
        {
            // Returns the same flag that __KeyColumn sets, so IControlBase callers see the
            // designer setting.
            return _isKeyColumn;
        }


        public string GetBindingTable()
        {
            // Only the table name is exposed through IControlBase; the field name is reachable
            // only through __DBFieldName.
            return _sDBTableName;
        }

        protected override void Dispose(bool disposing)
        {
            // The container built in InitializeComponent is disposed only on an explicit dispose,
            // before the base editor releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
