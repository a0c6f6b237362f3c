/*
 * Checks the ten editors that implement IControlBase. The checks cover read-only behaviour, Enter
 * moving focus, max length, date and time formats, and radio items. Create gives each editor an
 * empty value, plus the setup it needs before a user could change it. ChangeByUser then drives it
 * through Ui with clicks or typed text, so the values come from real window messages and not from
 * setters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WITH.Control;
using Xunit;

namespace ControlTests
{
    public class EditorTests
    {
        /// <summary>
        /// Each editor starts with EditValue null, so after a blocked change the value can be
        /// asserted still null.
        /// </summary>
        static BaseEdit Create(Type type)
        {
            var editor = (BaseEdit)Activator.CreateInstance(type);
            (editor as RadioControl)?.AppendItem(1, "One");
            // Default mode makes the typed full date "2024-02-29" fit the date editor's mask.
            if (editor is DateControl) ((DateControl)editor).__DisplayMode = DateControl.SelectMode.Default;
            editor.EditValue = null;
            return editor;
        }

        /// <summary>Changes the value as a user would: a click on the check and radio editors, typing in the rest.</summary>
        static void ChangeByUser(BaseEdit editor)
        {
            if (editor is CheckControl) Ui.Click(editor);
            else if (editor is RadioControl) Ui.Click(editor.Controls[0]);
            else Ui.Type(editor, editor is DateControl ? "2024-02-29" : editor is TimeControl ? "10:15" : "7");
        }

        /// <summary>The ten editors of the IControlBase contract.</summary>
        public static IEnumerable<object[]> Editors()
        {
            // Each type is wrapped in a one-element object array, the row shape MemberData passes
            // to a Theory.
            return new[] { typeof(TextControl), typeof(ButtonEditControl), typeof(CheckControl), typeof(ComboControl), typeof(DateControl),
                typeof(MemoControl), typeof(NumberControl), typeof(RadioControl), typeof(TimeControl), typeof(TreeListLookUpEditControl) }
                .Select(type => new object[] { type });
        }

        /// <summary>All but MemoControl, which leaves EnterMoveNextControl off.</summary>
        public static IEnumerable<object[]> EditorsMovingOnEnter()
        {
            // Rows are compared by their Type, so only the MemoControl row is dropped.
            return Editors().Where(row => (Type)row[0] != typeof(MemoControl));
        }

        [Theory]
        [MemberData(nameof(Editors))]
        public void ReadOnlyStopsTheUserChangingTheValue(Type type)
        {
            var editor = Create(type);
            using (Ui.Show(editor))
            {
                ((IControlBase)editor).setReadOnly(true);
                ChangeByUser(editor);
                Assert.Null(editor.EditValue);

                ((IControlBase)editor).setReadOnly(false);
                ChangeByUser(editor);
                // Any non-null value is enough, since each editor type produces a different value
                // type.
                Assert.NotNull(editor.EditValue);
            }
        }

        [Theory]
        [MemberData(nameof(EditorsMovingOnEnter))]
        public void EnterMovesFocusToTheNextControl(Type type)
        {
            var editor = Create(type);
            var next = new TextControl();
            using (var form = Ui.Show(editor, next))
            {
                editor.Focus();
                Ui.Press(form, Keys.Enter);
                // The focus check is on the TextBox inside the next TextControl, because that
                // inner box takes focus and not the outer control.
                Assert.True(Ui.Find<TextBox>(next).Focused);
            }
        }

        [Theory]
        [InlineData(2, 1)]
        [InlineData(null, 0)]
        public void EnterMovesFocusToTheChosenRadioItemOrTheFirst(int? value, int focused)
        {
            var editor = Create(typeof(CheckControl));
            var radio = new RadioControl();
            foreach (var item in new[] { 1, 2, 3 }) radio.AppendItem(item, item.ToString());
            radio.EditValue = value;
            using (var form = Ui.Show(editor, radio))
            {
                editor.Focus();
                Ui.Press(form, Keys.Enter);
                Assert.True(radio.Controls[focused].Focused);
            }
        }

        [Fact]
        public void MemoUsesTheDefaultFont()
        {
            // The comparison uses OriginalFontName, the family name the font was requested with.
            Assert.Equal("맑은 고딕", new MemoControl().Font.OriginalFontName);
        }

        [Theory]
        [InlineData(typeof(TextControl), "abcdef")]
        [InlineData(typeof(MemoControl), "abcdef")]
        [InlineData(typeof(ButtonEditControl), "abcdef")]
        [InlineData(typeof(TreeListLookUpEditControl), "abcdef")]
        [InlineData(typeof(NumberControl), "123456")]
        public void MaxLengthKeepsThreeTypedCharacters(Type type, string typed)
        {
            var editor = Create(type);
            // __MaxLength is set by reflection because each type declares it itself and BaseEdit
            // has no such property.
            type.GetProperty("__MaxLength").SetValue(editor, 3);
            using (Ui.Show(editor))
            {
                Ui.Type(editor, typed);
                // With a limit of 3, "123456" keeps "123" and "abcdef" keeps "abc".
                Assert.Equal(typed.Substring(0, 3), editor.Text);
            }
        }

        [Theory]
        [InlineData(DateControl.SelectMode.Default, "2024-03-31", "20240331")]
        [InlineData(DateControl.SelectMode.Month, "2024-03", "202403")]
        [InlineData(DateControl.SelectMode.Year, "2024", "2024")]
        public void DateDisplayModeSetsTheShownTextAndQueryString(DateControl.SelectMode mode, string shown, string query)
        {
            var date = new DateControl { EditValue = new DateTime(2024, 3, 31), __DisplayMode = mode };
            Assert.Equal(shown, date.Text);
            // The query string is the shown date without separators, for example Month mode turns
            // 2024-03-31 into "202403".
            Assert.Equal(query, date.GetQueryString());

            date.EditValue = null;
            // An empty date gives an empty query string.
            Assert.Equal("", date.GetQueryString());
        }

        [Fact]
        public void TypedDateIsReadByTheMask()
        {
            var date = (DateControl)Create(typeof(DateControl));
            using (Ui.Show(date))
            {
                Ui.Type(date, "2024-02-29");
                Assert.Equal(new DateTime(2024, 2, 29), date.DateTime);
            }
        }

        [Fact]
        public void DisplayTypeChangesTheShownTextButNotTheQueryString()
        {
            var date = new DateControl { EditValue = new DateTime(2024, 3, 31), __DisplayMode = DateControl.SelectMode.Default };
            // "m" shows year and month only, but the query string still holds the full date,
            // 20240331.
            date.ufSetDisplayType("m");
            Assert.Equal("2024-03", date.Text);
            Assert.Equal("20240331", date.GetQueryString());

            date.ufSetDisplayType("y");
            Assert.Equal("2024", date.Text);

            // A lowercase "hh:mm" ends up as a 24-hour "HH:mm" mask.
            date.ufSetDisplayType("hh:mm");
            Assert.Equal("HH:mm", date.Properties.Mask.EditMask);

            // An empty display type restores the full-date mask and its text.
            date.ufSetDisplayType("");
            Assert.Equal("yyyy-MM-dd", date.Properties.Mask.EditMask);
            Assert.Equal("2024-03-31", date.Text);
        }

        [Fact]
        public void TimeValueReadsFiveCharactersAsTodaysTime()
        {
            var time = new TimeControl();
            time.TimeValue = "930";
            // "930" is not five characters, so it is read as no time and shows "00:00".
            Assert.Equal("00:00", time.TimeValue);

            time.TimeValue = "09:30";
            Assert.Equal("09:30", time.TimeValue);
            Assert.Equal("09:30", time.Text);
            // The time is stored on today's date, so the query string is today's yyyyMMdd and not
            // the time.
            Assert.Equal(DateTime.Today.ToString("yyyyMMdd"), time.GetQueryString());

            time.TimeValue = "";
            // An empty string leaves the earlier time in place.
            Assert.Equal("09:30", time.TimeValue);
        }

        [Fact]
        public void CheckDrawsNullUncheckedAndClicksToggleABool()
        {
            var check = new CheckControl();
            using (Ui.Show(check))
            {
                // A null value is drawn unchecked and not as the grey indeterminate state.
                Assert.Equal(CheckState.Unchecked, Ui.Find<CheckBox>(check).CheckState);
                Ui.Click(check);
                Assert.True((bool)check.EditValue);
                Ui.Click(check);
                Assert.False((bool)check.EditValue);
            }
        }

        [Fact]
        public void RadioItemsFollowTheTableRowsAndTheChosenOneIsTheValue()
        {
            var table = new DataTable();
            table.Columns.Add("CODE", typeof(int));
            table.Columns.Add("NAME", typeof(string));
            table.Rows.Add(1, "One");
            table.Rows.Add(2, "Two");
            // A DBNull name gives an empty caption, while the code 3 still becomes an item value.
            table.Rows.Add(3, DBNull.Value);
            var radio = new RadioControl();
            radio.AppendItem(table, "CODE", "NAME");
            using (Ui.Show(radio))
            {
                Assert.Equal(new[] { "One", "Two", "" }, radio.Controls.Cast<RadioButton>().Select(button => button.Text));
                Assert.Equal(new object[] { 1, 2, 3 }, radio.Properties.Items.Select(item => item.Value));
                Ui.Click(radio.Controls[1]);
                Assert.Equal(2, radio.EditValue);

                radio.AppendItem(4, "Four");
                // An item appended after the table goes after the table's rows, at index 3.
                Assert.Equal("Four", radio.Controls[3].Text);
                radio.ClearItems();
                Assert.Empty(radio.Controls);
            }
        }

        [Fact]
        public void NumberHidesItsButtonAndReadsTypedTextAsADecimal()
        {
            var number = new NumberControl();
            using (Ui.Show(number))
            {
                Assert.False(Ui.Find<Button>(number).Visible);
                Ui.Type(number, "12.5");
                // The typed "12.5" is stored as the decimal 12.5m, not as a double or a string.
                Assert.Equal(12.5m, number.EditValue);
            }
        }
    }
}
