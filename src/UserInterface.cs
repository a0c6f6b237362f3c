using System.Windows.Forms;

namespace WITH.Control
{
    /// <summary>
    /// UControls에서 공통으로 쓰는 인터페이스다.
    /// </summary>
    public interface IControlBase
    {
        /// <summary>
        /// 설명:ReadOnly 설정
        /// </summary>
        /// <param name="value">ReadOnly</param>
        void setReadOnly(bool value);

        /// <summary>
        /// 설명:Key인지 체크하기 위함
        /// </summary>
        /// <returns>해당 컨트롤이 Key 인지에 대한 여부</returns>
        bool checkKeyColumn();

        /// <summary>
        /// 설명:바인딩할 Table이름을 가져오기 위함
        /// </summary>
        string GetBindingTable();
    }


    /// <summary>
    /// The numbers are set explicitly, so code that stores or compares them as integers keeps
    /// working if members are reordered.
    /// </summary>
    public enum BUTTON_WORK_TYPE { SEARCH = 0, APPEND = 1, MODIFY = 2, INQUIRY = 3, REVISION = 4, SAVE = 5, DELETE = 6, EXCEL = 7, PRINT =8, CLOSE =9  
    , INPUT    =10, CANCEL = 11
    , DETAIL_SEARCH=12
    , HISTORY_INQUIRY=13
    , COPY =14
    , ETC  =15
    };
    /// <summary>
    /// NONE is 0, so a default-initialized value means no permission.
    /// </summary>
    public enum BUTTON_AUTH_TYPE { NONE=0, READ=1, WRITE=2 };
    public enum BUTTON_OWNER_TYPE { BASE=0, FORM =1 };

    /// <summary>
    /// None is 0, so a default-initialized value draws no border.
    /// </summary>
    public enum LabelBorderStyle { None = 0, Top = 1, Box = 2, RoundRectangle = 3 };
}
