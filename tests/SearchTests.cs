/*
 * Checks one search by name pattern over a temporary folder with a subfolder, and what each result
 * row holds.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace EasyFNSearch.Tests
{
    public class SearchTests
    {
        [Fact]
        public void SearchFindsFilesInFolderAndSubFolder()
        {
            Ui.Run(() =>
            {
                using (var dir = new TempFolder())
                {
                    dir.File("報告書.txt", 1234);
                    dir.File("memo.log", 10);
                    dir.File("sub/old.txt", 5);
                    // The *.txt pattern drops memo.log but reaches into sub, so two rows are
                    // expected.
                    App app = App.StartWith(dir.Path, "*.txt");

                    // Rows are sorted by file name so the checks do not depend on the order the
                    // search found them in.
                    var rows = app.Rows.OrderBy(r => r[1]).ToList();
                    Assert.Equal(2, rows.Count);
                    Assert.Equal(new[] { dir.Column("sub"), "old.txt", ".txt" }, rows[0].Take(3));
                    Assert.Equal(new[] { dir.Column(), "報告書.txt", ".txt" }, rows[1].Take(3));
                    // Column 3 holds the size with a thousands separator, with padding trimmed;
                    // column 4 holds the last write time to the minute.
                    Assert.Equal("1,234", rows[1][3].Trim());
                    Assert.Equal(File.GetLastWriteTime(Path.Combine(dir.Path, "報告書.txt")).ToString("yyyy/MM/dd HH:mm"), rows[1][4]);
                    Assert.Equal(new[] { "_", "_", "_", "_", "_" }, rows[1].Skip(7));
                    Assert.Contains("検索終了 2個発見", app.Get<System.Windows.Forms.ToolStripStatusLabel>("toolStripStatusLabel1").Text);
                    app.Close();
                }
            });
        }
    }
}
