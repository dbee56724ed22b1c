/*
 * Opens each Help menu entry. The usage window must show the Usage.txt text embedded in the
 * assembly, the search-string help must mention wildcards, and the version dialog must carry the
 * version number.
 */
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
            // Resources are looked up under the "EasyFNSearch." prefix; an unknown name makes the
            // stream null.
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

                app.Click("menuItemUsage");
                Assert.True(Setting.formUsage.Visible);
                Assert.Equal(Embedded("Usage.txt"), App.Field<TextBox>(Setting.formUsage, "textBoxUsage").Text);

                app.Click("menuItemAboutSearchStr");
                Assert.True(Setting.formAboutSearchStr.Visible);
                Assert.Contains("ワイルドカード", App.Field<TextBox>(Setting.formAboutSearchStr, "textBoxAbout").Text);

                // Captured inside the dialog handler and asserted after the dialog has been
                // closed.
                string version = null;
                app.When<FormVersion>(f =>
                {
                    Ui.Pump(100);
                    version = App.Field<RichTextBox>(f, "richTextBoxVersion").Text;
                    f.Close();
                });
                app.Click("menuItemVersion");
                Assert.Contains("Version 3.2.0", version);
                app.Close();
            });
        }
    }
}
