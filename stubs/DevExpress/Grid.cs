// Stand-in for DevExpress's WinForms controls: src/ names these grid namespaces in using lines
// and calls nothing from them, so one placeholder type each makes the namespace exist.
namespace DevExpress.XtraGrid.Columns { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraGrid.Views.Base { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraGrid.Views.Layout { internal class NamespacePlaceholder { } }
