/*
 * Covers the folder list. Pasted folder names are accepted or refused with a status message, and
 * dropped folders are added, cut and pasted back, and opened through explorer.exe. A subfolder of
 * another listed folder is coloured purple after a search. The folders, the group name and the CSV
 * folder survive a restart when settings are kept.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EasyFNSearch.Tests
{
    public class FolderTests
    {
        [Fact]
        public void PastedFolderIsListedAndBadOnesRefused()
        {
            Ui.Run(() =>
            {
                using (var dir = new TempFolder())
                {
                    App app = App.Start();
                    ListView folders = app.Get<ListView>("listViewFolder");

                    // The quoted name with a trailing slash is listed without its quotes, keeping
                    // the slash, and no status is shown.
                    app.AddFolders("\"" + dir.Path + "/\"");
                    Assert.Equal(new[] { dir.Path + "/" }, folders.Items.Cast<ListViewItem>().Select(i => i.Text));
                    Assert.Equal("", app.Status);

                    // A relative path, a name with a colon and one ending in a dot are all
                    // refused, so the list keeps its single entry.
                    app.AddFolders("relative/folder", "/tmp/a:b", "/tmp/ends with dot.");
                    Assert.Single(folders.Items);
                    Assert.Equal("フォルダー名として貼り付けできませんでした。", app.Status);

                    // Pasting the same folder again adds nothing and reports that it is already
                    // listed.
                    app.AddFolders(dir.Path + "/");
                    Assert.Single(folders.Items);
                    Assert.Equal("既にリストに存在するフォルダー名を貼り付けました。", app.Status);
                    app.Close();
                }
            });
        }

        [Fact]
        public void FoldersAreDroppedCutPastedOpenedAndNestedOnesMarked()
        {
            Ui.Run(() =>
            {
                using (var dir = new TempFolder())
                {
                    string sub = Path.GetDirectoryName(dir.File("sub/a.txt"));
                    string log = Path.Combine(dir.Path, "stub.log");
                    Environment.SetEnvironmentVariable("STUB_LOG", log);
                    App app = App.Start();
                    ListView folders = app.Get<ListView>("listViewFolder");
                    Func<string[]> listed = () => folders.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();

                    // The drop handler is called directly with a FileDrop payload holding the
                    // folder and its subfolder.
                    var drop = new DataObject(DataFormats.FileDrop, new[] { dir.Path, sub });
                    app.Call("ListViewFolder_DragDrop", folders, new DragEventArgs(drop, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                    Assert.Equal(new[] { dir.Path, sub }, listed());

                    app.Search("a.txt");
                    Assert.Equal(Color.Purple, folders.Items[1].ForeColor);
                    Assert.Equal("他のフォルダーのサブフォルダーは紫色、存在しないフォルダーは赤色で表示。", app.Status);
                    // Only a single row appears, although sub/a.txt lies under both listed
                    // folders.
                    Assert.Single(app.Rows);

                    // The folder tab is made current before the folder context menu is used.
                    app.Get<TabControl>("tabControl1").SelectedIndex = 1;
                    foreach (ListViewItem item in folders.Items)
                    {
                        item.Selected = true;
                    }
                    app.Click("menuItemFolder_Cut", "contextMenuFolder");
                    Assert.Empty(listed());
                    app.Click("menuItemFolder_Paste", "contextMenuFolder");
                    Assert.Equal(new[] { dir.Path, sub }, listed());

                    folders.SelectedItems.Clear();
                    folders.Items[1].Selected = true;
                    app.Click("menuItemFolder_Open", "contextMenuFolder");
                    app.Get<Button>("buttonAddFromIE").PerformClick();
                    // The order of the two log lines is not asserted, so they are sorted by
                    // length; buttonAddFromIE produces explorer.exe with no argument.
                    Ui.WaitFor(() => File.Exists(log) && File.ReadAllLines(log).Length == 2);
                    Assert.Equal(new[] { "explorer.exe " + sub, "explorer.exe " }, File.ReadAllLines(log).OrderByDescending(l => l.Length));
                    Environment.SetEnvironmentVariable("STUB_LOG", null);
                    app.Close();
                }
            });
        }

        [Fact]
        public void FolderGroupsAndCsvFolderLoadAtNextStart()
        {
            Ui.Run(() =>
            {
                using (var dir = new TempFolder())
                {
                    App app = App.StartWith(dir.Path);
                    ComboBox group = app.Get<ComboBox>("comboBoxGroupName");
                    group.Text = "資料";
                    // The text-update handler is called by hand after setting Text, so the typed
                    // name is stored as the group's name.
                    app.Call("ComboBoxGroupName_TextUpdate", null, System.EventArgs.Empty);
                    // A trailing slash is set here, and after the restart the folder is read back
                    // without it.
                    Setting.saveCSV_Folder = dir.Path + "/";
                    app.Close();

                    // keepSettings loads the stored settings again; no message box may appear
                    // during the load.
                    app = App.Start(keepSettings: true);
                    Assert.Empty(app.Messages);
                    Assert.Equal(dir.Path, app.Get<ListView>("listViewFolder").Items[0].Text);
                    Assert.Equal("資料", app.Get<ComboBox>("comboBoxGroupName").Text);
                    Assert.Equal(dir.Path, Setting.saveCSV_Folder);
                    app.Close();
                }
            });
        }
    }
}
