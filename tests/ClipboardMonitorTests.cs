using System;
using System.Diagnostics;
using System.Windows.Forms;
using Xunit;

namespace EasyFNSearch.Tests
{
    public class ClipboardMonitorTests
    {
        /// <summary>Another X client (xclip) takes the clipboard with the text.</summary>
        private static void CopyInAnotherProgram(string text)
        {
            var start = new ProcessStartInfo("xclip", "-selection clipboard")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
            };
            using (Process xclip = Process.Start(start))
            {
                xclip.StandardInput.Write(text);
                xclip.StandardInput.Close();
                xclip.WaitForExit();
            }
        }

        /// <summary>Gives another window the focus; it is shown anew, as Mono moves the focus then.</summary>
        private static void FocusOn(Form other, App app)
        {
            other.Hide();
            other.Show();
            Ui.WaitFor(() => !app.Form.ContainsFocus, 5);
        }

        [Fact]
        public void TextCopiedElsewhereIsSearchedUnlessExcluded()
        {
            Ui.Run(() =>
            {
                using (var dir = new TempFolder())
                {
                    dir.File("報告書.txt");
                    App app = App.StartWith(dir.Path);
                    // Mono may answer the first read after this process lost the clipboard from its
                    // own old copy; the clipboard is handed to another program and read until it shows.
                    CopyInAnotherProgram("準備");
                    Ui.WaitFor(() => Clipboard.GetText() == "準備", 10);
                    app.Click("toolStripMenuItemMonitorStart");
                    var other = new Form { Text = "other window" };
                    FocusOn(other, app);

                    CopyInAnotherProgram("報告書");
                    Ui.WaitFor(() => app.Rows.Count == 1 && !Setting.searchingFlag, 20,
                        () => "text=" + app.Get<ComboBox>("comboBoxStr").Text + " status=" + app.Status + " focus=" + app.Form.ContainsFocus + " monitor=" + Setting.monitorClipboard + " dialog=" + Setting.openingFormAsDialogFlag + " msgs=" + string.Join("|", app.Messages));

                    Assert.Equal("報告書", app.Get<ComboBox>("comboBoxStr").Text);
                    Assert.Equal("報告書.txt", app.Rows[0][1]);

                    Setting.monitorExcludeRegex = "^https?:";
                    FocusOn(other, app);
                    CopyInAnotherProgram("https://example.com/報告書");
                    Ui.WaitFor(() => app.Status == "検索対象外の文字列をスキップしました。", 20);
                    Assert.Equal("報告書", app.Get<ComboBox>("comboBoxStr").Text);

                    app.Click("toolStripMenuItemMonitorStop");
                    Assert.False(Setting.monitorClipboard);
                    app.Close();
                }
            });
        }
    }
}
