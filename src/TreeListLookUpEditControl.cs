/*
 * A DevExpress TreeListLookUpEdit that keeps the dataset table and field it binds to, plus
 * key-column and required-input flags, and answers IControlBase from them in the same way as
 * TextControl. The constructor builds a repository item with a dropdown button, then sets a
 * 9-point font and lets Enter move focus onward. Max length and read-only state go straight to the
 * editor's own Properties.
 */
using System.Collections.Generic;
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
    public class TreeListLookUpEditControl : TreeListLookUpEdit, IControlBase
    {
        #region Variables
        //=============================
        // 필드
        //=============================
        private DevExpress.XtraEditors.Repository.RepositoryItemTreeListLookUpEdit fProperties;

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
                // This uses the editor's own Properties, not the fProperties item built in
                // InitializeComponent.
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
                // Only stored here; nothing in this class checks it.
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

        public TreeListLookUpEditControl()
        {
            // Creates fProperties before the font and Enter behaviour are set.
            InitializeComponent();

            // The font family comes from Constants.DefaultFont, and the size is fixed at 9 points.
            this.Font = new Font(Constants.DefaultFont, 9F);

            this.EnterMoveNextControl = true;
        }

        public void setReadOnly(bool value)
        {
            // Setting this to true makes the editor reject typing while leaving it displayed.
            this.Properties.ReadOnly = value;
        }

        public bool checkKeyColumn()
        {
            // Gives IControlBase callers the same flag that __KeyColumn sets.
            return _isKeyColumn;
        }


        public string GetBindingTable()
        {
            return _sDBTableName;
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so the null check lets Dispose go
            // straight to the base.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates a RepositoryItemTreeListLookUpEdit with one Combo dropdown button. The settings
        /// are made between BeginInit and EndInit so they apply as one batch, and inside
        /// SuspendLayout/ResumeLayout(false) so no layout pass runs while they change.
        /// </summary>
        private void InitializeComponent()
        {
            this.fProperties = new DevExpress.XtraEditors.Repository.RepositoryItemTreeListLookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.fProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // fProperties
            // 
            this.fProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fProperties.Name = "fProperties";
            ((System.ComponentModel.ISupportInitialize)(this.fProperties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
