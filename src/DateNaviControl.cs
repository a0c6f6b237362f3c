/*
 * A strip of four buttons that moves a pair of external date editors by whole years or months. The
 * start and end DateControl instances are not created here and must be assigned through
 * __DateEditStart and __DateEditEnd. All four buttons share ButtonClick, which computes the new
 * period from the start date alone and snaps it to a full calendar year or month.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using System.ComponentModel;
using DevExpress.XtraEditors;
using WITH;

namespace WITH.Control
{
    /// <summary>
    /// 날짜 네비게이션 컴포넌트.
    /// </summary>
    [DisplayName("WITH Component")]
    [Description("")]
    [ToolboxItem(true)]
    public class DateNaviControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Set only from outside through the properties; while either is null, the buttons do
        /// nothing.
        /// </summary>
        private DateControl DateEditStart;
        private DateControl DateEditEnd;
        private DevExpress.XtraEditors.SimpleButton btnPrevY;
        private DevExpress.XtraEditors.SimpleButton btnPrevM;
        private DevExpress.XtraEditors.SimpleButton btnNextM;
        private DevExpress.XtraEditors.SimpleButton btnNextY;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The editor whose date each click shifts and then resets to the first day of the period.
        /// </summary>
        [Description("이 컴포넌트와 바인딩 될 Dataset의 TableName")]
        public DateControl __DateEditStart
        {
            get { return DateEditStart; }
            set { DateEditStart = value; }
        }

        /// <summary>
        /// The editor that each click overwrites with the last day of the new period.
        /// </summary>
        [Description("이 컴포넌트와 바인딩 될 Dataset의 TableName")]
        public DateControl __DateEditEnd
        {
            get { return DateEditEnd; }
            set { DateEditEnd = value; }
        }

        public DateNaviControl()
        {
            InitializeComponent();
        }

        private void ButtonClick(object sender, EventArgs e)
        {
            if (DateEditStart == null) return;
            if (DateEditEnd == null) return;

            // An empty editor is first filled with the current date and time, so the arithmetic
            // below has a date to start from.
            if (DateEditStart.EditValue == null) DateEditStart.DateTime = System.DateTime.Now;
            if (DateEditEnd.EditValue == null) DateEditEnd.DateTime = System.DateTime.Now;

            if (sender == btnPrevY)
            {
                if (DateEditStart.EditValue == null) DateEditStart.DateTime = System.DateTime.Now;
                if (DateEditEnd.EditValue == null) DateEditEnd.DateTime = System.DateTime.Now;

                // Example: a start anywhere in year Y becomes 1 January of Y−1, and the end
                // becomes one year later minus a day, 31 December of Y−1; the old end value is
                // discarded.
                var date = DateEditStart.DateTime.AddYears(-1);
                date = new System.DateTime(date.Year, 1, 1);

                DateEditStart.DateTime = date;
                DateEditEnd.DateTime = date.AddYears(1).AddDays(-1);
            }
            if (sender == btnPrevM)
            {
                // Example: a start in month M becomes the first of M−1, and the end becomes the
                // day before the first of M, so short months come out right.
                var date = DateEditStart.DateTime.AddMonths(-1);
                date = new System.DateTime(date.Year, date.Month, 1);

                DateEditStart.DateTime = date;
                DateEditEnd.DateTime = date.AddMonths(1).AddDays(-1);
            }
            if (sender == btnNextY)
            {
                var date = DateEditStart.DateTime.AddYears(1);
                date = new System.DateTime(date.Year, 1, 1);

                DateEditStart.DateTime = date;
                DateEditEnd.DateTime = date.AddYears(1).AddDays(-1);
            }
            if (sender == btnNextM)
            {
                var date = DateEditStart.DateTime.AddMonths(1);
                date = new System.DateTime(date.Year, date.Month, 1);

                DateEditStart.DateTime = date;
                DateEditEnd.DateTime = date.AddMonths(1).AddDays(-1);
            }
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

        #region Component Designer generated code
        /// <summary>
        /// Places the buttons left to right as previous year, previous month, next month and next
        /// year, each 23 pixels wide, and sends every Click to ButtonClick.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateNaviControl));
            this.btnPrevY = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrevM = new DevExpress.XtraEditors.SimpleButton();
            this.btnNextM = new DevExpress.XtraEditors.SimpleButton();
            this.btnNextY = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // btnPrevY
            // 
            this.btnPrevY.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPrevY.Image = ((System.Drawing.Image)(resources.GetObject("btnPrevY.Image")));
            this.btnPrevY.Location = new System.Drawing.Point(0, 0);
            this.btnPrevY.Name = "btnPrevY";
            this.btnPrevY.Size = new System.Drawing.Size(23, 25);
            this.btnPrevY.TabIndex = 0;
            this.btnPrevY.Click += new System.EventHandler(this.ButtonClick);
            // 
            // btnPrevM
            // 
            this.btnPrevM.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPrevM.Image = ((System.Drawing.Image)(resources.GetObject("btnPrevM.Image")));
            this.btnPrevM.Location = new System.Drawing.Point(23, 0);
            this.btnPrevM.Name = "btnPrevM";
            this.btnPrevM.Size = new System.Drawing.Size(23, 25);
            this.btnPrevM.TabIndex = 3;
            this.btnPrevM.Click += new System.EventHandler(this.ButtonClick);
            // 
            // btnNextM
            // 
            this.btnNextM.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnNextM.Image = ((System.Drawing.Image)(resources.GetObject("btnNextM.Image")));
            this.btnNextM.Location = new System.Drawing.Point(46, 0);
            this.btnNextM.Name = "btnNextM";
            this.btnNextM.Size = new System.Drawing.Size(23, 25);
            this.btnNextM.TabIndex = 5;
            this.btnNextM.Click += new System.EventHandler(this.ButtonClick);
            // 
            // btnNextY
            // 
            this.btnNextY.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnNextY.Image = ((System.Drawing.Image)(resources.GetObject("btnNextY.Image")));
            this.btnNextY.Location = new System.Drawing.Point(69, 0);
            this.btnNextY.Name = "btnNextY";
            this.btnNextY.Size = new System.Drawing.Size(23, 25);
            this.btnNextY.TabIndex = 6;
            this.btnNextY.Click += new System.EventHandler(this.ButtonClick);
            // 
            // DateNaviControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnNextY);
            this.Controls.Add(this.btnNextM);
            this.Controls.Add(this.btnPrevM);
            this.Controls.Add(this.btnPrevY);
            this.Name = "DateNaviControl";
            this.Size = new System.Drawing.Size(94, 25);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
