/*
 * The options dialog copies search flags, the clipboard-monitoring exclusion pattern and the
 * openable-extension list from the static Setting into its controls on Load, and writes them back
 * only when OK is pressed; Cancel and the close box leave Setting's options untouched. The
 * extension list is shown as one space-separated string and parsed back by StoreExtensionText,
 * which normalizes, filters and de-duplicates the tokens. The window rectangle and the caret
 * position in the extension box are saved to Setting on every FormClosing and restored on Load and
 * Activated, so they carry over between openings whichever way the dialog is closed. The extension
 * box's context menu recomputes which edit commands are enabled each time it opens.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using static System.Environment;

namespace EasyFNSearch
{
    public partial class FormOption : Form
    {
        public FormOption()
        {
            InitializeComponent();
        }

        private void FormOption_Load(object sender, EventArgs e)
        {
            //位置
            StartPosition = FormStartPosition.Manual;
            // Location and Size are only honored with a Manual start position; the saved rectangle
            // is passed with this screen's bounds and the form's size limits, and the returned
            // rectangle is applied.
            Rectangle r = UITools.SetFormRectangle(Setting.FormRectDic["formOptionRect"], Screen.GetBounds(this), this.MinimumSize, this.MaximumSize);
            Location = r.Location;
            Size = r.Size;

            checkBoxSubFolder.Checked = Setting.searchSubFolder;
            checkBoxHiddenFileAndFolder.Checked = Setting.searchHiddenFile_Folder;
            checkBoxSystemFolder.Checked = Setting.searchSystemFile_Folder;
            checkBoxSearchReparsePoint.Checked = Setting.searchReparsePoint;
            checkBoxCaseSensitive.Checked = Setting.caseSensitive;
            checkBoxSearchFileNameFullPath.Checked = Setting.searchFileNameFullPath;
            checkBoxMonitorClipboard.Checked = Setting.monitorClipboard;
            textBoxMonitorExcludeRegex.Text = Setting.monitorExcludeRegex;

            // Turns the stored list into one line, e.g. TXT, LOG becomes "TXT LOG".
            textBoxExts.Text = LoadExtensionText(Setting.ExtensionList);

            // Setting Checked to its current value raises no CheckedChanged, so the enabled state
            // of the pattern label and box is set here explicitly rather than left to the handler.
            if (checkBoxMonitorClipboard.Checked)
            {
                labelMonitorExcludeRegex.Enabled = true;
                textBoxMonitorExcludeRegex.Enabled = true;
            }
            else
            {
                labelMonitorExcludeRegex.Enabled = false;
                textBoxMonitorExcludeRegex.Enabled = false;
            }

            buttonCancel.Select();
            Invalidate();
        }

        /// <summary>
        /// Activated fires each time the form regains focus, so the saved caret is reapplied every
        /// time; a saved position past the end is clamped, e.g. 40 with 25 characters of text puts
        /// the caret at 25.
        /// </summary>
        private void FormOption_Activated(object sender, EventArgs e)
        {
            if (Setting.ExtensionTextCursorPosition <= textBoxExts.Text.Length)
            {
                textBoxExts.Select(Setting.ExtensionTextCursorPosition, 0);
            }
            else
            {
                textBoxExts.Select(textBoxExts.Text.Length, 0);
            }
            textBoxExts.ScrollToCaret();
        }

        /// <summary>
        /// Runs for OK, Cancel and the close box alike, so the rectangle and caret are saved even
        /// when options are discarded.
        /// </summary>
        private void FormOption_FormClosing(object sender, FormClosingEventArgs e)
        {
            // After OK this is the caret already repositioned by StoreExtensionText against the
            // normalized text.
            Setting.ExtensionTextCursorPosition = textBoxExts.SelectionStart;

            // Restoring Normal first makes Location and Size report the normal-state bounds rather
            // than those of a minimized or maximized window.
            WindowState = FormWindowState.Normal;
            Setting.FormRectDic["formOptionRect"] = new Rectangle(Location, Size);
        }

        /// <summary>
        /// Only the text box is replaced; Setting.ExtensionList keeps its value until OK parses the
        /// box.
        /// </summary>
        private void ButtonDefaultExt_Click(object sender, EventArgs e)
        {
            if (CustomMsgBox.Show(this, "拡張子をすべて既定のものに置き換えます。よろしいですか？", "EasyFNSearch", MessageBoxButtons.OKCancel, false) == DialogResult.Cancel)
            {
                return;
            }
            textBoxExts.Text = LoadExtensionText(Setting.ExtensionDefaultList);
        }

        /// <summary>
        /// Each checkbox is copied to its Setting flag; the exclusion pattern is stored exactly as
        /// typed.
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            if (checkBoxSubFolder.Checked)
            {
                Setting.searchSubFolder = true;
            }
            else
            {
                Setting.searchSubFolder = false;
            }

            if (checkBoxHiddenFileAndFolder.Checked)
            {
                Setting.searchHiddenFile_Folder = true;
            }
            else
            {
                Setting.searchHiddenFile_Folder = false;
            }

            if (checkBoxSystemFolder.Checked)
            {
                Setting.searchSystemFile_Folder = true;
            }
            else
            {
                Setting.searchSystemFile_Folder = false;
            }

            if (checkBoxSearchReparsePoint.Checked)
            {
                Setting.searchReparsePoint = true;
            }
            else
            {
                Setting.searchReparsePoint = false;
            }

            if (checkBoxCaseSensitive.Checked)
            {
                Setting.caseSensitive = true;
            }
            else
            {
                Setting.caseSensitive = false;
            }

            if (checkBoxSearchFileNameFullPath.Checked)
            {
                Setting.searchFileNameFullPath = true;
            }
            else
            {
                Setting.searchFileNameFullPath = false;
            }

            if (checkBoxMonitorClipboard.Checked)
            {
                Setting.monitorClipboard = true;
            }
            else
            {
                Setting.monitorClipboard = false;
            }

            Setting.monitorExcludeRegex = textBoxMonitorExcludeRegex.Text;

            // Parsing happens before Close so FormClosing reads the caret position that matches
            // the normalized text.
            StoreExtensionText();
            Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        
        private void CheckBoxMonitorClipboard_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxMonitorClipboard.Checked)
            {
                labelMonitorExcludeRegex.Enabled = true;
                textBoxMonitorExcludeRegex.Enabled = true;
            }
            else
            {
                labelMonitorExcludeRegex.Enabled = false;
                textBoxMonitorExcludeRegex.Enabled = false;
            }
        }

        /// <summary>
        /// Each extension is followed by a space and the last space is removed; the empty case
        /// returns early because Remove(-1, 1) would throw on an empty builder.
        /// </summary>
        private string LoadExtensionText(List<string> extensions)
        {
            StringBuilder sb = new StringBuilder();
            if (extensions.Count == 0)
            {
                return "";
            }
            foreach (string ext in extensions)
            {
                sb.Append(ext).Append(" ");
            }
            sb.Remove(sb.Length - 1, 1);
            return sb.ToString();
        }

        /// <summary>
        /// Parses the extension box into Setting.ExtensionList: uppercase, strip separators and
        /// invalid characters, split on whitespace, drop overlong tokens, then remove duplicates.
        /// Every empty outcome clears the list.
        /// </summary>
        private void StoreExtensionText()
        {
            // Assigning Text moves the caret to the start, so it is put back for FormClosing.
            int caret = textBoxExts.SelectionStart;
            // Writing the normalized text back moves the caret, hence the save before and the
            // restore after.
            textBoxExts.Text = textBoxExts.Text.Trim().ToUpper();
            // Trimming can shorten the text, so the old caret is clamped, e.g. caret 30 in text
            // trimmed to 22 characters becomes 22.
            textBoxExts.Select(Math.Min(caret, textBoxExts.Text.Length), 0);
            if (textBoxExts.Text == "")
            {
                Setting.ExtensionList.Clear();
                return;
            }

            // Form feed, vertical tab, NEL and Unicode line and paragraph separators are deleted
            // rather than treated as breaks, so "TXT\fLOG" becomes the single token TXTLOG; CR and
            // LF are not in the class and still split tokens below.
            Regex lineSeparator = new Regex(@"[\f\v\x85\p{Zl}\p{Zp}]+", RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture | RegexOptions.Singleline);
            string text = lineSeparator.Replace(textBoxExts.Text, "");
            Regex invalidExtensionCharPattern = new Regex(Setting.InvalidExtensionCharPattern, Setting.regexOptions);
            text = invalidExtensionCharPattern.Replace(text, "");
            text = text.Trim();
            Regex whitespace = new Regex(@"\s+", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            // After Trim the split yields no empty edge tokens; only empty text gives a single
            // empty string, which the text == "" test catches.
            string[] strs = whitespace.Split(text);
            if (text == "" || strs == null || strs.Length == 0)
            {
                Setting.ExtensionList.Clear();
                return;
            }
            List<string> extensions = new List<string>(strs);
            // Walking backwards keeps RemoveAt from shifting unvisited items and skipping them.
            for (int i = extensions.Count - 1; i >= 0; i--)
            {
                if (extensions[i].Length > Setting.MaxExtensionLength)
                {
                    extensions.RemoveAt(i);
                }
            }
            if (extensions.Count == 0)
            {
                Setting.ExtensionList.Clear();
                return;
            }
            // Each token is a dictionary key, so repeats collapse to one entry; since the text is
            // already uppercased, "txt TXT log" yields TXT and LOG.
            Dictionary<string, int> dict = new Dictionary<string, int>();
            for (int i = 0; i < extensions.Count; i++)
            {
                dict[extensions[i]] = i;
            }
            // The existing list object is cleared and refilled, so any other holder of that same
            // reference sees the new contents.
            Setting.ExtensionList.Clear();
            Setting.ExtensionList.AddRange(dict.Keys);
        }

        /// <summary>
        /// Does nothing with an empty selection; mode "cut" also removes the selection, any other
        /// value only copies. The true flag keeps the data on the clipboard after the application
        /// exits.
        /// </summary>
        private void CopyToClipboard(string mode)
        {
            if (textBoxExts.SelectedText != "")
            {
                Clipboard.SetDataObject(textBoxExts.SelectedText, true);
                if (mode == "cut")
                {
                    textBoxExts.SelectedText = "";
                }
            }
        }

        /// <summary>
        /// ClearUndo after Undo means a second Undo cannot toggle the edit back, and CanUndo turns
        /// false, which disables the menu item.
        /// </summary>
        private void UndoText()
        {
            if (textBoxExts.CanUndo)
            {
                textBoxExts.Undo();
                textBoxExts.ClearUndo();
            }
        }

        /// <summary>
        /// Prefers Unicode text and falls back to plain text. A clipboard string longer than
        /// MaxLength is ignored entirely; a shorter one is inserted and the whole text is cut back
        /// to MaxLength, e.g. 450 existing characters plus a 100-character paste leaves the first
        /// 500.
        /// </summary>
        private void PasteFromClipboard()
        {
            try
            {
                string selectText;
                IDataObject iData = Clipboard.GetDataObject();
                if (iData.GetDataPresent(DataFormats.UnicodeText))
                {
                    selectText = (string)iData.GetData(DataFormats.UnicodeText);

                    if (selectText.Length <= textBoxExts.MaxLength)
                    {
                        textBoxExts.SelectedText = selectText;
                        if (textBoxExts.Text.Length > textBoxExts.MaxLength)
                        {
                            textBoxExts.Text = textBoxExts.Text.Substring(0, textBoxExts.MaxLength);
                        }
                    }
                }
                else if (iData.GetDataPresent(DataFormats.Text))
                {
                    selectText = (string)iData.GetData(DataFormats.StringFormat);

                    if (selectText.Length <= textBoxExts.MaxLength)
                    {
                        textBoxExts.SelectedText = selectText;
                        if (textBoxExts.Text.Length > textBoxExts.MaxLength)
                        {
                            textBoxExts.Text = textBoxExts.Text.Substring(0, textBoxExts.MaxLength);
                        }
                    }
                }
            }
            catch (Exception)
            {
                //クリップボード開閉競合による例外キャッチ
            }
        }

        private void DeleteText()
        {
            textBoxExts.SelectedText = "";
        }
        
        private void AllSelectText()
        {
            textBoxExts.SelectAll();
        }

        /// <summary>
        /// Undo follows CanUndo; cut, copy and delete need a non-empty selection; select-all needs
        /// text that is not already fully selected; paste needs non-empty clipboard text.
        /// </summary>
        private void ContextMenuItemDisplay()
        {
            //元に戻す
            if (textBoxExts.CanUndo)
            {
                menuItemUndo.Enabled = true;
            }
            else
            {
                menuItemUndo.Enabled = false;
            }

            //切り取り・コピー・削除
            if (textBoxExts.Text == "")
            {
                //すべて禁止
                menuItemCut.Enabled = false;
                menuItemCopy.Enabled = false;
                menuItemDelete.Enabled = false;
                menuItemAllSelect.Enabled = false;
            }
            else if (textBoxExts.SelectedText == "")
            {
                //「切り取り・コピー・削除」禁止
                menuItemCut.Enabled = false;
                menuItemCopy.Enabled = false;
                menuItemDelete.Enabled = false;
                menuItemAllSelect.Enabled = true;
            }
            else
            {
                //すべて許可
                menuItemCut.Enabled = true;
                menuItemCopy.Enabled = true;
                menuItemDelete.Enabled = true;
                if (textBoxExts.SelectedText.Length == textBoxExts.Text.Length)
                {
                    menuItemAllSelect.Enabled = false;
                }
                else
                {
                    menuItemAllSelect.Enabled = true;
                }
            }

            //貼付け
            try
            {
                // Any failure reading the clipboard leaves paste disabled instead of letting the
                // menu fail to open.
                IDataObject iData = Clipboard.GetDataObject();
                if (iData.GetDataPresent(DataFormats.UnicodeText))
                {
                    if (((string)iData.GetData(DataFormats.UnicodeText)).Length > 0)
                    {
                        menuItemPaste.Enabled = true;
                    }
                    else
                    {
                        menuItemPaste.Enabled = false;
                    }
                }
                else if (iData.GetDataPresent(DataFormats.Text))
                {
                    if (((string)iData.GetData(DataFormats.StringFormat)).Length > 0)
                    {
                        menuItemPaste.Enabled = true;
                    }
                    else
                    {
                        menuItemPaste.Enabled = false;
                    }
                }
                else
                {
                    menuItemPaste.Enabled = false;
                }
            }
            catch (Exception)
            {
                menuItemPaste.Enabled = false;
            }
        }

        private void MenuItemCopy_Click(object sender, EventArgs e)
        {
            CopyToClipboard("copy");
        }

        private void MenuItemCut_Click(object sender, EventArgs e)
        {
            CopyToClipboard("cut");
        }

        private void MenuItemPaste_Click(object sender, EventArgs e)
        {
            PasteFromClipboard();
        }

        private void MenuItemDelete_Click(object sender, EventArgs e)
        {
            DeleteText();
        }

        private void MenuItemUndo_Click(object sender, EventArgs e)
        {
            UndoText();
        }

        private void MenuItemAllSelect_Click(object sender, EventArgs e)
        {
            AllSelectText();
        }

        /// <summary>
        /// Bound to the menu's Opening event, so enabled states are recomputed just before every
        /// display.
        /// </summary>
        private void ContextMenuExt_Popup(object sender, EventArgs e)
        {
            ContextMenuItemDisplay();
        }
    }
}
