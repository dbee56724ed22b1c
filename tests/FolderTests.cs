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

                    app.AddFolders("\"" + dir.Path + "/\"");
                    Assert.Equal(new[] { dir.Path + "/" }, folders.Items.Cast<ListViewItem>().Select(i => i.Text));
                    Assert.Equal("", app.Status);

                    app.AddFolders("relative/folder", "/tmp/a:b", "/tmp/ends with dot.");
                    Assert.Single(folders.Items);
                    Assert.Equal("フォルダー名として貼り付けできませんでした。", app.Status);

                    app.AddFolders(dir.Path + "/");
                    Assert.Single(folders.Items);
                    Assert.Equal("既にリストに存在するフォルダー名を貼り付けました。", app.Status);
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
                    App app = App.Start();
                    app.AddFolders(dir.Path);
                    ComboBox group = app.Get<ComboBox>("comboBoxGroupName");
                    group.Text = "資料";
                    app.Call("ComboBoxGroupName_TextUpdate", null, System.EventArgs.Empty);
                    Setting.saveCSV_Folder = dir.Path + "/";
                    app.Close();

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
