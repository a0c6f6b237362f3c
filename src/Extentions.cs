/*
 * Declares an internal class, Extentions, whose only member is an empty constructor.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraEditors.Repository;


namespace WITH.Control
{
    class Extentions
    {
        public Extentions()
        {
        }
    }
}
