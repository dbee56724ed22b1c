/*
 * Drives the edit context menu against the search combo box. Opening the menu enables Cut only
 * while text is selected, and Select All, Copy, Cut, Delete and Paste act on the box and the
 * clipboard. The last step checks that paste-and-search puts the clipboard text into the box and
 * runs a search that finds the matching file.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EasyFNSearch.Tests
{
    public class EditMenuTests
    {
        [Fact]
        public void EditCommandsActOnTheSearchBox()
        {
            Ui.Run(() =>
            {
                using (var dir = new TempFolder())
                {
                    dir.File("abc.txt");
                    App app = App.StartWith(dir.Path);
                    ComboBox words = app.Get<ComboBox>("comboBoxStr");
                    words.Select();
                    // The assertion guards the precondition that the combo box holds focus before
                    // any edit command runs on it.
                    Assert.Same(words, app.Form.ActiveControl);
                    words.Text = "abc def";

                    ContextMenuStrip menu = app.Get<ContextMenuStrip>("contextMenuEdit");
                    App.RaiseOpening(menu);
                    Assert.Contains(app.Get<ToolStripMenuItem>("menuItemContextEdit_PasteSearch"), menu.Items.Cast<ToolStripItem>());
                    Assert.False(app.Get<ToolStripMenuItem>("menuItemContextEdit_Cut").Enabled);

                    app.Click("menuItemContextEdit_SelectAll");
                    Assert.Equal("abc def", words.SelectedText);
                    app.Click("menuItemContextEdit_Copy");
                    Assert.Equal("abc def", Clipboard.GetText());

                    // Selecting the first four characters, "abc ", makes Cut enabled when the menu
                    // opens; cutting them leaves "def" in the box and "abc " on the clipboard.
                    words.Select(0, 4);
                    App.RaiseOpening(menu);
                    Assert.True(app.Get<ToolStripMenuItem>("menuItemContextEdit_Cut").Enabled);
                    app.Click("menuItemCut");
                    Assert.Equal("def", words.Text);
                    Assert.Equal("abc ", Clipboard.GetText());

                    words.SelectAll();
                    app.Click("menuItemDelete");
                    Assert.Equal("", words.Text);
                    app.Click("menuItemPaste");
                    Assert.Equal("abc ", words.Text);

                    // The second argument keeps the data on the clipboard after the process exits,
                    // so paste-and-search reads "abc".
                    Clipboard.SetDataObject("abc", true);
                    words.Text = "";
                    app.Click("menuItemContextEdit_PasteSearch");
                    Ui.WaitFor(() => !Setting.searchingFlag);
                    Assert.Equal("abc", words.Text);
                    Assert.Equal("abc.txt", Assert.Single(app.Rows)[1]);
                    app.Close();
                }
            });
        }
    }
}
