/*
 * Saves the main form's state and options to a line-based settings file beside the executable,
 * reads that file back at startup, and switches UI controls off and on around long operations.
 * SaveSetting builds parallel arrays of item names, value counts and value lines, then writes each
 * item as a ":name" line, a count line and that many value lines. LoadSetting parses the same
 * layout into lists, stops at the first malformed block and hands the complete blocks to
 * SetSetting. ProcessEnding copies the search history, the current folder group and the window
 * rectangle into Setting before calling SaveSetting.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace EasyFNSearch
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Removes the cleaned combo text from the search history after the user confirms. Every
		/// path past the emptiness check ends with RestoreItemsFromSearchList, so comboBoxStr's
		/// items are rebuilt from searchList whether the user confirms, cancels or the word is not
		/// found.
		/// </summary>
		private void RemoveSearchItem()
		{
			comboBoxStr.Select(0, 0);
			// The lookup uses the text after Method.RemoveDangerString, so a history entry matches
			// only if it equals the cleaned string, not the raw typed one.
			string keywordString = Method.RemoveDangerString(comboBoxStr.Text);

			// When cleaning leaves nothing, the method returns before MoveItemsToSearchList, so
			// neither searchList nor the combo items are touched.
			if (String.IsNullOrEmpty(keywordString))
			{
				CustomMsgBox.Show(this, "検索文字が入力されていません。", "EasyFNSearch", MessageBoxButtons.OK, true);
				return;
			}

			MoveItemsToSearchList();

			// Only the first matching entry is removed; a negative index means the word is not in
			// the history.
			int i = searchList.IndexOf(keywordString);

			if (i >= 0)
			{
				if (CustomMsgBox.Show(this, "この検索文字を履歴から削除します。\r\n\r\nよろしいですか？", "EasyFNSearch", MessageBoxButtons.OKCancel, true) == DialogResult.OK)
				{
					searchList.RemoveAt(i);
					RestoreItemsFromSearchList();
					// The box is cleared only after a confirmed removal; on cancel the typed text
					// stays.
					comboBoxStr.Text = string.Empty;
				}
				else
				{
					RestoreItemsFromSearchList();
				}

				return;

			}
			else
			{
				CustomMsgBox.Show(this, "検索文字が履歴に存在しません。", "EasyFNSearch", MessageBoxButtons.OK, true);
				RestoreItemsFromSearchList();
			}

		}

		/// <summary>
		/// Clearing first makes repeated calls idempotent, and the combo ends up in the same order
		/// as searchList.
		/// </summary>
		private void RestoreItemsFromSearchList()
		{
			comboBoxStr.Items.Clear();

			for (int i = 0; i < searchList.Count; ++i)
			{
				comboBoxStr.Items.Add(searchList[i]);
			}
		}

		/// <summary>
		/// Greys out the search inputs, hides every top-level menu item and blocks folder editing,
		/// while leaving listViewFolder enabled. It also resets the folder sort order and empties
		/// contextMenuFolder. EnableUI does not re-enable buttonErrorLog or refill that menu.
		/// </summary>
		private void DisableUI()
		{

			comboBoxStr.Enabled = false;

			comboBoxMode.Enabled = false;
			checkBoxFolderPath.Enabled = false;
			// Labels are dimmed through ForeColor rather than Enabled; EnableUI sets them back to
			// Black.
			labelAnd_Or.ForeColor = Color.DarkGray;
			labelMultiWord2.ForeColor = Color.DarkGray;
			panelAnd_Or.Enabled = false;

			textBoxSize.Enabled = false;
			comboBoxSizeUnit.Enabled = false;

			textBoxRange.Enabled = false;
			comboBoxRangeUnit.Enabled = false;
			comboBoxCondition.Enabled = false;
			labelFileSizeDisplay.ForeColor = Color.DarkGray;
			labelRange.ForeColor = Color.DarkGray;

			comboBoxDateMode.Enabled = false;
			textBoxDate1.Enabled = false;
			textBoxDate2.Enabled = false;
			buttonDate1.Enabled = false;
			buttonDate2.Enabled = false;
			comboBoxDateCondition.Enabled = false;

			buttonOptionOpen.Enabled = false;
			buttonErrorLog.Enabled = false;

			foreach (ToolStripItem mainMenu in mainMenu1.Items)
			{
				mainMenu.Visible = false;
			}

			buttonAddFromIE.Enabled = false;

			buttonAddFolder.Enabled = false;
			buttonRemoveFolder.Enabled = false;
			panelFolderGroup.Enabled = false;

			// listViewFolder stays enabled in both states; EnableUI sets it to true as well.
			listViewFolder.Enabled = true;

			ResetFolderSortOrder();

			contextMenuFolder.Items.Clear();


		}

		private void EnableUI()
		{

			comboBoxStr.Enabled = true;

			comboBoxMode.Enabled = true;
			checkBoxFolderPath.Enabled = true;
			labelAnd_Or.ForeColor = Color.Black;
			labelMultiWord2.ForeColor = Color.Black;
			panelAnd_Or.Enabled = true;

			textBoxSize.Enabled = true;
			comboBoxSizeUnit.Enabled = true;

			textBoxRange.Enabled = true;
			comboBoxRangeUnit.Enabled = true;
			comboBoxCondition.Enabled = true;
			labelFileSizeDisplay.ForeColor = Color.Black;
			labelRange.ForeColor = Color.Black;

			comboBoxDateMode.Enabled = true;
			textBoxDate1.Enabled = true;
			textBoxDate2.Enabled = true;
			buttonDate1.Enabled = true;
			buttonDate2.Enabled = true;
			comboBoxDateCondition.Enabled = true;

			buttonOptionOpen.Enabled = true;

			foreach (ToolStripItem mainMenu in mainMenu1.Items)
			{
				mainMenu.Visible = true;
			}

			buttonAddFromIE.Enabled = true;

			buttonAddFolder.Enabled = true;
			buttonRemoveFolder.Enabled = true;
			panelFolderGroup.Enabled = true;

			listViewFolder.Enabled = true;
		}

		/// <summary>
		/// Returns true when closing may go on. folderGroupEventFlag blocks reentry while a save is
		/// running, and the whole form is disabled meanwhile. On success the form stays disabled
		/// because it is about to close. On failure the form is re-enabled and the flag is cleared,
		/// so the user can keep working.
		/// </summary>
		private bool ProcessEnding()
		{
			if (folderGroupEventFlag)
			{
				return false;
			}

			folderGroupEventFlag = true;
			this.Enabled = false;

			MoveItemsToSearchList();
			SaveTextAndRestoreFromSearchList();
			// Uses Setting.folderGroupIndexCurrent, the same value SaveSetting later writes as
			// comboBoxGroupName.SelectedIndex.
			OneFolderGroupFromListView(Setting.folderGroupIndexCurrent);

			// Setting the window state to Normal first makes Location and Size the normal-window
			// bounds rather than maximized or minimized ones, so the saved rectangle can be
			// restored on the next start.
			WindowState = FormWindowState.Normal;
			Setting.FormRectDic["form1Rect"] = new Rectangle(Location, Size);

			if (SaveSetting())
			{
				folderGroupEventFlag = false;

				return true;
			}
			else
			{
				this.Enabled = true;
				folderGroupEventFlag = false;

				return false;
			}

		}

		/// <summary>
		/// Builds every block in a fixed order, then writes them all. The item counter starts at -1
		/// and is pre-incremented, so the first block lands at index 0. The arrays are sized by
		/// Setting.SettingItemsCount, which must equal the number of blocks built here: 36 fixed
		/// blocks plus two per folder group. Returns false only when writing fails and the user
		/// cancels.
		/// </summary>
		private bool SaveSetting()
		{
			string[] itemNames = new string[Setting.SettingItemsCount];
			int[] itemNumbers = new int[Setting.SettingItemsCount];
			string[][] itemLines = new string[Setting.SettingItemsCount][];

			int item = -1;

			++item;
			itemNames[item] = "appVersion";

			itemNumbers[item] = 1;
			itemLines[item] = new string[itemNumbers[item]];
			System.Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
			itemLines[item][0] = String.Format("{0}.{1}.{2}", version.Major, version.Minor, version.Build);

			++item;
			itemNames[item] = "this.Location";
			itemNumbers[item] = 2;
			itemLines[item] = new string[itemNumbers[item]];
			itemLines[item][0] = this.Location.X.ToString();
			itemLines[item][1] = this.Location.Y.ToString();

			++item;
			itemNames[item] = "this.Size";
			itemNumbers[item] = 2;
			itemLines[item] = new string[itemNumbers[item]];
			itemLines[item][0] = this.Size.Width.ToString();
			itemLines[item][1] = this.Size.Height.ToString();

			++item;
			itemNames[item] = "formErrorList.Location";
			itemNumbers[item] = 2;
			itemLines[item] = new string[itemNumbers[item]];
			// The secondary forms' rectangles come from Setting.FormRectDic, so each key such as
			// "formErrorListRect" must already be present; the main form is read from its own
			// Location and Size.
			itemLines[item][0] = Setting.FormRectDic["formErrorListRect"].Location.X.ToString();
			itemLines[item][1] = Setting.FormRectDic["formErrorListRect"].Location.Y.ToString();

			++item;
			itemNames[item] = "formErrorList.Size";
			itemNumbers[item] = 2;
			itemLines[item] = new string[itemNumbers[item]];
			itemLines[item][0] = Setting.FormRectDic["formErrorListRect"].Size.Width.ToString();
			itemLines[item][1] = Setting.FormRectDic["formErrorListRect"].Size.Height.ToString();

			++item;
			itemNames[item] = "formOption.Location";
			itemNumbers[item] = 2;
			itemLines[item] = new string[itemNumbers[item]];
			itemLines[item][0] = Setting.FormRectDic["formOptionRect"].Location.X.ToString();
			itemLines[item][1] = Setting.FormRectDic["formOptionRect"].Location.Y.ToString();

			++item;
			itemNames[item] = "formMoveGroup.Location";
			itemNumbers[item] = 2;
			itemLines[item] = new string[itemNumbers[item]];
			itemLines[item][0] = Setting.FormRectDic["formMoveGroupRect"].Location.X.ToString();
			itemLines[item][1] = Setting.FormRectDic["formMoveGroupRect"].Location.Y.ToString();

			++item;
			itemNames[item] = "formMoveGroup.Size";
			itemNumbers[item] = 2;
			itemLines[item] = new string[itemNumbers[item]];
			itemLines[item][0] = Setting.FormRectDic["formMoveGroupRect"].Size.Width.ToString();
			itemLines[item][1] = Setting.FormRectDic["formMoveGroupRect"].Size.Height.ToString();
 
			++item;
			itemNames[item] = "formUsage.Location";
			itemNumbers[item] = 2;
			itemLines[item] = new string[itemNumbers[item]];
			itemLines[item][0] = Setting.FormRectDic["formUsageRect"].Location.X.ToString();
			itemLines[item][1] = Setting.FormRectDic["formUsageRect"].Location.Y.ToString();

			++item;
			itemNames[item] = "formUsage.Size";
			itemNumbers[item] = 2;
			itemLines[item] = new string[itemNumbers[item]];
			itemLines[item][0] = Setting.FormRectDic["formUsageRect"].Size.Width.ToString();
			itemLines[item][1] = Setting.FormRectDic["formUsageRect"].Size.Height.ToString();

			++item;
			itemNames[item] = "formAbout.Location";
			itemNumbers[item] = 2;
			itemLines[item] = new string[itemNumbers[item]];
			itemLines[item][0] = Setting.FormRectDic["formAboutRect"].Location.X.ToString();
			itemLines[item][1] = Setting.FormRectDic["formAboutRect"].Location.Y.ToString();

			++item;
			itemNames[item] = "formAbout.Size";
			itemNumbers[item] = 2;
			itemLines[item] = new string[itemNumbers[item]];
			itemLines[item][0] = Setting.FormRectDic["formAboutRect"].Size.Width.ToString();
			itemLines[item][1] = Setting.FormRectDic["formAboutRect"].Size.Height.ToString();

			++item;
			itemNames[item] = "comboBoxStr.Items";
			// The count is the combo's current item count, so the number of value lines grows with
			// the history; for example, 3 entries give a count line "3" and three lines.
			itemNumbers[item] = comboBoxStr.Items.Count;
			itemLines[item] = new string[itemNumbers[item]];
			for (int i = 0; i < itemNumbers[item]; ++i)
			{
				itemLines[item][i] = comboBoxStr.Items[i].ToString();
			}

			++item;
			itemNames[item] = "comboBoxMode.SelectedIndex";
			itemNumbers[item] = 1;
			itemLines[item] = new string[itemNumbers[item]];
			itemLines[item][0] = comboBoxMode.SelectedIndex.ToString();


			++item;
			itemNames[item] = "radioButtonWordAND.Checked";
			itemNumbers[item] = 1;
			itemLines[item] = new string[itemNumbers[item]];
			itemLines[item][0] = radioButtonAND.Checked.ToString();

			++item;
			itemNames[item] = "checkBoxFolderPath.Checked";
			itemNumbers[item] = 1;
			itemLines[item] = new string[itemNumbers[item]];
			itemLines[item][0] = checkBoxFolderPath.Checked.ToString();

			++item;
			itemNames[item] = "comboBoxSizeUnit.SelectedIndex";
			itemNumbers[item] = 1;
			itemLines[item] = new string[itemNumbers[item]];
			itemLines[item][0] = comboBoxSizeUnit.SelectedIndex.ToString();

			++item;
			itemNames[item] = "comboBoxCondition.SelectedIndex";
			itemNumbers[item] = 1;
			itemLines[item] = new string[itemNumbers[item]];
			itemLines[item][0] = comboBoxCondition.SelectedIndex.ToString();

			++item;
			itemNames[item] = "comboBoxRangeUnit.SelectedIndex";
			itemNumbers[item] = 1;
			itemLines[item] = new string[itemNumbers[item]];
			itemLines[item][0] = comboBoxRangeUnit.SelectedIndex.ToString();

			++item;
			itemNames[item] = "comboBoxDateMode.SelectedIndex";
			itemNumbers[item] = 1;
			itemLines[item] = new string[itemNumbers[item]];
			itemLines[item][0] = comboBoxDateMode.SelectedIndex.ToString();

			++item;
			itemNames[item] = "comboBoxDateCondition.SelectedIndex";
			itemNumbers[item] = 1;
			itemLines[item] = new string[itemNumbers[item]];
			itemLines[item][0] = comboBoxDateCondition.SelectedIndex.ToString();


			++item;
			itemNames[item] = "comboBoxGroupName.SelectedIndex";
			itemNumbers[item] = 1;
			itemLines[item] = new string[itemNumbers[item]];
			// The value comes from Setting.folderGroupIndexCurrent rather than from a control's
			// SelectedIndex.
			itemLines[item][0] = Setting.folderGroupIndexCurrent.ToString();







			++item;
			itemNames[item] = "listViewResult.Columns[].Width";
			itemNumbers[item] = listViewResult.Columns.Count;
			itemLines[item] = new string[itemNumbers[item]];
			for (int i = 0; i < itemNumbers[item]; ++i)
			{
				itemLines[item][i] = listViewResult.Columns[i].Width.ToString();
			}

			++item;
			itemNames[item] = "listViewFolder.Columns[].Width";
			itemNumbers[item] = listViewFolder.Columns.Count;
			itemLines[item] = new string[itemNumbers[item]];
			for (int i = 0; i < itemNumbers[item]; ++i)
			{
				itemLines[item][i] = listViewFolder.Columns[i].Width.ToString();
			}

			++item;
			itemNames[item] = "listViewError.Columns[].Width";
			// The count is always listViewErrorColumnsCount. If the stored width list has a
			// different length, every column is written as 200. For example, with 3 columns and 2
			// stored widths, the lines are "200", "200", "200".
			itemNumbers[item] = Setting.listViewErrorColumnsCount;
			itemLines[item] = new string[itemNumbers[item]];
			if(Setting.listViewErrorColumnWidthList.Count == Setting.listViewErrorColumnsCount)
			{
				for (int i = 0; i < itemNumbers[item]; ++i)
				{
					itemLines[item][i] = Setting.listViewErrorColumnWidthList[i].ToString();
				}
			}
			else
			{
				for (int i = 0; i < itemNumbers[item]; ++i)
				{
					itemLines[item][i] = "200";
				}
			}

			++item;
			itemNames[item] = "listViewGroupName.Columns[].Width";
			itemNumbers[item] = 1;
			itemLines[item] = new string[itemNumbers[item]];
			// A stored width below 5 is written as 200; for example, 3 becomes "200" and 120 stays
			// "120".
			if (Setting.listViewGroupNameColumn1Width >= 5)
			{
				itemLines[item][0] = Setting.listViewGroupNameColumn1Width.ToString();
			}
			else
			{
				itemLines[item][0] = "200";
			}

			++item;
			itemNames[item] = "searchSubFolder";
			itemNumbers[item] = 1;
			itemLines[item] = new string[itemNumbers[item]];
			itemLines[item][0] = Setting.searchSubFolder.ToString();

			++item;
			itemNames[item] = "searchHiddenFile_Folder";
			itemNumbers[item] = 1;
			itemLines[item] = new string[itemNumbers[item]];
			itemLines[item][0] = Setting.searchHiddenFile_Folder.ToString();

			++item;
			itemNames[item] = "searchSystemFile_Folder";
			itemNumbers[item] = 1;
			itemLines[item] = new string[itemNumbers[item]];
			itemLines[item][0] = Setting.searchSystemFile_Folder.ToString();

			++item;
			itemNames[item] = "caseSensitive";
			itemNumbers[item] = 1;
			itemLines[item] = new string[itemNumbers[item]];
			itemLines[item][0] = Setting.caseSensitive.ToString();

			++item;
			itemNames[item] = "searchReparsePoint";
			itemNumbers[item] = 1;
			itemLines[item] = new string[itemNumbers[item]];
			itemLines[item][0] = Setting.searchReparsePoint.ToString();

			++item;
			itemNames[item] = "searchFileNameFullPath";
			itemNumbers[item] = 1;
			itemLines[item] = new string[itemNumbers[item]];
			itemLines[item][0] = Setting.searchFileNameFullPath.ToString();

			++item;
			itemNames[item] = "monitorClipboard";
			itemNumbers[item] = 1;
			itemLines[item] = new string[itemNumbers[item]];
			itemLines[item][0] = Setting.monitorClipboard.ToString();

			++item;
			itemNames[item] = "monitorExcludeRegex";
			itemNumbers[item] = 1;
			itemLines[item] = new string[itemNumbers[item]];
			// An empty pattern is written as the literal word "empty", because LoadSetting stops
			// at a zero-length value line.
			if (Setting.monitorExcludeRegex == string.Empty)
			{
				itemLines[item][0] = "empty";
			}
			else
			{
				itemLines[item][0] = Setting.monitorExcludeRegex;
			}

			++item;
			itemNames[item] = "ext[]";
			itemNumbers[item] = Setting.ExtensionList.Count;
			itemLines[item] = new string[itemNumbers[item]];
			for (int i = 0; i < itemNumbers[item]; ++i)
			{
				itemLines[item][i] = Setting.ExtensionList[i];
			}

			++item;
			itemNames[item] = "saveCSV_Folder";
			itemNumbers[item] = 1;
			itemLines[item] = new string[itemNumbers[item]];
			itemLines[item][0] = Setting.saveCSV_Folder;


	
			for (int i = 0; i < Setting.folderGroupMaxCount; ++i)
			{
				++item;
				itemNames[item] = "comboBoxGroupName.Items[" + i.ToString() + "]";
				// An unnamed group gets count 0 and no array. Its itemLines slot stays null, which
				// is harmless because the writer emits value lines only when the count is above 0.
				if (Setting.groupNames[i] == "")
				{
					itemNumbers[item] = 0;
				}
				else
				{
					itemNumbers[item] = 1;
					itemLines[item] = new string[itemNumbers[item]];
					itemLines[item][0] = Setting.groupNames[i];
				}
			}


			for (int i = 0; i < Setting.folderGroupMaxCount; ++i)
			{
				++item;
				itemNames[item] = "folderGroups[" + i.ToString() + "]";
				// Each group's folders are written one per line, so the count line equals that
				// group's list Count, which may be 0.
				itemNumbers[item] = Setting.folderGroups[i].Count;
				itemLines[item] = new string[itemNumbers[item]];
				for (int j = 0; j < itemNumbers[item]; ++j)
				{
					itemLines[item][j] = Setting.folderGroups[i][j];
				}
			}


			string path;
			string err;
			// This is the same path LoadSetting reads: EasyFNSearch.inf in
			// Application.StartupPath.
			path = Application.StartupPath + "\\EasyFNSearch.inf";
			err = "";

			try
			{
				// Append is false, so each save replaces the whole file.
				using (StreamWriter sw = new StreamWriter(path, false, Encoding.UTF8))
				{
					for (int i = 0; i < Setting.SettingItemsCount; ++i)
					{
						// Each block looks like ":this.Size", then "2", then "800", then "600";
						// blocks with count 0 are just the name line and "0".
						sw.WriteLine(":" + itemNames[i]);
						sw.WriteLine(itemNumbers[i].ToString());
						if (itemNumbers[i] > 0)
						{
							for (int j = 0; j < itemNumbers[i]; ++j)
							{
								sw.WriteLine(itemLines[i][j]);
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				// Any exception while opening or writing is caught. Its message only marks the
				// failure and is not shown to the user.
				err = e.Message;
			}

			if (err == "")
			{
				return true;
			}
			else
			{
				// OK returns true, so closing goes on without saved settings; Cancel returns false
				// and the form stays open.
				if (CustomMsgBox.Show(this, "設定ファイルの書き込みに失敗しました。\r\n\r\nこのまま終了しますか？", "EasyFNSearch", MessageBoxButtons.OKCancel, false) == DialogResult.OK)
				{
					return true;
				}
				else
				{
					return false;
				}
			}

		}

		/// <summary>
		/// Reports its outcome through loadInfSuccess, loadInfMessage and loadExtSuccess instead of
		/// a return value. A missing file counts as success with loadExtSuccess false. Refusal,
		/// read errors, empty content and zero complete blocks all set loadInfSuccess false with a
		/// message. If SetSetting rejects the data, loadExtSuccess is left unchanged.
		/// </summary>
		private void LoadSetting()
		{
			List<string> itemNames = new List<string>();
			List<int> itemNumbers = new List<int>();
			List<List<string>> itemLines = new List<List<string>>();

			string path;
			path = Application.StartupPath + "\\EasyFNSearch.inf";

			// Every matching part of a value line is stripped with this regex before the value is
			// kept.
			Regex regDanger = new Regex
			(
				Setting.DangerPattern,
				Setting.regexOptionsCompiled
			);

			if (!File.Exists(path))
			{
				loadInfSuccess = true;
				loadExtSuccess = false;
				return;
			}

			FileInfo fileInfo = new FileInfo(path);
			// Files over 102400 bytes (100 KiB) are refused without being read.
			if (fileInfo.Length > 102400)
			{
				loadInfSuccess = false;
				loadInfMessage = "設定ファイルのサイズが制限を超えたので読み込みません。\r\n\r\n既定の設定で起動してよろしいですか？。";
				loadExtSuccess = false;
				return;
			}


			
			string[] linesRead;

			try
			{
				linesRead = File.ReadAllLines(path, Encoding.Default);
			}
			catch (Exception e)
			{
				loadInfSuccess = false;
				loadInfMessage = "設定ファイルの読み込みに失敗しました。\r\n\r\n既定の設定で起動してよろしいですか？。" + e.Message;
				loadExtSuccess = false;
				return;
			}

			if (linesRead.Length == 0)
			{
				loadInfSuccess = false;
				loadInfMessage = "設定ファイルの内容が不正です。\r\n\r\n規定の設定で起動してよろしいですか？";
				loadExtSuccess = false;
				return;
			}


			int k;
			k = 0;

			// lineNumberRead starts at -1 and is pre-incremented at each step. Parsing stops at
			// the first malformed block, and all blocks before it are kept; k counts only complete
			// blocks.
			int lineNumberRead = -1;
			while (lineNumberRead < linesRead.Length)
			{
				++lineNumberRead;

				if (lineNumberRead >= linesRead.Length)
				{
					break;
				}

				string line;
				line = linesRead[lineNumberRead];

				// A line without a leading ":" ends parsing; it is not skipped.
				if (!line.StartsWith(":"))
				{
					break;
				}

				itemNames.Add(line.TrimStart(':'));

				// Older key names are mapped to the current ones, so files that use them still
				// load into the same settings.
				if (itemNames[k] == "listViewFolder.Items")
				{
					itemNames[k] = "folderGroups[0]";
				}

				if (itemNames[k] == "checkBoxFullPath.Checked")
				{
					itemNames[k] = "checkBoxFolderPath.Checked";
				}

				if (itemNames[k] == "comboBoxGroupNum.SelectedIndex")
				{
					itemNames[k] = "comboBoxGroupName.SelectedIndex";
				}

				++lineNumberRead;

				int itemNumberBuff;

				// The count line must parse as an integer from 0 to 1000 inclusive; for example,
				// "-1", "1001" or "abc" stops parsing. Because the name was already added,
				// itemNames can then hold one more entry than itemNumbers. That is why k, not a
				// list Count, is passed to SetSetting.
				if ((lineNumberRead >= linesRead.Length) || !int.TryParse(linesRead[lineNumberRead], out itemNumberBuff) || (itemNumberBuff < 0) || (itemNumberBuff > 1000))
				{
					break;
				}

				itemNumbers.Add(itemNumberBuff);


				// A zero count adds an empty list, keeping itemLines aligned with itemNumbers for
				// blocks such as unnamed groups.
				if (itemNumberBuff == 0)
				{
					itemLines.Add(new List<string>());
					++k;
				}
				else
				{
					List<string> strBuffList = new List<string>();
					string strBuffStrings;
					bool failFlag;

					failFlag = false;
					for (int j = 0; j < itemNumberBuff; ++j)
					{
						++lineNumberRead;

						if (lineNumberRead >= linesRead.Length)
						{
							failFlag = true;
							break;
						}

						// A value line that is empty, longer than ReadTextMaxLength, or empty
						// after the regex strips it aborts the whole block and ends parsing; the
						// block's name and count stay in their lists but k is not advanced.
						if (linesRead[lineNumberRead].Length == 0)
						{
							failFlag = true;
							break;
						}

						if (linesRead[lineNumberRead].Length > Setting.ReadTextMaxLength)
						{
							failFlag = true;
							break;
						}

						strBuffStrings = regDanger.Replace(linesRead[lineNumberRead], "");

						if (strBuffStrings == "")
						{
							failFlag = true;
							break;
						}

						strBuffList.Add(strBuffStrings);
					}

					if (failFlag)
					{
						break;
					}

					itemLines.Add(strBuffList);
					++k;
				}






			}


			// No complete block means the content is invalid, even though the file itself was
			// read.
			if (k == 0)
			{
				loadInfSuccess = false;
				loadInfMessage = "設定ファイルの内容が不正です。\r\n\r\n既定の設定で起動してよろしいですか？";
				loadExtSuccess = false;
				return;
			}

			// SetSetting receives only the first k entries' worth of data. When it returns false,
			// the user is told that some settings fall back to defaults.
			if (!SetSetting(k, itemNames, itemNumbers, itemLines))
			{
				loadInfSuccess = false;
				loadInfMessage = "設定ファイルのバージョンが違うかまたは内容が不正です。一部既定の設定になります。\r\n\r\n起動してよろしいですか？";
				return;
			}

			loadInfSuccess = true;

			return;
		}



	}
}
