/*
 * Provides a DevExpress repository item for time editors that edits and displays a time as hours
 * and minutes, with no editor buttons. The constructor sets the mask and clears the buttons before
 * calling Initialize. Assign copies settings from another item between BeginUpdate and EndUpdate.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;
using System.Windows.Forms;
using System.ComponentModel;

namespace WITH.Control
{
    [DisplayName("WITH Component")]
    [Description("")]
    [ToolboxItem(true)]
    [UserRepositoryItem("RegisterTimeSpanEdit")]
    public class RepositoryItemTimeCustomEdit : RepositoryItemTimeEdit
    {
        public RepositoryItemTimeCustomEdit()
        {
            Mask.EditMask = "HH:mm";
            Mask.UseMaskAsDisplayFormat = true;
            Buttons.Clear();

            Initialize();
        }
        
        private void Initialize() 
        {
        }
        public static void RegisterTimeSpanEdit()
        {
        }

        protected virtual void UpdateFormats() 
        {
        }

        public override void Assign(RepositoryItem item)
        {
            // The finally block makes EndUpdate run even when base.Assign throws or the method
            // returns early, so updates do not stay suspended.
            BeginUpdate();
            try {
                base.Assign(item);
                RepositoryItemTimeSpanEdit source = item as RepositoryItemTimeSpanEdit;
                if(source == null) return;
            }
            finally {
                EndUpdate();
            }
        }

        
        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            // String edit values are shown exactly as given, without the HH:mm mask; other values
            // use the base formatting.
            if (editValue is string) return (string)editValue;
            else return base.GetDisplayText(format, editValue);
        }

    }
}
