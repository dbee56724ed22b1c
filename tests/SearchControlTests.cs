/*
 * Drives the search form through its App wrapper to check two things. The break button must stop a
 * search already under way and give the controls back. Each invalid set of inputs must be refused
 * with exactly one message, no result rows and the start button still usable. Both tests run
 * inside Ui.Run, build a temporary folder that the using block disposes, and close the app before
 * leaving.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EasyFNSearch.Tests
{
    public class SearchControlTests
    {
        [Fact]
        public void BreakButtonStopsRunningSearch()
        {
            Ui.Run(() =>
            {
                using (var dir = new TempFolder())
                {
                    // Creates 3000 files spread by i % 30 over subfolders d0 to d29, 100 in each,
                    // so the search is still running when the break button is clicked.
                    for (int i = 0; i < 3000; i++)
                    {
                        dir.File("d" + (i % 30) + "/f" + i + ".txt");
                    }
                    App app = App.StartWith(dir.Path);
                    Button start = app.Get<Button>("buttonSearchStart"), stop = app.Get<Button>("buttonSearchBreak");
                    app.Get<ComboBox>("comboBoxStr").Text = "*.txt";

                    start.PerformClick();
                    // Checked right after start and before the break, so the break button must be
                    // live while the search runs.
                    Assert.True(stop.Enabled);
                    stop.PerformClick();
                    Ui.WaitFor(() => !Setting.searchingFlag);

                    Assert.StartsWith("検索中断", app.Get<ToolStripStatusLabel>("toolStripStatusLabel1").Text);
                    // Fewer rows than files created shows that the break cut the search short.
                    Assert.True(app.Rows.Count < 3000);
                    Assert.True(start.Enabled);
                    Assert.False(stop.Enabled);
                    Assert.True(app.Get<ComboBox>("comboBoxStr").Enabled);
                    app.Close();
                }
            });
        }

        [Fact]
        public void BadInputIsRefusedWithAMessageAndNoSearch()
        {
            Ui.Run(() =>
            {
                using (var dir = new TempFolder())
                {
                    dir.File("a.txt");
                    App app = App.Start();
                    TextBox size = app.Get<TextBox>("textBoxSize"), range = app.Get<TextBox>("textBoxRange");
                    TextBox date1 = app.Get<TextBox>("textBoxDate1"), date2 = app.Get<TextBox>("textBoxDate2");
                    ComboBox mode = app.Get<ComboBox>("comboBoxMode");
                    // Returns the one message that a single search raises. Single throws if the
                    // input produces no message or several, and the asserts fail if any row
                    // appears or the start button stays disabled.
                    Func<string, string> refused = text =>
                    {
                        int before = app.Messages.Count;
                        app.Search(text);
                        Assert.Empty(app.Rows);
                        Assert.True(app.Get<Button>("buttonSearchStart").Enabled);
                        return app.Messages.Skip(before).Single();
                    };

                    // With nothing entered and no folder set, the message is about missing
                    // criteria, so that check comes before the folder check.
                    Assert.Equal("検索文字、ファイルサイズ、日付のうち１つ以上を入力してください。", refused(""));
                    Assert.Equal("検索フォルダーが設定されていません。", refused("a"));

                    app.AddFolders(dir.Path + "/missing");
                    Assert.Equal("有効な検索フォルダーが設定されていません。", refused("a"));
                    Assert.Equal(System.Drawing.Color.Red, app.Get<ListView>("listViewFolder").Items[0].ForeColor);
                    // With a real folder added, the inputs below get past folder validation and
                    // reach their own checks.
                    app.AddFolders(dir.Path);

                    date1.Text = "2020/13/45";
                    Assert.StartsWith("日付の始期が不正です。", refused("a"));
                    date1.Text = "2020/5/2";
                    date2.Text = "2020/5/1";
                    Assert.Equal("終期が始期より早い時期になっています。", refused("a"));
                    date1.Text = date2.Text = "";

                    size.Text = "1,000";
                    Assert.Equal("検索ファイルサイズが正しくありません。", refused("a"));
                    size.Text = "10";
                    // A range of 20 in range unit index 1 against a size of 10 is refused as wider
                    // than the size.
                    range.Text = "20";
                    app.Get<ComboBox>("comboBoxRangeUnit").SelectedIndex = 1;
                    Assert.Equal("検索ファイルサイズよりもファイルサイズの幅が大きくなっています。", refused("a"));
                    size.Text = range.Text = "";

                    // Mode index 2 treats the text as a regular expression, and the unclosed group
                    // and bracket in "a([" make it invalid.
                    mode.SelectedIndex = 2;
                    Assert.StartsWith("正規表現が不正です。", refused("a(["));
                    app.Close();
                }
            });
        }
    }
}
