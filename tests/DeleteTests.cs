/*
 * Exercises the Delete key on the result list. A plain Delete, answered OK, moves the selected
 * files into a freedesktop-style trash under XDG_DATA_HOME and drops their rows. Shift+Delete
 * removes the file outright after its own confirmation, leaving nothing in the trash.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EasyFNSearch.Tests
{
    public class DeleteTests
    {
        [Fact]
        public void DeleteMovesSelectedFilesToTrashAndShiftDeleteRemovesThem()
        {
            Ui.Run(() =>
            {
                using (var dir = new TempFolder())
                {
                    string a = dir.File("a.txt", 3), b = dir.File("b.txt", 4), c = dir.File("c.txt", 5);
                    // Pointing XDG_DATA_HOME into the temp folder keeps the trash inside it; the
                    // variable is cleared again before closing, so later tests see the default.
                    Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(dir.Path, "data"));
                    App app = App.StartWith(dir.Path, "*.txt");
                    ListViewEx list = app.Get<ListViewEx>("listViewResult");
                    foreach (ListViewItem item in list.Items.Cast<ListViewItem>().Where(i => i.SubItems[1].Text != "c.txt"))
                    {
                        item.Selected = true;
                    }

                    // Answer(OK) pre-answers the confirmation box, and the key-up handler is
                    // invoked directly with a Delete key.
                    app.Answer(DialogResult.OK).Call("ListViewResult_KeyUp", list, new KeyEventArgs(Keys.Delete));

                    Assert.Equal(new[] { "c.txt" }, app.Rows.Select(r => r[1]));
                    Assert.False(File.Exists(a) || File.Exists(b));
                    string trash = Path.Combine(dir.Path, "data", "Trash");
                    // b.txt was created with 4 bytes, so the trash copy must hold four zero bytes,
                    // which shows that its content moved intact.
                    Assert.Equal(new byte[4], File.ReadAllBytes(Path.Combine(trash, "files", "b.txt")));
                    Assert.Contains("Path=" + a, File.ReadAllText(Path.Combine(trash, "info", "a.txt.trashinfo")));
                    // Only c.txt, at 5 bytes, remains and nothing is selected, hence 0 B selected
                    // of 5 B total.
                    Assert.Equal("選択 0 B / 合計 5 B", app.Get<Label>("labelSelectedBytes").Text);

                    list.Items[0].Selected = true;
                    app.Answer(DialogResult.OK).Call("ListViewResult_KeyUp", list, new KeyEventArgs(Keys.Delete | Keys.Shift));

                    Assert.Empty(app.Rows);
                    Assert.False(File.Exists(c));
                    Assert.False(File.Exists(Path.Combine(trash, "files", "c.txt")));
                    Assert.Equal("選択されているファイルを完全に削除しますか？\r\n（ゴミ箱に移動しません）", app.Messages.Last());
                    Environment.SetEnvironmentVariable("XDG_DATA_HOME", null);
                    app.Close();
                }
            });
        }
    }
}
