using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace EasyFNSearch.Tests
{
    public class HelpTests
    {
        private static string Embedded(string name)
        {
            using (var reader = new StreamReader(typeof(Form1).Assembly.GetManifestResourceStream("EasyFNSearch." + name)))
            {
                return reader.ReadToEnd();
            }
        }

        [Fact]
        public void HelpMenuOpensUsageSearchStringHelpAndVersion()
        {
            Ui.Run(() =>
            {
                App app = App.Start();

                app.Call("MenuItemUsage_Click", null, EventArgs.Empty);
                Assert.True(Setting.formUsage.Visible);
                Assert.Equal(Embedded("Usage.txt"), App.Field<TextBox>(Setting.formUsage, "textBoxUsage").Text);

                app.Call("MenuItemAboutSearchStr_Click", null, EventArgs.Empty);
                Assert.True(Setting.formAboutSearchStr.Visible);
                Assert.Contains("ワイルドカード", App.Field<TextBox>(Setting.formAboutSearchStr, "textBoxAbout").Text);

                string version = null;
                app.When<FormVersion>(f =>
                {
                    Ui.Pump(100);
                    version = App.Field<RichTextBox>(f, "richTextBoxVersion").Text;
                    f.Close();
                });
                app.Call("MenuItemVersion_Click", null, EventArgs.Empty);
                Assert.Contains("Version 3.2.0", version);
                app.Close();
            });
        }

        [Fact]
        public void ClearingSearchHistoryAsksFirst()
        {
            Ui.Run(() =>
            {
                App app = App.Start();
                ComboBox words = app.Get<ComboBox>("comboBoxStr");
                words.Items.AddRange(new object[] { "報告", "*.txt" });

                app.Answer(DialogResult.Cancel).Call("MenuItemClearSearchHistory_Click", null, EventArgs.Empty);
                Assert.Equal(2, words.Items.Count);

                app.Answer(DialogResult.OK).Call("MenuItemClearSearchHistory_Click", null, EventArgs.Empty);
                Assert.Empty(words.Items);
                Assert.Equal(2, app.Messages.Count);
                Assert.StartsWith("検索文字のドロップダウンリストにある履歴をすべて削除します", app.Messages[1]);
                app.Close();
            });
        }
    }
}
