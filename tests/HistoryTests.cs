/*
 * Checks the search-word history in the combo box. A new search word goes to the top, and the list
 * stays capped at 100 by dropping the oldest entry. A single word can be removed after
 * confirmation, and clearing the history is skipped on Cancel and done on OK.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EasyFNSearch.Tests
{
    public class HistoryTests
    {
        [Fact]
        public void SearchHistoryKeepsHundredWordsAndIsRemovedAndCleared()
        {
            Ui.Run(() =>
            {
                App app = App.Start();
                ComboBox words = app.Get<ComboBox>("comboBoxStr");
                // Filling the list to exactly 100 entries, 語1 to 語100, makes the next word push
                // one out.
                words.Items.AddRange(Enumerable.Range(1, 100).Select(i => (object)("語" + i)).ToArray());

                app.Search("新しい語");
                Assert.Equal("検索フォルダーが設定されていません。", app.Messages.Single());
                Assert.Equal(100, words.Items.Count);
                Assert.Equal("新しい語", words.Items[0]);
                // With 新しい語 at index 0, 語99 is last, so 語100 was dropped.
                Assert.Equal("語99", words.Items[99]);

                words.Select();
                words.Text = "語5";
                app.Answer(DialogResult.OK).Click("menuItemContext_RemoveItem");
                Assert.Equal("この検索文字を履歴から削除します。\r\n\r\nよろしいですか？", app.Messages.Last());
                Assert.DoesNotContain("語5", words.Items.Cast<string>());
                Assert.Equal(99, words.Items.Count);

                app.Answer(DialogResult.Cancel).Click("menuItemClearSearchHistory");
                Assert.Equal(99, words.Items.Count);
                app.Answer(DialogResult.OK).Click("menuItemClearSearchHistory");
                Assert.Empty(words.Items);
                Assert.StartsWith("検索文字のドロップダウンリストにある履歴をすべて削除します", app.Messages.Last());
                app.Close();
            });
        }
    }
}
