/*
 * Checks that saving search results as CSV writes a quoted header row and one row per found file.
 * It also checks that the save is reported in the status bar and that the chosen folder is
 * remembered in Setting.saveCSV_Folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EasyFNSearch.Tests
{
    public class CsvTests
    {
        [Fact]
        public void ResultsAreSavedAsCsvWithHeaderRow()
        {
            Ui.Run(() =>
            {
                using (var dir = new TempFolder())
                {
                    dir.File("a.txt", 5);
                    dir.File("b.txt", 7);
                    App app = App.StartWith(dir.Path, "*.txt");
                    string csv = Path.Combine(dir.Path, "結果.csv");

                    // The save dialog handler is registered before the menu click that opens it:
                    // the empty combo box takes the target path, and the Save button confirms.
                    app.WhenDialog(f =>
                    {
                        f.Controls.OfType<ComboBox>().Single(c => c.Text == "").Text = csv;
                        f.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
                    });
                    app.Click("menuItemSaveCSV");

                    // Two files of 5 and 7 bytes plus the header give three CRLF-ended lines.
                    string[] lines = File.ReadAllText(csv).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    Assert.Equal(3, lines.Length);
                    Assert.StartsWith("\"フォルダー\",\"ファイル名\",\"拡張子\",\"サイズ\",", lines[0]);
                    // The order of the data rows is not asserted, so the rows are sorted before
                    // the a.txt row is picked.
                    Assert.Contains("\"" + dir.Column() + "\",\"a.txt\",\".txt\",\"", lines.Skip(1).OrderBy(l => l).First());
                    Assert.Equal(12, lines[1].Split(',').Length);
                    Assert.Equal("検索結果を保存しました。", app.Status);
                    Assert.Equal(dir.Path, Setting.saveCSV_Folder);
                    app.Close();
                }
            });
        }
    }
}
