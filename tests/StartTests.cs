/*
 * Checks the form's state on a first start, and that settings changed in one session are written
 * at close and read back at the next start. Each test runs inside Ui.Run. The second test starts
 * the app twice, passing keepSettings: true the second time so that start sees the file the first
 * Close wrote.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace EasyFNSearch.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartOpensWithDefaults()
        {
            Ui.Run(() =>
            {
                App app = App.Start();

                Assert.True(app.Form.Visible);
                Assert.Empty(app.Messages);
                // A first start opens the form at its minimum size.
                Assert.Equal(app.Form.MinimumSize, app.Form.Size);
                Assert.Equal(0, app.Get<ComboBox>("comboBoxMode").SelectedIndex);
                Assert.Equal("1", app.Get<TextBox>("textBoxGroupNumber").Text);
                Assert.Contains("（グループ名なし）", app.Get<TabControl>("tabControl1").TabPages[1].Text);
                Assert.Equal(Setting.ExtensionDefaultList, Setting.ExtensionList);
                Assert.False(app.Get<Button>("buttonSearchBreak").Enabled);
                app.Close();
            });
        }

        [Fact]
        public void SettingsWrittenAtExitLoadAtNextStart()
        {
            Ui.Run(() =>
            {
                App app = App.Start();
                app.Get<ComboBox>("comboBoxMode").SelectedIndex = 2;
                app.Get<CheckBox>("checkBoxFolderPath").Checked = true;
                app.Get<RadioButton>("radioButtonOR").Checked = true;
                app.Get<ComboBox>("comboBoxStr").Text = "報告書";
                app.Get<ListViewEx>("listViewResult").Columns[1].Width = 333;
                Setting.caseSensitive = true;
                // Closing the app writes the settings file, which is read directly below.
                app.Close();

                // File.ReadAllLines with Contains needs one whole line of the file to equal this
                // literal exactly.
                Assert.Contains("3.2.0", File.ReadAllLines(App.SettingsFile));

                app = App.Start(keepSettings: true);
                Assert.Empty(app.Messages);
                Assert.Equal(2, app.Get<ComboBox>("comboBoxMode").SelectedIndex);
                Assert.True(app.Get<CheckBox>("checkBoxFolderPath").Checked);
                Assert.True(app.Get<RadioButton>("radioButtonOR").Checked);
                // The search text comes back as the first entry of the combo box's list, not as
                // its text.
                Assert.Equal("報告書", app.Get<ComboBox>("comboBoxStr").Items[0]);
                Assert.Equal(333, app.Get<ListViewEx>("listViewResult").Columns[1].Width);
                Assert.True(Setting.caseSensitive);
                app.Close();
            });
        }
    }
}
