/*
 * Tests DateNaviControl, which moves a pair of DateControls by whole months or years. The new
 * range starts from the start editor's date. Each button sets the start to the first day of the
 * target period and the end to its last day. A click with no editors attached must do nothing, and
 * an empty start steps from today.
 */
using System;
using WITH.Control;
using Xunit;

namespace ControlTests
{
    public class DateNaviControlTests
    {
        [Theory]
        [InlineData("btnPrevM", "2024-02-01", "2024-02-29")]
        [InlineData("btnNextM", "2024-04-01", "2024-04-30")]
        [InlineData("btnPrevY", "2023-01-01", "2023-12-31")]
        [InlineData("btnNextY", "2025-01-01", "2025-12-31")]
        public void ButtonStepsTheRangeFromTheStartDate(string button, string start, string end)
        {
            // The start date 2024-03-31 is the last day of a month. The month buttons therefore
            // show the start resetting to day 1, for example btnPrevM gives 2024-02-01 to
            // 2024-02-29, a leap-year end of month. The year buttons give whole years.
            var startEdit = new DateControl { EditValue = new DateTime(2024, 3, 31) };
            var endEdit = new DateControl();
            var navi = new DateNaviControl { __DateEditStart = startEdit, __DateEditEnd = endEdit };
            using (Ui.Show(startEdit, endEdit, navi))
            {
                Ui.Click(navi.Controls[button]);
                Assert.Equal(DateTime.Parse(start), startEdit.DateTime);
                Assert.Equal(DateTime.Parse(end), endEdit.DateTime);
            }
        }

        [Fact]
        public void ClickWithoutEditorsDoesNothingAndAnEmptyStartStepsFromToday()
        {
            var navi = new DateNaviControl();
            using (Ui.Show(navi))
                Ui.Click(navi.Controls["btnNextM"]);

            var startEdit = new DateControl { EditValue = null };
            var endEdit = new DateControl();
            navi = new DateNaviControl { __DateEditStart = startEdit, __DateEditEnd = endEdit };
            using (Ui.Show(startEdit, endEdit, navi))
            {
                Ui.Click(navi.Controls["btnNextM"]);
                // Today plus one month is taken before the first day is set, so the expected value
                // is the first day of next month.
                var month = DateTime.Today.AddMonths(1);
                Assert.Equal(new DateTime(month.Year, month.Month, 1), startEdit.DateTime);
            }
        }
    }
}
