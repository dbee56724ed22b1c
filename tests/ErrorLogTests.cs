/*
 * Builds a symlink that points back to its own folder, so the search keeps descending until the
 * system refuses to resolve the path. It then checks that the error is logged and that the error
 * button turns maroon. It also checks that the error list window's context menu copies a row,
 * requests folder properties and opens a folder. Requests the app makes to the shell appear as
 * lines in the file named by STUB_LOG, which the assertions read.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EasyFNSearch.Tests
{
    public class ErrorLogTests
    {
        [Fact]
        public void FolderLinkingToItselfEndsInTheErrorLog()
        {
            Ui.Run(() =>
            {
                using (var dir = new TempFolder())
                {
                    dir.File("a.txt");
                    // ln -s . creates loop inside the folder pointing at the folder itself, so
                    // loop/loop/... repeats until the path is rejected for too many levels of
                    // symbolic links.
                    Process.Start("ln", "-s . \"" + Path.Combine(dir.Path, "loop") + "\"").WaitForExit();
                    string log = Path.Combine(dir.Path, "stub.log");
                    Environment.SetEnvironmentVariable("STUB_LOG", log);
                    App app = App.StartWith(dir.Path, "a.txt");

                    Assert.Equal(System.Drawing.Color.Maroon.ToArgb(), app.Get<Button>("buttonErrorLog").ForeColor.ToArgb());
                    ErrorResult error = Assert.Single(Setting.ErrorList);
                    Assert.StartsWith(dir.Column("loop/loop"), error.PathName);
                    Assert.Equal("シンボリック リンクの階層が多すぎるため、名前を解決できません。", error.Message);
                    // Each repeated level contains a.txt again, so several rows are found before
                    // the error stops the descent.
                    Assert.True(app.Rows.Count > 1, "each level of the link is searched");

                    // A row may end in the search wildcard; its folder is opened without it.
                    Setting.ErrorList.Add(new ErrorResult(dir.Column("sub") + "*", "x"));
                    bool openFolder = false;
                    // The handler runs when the error list form opens from the button click below;
                    // its results go into locals that are asserted after the form closes.
                    app.When<FormErrorList>(f =>
                    {
                        ListView list = App.Field<ListView>(f, "listViewError");
                        list.Items.Cast<ListViewItem>().First(item => item.Text == error.PathName).Selected = true;
                        App.RaiseOpening(App.Field<ContextMenuStrip>(f, "contextMenuStripView"));
                        openFolder = App.Field<ToolStripMenuItem>(f, "toolStripMenuItemOpenFolder").Enabled;
                        App.Field<ToolStripMenuItem>(f, "ToolStripMenuItemCopyTable").PerformClick();
                        App.Field<ToolStripMenuItem>(f, "ToolStripMenuItemFolderProperty").PerformClick();
                        list.SelectedItems.Clear();
                        list.Items.Cast<ListViewItem>().First(item => item.Text.EndsWith("*")).Selected = true;
                        App.RaiseOpening(App.Field<ContextMenuStrip>(f, "contextMenuStripView"));
                        App.Field<ToolStripMenuItem>(f, "toolStripMenuItemOpenFolder").PerformClick();
                        f.Close();
                    });
                    app.Get<Button>("buttonErrorLog").PerformClick();

                    Assert.True(openFolder);
                    // A copied error row is the path and the message, each in quotes, joined by a
                    // tab and ended with CRLF.
                    Assert.Equal("\"" + error.PathName + "\"\t\"" + error.Message + "\"\r\n", Clipboard.GetText());
                    Assert.Contains("SHObjectProperties " + error.PathName, File.ReadAllText(log));
                    Assert.Contains("explorer.exe /select," + dir.Column("sub") + "\n", File.ReadAllText(log));
                    Environment.SetEnvironmentVariable("STUB_LOG", null);
                    app.Close();
                }
            });
        }
    }
}
