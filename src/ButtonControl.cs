/*
 * A DevExpress SimpleButton that sets its own caption and icon from a work-type enum. Setting
 * __ButtonType maps the enum to a fixed uppercase caption. For any type other than ETC it also
 * sets an ImageIndex into the built-in grayscale 16x16 image collection that the constructor
 * attaches as ImageList. The other enum and flag properties only store values for other code to
 * read; nothing in this class acts on them.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.ComponentModel;
using WITH;

namespace WITH.Control
{
    /// <summary>
    /// 버튼을 나타냅니다.
    /// </summary>
    [DisplayName("WITH Component")]
    [Description("")]
    [ToolboxItem(true)]
    public class ButtonControl : DevExpress.XtraEditors.SimpleButton, IButtonControl
    {
        /// <summary>
        /// Size and style segments of the ImageUri string written in the ETC case; with an empty
        /// icon name the composed value is ";Size16x16;GrayScaled".
        /// </summary>
        private string sIconsStyle = "GrayScaled";
        private string sIconsSize = "Size16x16";

        /// <summary>
        /// Backing fields: a new button starts as an ETC type owned by FORM, with auth type NONE
        /// and inactive in inquiry mode.
        /// </summary>
        bool _bActive = false;
        BUTTON_AUTH_TYPE _autyType = BUTTON_AUTH_TYPE.NONE;
        BUTTON_WORK_TYPE _workType = BUTTON_WORK_TYPE.ETC;
        BUTTON_OWNER_TYPE _buttonOwner = BUTTON_OWNER_TYPE.FORM;

        /// <summary>
        /// 조회모드일때 활성 여부
        /// </summary>
        [Description("조회모드일때 활성 여부")]
        public bool __ActiveWhenInquiry
        {
            get {  return _bActive; }
            set {  _bActive = value; }
        }

        /// <summary>
        /// 권한 유형
        /// </summary>
        [Description("권한 유형")]
        public BUTTON_AUTH_TYPE __AuthType
        {
            get { return _autyType; }
            set { _autyType = value; }
        }

        /// <summary>
        /// 소유 구분
        /// </summary>
        [Description("소유 구분")]
        public BUTTON_OWNER_TYPE __ButtonOwner
        {
            get { return _buttonOwner; }
            set { _buttonOwner = value; }
        }

        /// <summary>
        /// 버튼 유형
        /// </summary>
        [Description("버튼 유형")]
        public BUTTON_WORK_TYPE __ButtonType
        {
            get { return _workType; }
            set
            {
                // The field is stored before any early return, so the getter reports the new type
                // even when the ETC branch leaves caption and icon untouched.
                _workType = value;

                // ImageIndex is the enum's integer value, so the enum's underlying numbers must
                // line up with the insertion positions in imageCollection1 (0 zoom through 14
                // copy).
                if (_workType != BUTTON_WORK_TYPE.ETC)
                    ImageIndex = (int)_workType;

                // Enum values without a case below leave the current Text unchanged.
                string sIconsName = "";
                switch (_workType)
                {
                    case BUTTON_WORK_TYPE.SEARCH:
                        Text = "SEARCH";
                        sIconsName = "Zoom"; // 돋보기
                        break;
                    case BUTTON_WORK_TYPE.APPEND:
                        Text = "APPEND";
                        sIconsName = "Add"; // 새글
                        break;
                    case BUTTON_WORK_TYPE.MODIFY:
                        Text = "MODIFY";
                        sIconsName = "Edit";
                        break;
                    case BUTTON_WORK_TYPE.INQUIRY:
                        Text = "INQUIRY";
                        sIconsName = "";
                        break;
                    case BUTTON_WORK_TYPE.REVISION:
                        Text = "REVISION";
                        sIconsName = "";
                        break;
                    case BUTTON_WORK_TYPE.SAVE:
                        Text = "SAVE";
                        sIconsName = "Save"; // 디스켓
                        break;
                    case BUTTON_WORK_TYPE.DELETE:
                        Text = "DELETE";
                        sIconsName = "Delete";
                        break;
                    case BUTTON_WORK_TYPE.EXCEL:
                        Text = "EXCEL";
                        sIconsName = "Excel";
                        break;
                    case BUTTON_WORK_TYPE.PRINT:
                        Text = "PRINT";
                        sIconsName = "Print";
                        break;
                    case BUTTON_WORK_TYPE.CLOSE:
                        Text = "CLOSE";
                        sIconsName = "Close";
                        break;
                    case BUTTON_WORK_TYPE.INPUT:
                        Text = "INPUT";
                        sIconsName = "";
                        break;
                    case BUTTON_WORK_TYPE.CANCEL:
                        Text = "CANCEL";
                        sIconsName = "Undo";
                        break;
                    case BUTTON_WORK_TYPE.DETAIL_SEARCH:
                        Text = "DETAIL_SEARCH";
                        sIconsName = "";
                        break;
                    case BUTTON_WORK_TYPE.HISTORY_INQUIRY:
                        Text = "HISTORY_INQUIRY";
                        sIconsName = "";
                        break;
                    case BUTTON_WORK_TYPE.COPY:
                        Text = "COPY";
                        sIconsName = "Copy";
                        break;

                    // ETC keeps any caption or image URI already set by the designer or a caller:
                    // either being non-empty returns before anything changes. Only a button with
                    // neither gets the "ETC" caption and the URI ";Size16x16;GrayScaled".
                    case BUTTON_WORK_TYPE.ETC:
                        if (ImageOptions.ImageUri.Uri != "")
                            return;
                        if (Text != "")
                            return;
                        Text = "ETC";
                        sIconsName = "";
                        ImageOptions.ImageUri.Uri = string.Format("{0};{1};{2}", sIconsName, sIconsSize, sIconsStyle);
                        break;
                }
            }
        }

        /// <summary>
        /// 버튼의 새 인스턴스를 초기화합니다.
        /// </summary>
        public ButtonControl()
        {
            InitializeComponent();

            // Attaches the collection built in InitializeComponent as ImageList, which the
            // ImageIndex set by __ButtonType draws from.
            ImageList = imageCollection1;
        }

        /// <summary>
        /// This class's InitializeComponent never assigns components, so the null check is what
        /// lets disposal proceed; the base call releases the button itself.
        /// </summary>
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
        /// <summary>
        /// Holds the 15 grayscale icons loaded from the resource stream and the image gallery;
        /// their positions are the ImageIndex values chosen by __ButtonType.
        /// </summary>
        private DevExpress.Utils.ImageCollection imageCollection1;

        #region Component Designer generated code
        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ButtonControl));
            this.imageCollection1 = new DevExpress.Utils.ImageCollection();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.InsertGalleryImage("zoom_16x16.png", "grayscaleimages/zoom/zoom_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("grayscaleimages/zoom/zoom_16x16.png"), 0);
            this.imageCollection1.Images.SetKeyName(0, "zoom_16x16.png");
            this.imageCollection1.InsertGalleryImage("additem_16x16.png", "grayscaleimages/actions/additem_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("grayscaleimages/actions/additem_16x16.png"), 1);
            this.imageCollection1.Images.SetKeyName(1, "additem_16x16.png");
            this.imageCollection1.InsertGalleryImage("edit_16x16.png", "grayscaleimages/edit/edit_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("grayscaleimages/edit/edit_16x16.png"), 2);
            this.imageCollection1.Images.SetKeyName(2, "edit_16x16.png");
            this.imageCollection1.InsertGalleryImage("preview_16x16.png", "grayscaleimages/print/preview_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("grayscaleimages/print/preview_16x16.png"), 3);
            this.imageCollection1.Images.SetKeyName(3, "preview_16x16.png");
            this.imageCollection1.InsertGalleryImage("zoom2_16x16.png", "grayscaleimages/zoom/zoom2_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("grayscaleimages/zoom/zoom2_16x16.png"), 4);
            this.imageCollection1.Images.SetKeyName(4, "zoom2_16x16.png");
            this.imageCollection1.InsertGalleryImage("exportfile_16x16.png", "grayscaleimages/export/exportfile_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("grayscaleimages/export/exportfile_16x16.png"), 5);
            this.imageCollection1.Images.SetKeyName(5, "exportfile_16x16.png");
            this.imageCollection1.InsertGalleryImage("cancel_16x16.png", "grayscaleimages/actions/cancel_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("grayscaleimages/actions/cancel_16x16.png"), 6);
            this.imageCollection1.Images.SetKeyName(6, "cancel_16x16.png");
            this.imageCollection1.InsertGalleryImage("exporttoxlsx_16x16.png", "grayscaleimages/export/exporttoxlsx_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("grayscaleimages/export/exporttoxlsx_16x16.png"), 7);
            this.imageCollection1.Images.SetKeyName(7, "exporttoxlsx_16x16.png");
            this.imageCollection1.InsertGalleryImage("print_16x16.png", "grayscaleimages/print/print_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("grayscaleimages/print/print_16x16.png"), 8);
            this.imageCollection1.Images.SetKeyName(8, "print_16x16.png");
            this.imageCollection1.InsertGalleryImage("deleteitem_16x16.png", "grayscaleimages/actions/deleteitem_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("grayscaleimages/actions/deleteitem_16x16.png"), 9);
            this.imageCollection1.Images.SetKeyName(9, "deleteitem_16x16.png");
            this.imageCollection1.InsertGalleryImage("next_16x16.png", "grayscaleimages/navigation/next_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("grayscaleimages/navigation/next_16x16.png"), 10);
            this.imageCollection1.Images.SetKeyName(10, "next_16x16.png");
            this.imageCollection1.InsertGalleryImage("undo_16x16.png", "grayscaleimages/history/undo_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("grayscaleimages/history/undo_16x16.png"), 11);
            this.imageCollection1.Images.SetKeyName(11, "undo_16x16.png");
            this.imageCollection1.InsertGalleryImage("find_16x16.png", "grayscaleimages/find/find_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("grayscaleimages/find/find_16x16.png"), 12);
            this.imageCollection1.Images.SetKeyName(12, "find_16x16.png");
            this.imageCollection1.InsertGalleryImage("timelineview_16x16.png", "grayscaleimages/scheduling/timelineview_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("grayscaleimages/scheduling/timelineview_16x16.png"), 13);
            this.imageCollection1.Images.SetKeyName(13, "timelineview_16x16.png");
            this.imageCollection1.InsertGalleryImage("copy_16x16.png", "grayscaleimages/edit/copy_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("grayscaleimages/edit/copy_16x16.png"), 14);
            this.imageCollection1.Images.SetKeyName(14, "copy_16x16.png");
            // 
            // ButtonControl
            // 
            this.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.Appearance.Options.UseFont = true;
            this.ImageList = imageCollection1;
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
