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
        private static void FocusOn(Form other)
        {
            other.Hide();
            other.Show();
            Ui.Pump(200);
        }

        [Fact]
        public void TextCopiedElsewhereIsSearchedUnlessExcluded()
        {
            Ui.Run(() =>
            {
                using (var dir = new TempFolder())
                {
                    dir.File("報告書.txt");
                    App app = App.Start();
                    app.AddFolders(dir.Path);
                    app.Call("ToolStripMenuItemMonitorStart_Click", null, EventArgs.Empty);
                    var other = new Form { Text = "other window" };
                    FocusOn(other);

                    CopyInAnotherProgram("報告書");
                    Ui.WaitFor(() => app.Rows.Count == 1 && !Setting.searchingFlag, 20);

                    Assert.Equal("報告書", app.Get<ComboBox>("comboBoxStr").Text);
                    Assert.Equal("報告書.txt", app.Rows[0][1]);

                    Setting.monitorExcludeRegex = "^https?:";
                    FocusOn(other);
                    CopyInAnotherProgram("https://example.com/報告書");
                    Ui.WaitFor(() => app.Status == "検索対象外の文字列をスキップしました。", 20);
                    Assert.Equal("報告書", app.Get<ComboBox>("comboBoxStr").Text);

                    app.Call("ToolStripMenuItemMonitorStop_Click", null, EventArgs.Empty);
                    Assert.False(Setting.monitorClipboard);
                    app.Close();
                }
            });
        }
    }
}
