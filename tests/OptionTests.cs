/*
 * Drives the options dialog twice. First it checks that Cut, Copy and Delete in the text context
 * menu follow the selection in the extension box, and that OK stores the extensions, case
 * sensitivity and clipboard-monitor settings. Then the default-extension button followed by OK
 * restores Setting.ExtensionDefaultList.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EasyFNSearch.Tests
{
    public class OptionTests
    {
        [Fact]
        public void OptionsEditMenuFollowsSelectionAndOkStoresChoices()
        {
            Ui.Run(() =>
            {
                App app = App.Start();
                bool[] empty = null, selected = null;
                app.When<FormOption>(f =>
                {
                    TextBox exts = App.Field<TextBox>(f, "textBoxExts");
                    ContextMenuStrip menu = App.Field<ContextMenuStrip>(f, "contextMenuStripTextEdit");
                    // Raises the menu's Opening event and reads back whether each of the three
                    // items is enabled.
                    Func<bool[]> open = () =>
                    {
                        App.RaiseOpening(menu);
                        bool[] states = new[] { "menuItemCut", "menuItemCopy", "menuItemDelete" }
                            .Select(n => App.Field<ToolStripMenuItem>(f, n).Enabled).ToArray();
                        return states;
                    };
                    exts.Select(0, 0);
                    empty = open();
                    exts.Select(0, 3);
                    selected = open();

                    // Spaces and line breaks separate the entries, which are upper-cased and kept
                    // once in first-seen order, so "txt  Doc\r\nTXT" becomes TXT, DOC.
                    exts.Text = "txt  Doc\r\nTXT";
                    App.Field<CheckBox>(f, "checkBoxCaseSensitive").Checked = true;
                    App.Field<CheckBox>(f, "checkBoxMonitorClipboard").Checked = true;
                    App.Field<TextBox>(f, "textBoxMonitorExcludeRegex").Text = "^https?:";
                    App.Field<Button>(f, "buttonOK").PerformClick();
                });
                app.Get<Button>("buttonOptionOpen").PerformClick();

                Assert.Equal(new[] { false, false, false }, empty);
                Assert.Equal(new[] { true, true, true }, selected);
                Assert.Equal(new[] { "TXT", "DOC" }, Setting.ExtensionList);
                Assert.True(Setting.caseSensitive);
                Assert.True(Setting.monitorClipboard);
                Assert.Equal("^https?:", Setting.monitorExcludeRegex);

                app.When<FormOption>(f =>
                {
                    App.Field<Button>(f, "buttonDefaultExt").PerformClick();
                    App.Field<Button>(f, "buttonOK").PerformClick();
                });
                // Answer(OK) pre-answers a message box that this second pass shows.
                app.Answer(DialogResult.OK).Get<Button>("buttonOptionOpen").PerformClick();
                Assert.Equal(Setting.ExtensionDefaultList, Setting.ExtensionList);
                app.Close();
            });
        }
    }
}
