/*
 * Walks through folder groups. Naming the current group updates Setting.groupNames and the folder
 * tab title. Switching the combo box index shows another group's own folder list. The move-group
 * dialog reorders groups while the current group stays selected at its new position.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EasyFNSearch.Tests
{
    public class GroupTests
    {
        [Fact]
        public void GroupsAreRenamedSwitchedAndMoved()
        {
            Ui.Run(() =>
            {
                using (var work = new TempFolder())
                using (var hobby = new TempFolder())
                {
                    App app = App.Start();
                    ComboBox group = app.Get<ComboBox>("comboBoxGroupName");
                    ListView folders = app.Get<ListView>("listViewFolder");
                    TabPage tab = app.Get<TabControl>("tabControl1").TabPages[1];
                    Func<string[]> listed = () => folders.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                    // After setting Text, the update handler is called directly, matching what
                    // typing a name into the box triggers.
                    Action<string> type = name =>
                    {
                        group.Text = name;
                        app.Call("ComboBoxGroupName_TextUpdate", group, EventArgs.Empty);
                    };

                    app.AddFolders(work.Path);
                    type("仕事");
                    Assert.Equal("仕事", Setting.groupNames[0]);
                    Assert.Equal("　検索フォルダー \"仕事\"　", tab.Text);

                    // Index 1 is the second, still empty group; its number shows as 2 and the tab
                    // shows the no-name label.
                    group.SelectedIndex = 1;
                    Assert.Empty(listed());
                    Assert.Equal("2", app.Get<TextBox>("textBoxGroupNumber").Text);
                    Assert.Contains("（グループ名なし）", tab.Text);
                    app.AddFolders(hobby.Path);
                    type("趣味");

                    group.SelectedIndex = 0;
                    Assert.Equal(new[] { work.Path }, listed());
                    Assert.Equal(new[] { work.Path }, Setting.folderGroups[0]);
                    Assert.Equal(new[] { hobby.Path }, Setting.folderGroups[1]);

                    app.When<FormMoveGroup>(f =>
                    {
                        ListView names = App.Field<ListView>(f, "listViewGroupName");
                        names.SelectedItems.Clear();
                        names.Items[0].Selected = true;
                        // Moving the first group, 仕事, down swaps it with 趣味.
                        App.Field<Button>(f, "buttonDown").PerformClick();
                        App.Field<Button>(f, "buttonOK").PerformClick();
                    });
                    app.Click("menuItemMoveGroupName");

                    Assert.Equal(new[] { "趣味", "仕事" }, Setting.groupNames.Take(2));
                    // The current group followed its folders to index 1, so the list, the name and
                    // the number 2 still show 仕事.
                    Assert.Equal(1, Setting.folderGroupIndexCurrent);
                    Assert.Equal(new[] { work.Path }, listed());
                    Assert.Equal("仕事", group.Text);
                    Assert.Equal("2", app.Get<TextBox>("textBoxGroupNumber").Text);
                    Assert.Equal("　検索フォルダー \"仕事\"　", tab.Text);
                    app.Close();
                }
            });
        }
    }
}
