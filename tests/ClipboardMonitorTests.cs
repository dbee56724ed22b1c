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

        /// <summary>Starts a program; standard output and error are not shown.</summary>
        private static Process StartProgram(string name, string arguments)
        {
            return Process.Start(new ProcessStartInfo(name, arguments) { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
        }

        /// <summary>
        /// Another program's window (xmessage) is opened; the window manager gives it the focus,
        /// as when the user clicks into another program.
        /// </summary>
        private static Process FocusAnotherProgram(App app)
        {
            Process other = StartProgram("xmessage", "other program");
            Ui.WaitFor(() => Form.ActiveForm != app.Form, 10);
            return other;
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

                    // A window manager (openbox) tells the program which window is active; none
                    // runs under xvfb-run, so the test starts one, unless one is running already.
                    Process windowManager = StartProgram("openbox", "");
                    Ui.WaitFor(() => StartProgram("xprop", "-root _NET_SUPPORTING_WM_CHECK").StandardOutput.ReadToEnd().Contains("window id"), 10);
                    Process other = FocusAnotherProgram(app);
                    // The user works in the other program for a moment: openbox does not let a
                    // program bring itself forward over a window that has only just opened.
                    Ui.Pump(2000);
                    try
                    {
                        CopyInAnotherProgram("報告書");
                        Ui.WaitFor(() => app.Rows.Count == 1 && !Setting.searchingFlag, 20,
                            () => "text=" + app.Get<ComboBox>("comboBoxStr").Text + " status=" + app.Status + " active=" + (Form.ActiveForm == app.Form));
                        Assert.Equal("報告書", app.Get<ComboBox>("comboBoxStr").Text);
                        Assert.Equal("報告書.txt", app.Rows[0][1]);

                        // The window came forward; a copy made while it is in use is not searched.
                        Ui.WaitFor(() => Form.ActiveForm == app.Form, 10);
                        CopyInAnotherProgram("報告");
                        Ui.Pump(1000);
                        Assert.Equal("報告書", app.Get<ComboBox>("comboBoxStr").Text);

                        Setting.monitorExcludeRegex = "^https?:";
                        other.Kill();
                        other = FocusAnotherProgram(app);
                        CopyInAnotherProgram("https://example.com/報告書");
                        Ui.WaitFor(() => app.Status == "検索対象外の文字列をスキップしました。", 20);
                        Assert.Equal("報告書", app.Get<ComboBox>("comboBoxStr").Text);
                    }
                    finally
                    {
                        other.Kill();
                        if (!windowManager.HasExited)
                        {
                            windowManager.Kill();
                        }
                    }

                    app.Click("toolStripMenuItemMonitorStop");
                    Assert.False(Setting.monitorClipboard);
                    app.Close();
                }
            });
        }
    }
}
