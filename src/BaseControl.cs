using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;
using WITH;

namespace WITH.Control
{
    /// <summary>
    /// 컨트롤 기본 클래스.
    /// </summary>
    public class BaseControl : System.Windows.Forms.UserControl
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// These flags are only stored here. Nothing in this class reads them, so checking key or
        /// required fields is up to the code that owns the form.
        /// </summary>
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
            get {  return _bMustInput; }
            set { _bMustInput = value; }
        }

        /// <summary>
        /// 이 클래스의 인스턴스를 사용합니다.
        /// </summary>
        public BaseControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Created by InitializeComponent and released in Dispose before the base control is
        /// disposed.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code
        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
