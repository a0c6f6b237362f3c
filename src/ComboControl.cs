/*
 * A DevExpress ImageComboBoxEdit with the same binding metadata and key and required flags as the
 * other editors here. Its constructor sets the shared default font on both the edit box and the
 * drop-down list and makes Enter move focus to the next control. The accessor methods return the
 * table name and key flag and toggle read-only.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;
using WITH;

namespace WITH.Control
{
    /// <summary>
    /// 콤보박스 컴포넌트.
    /// </summary>
    [DisplayName("WITH Component")]
    [Description("")]
    [ToolboxItem(true)]
    public class ComboControl : DevExpress.XtraEditors.ImageComboBoxEdit, IControlBase
    {
        /// <summary>
        /// Empty by default and returned unchanged by GetBindingTable.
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
        /// 이 클래스의 인스턴스를 사용합니다.
        /// </summary>
        public ComboControl()
        {
            InitializeComponent();
            // The edit box and the drop-down list have separate appearances, so both fonts are set
            // to keep the list text the same as the box.
            this.Font = new System.Drawing.Font(Constants.DefaultFont, 9f);
            Properties.AppearanceDropDown.Font = new System.Drawing.Font(Constants.DefaultFont, 9f);
            this.EnterMoveNextControl = true;
        }

        /// <summary>
        /// Sets ReadOnly on the properties only, so the selected item stays visible but can't be
        /// changed.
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
