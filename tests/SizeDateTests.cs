/*
 * Checks the size and date filters of the search form on files whose byte sizes and last write
 * times the test sets. SearchSize and the search lambda each set every input for one condition,
 * run a search and return the found names sorted, so no call inherits values from the previous
 * one. The date test also opens the calendar picker for the end date and feeds it a date through
 * its private mouse handler.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace EasyFNSearch.Tests
{
    public class SizeDateTests
    {
        /// <summary>Sets the size inputs (units by index) and searches by size alone.</summary>
        private static string[] SearchSize(App app, int condition, string size, int unit, string range = "", int rangeUnit = 0)
        {
            app.Get<ComboBox>("comboBoxCondition").SelectedIndex = condition;
            app.Get<TextBox>("textBoxSize").Text = size;
            app.Get<ComboBox>("comboBoxSizeUnit").SelectedIndex = unit;
            app.Get<TextBox>("textBoxRange").Text = range;
            app.Get<ComboBox>("comboBoxRangeUnit").SelectedIndex = rangeUnit;
            app.Search("");
            // Sorting lets the expected names be listed in a fixed order.
            return app.Rows.Select(r => r[1]).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void SizeConditionsSelectFilesOfKnownSizes()
        {
            Ui.Run(() =>
            {
                using (var dir = new TempFolder())
                {
                    dir.File("1000.bin", 1000);
                    dir.File("1024.bin", 1024);
                    dir.File("2048.bin", 2048);
                    dir.File("3000.bin", 3000);
                    App app = App.StartWith(dir.Path);

                    // Size 2 in unit index 1 shows as 2,048 B, and range 1 in range unit index 2
                    // shows as 1,024 B. Condition 0 then keeps 1024.bin, 2048.bin and 3000.bin but
                    // drops 1000.bin, which matches a window of 2048 ± 1024 bytes.
                    Assert.Equal(new[] { "1024.bin", "2048.bin", "3000.bin" }, SearchSize(app, 0, "2", 1, "1", 2));
                    Assert.Equal("( 2,048 B )", app.Get<Label>("labelFileSizeDisplay").Text);
                    Assert.Equal("( 1,024 B )", app.Get<Label>("labelRange").Text);

                    // Range unit index 0 takes the range as a percentage of the size: 10 of 2000
                    // gives 200 B, so 1800 to 2200 bytes leaves only 2048.bin.
                    Assert.Equal(new[] { "2048.bin" }, SearchSize(app, 0, "2000", 0, "10", 0));
                    Assert.Equal("( 200 B )", app.Get<Label>("labelRange").Text);

                    Assert.Equal(new[] { "1000.bin", "1024.bin" }, SearchSize(app, 1, "1000", 0, "1", 2));
                    Assert.Equal(new[] { "3000.bin" }, SearchSize(app, 2, "3000", 0));
                    // Size 1 in unit index 1 is 1024 bytes. Condition 3 keeps 1000.bin and
                    // 1024.bin, and condition 4 with 2.0 (2048 bytes) keeps 2048.bin and 3000.bin,
                    // so both bounds include a file equal to the size.
                    Assert.Equal(new[] { "1000.bin", "1024.bin" }, SearchSize(app, 3, "1", 1));
                    Assert.Equal(new[] { "2048.bin", "3000.bin" }, SearchSize(app, 4, "2.0", 1));
                    // The decimal entry 2.0 is rewritten as 2 in the size box.
                    Assert.Equal("2", app.Get<TextBox>("textBoxSize").Text);
                    // The range box is hidden under condition 4.
                    Assert.False(app.Get<TextBox>("textBoxRange").Visible);
                    // None of these searches raised a message.
                    Assert.Empty(app.Messages);
                    app.Close();
                }
            });
        }

        [Fact]
        public void DateConditionsAndCalendarPicker()
        {
            Ui.Run(() =>
            {
                using (var dir = new TempFolder())
                {
                    File.SetLastWriteTime(dir.File("may.txt"), new DateTime(2020, 5, 15, 12, 0, 0));
                    File.SetLastWriteTime(dir.File("june.txt"), new DateTime(2020, 6, 1, 23, 30, 0));
                    App app = App.StartWith(dir.Path);
                    ComboBox condition = app.Get<ComboBox>("comboBoxDateCondition");
                    TextBox date1 = app.Get<TextBox>("textBoxDate1"), date2 = app.Get<TextBox>("textBoxDate2");
                    Func<int, string, string, string> search = (c, d1, d2) =>
                    {
                        condition.SelectedIndex = c;
                        date1.Text = d1;
                        date2.Text = d2;
                        app.Search("*.txt");
                        return string.Join(" ", app.Rows.Select(r => r[1]).OrderBy(n => n));
                    };

                    Assert.Equal("may.txt", search(0, "2020/5/1", "2020/5/31"));
                    Assert.Equal("june.txt", search(1, "2020/6/1", ""));
                    // The end date box is hidden under condition 1.
                    Assert.False(date2.Visible);
                    Assert.Equal("may.txt", search(2, "2020/5/15", ""));
                    // A dotted date is accepted and rewritten in slashed form without leading
                    // zeros.
                    Assert.Equal("june.txt", search(3, "2020.05.16", ""));
                    Assert.Equal("2020/5/16", date1.Text);

                    // Condition 0 uses both dates, so it is restored before the end date's picker
                    // is opened.
                    condition.SelectedIndex = 0;
                    app.Get<Button>("buttonDate2").PerformClick();
                    // Single fails unless the button opened exactly one calendar form.
                    FormCalendar calendar = Application.OpenForms.OfType<FormCalendar>().Single();
                    App.Field<MonthCalendar>(calendar, "monthCalendar1").SetDate(new DateTime(2021, 3, 5));
                    var press = new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0);
                    // The handler is not public, so it is invoked by reflection with a null
                    // sender. The asserts below follow the second of two calls made 120 ms apart.
                    typeof(FormCalendar).GetMethod("MonthCalendar1_MouseDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(calendar, new object[] { null, press });
                    Thread.Sleep(120);
                    typeof(FormCalendar).GetMethod("MonthCalendar1_MouseDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(calendar, new object[] { null, press });
                    // The pick fills only the end date box, leaves the start date as it was, and
                    // closes the calendar.
                    Assert.Equal("2021/3/5", date2.Text);
                    Assert.Equal("2020/5/16", date1.Text);
                    Assert.Empty(Application.OpenForms.OfType<FormCalendar>());
                    app.Close();
                }
            });
        }
    }
}
