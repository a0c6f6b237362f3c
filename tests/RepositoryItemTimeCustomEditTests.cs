/*
 * Tests RepositoryItemTimeCustomEdit, a cell editor with a buttonless "HH:mm" mask that is also
 * used as the display format. A DateTime value shows only its own hour and minute, whatever its
 * date.
 */
using System;
using DevExpress.XtraEditors.Repository;
using WITH.Control;
using Xunit;

namespace ControlTests
{
    public class RepositoryItemTimeCustomEditTests
    {
        [Fact]
        public void CellShowsTheValuesOwnTimeByTheHourMinuteMask()
        {
            var item = new RepositoryItemTimeCustomEdit();
            Assert.Equal("HH:mm", item.Mask.EditMask);
            Assert.True(item.Mask.UseMaskAsDisplayFormat);
            Assert.Empty(item.Buttons);
            Assert.Equal("09:05", item.GetDisplayText(item.DisplayFormat, new DateTime(2024, 3, 31, 9, 5, 0)));
            Assert.Equal("23:59", item.GetDisplayText(item.DisplayFormat, new DateTime(2024, 3, 31, 23, 59, 0)));
            // A null value shows as an empty string.
            Assert.Equal("", item.GetDisplayText(item.DisplayFormat, null));
            // A string value is shown as it stands, without being reformatted to "09:05".
            Assert.Equal("9:5", item.GetDisplayText(item.DisplayFormat, "9:5"));
        }

        [Fact]
        public void AssignFromAReadOnlyTimeItemMakesItReadOnly()
        {
            var item = new RepositoryItemTimeCustomEdit();
            // Assign copies ReadOnly from a plain RepositoryItemTimeEdit, not only from another
            // custom item.
            item.Assign(new RepositoryItemTimeEdit { ReadOnly = true });
            Assert.True(item.ReadOnly);
        }
    }
}
