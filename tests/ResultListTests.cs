/*
 * Exercises the result list. Column clicks sort rows and folders and put an arrow in the header,
 * and the size label follows the selection. The open, copy and properties menus send requests or
 * clipboard text, and the rename box renames the file on disk and in its row. Requests the app
 * makes to the shell, such as explorer.exe or SHObjectProperties, appear as lines in the file
 * named by STUB_LOG, which the tests read back.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EasyFNSearch.Tests
{
    public class ResultListTests
    {
        [Fact]
        public void ColumnClicksSortResultsAndFolders()
        {
            Ui.Run(() =>
            {
                using (var dir = new TempFolder())
                {
                    dir.File("b.txt");
                    dir.File("c.txt");
                    dir.File("a.txt");
                    App app = App.Start();
                    // /aaa-missing is a folder that does not exist, listed so the folder sort has
                    // two entries to order.
                    app.AddFolders(dir.Path, "/aaa-missing");
                    app.Search("*.txt");
                    ListViewEx list = app.Get<ListViewEx>("listViewResult");

                    // The first click on a column sorts ascending and marks its header with △; a
                    // second click on the same column reverses the order and shows ▽.
                    app.Call("ListViewResult_ColumnClick", list, new ColumnClickEventArgs(1));
                    Assert.Equal(new[] { "a.txt", "b.txt", "c.txt" }, app.Rows.Select(r => r[1]));
                    Assert.Equal("ファイル名 △", list.Columns[1].Text);

                    app.Call("ListViewResult_ColumnClick", list, new ColumnClickEventArgs(1));
                    Assert.Equal(new[] { "c.txt", "b.txt", "a.txt" }, app.Rows.Select(r => r[1]));
                    Assert.Equal("ファイル名 ▽", list.Columns[1].Text);

                    // Clicking another column removes the arrow from the old header and sorts by
                    // the new column ascending.
                    app.Call("ListViewResult_ColumnClick", list, new ColumnClickEventArgs(0));
                    Assert.Equal("ファイル名", list.Columns[1].Text);
                    Assert.Equal("フォルダー △", list.Columns[0].Text);

                    app.Get<TabControl>("tabControl1").SelectedIndex = 1;
                    ListView folders = app.Get<ListView>("listViewFolder");
                    app.Call("ListViewFolder_ColumnClick", folders, new ColumnClickEventArgs(0));
                    // The folder list sorts ascending by name, which places /aaa-missing first.
                    Assert.Equal(new[] { "/aaa-missing", dir.Path }, folders.Items.Cast<ListViewItem>().Select(i => i.Text));
                    Assert.Equal("検索フォルダー △", folders.Columns[0].Text);
                    app.Close();
                }
            });
        }

        [Fact]
        public void SelectedAndTotalSizesFollowSelection()
        {
            Ui.Run(() =>
            {
                using (var dir = new TempFolder())
                {
                    // Sizes of 1000, 2000 and 3000 bytes give a 6,000 B total; selecting a and c
                    // gives 4,000 B.
                    dir.File("a.txt", 1000);
                    dir.File("b.txt", 2000);
                    dir.File("c.txt", 3000);
                    App app = App.StartWith(dir.Path, "*.txt");
                    ListViewEx list = app.Get<ListViewEx>("listViewResult");
                    Label label = app.Get<Label>("labelSelectedBytes");

                    app.SelectRows("a.txt", "c.txt");
                    // The label is updated in the mouse-up handler, so the handler is called after
                    // the selection is set.
                    app.Call("ListViewResult_MouseUp", list, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                    Assert.Equal("選択 4,000 B / 合計 6,000 B", label.Text);

                    // Ctrl+A in the key-up handler selects every row, making the selected size
                    // equal the total.
                    app.Call("ListViewResult_KeyUp", list, new KeyEventArgs(Keys.Control | Keys.A));
                    Assert.Equal(3, list.SelectedItems.Count);
                    Assert.Equal("選択 6,000 B / 合計 6,000 B", label.Text);
                    app.Close();
                }
            });
        }

        [Fact]
        public void OpenRequestsReachExplorerAndOpenWith()
        {
            Ui.Run(() =>
            {
                using (var dir = new TempFolder())
                {
                    // The name holds a space, and the log lines must show the path whole.
                    string txt = dir.File("sub/報告 書.txt");
                    dir.File("sub/data.xyz");
                    string log = Path.Combine(dir.Path, "stub.log");
                    Environment.SetEnvironmentVariable("STUB_LOG", log);
                    App app = App.StartWith(dir.Path, "*");
                    // Returns empty text until the first request creates the log.
                    Func<string> logText = () => File.Exists(log) ? File.ReadAllText(log) : "";

                    app.SelectRows("報告 書.txt");
                    app.Click("menuItemResult_OpenFolder");
                    // Open Folder selects the file itself in explorer, Open Parent Folder selects
                    // sub within the search folder, and Open With goes through OpenAs_RunDLL.
                    Ui.WaitFor(() => logText().Contains("explorer.exe /select," + txt + "\n"));
                    app.Click("menuItemResult_OpenParentFolder");
                    Ui.WaitFor(() => logText().Contains("explorer.exe /select," + dir.Column("sub") + "\n"));
                    app.Click("menuItemResult_OpenFileAs");
                    Ui.WaitFor(() => logText().Contains("RUNDLL32.EXE Shell32.dll,OpenAs_RunDLL " + txt));

                    app.SelectRows("data.xyz");
                    app.Click("menuItemResult_OpenFile");
                    // .xyz is not among the extensions set to open, so the status asks for the
                    // extension to be set in the options.
                    Assert.Equal("ファイルを開くには、オプションメニューで開くファイルの拡張子を設定してください。", app.Status);
                    Environment.SetEnvironmentVariable("STUB_LOG", null);
                    app.Close();
                }
            });
        }

        [Fact]
        public void CopyMenusPutRowTextOnTheClipboard()
        {
            Ui.Run(() =>
            {
                using (var dir = new TempFolder())
                {
                    dir.File("a.txt", 12);
                    App app = App.StartWith(dir.Path, "a.txt");
                    app.SelectRows("a.txt");
                    // The row cells are read before copying and are used to build the expected
                    // table text.
                    string[] row = app.Rows[0];

                    app.Click("menuItemResult_CopyTable");
                    // Table copy quotes every cell, joins the cells with tabs and ends the row
                    // with CRLF.
                    Assert.Equal(string.Join("\t", row.Select(t => "\"" + t + "\"")) + "\r\n", Clipboard.GetText());
                    Assert.Equal("1行を表形式でクリップボードにコピーしました。", app.Status);
                    app.Click("menuItemResult_CopyFolderName");
                    Assert.Equal(dir.Column(), Clipboard.GetText());
                    app.Click("menuItemResult_CopyFileName");
                    Assert.Equal("a.txt", Clipboard.GetText());
                    app.Click("menuItemResult_CopyPathName");
                    // Path copy gives the full path: the folder joined with the file name.
                    Assert.Equal(Path.Combine(dir.Path, "a.txt"), Clipboard.GetText());
                    app.Close();
                }
            });
        }

        [Fact]
        public void RenameBoxRenamesFileAndRowAndRefusesInvalidCharacters()
        {
            Ui.Run(() =>
            {
                using (var dir = new TempFolder())
                {
                    dir.File("old.txt", 3);
                    App app = App.StartWith(dir.Path, "old.txt");
                    app.SelectRows("old.txt");
                    ListViewEx list = app.Get<ListViewEx>("listViewResult");
                    list.Items[0].Focused = true;
                    TextBox box = app.Get<TextBox>("textBoxRename");

                    app.Click("menuItemResult_RenameFile");
                    Assert.True(box.Visible);
                    // Only the base name, without .txt, is preselected for editing.
                    Assert.Equal("old", box.SelectedText);

                    var slash = new KeyPressEventArgs('/');
                    // '/' is refused by marking the key press handled and showing the forbidden
                    // characters in the status bar.
                    app.Call("TextBoxRename_KeyPress", box, slash);
                    Assert.True(slash.Handled);
                    Assert.Equal("\\/:*?\"<>|はファイル名として使用できません。", app.Status);

                    box.Text = "新しい.txt";
                    // Enter commits the rename; Setting.editingFilenameFlag turns false once
                    // editing has finished.
                    app.Call("TextBoxRename_KeyPress", box, new KeyPressEventArgs('\r'));
                    Ui.WaitFor(() => !Setting.editingFilenameFlag, 5);

                    Assert.False(box.Visible);
                    Assert.Equal("新しい.txt", app.Rows[0][1]);
                    Assert.True(File.Exists(Path.Combine(dir.Path, "新しい.txt")));
                    Assert.False(File.Exists(Path.Combine(dir.Path, "old.txt")));
                    app.Close();
                }
            });
        }

        [Fact]
        public void PropertiesRequestReachesShell()
        {
            Ui.Run(() =>
            {
                using (var dir = new TempFolder())
                {
                    string file = dir.File("a.txt");
                    string log = Path.Combine(dir.Path, "stub.log");
                    Environment.SetEnvironmentVariable("STUB_LOG", log);
                    App app = App.StartWith(dir.Path, "a.txt");
                    app.SelectRows("a.txt");

                    app.Click("menuItemResult_Property");
                    // The log holds exactly one line, so this is the only request that was made.
                    Assert.Equal("SHObjectProperties " + file + "\n", File.ReadAllText(log));
                    Assert.Equal("", app.Status);

                    // After the file is deleted, the status reports that its properties can't be
                    // shown.
                    File.Delete(file);
                    app.Click("menuItemResult_Property");
                    Assert.Equal("プロパティが表示できません。", app.Status);
                    Environment.SetEnvironmentVariable("STUB_LOG", null);
                    app.Close();
                }
            });
        }
    }
}
