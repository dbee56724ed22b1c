/*
 * Applies a parsed list of setting entries to the form's controls and to the static Setting store,
 * and returns whether every expected entry was accepted. The caller passes parallel lists: for
 * entry j, itemNames[j] is its key, subItemCounts[j] its value count and subItems[j] its values.
 * Each key maps through Setting.ConfigNameToNum to a ConfigName. The matching case checks the
 * entry, writes it and marks its slot in checkList. A rejected entry is skipped and leaves earlier
 * values in place. In the New state some slots are pre-marked, and any slot left unmarked makes
 * the result false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;


namespace EasyFNSearch
{
	public partial class Form1 : Form
	{
		// 設定の取込み
		private bool SetSetting(int itemCount, 
			List<string> itemNames, List<int> subItemCounts, List<List<string>> subItems)
		{
			// Holds one flag per setting item, indexed by a ConfigName value cast to int. A slot
			// turns true only when its entry passes every check, and the final loop returns false
			// if any slot is still false.
			bool[] checkList = new bool[Setting.SettingItemsCount];	// 項目の揃い具合を管理するリスト
			// 各種インスタンスの生成
			int num1;
			int num2;
			string strTmp;
			Rectangle rectTmp;
			// Used by the ext case to strip characters that are not allowed in an extension.
			Regex regIEC = new Regex(Setting.InvalidExtensionCharPattern, Setting.regexOptionsCompiled);
			// A folder path is accepted only when it matches regPath and does not match regAnti.
			// The saveCSV_Folder entry and every folder group entry use this same test.
			Regex regPath = new Regex(Setting.FolderPathPattern, Setting.regexOptionsCompiled);
			Regex regAnti = new Regex(Setting.FolderPathAntiPattern, Setting.regexOptionsCompiled);
			
			// Stays true for the whole loop, while controls such as textBoxGroupNumber are
			// changed, and is set back to false right after it.
			folderGroupEventFlag = true;	// フォルダーグループ切り替え判定イベントを無効化

			// 確認用配列の初期化
			for ( int i=0; i<Setting.SettingItemsCount; i++ )
			{
				checkList[i] = false;
			}
			
			// 値を取込む
			for ( int j=0; j<itemCount; j++ )
			{
				// Keys with no entry in ConfigNameToNum are skipped, so an unknown name never
				// fails the load by itself.
				if ( Setting.ConfigNameToNum.ContainsKey(itemNames[j]) )
				{
					// Each case marks its slot with (int)Setting.ConfigNameToNum[itemNames[j]],
					// which is the same value as (int)configName.
					var configName = Setting.ConfigNameToNum[itemNames[j]];
					switch (configName)
					{
						// EasyFNSearch Version
						case ConfigName.appVersion:
							// Besides its own slot, this entry sets Setting.infState to
							// NewAndSuccess or NewAndFailure. Once it has been read, infState is
							// no longer New, so the New branch after the loop does not apply.
							if ( subItemCounts[j] != 1 )
							{
								Setting.infState = InfState.NewAndFailure;
								continue;	// 次のforループの要素へ移動
							}
							else
							{
								strTmp = subItems[j][0];
								// Only a version listed in compatibleAppVersions marks the slot.
								// Any other version leaves the slot false, so the method returns
								// false.
								if ( Setting.compatibleAppVersions.Contains(strTmp) )
								{
									Setting.infState = InfState.NewAndSuccess;
									checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
								}
								else
								{
									Setting.infState = InfState.NewAndFailure;
								}
								continue;	// 次のforループの要素へ移動
							}

						// This location
						case ConfigName.thisLocation:
							// Location entries need exactly two integers and replace only X and Y,
							// keeping the stored width and height. For example, a stored
							// (0,0,800,600) with values "100","50" becomes (100,50,800,600).
							if ( subItemCounts[j] != 2 )
							{
								continue;	// 次のforループの要素へ移動
							}
							if ( int.TryParse(subItems[j][0], out num1) == false || 
								int.TryParse(subItems[j][1], out num2) == false )
							{
								continue;	// 次のforループの要素へ移動
							}
							else
							{
								// FormRectDic must already hold this key, because its old
								// rectangle is read before being replaced.
								rectTmp = Setting.FormRectDic["form1Rect"];
								Setting.FormRectDic["form1Rect"] = new Rectangle( num1, num2, rectTmp.Width, rectTmp.Height);
								checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
							}
							continue;	// 次のforループの要素へ移動

						// This size
						case ConfigName.thisSize:
							// Size entries replace only width and height. A location entry and a
							// size entry for the same form can therefore arrive in either order,
							// and both take effect.
							if ( subItemCounts[j] != 2 )
							{
								continue;	// 次のforループの要素へ移動
							}
							if ( int.TryParse(subItems[j][0], out num1) == false || 
								int.TryParse(subItems[j][1], out num2) == false )
							{
								continue;	// 次のforループの要素へ移動
							}
							else
							{
								rectTmp = Setting.FormRectDic["form1Rect"];
								Setting.FormRectDic["form1Rect"] = new Rectangle( rectTmp.X, rectTmp.Y, num1, num2);
								checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
							}
							continue;	// 次のforループの要素へ移動

						// Form3 This location
						case ConfigName.FormErrorListLocation:
							// Uses the same two-integer check as the main form's location, applied
							// to formErrorListRect. Values are not range-checked, so negative
							// coordinates are stored as given.
							if ( subItemCounts[j] != 2 )
							{
								continue;	// 次のforループの要素へ移動
							}
							if ( int.TryParse(subItems[j][0], out num1) == false || 
								int.TryParse(subItems[j][1], out num2) == false )
							{
								continue;	// 次のforループの要素へ移動
							}
							else
							{
								rectTmp = Setting.FormRectDic["formErrorListRect"];
								Setting.FormRectDic["formErrorListRect"] = new Rectangle( num1, num2, rectTmp.Width, rectTmp.Height);
								checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
							}
							continue;	// 次のforループの要素へ移動
						
						// Form3 This size
						case ConfigName.FormErrorListSize:
							// Works like the main form's size, for formErrorListRect. A width or
							// height of zero or less is stored unchanged.
							if ( subItemCounts[j] != 2 )
							{
								continue;	// 次のforループの要素へ移動
							}
							if ( int.TryParse(subItems[j][0], out num1) == false || 
								int.TryParse(subItems[j][1], out num2) == false )
							{
								continue;	// 次のforループの要素へ移動
							}
							else
							{
								rectTmp = Setting.FormRectDic["formErrorListRect"];
								Setting.FormRectDic["formErrorListRect"] = new Rectangle( rectTmp.X, rectTmp.Y, num1, num2);
								checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
							}
							continue;	// 次のforループの要素へ移動

						// Form4 This location
						case ConfigName.FormOptionLocation:
							// formOptionRect has only a location entry, so this method never
							// replaces its width and height.
							if ( subItemCounts[j] != 2 )
							{
								continue;	// 次のforループの要素へ移動
							}
							if ( int.TryParse(subItems[j][0], out num1) == false || 
								int.TryParse(subItems[j][1], out num2) == false )
							{
								continue;	// 次のforループの要素へ移動
							}
							else
							{
								rectTmp = Setting.FormRectDic["formOptionRect"];
								Setting.FormRectDic["formOptionRect"] = new Rectangle( num1, num2, rectTmp.Width, rectTmp.Height);
								checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
							}
							continue;	// 次のforループの要素へ移動

						// Form5 This location
						case ConfigName.FormMoveGroupLocation:
							// The location and size pairs from here on follow the same pattern for
							// formMoveGroupRect, formUsageRect and formAboutRect.
							if ( subItemCounts[j] != 2 )
							{
								continue;	// 次のforループの要素へ移動
							}
							if ( int.TryParse(subItems[j][0], out num1) == false || 
								int.TryParse(subItems[j][1], out num2) == false )
							{
								continue;	// 次のforループの要素へ移動
							}
							else
							{
								rectTmp = Setting.FormRectDic["formMoveGroupRect"];
								Setting.FormRectDic["formMoveGroupRect"] = new Rectangle( num1, num2, rectTmp.Width, rectTmp.Height);
								checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
							}
							continue;	// 次のforループの要素へ移動

						// Form5 This size
						case ConfigName.FormMoveGroupSize:
							if ( subItemCounts[j] != 2 )
							{
								continue;	// 次のforループの要素へ移動
							}
							if ( int.TryParse(subItems[j][0], out num1) == false || 
								int.TryParse(subItems[j][1], out num2) == false )
							{
								continue;	// 次のforループの要素へ移動
							}
							else
							{
								rectTmp = Setting.FormRectDic["formMoveGroupRect"];
								Setting.FormRectDic["formMoveGroupRect"] = new Rectangle( rectTmp.X, rectTmp.Y, num1, num2);
								checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
							}
							continue;	// 次のforループの要素へ移動

						// Form6 This location
						case ConfigName.FormUsageLocation:
							if ( subItemCounts[j] != 2 )
							{
								continue;	// 次のforループの要素へ移動
							}
							if ( int.TryParse(subItems[j][0], out num1) == false || 
								int.TryParse(subItems[j][1], out num2) == false )
							{
								continue;	// 次のforループの要素へ移動
							}
							else
							{
								rectTmp = Setting.FormRectDic["formUsageRect"];
								Setting.FormRectDic["formUsageRect"] = new Rectangle( num1, num2, rectTmp.Width, rectTmp.Height);
								checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
							}
							continue;	// 次のforループの要素へ移動

						// Form6 This size
						case ConfigName.FormUsageSize:
							if ( subItemCounts[j] != 2 )
							{
								continue;	// 次のforループの要素へ移動
							}
							if ( int.TryParse(subItems[j][0], out num1) == false || 
								int.TryParse(subItems[j][1], out num2) == false )
							{
								continue;	// 次のforループの要素へ移動
							}
							else
							{
								rectTmp = Setting.FormRectDic["formUsageRect"];
								Setting.FormRectDic["formUsageRect"] = new Rectangle( rectTmp.X, rectTmp.Y, num1, num2);
								checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
							}
							continue;	// 次のforループの要素へ移動

						// Form7 This location
						case ConfigName.FormAboutLocation:
							if ( subItemCounts[j] != 2 )
							{
								continue;	// 次のforループの要素へ移動
							}
							if ( int.TryParse(subItems[j][0], out num1) == false || 
								int.TryParse(subItems[j][1], out num2) == false )
							{
								continue;	// 次のforループの要素へ移動
							}
							else
							{
								rectTmp = Setting.FormRectDic["formAboutRect"];
								Setting.FormRectDic["formAboutRect"] = new Rectangle( num1, num2, rectTmp.Width, rectTmp.Height);
								checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
							}
							continue;	// 次のforループの要素へ移動

						// Form7 This size
						case ConfigName.FormAboutSize:
							if ( subItemCounts[j] != 2 )
							{
								continue;	// 次のforループの要素へ移動
							}
							if ( int.TryParse(subItems[j][0], out num1) == false || 
								int.TryParse(subItems[j][1], out num2) == false )
							{
								continue;	// 次のforループの要素へ移動
							}
							else
							{
								rectTmp = Setting.FormRectDic["formAboutRect"];
								Setting.FormRectDic["formAboutRect"] = new Rectangle( rectTmp.X, rectTmp.Y, num1, num2);
								checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
							}
							continue;	// 次のforループの要素へ移動

						// Combo box str items
						case ConfigName.comboBoxStrItems:
							// Any count from 0 to 100 is accepted. With 0, nothing is added but
							// the slot is still marked.
							if ( subItemCounts[j] < 0 || subItemCounts[j] > 100 )
							{
								continue;	// 次のforループの要素へ移動
							}
							// 重複を省ける辞書を作って最後に接触する
							Dictionary<string, int> newDic = new Dictionary<string, int>();
							// Writing each value as a dictionary key collapses duplicates, so
							// "a","b","a" yields two keys.
							for (int i=0; i<subItemCounts[j]; i++)
							{
								// 要素数が多い場合は、重複する要素を上書きして、それっぽく整理する
								newDic[subItems[j][i]] = 0;
							}
							foreach (string strItem in newDic.Keys)
							{
								// Items are appended to whatever comboBoxStr already holds;
								// nothing is cleared first.
								comboBoxStr.Items.Add(strItem);
							}
							checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
							continue;	// 次のforループの要素へ移動

						// combo box mode selected index
						case ConfigName.comboBoxModeSelectedIndex:
							if ( subItemCounts[j] != 1 )
							{
								continue;	// 次のforループの要素へ移動
							}
							if ( int.TryParse(subItems[j][0], out num1) == false )
							{
								continue;	// 次のforループの要素へ移動
							}
							// The index is checked against the combo box's current items.
							// comboBoxMode must therefore be filled before this method runs, or
							// every saved index is rejected.
							if ( num1 < 0 || num1 >= comboBoxMode.Items.Count )
							{
								continue;	// 次のforループの要素へ移動
							}
							comboBoxMode.SelectedIndex = num1;
							checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
							continue;	// 次のforループの要素へ移動
	
						// AND OR
						case ConfigName.radioButtonWordANDChecked:
							if ( subItemCounts[j] != 1 )
							{
								continue;	// 次のforループの要素へ移動
							}
							strTmp = subItems[j][0];
							// Only the exact strings "True" and "False" are accepted, which is the
							// form bool.ToString produces. A value such as "true" or "1" skips the
							// entry and leaves its slot false.
							if ( strTmp.Equals("True") )
							{
								// Both buttons are set explicitly, so OR always ends up opposite
								// to AND.
								radioButtonAND.Checked = true;
								radioButtonOR.Checked = false;
							} 
							else if ( strTmp.Equals("False") )
							{
								radioButtonAND.Checked = false;
								radioButtonOR.Checked = true;
							}
							else
							{
								continue;
							}
							checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
							continue;	// 次のforループの要素へ移動

						// checkBoxFolderPath_Checked
						case ConfigName.checkBoxFolderPathChecked:
							if ( subItemCounts[j] != 1 )
							{
								continue;	// 次のforループの要素へ移動
							}
							strTmp = subItems[j][0];
							// Follows the same True/False rule as the AND/OR entry.
							if (strTmp == "True")
							{
								checkBoxFolderPath.Checked = true;
							}
							else if (strTmp == "False")
							{
								checkBoxFolderPath.Checked = false;
							}
							else
							{
								continue;
							}
							checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
							continue;	// 次のforループの要素へ移動

						// comboBoxSizeUnit SelectedIndex
						case ConfigName.comboBoxSizeUnitSelectedIndex:
							// Each remaining SelectedIndex entry uses the same rule: one integer
							// from 0 to the control's item count minus 1, checked against that
							// control's current items.
							if ( subItemCounts[j] != 1 )
							{
								continue;	// 次のforループの要素へ移動
							}
							if ( int.TryParse(subItems[j][0], out num1) == false )
							{
								continue;	// 次のforループの要素へ移動
							}
							if ( num1 < 0 || num1 >= comboBoxSizeUnit.Items.Count )
							{
								continue;	// 次のforループの要素へ移動
							}
							comboBoxSizeUnit.SelectedIndex = num1;
							checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
							continue;	// 次のforループの要素へ移動

						// comboBoxCondition SelectedIndex
						case ConfigName.comboBoxConditionSelectedIndex:
							if ( subItemCounts[j] != 1 )
							{
								continue;	// 次のforループの要素へ移動
							}
							if ( int.TryParse(subItems[j][0], out num1) == false )
							{
								continue;	// 次のforループの要素へ移動
							}
							if ( num1 < 0 || num1 >= comboBoxCondition.Items.Count )
							{
								continue;	// 次のforループの要素へ移動
							}
							comboBoxCondition.SelectedIndex = num1;
							checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
							continue;	// 次のforループの要素へ移動

						// comboBoxRangeUnit SelectedIndex
						case ConfigName.comboBoxRangeUnitSelectedIndex:
							if ( subItemCounts[j] != 1 )
							{
								continue;	// 次のforループの要素へ移動
							}
							if ( int.TryParse(subItems[j][0], out num1) == false )
							{
								continue;	// 次のforループの要素へ移動
							}
							if ( num1 < 0 || num1 >= comboBoxRangeUnit.Items.Count )
							{
								continue;	// 次のforループの要素へ移動
							}
							comboBoxRangeUnit.SelectedIndex = num1;
							checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
							continue;	// 次のforループの要素へ移動

						// comboBoxDateMode SelectedIndex
						case ConfigName.comboBoxDateModeSelectedIndex:
							if ( subItemCounts[j] != 1 )
							{
								continue;	// 次のforループの要素へ移動
							}
							if ( int.TryParse(subItems[j][0], out num1) == false )
							{
								continue;	// 次のforループの要素へ移動
							}
							if ( num1 < 0 || num1 >= comboBoxDateMode.Items.Count )
							{
								continue;	// 次のforループの要素へ移動
							}
							comboBoxDateMode.SelectedIndex = num1;
							checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
							continue;	// 次のforループの要素へ移動

						// comboBoxDateCondition SelectedIndex
						case ConfigName.comboBoxDateConditionSelectedIndex:
							if ( subItemCounts[j] != 1 )
							{
								continue;	// 次のforループの要素へ移動
							}
							if ( int.TryParse(subItems[j][0], out num1) == false )
							{
								continue;	// 次のforループの要素へ移動
							}
							if ( num1 < 0 || num1 >= comboBoxDateCondition.Items.Count )
							{
								continue;	// 次のforループの要素へ移動
							}
							comboBoxDateCondition.SelectedIndex = num1;
							checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
							continue;	// 次のforループの要素へ移動

						// comboBoxGroupName SelectedIndex
						case ConfigName.comboBoxGroupNameSelectedIndex:
							if ( subItemCounts[j] != 1 )
							{
								continue;	// 次のforループの要素へ移動
							}
							if ( int.TryParse(subItems[j][0], out num1) == false )
							{
								continue;	// 次のforループの要素へ移動
							}
							// The group index is bounded by Setting.folderGroupMaxCount rather
							// than by the items of a control.
							if ( num1 < 0 || num1 >= Setting.folderGroupMaxCount )
							{
								continue;	// 次のforループの要素へ移動
							}
							Setting.folderGroupIndexCurrent = num1;
							// The text box shows the number counted from 1, so a stored index of 0
							// displays as "1".
							textBoxGroupNumber.Text = String.Format("{0}", num1+1 );
							checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
							continue;	// 次のforループの要素へ移動

						// ListView Column Width
						case ConfigName.listViewResultColumnsWidth:
							// The value count must equal the result list's column count exactly; a
							// mismatch leaves every width unchanged.
							if ( subItemCounts[j] != listViewResult.Columns.Count )
							{
								continue;	// 次のforループの要素へ移動
							}
							else
							{
								bool loop = true;
								// Each valid width from 0 to 2000 is applied at once and raised to
								// at least 5. A bad value only clears loop, so the other columns
								// are still set. For example, "3","abc","150" gives widths 5,
								// unchanged and 150, and the slot stays false.
								for (int i=0; i<listViewResult.Columns.Count; i++)
								{
									if ( int.TryParse(subItems[j][i], out num1) == false )
									{
										loop = false;
									}
									else if ( num1 >= 0 && num1 <= 2000)
									{
										if ( num1 < 5 )
										{
											listViewResult.Columns[i].Width = 5;
										}
										else
										{
											listViewResult.Columns[i].Width = num1;
										}
									}
									else
									{
										loop = false;
									}
								}
								if ( loop == false )
								{
									continue;	// 次のforループの要素へ移動
								}
								else
								{
									checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
								}
							}
							continue;	// 次のforループの要素へ移動

						// ListView Column Width
						case ConfigName.listViewFolderColumnsWidth:
							if ( subItemCounts[j] != 1 )
							{
								continue;	// 次のforループの要素へ移動
							}
							if ( int.TryParse(subItems[j][0], out num1) == false )
							{
								continue;	// 次のforループの要素へ移動
							}
							// Values outside 0 to 2000 are rejected before any width is applied.
							// Accepted values below 10 are raised to 10, a higher floor than the
							// other lists use.
							if ( num1 < 0 || num1 > 2000 )
							{
								continue;	// 次のforループの要素へ移動
							}
							if ( num1 < 10 )
							{
								listViewFolder.Columns[0].Width = 10;
							}
							else
							{
								listViewFolder.Columns[0].Width = num1;
							}
							checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
							continue;	// 次のforループの要素へ移動

						// ListView Error Column Width
						case ConfigName.listViewErrorColumnsWidth:
							// These widths go to Setting.listViewErrorColumnWidthList rather than
							// to a control. The list is left untouched if the count differs from
							// listViewErrorColumnsCount.
							if ( subItemCounts[j] != Setting.listViewErrorColumnsCount )
							{
								continue;	// 次のforループの要素へ移動
							}
							else
							{
								// 設定値の更新処理
								bool loop = true;
								// The list is cleared first and then refilled with exactly one
								// entry per column, so even a failed parse leaves a full-length
								// list.
								Setting.listViewErrorColumnWidthList.Clear();
								for ( int i=0; i<Setting.listViewErrorColumnsCount; i++ )
								{
									if ( int.TryParse(subItems[j][i], out num1) == false )
									{
										// An unreadable or out-of-range width is replaced by 200
										// and the slot stays false. Valid widths are raised to at
										// least 5.
										Setting.listViewErrorColumnWidthList.Add(200);
										loop = false;
									}
									else if ( num1 >= 0 && num1 <= 2000)
									{
										if ( num1 < 5 )
										{
											Setting.listViewErrorColumnWidthList.Add(5);
										}
										else
										{
											Setting.listViewErrorColumnWidthList.Add(num1);
										}
									}
									else
									{
										Setting.listViewErrorColumnWidthList.Add(200);
										loop = false;
									}
								}
								if ( loop == false )
								{
									continue;	// 次のforループの要素へ移動
								}
								else
								{
									checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
								}
							}
							continue;	// 次のforループの要素へ移動

						// ListView Column Width
						case ConfigName.listViewGroupNameColumnsWidth:
							if ( subItemCounts[j] != 1 )
							{
								continue;	// 次のforループの要素へ移動
							}
							// An unreadable value resets the width to 200 without marking the
							// slot. A wrong value count keeps the previous width.
							if ( int.TryParse(subItems[j][0], out num1) == false )
							{
								Setting.listViewGroupNameColumn1Width = 200;
								continue;	// 次のforループの要素へ移動
							}
							// Uses the same 0 to 2000 range and floor of 5 as the other column
							// widths. Out-of-range input also falls back to 200 without marking
							// the slot.
							if ( num1 >= 0 && num1 <= 2000 )
							{
								if ( num1 < 5 )
								{
									Setting.listViewGroupNameColumn1Width = 5;
								}
								else
								{
									Setting.listViewGroupNameColumn1Width = num1;
								}
							}
							else
							{
								Setting.listViewGroupNameColumn1Width = 200;
								continue;	// 次のforループの要素へ移動
							}
							checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
							continue;	// 次のforループの要素へ移動

						// Search Sub Folder
						case ConfigName.searchSubFolder:
							// The search option flags from here to monitorClipboard all accept
							// only "True" or "False" and store the result in Setting.
							if ( subItemCounts[j] != 1 )
							{
								continue;	// 次のforループの要素へ移動
							}
							strTmp = subItems[j][0];
							if (strTmp == "True")
							{
								Setting.searchSubFolder = true;
							}
							else if (strTmp == "False")
							{
								Setting.searchSubFolder = false;
							}
							else
							{
								continue;
							}
							checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
							continue;	// 次のforループの要素へ移動
						
						// searchHiddenFile
						case ConfigName.searchHiddenFile_Folder:
							if ( subItemCounts[j] != 1 )
							{
								continue;	// 次のforループの要素へ移動
							}
							strTmp = subItems[j][0];
							if (strTmp == "True")
							{
								Setting.searchHiddenFile_Folder = true;
							}
							else if (strTmp == "False")
							{
								Setting.searchHiddenFile_Folder = false;
							}
							else
							{
								continue;
							}
							checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
							continue;	// 次のforループの要素へ移動
					
						// searchSystemFile
						case ConfigName.searchSystemFile_Folder:
							if ( subItemCounts[j] != 1 )
							{
								continue;	// 次のforループの要素へ移動
							}
							strTmp = subItems[j][0];
							if (strTmp == "True")
							{
								Setting.searchSystemFile_Folder = true;
							}
							else if (strTmp == "False")
							{
								Setting.searchSystemFile_Folder = false;
							}
							else
							{
								continue;
							}
							checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
							continue;	// 次のforループの要素へ移動

						// caseSensitive
						case ConfigName.caseSensitive:
							if ( subItemCounts[j] != 1 )
							{
								continue;	// 次のforループの要素へ移動
							}
							strTmp = subItems[j][0];
							if (strTmp == "True")
							{
								Setting.caseSensitive = true;
							}
							else if (strTmp == "False")
							{
								Setting.caseSensitive = false;
							}
							else
							{
								continue;
							}
							checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
							continue;	// 次のforループの要素へ移動

						// searchReparsePoint
						case ConfigName.searchReparsePoint:
							if ( subItemCounts[j] != 1 )
							{
								continue;	// 次のforループの要素へ移動
							}
							strTmp = subItems[j][0];
							if (strTmp == "True")
							{
								Setting.searchReparsePoint = true;
							}
							else if (strTmp == "False")
							{
								Setting.searchReparsePoint = false;
							}
							else
							{
								continue;
							}
							checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
							continue;	// 次のforループの要素へ移動

						// searchFileNameFullPath
						case ConfigName.searchFileNameFullPath:
							if ( subItemCounts[j] != 1 )
							{
								continue;	// 次のforループの要素へ移動
							}
							strTmp = subItems[j][0];
							if (strTmp == "True")
							{
								Setting.searchFileNameFullPath = true;
							}
							else if (strTmp == "False")
							{
								Setting.searchFileNameFullPath = false;
							}
							else
							{
								continue;
							}
							checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
							continue;	// 次のforループの要素へ移動

						// monitorClipboard
						case ConfigName.monitorClipboard:
							if ( subItemCounts[j] != 1 )
							{
								continue;	// 次のforループの要素へ移動
							}
							strTmp = subItems[j][0];
							if (strTmp == "True")
							{
								Setting.monitorClipboard = true;
							}
							else if (strTmp == "False")
							{
								Setting.monitorClipboard = false;
							}
							else
							{
								continue;
							}
							checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
							continue;	// 次のforループの要素へ移動
						
						// exclude word
						case ConfigName.monitorExcludeRegex:
							// Any single string is accepted and stored; it is not checked as a
							// regular expression here.
							if ( subItemCounts[j] != 1 )
							{
								continue;	// 次のforループの要素へ移動
							}
							
							// The literal value "empty" is read as an empty pattern.
							if ( subItems[j][0] == "empty" )
							{
								// 除外ワードはempty文字列を保存しない仕様になったが、
								// 下位互換性のためだけに空の扱いを残している
								Setting.monitorExcludeRegex = String.Empty;
							}
							else
							{
								Setting.monitorExcludeRegex = subItems[j][0];
							}
							checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
							continue;	// 次のforループの要素へ移動

						// Search Extension
						case ConfigName.ext:
							// At least one and at most ExtensionsMaxCount values are required.
							// Outside that range, loadExtSuccess becomes false, the slot stays
							// unmarked and ExtensionList keeps its previous contents.
							if ( subItemCounts[j] <= 0 || subItemCounts[j] > Setting.ExtensionsMaxCount )
							{
								loadExtSuccess = false;
								continue;	// 次のforループの要素へ移動
							}
							else
							{
								// 確認初期化
								Setting.ExtensionList.Clear();
								// The list has just been cleared, so a later failure leaves only
								// the extensions read before the bad value.
								loadExtSuccess = true;
								// 不適切な拡張子の文字を除いて取込む
								StringBuilder sb = new StringBuilder();
								for (int i=0; i<subItemCounts[j]; i++)
								{
									// 20文字を超える拡張子は保存されていることはないので、取込み失敗とする
									sb.Length = 0;
									// Each value is trimmed and upper-cased before the length
									// check, so " txt " becomes "TXT".
									sb.Append(subItems[j][i].Trim().ToUpper());
									// An empty value, or one longer than MaxExtensionLength, stops
									// the whole entry rather than skipping just that value.
									if ( sb.Length==0 || sb.Length>Setting.MaxExtensionLength )
									{
										loadExtSuccess = false;
										break;
									}
									// Characters matched by regIEC are removed after the length
									// check. A value that is left empty also stops the entry.
									strTmp = regIEC.Replace(sb.ToString(), "").Trim();
									if ( String.IsNullOrEmpty(strTmp) == true )
									{
										loadExtSuccess = false;
										break;
									}
									else
									{
										Setting.ExtensionList.Add(strTmp);
									}
								}
								// 取込み失敗
								if ( loadExtSuccess == false )
								{
									continue;	// 次のforループの要素へ移動
								}
								else
								{
									checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
								}
							}
							continue;	// 次のforループの要素へ移動

						
						// csv save Folder
						case ConfigName.saveCSV_Folder:
							if ( subItemCounts[j] != 1 )
							{
								continue;	// 次のforループの要素へ移動
							}
							strTmp = subItems[j][0];
							
							// 末尾にフォルダー区切り文字があるときは削除しておく
							Method.TrimFolderEndPathSplitter(ref strTmp);
							
							// パスの形式を確認して設定する
							if ( regPath.IsMatch(strTmp)==false || regAnti.IsMatch(strTmp)==true )
							{
								continue;	// 次のforループの要素へ移動
							}
							else
							{
								// Only a path that passes both regex tests replaces
								// Setting.saveCSV_Folder; otherwise the previous folder stays.
								Setting.saveCSV_Folder = strTmp;
								checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
							}
							continue;	// 次のforループの要素へ移動
						
						// groupNames0-9
						case ConfigName.comboBoxGroupNameItems0:
						case ConfigName.comboBoxGroupNameItems1:
						case ConfigName.comboBoxGroupNameItems2:
						case ConfigName.comboBoxGroupNameItems3:
						case ConfigName.comboBoxGroupNameItems4:
						case ConfigName.comboBoxGroupNameItems5:
						case ConfigName.comboBoxGroupNameItems6:
						case ConfigName.comboBoxGroupNameItems7:
						case ConfigName.comboBoxGroupNameItems8:
						case ConfigName.comboBoxGroupNameItems9:
							// The group index comes from the digits starting at character 24 of
							// the key. These cases read one digit; the cases for groups 10 to 49
							// read two.
							num1 = Convert.ToInt32(itemNames[j].Substring(24,1));
							// One value sets the name and zero values set an empty name. More than
							// one value skips the entry and leaves its slot false.
							if ( subItemCounts[j] == 1 )
							{
								Setting.groupNames[num1] = subItems[j][0];
							}
							else if ( subItemCounts[j] == 0 )
							{
								Setting.groupNames[num1] = "";
							}
							else
							{
								continue;
							}
							checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
							continue;	// 次のforループの要素へ移動
						
						// groupNames10-49
						case ConfigName.comboBoxGroupNameItems10:
						case ConfigName.comboBoxGroupNameItems11:
						case ConfigName.comboBoxGroupNameItems12:
						case ConfigName.comboBoxGroupNameItems13:
						case ConfigName.comboBoxGroupNameItems14:
						case ConfigName.comboBoxGroupNameItems15:
						case ConfigName.comboBoxGroupNameItems16:
						case ConfigName.comboBoxGroupNameItems17:
						case ConfigName.comboBoxGroupNameItems18:
						case ConfigName.comboBoxGroupNameItems19:
						case ConfigName.comboBoxGroupNameItems20:
						case ConfigName.comboBoxGroupNameItems21:
						case ConfigName.comboBoxGroupNameItems22:
						case ConfigName.comboBoxGroupNameItems23:
						case ConfigName.comboBoxGroupNameItems24:
						case ConfigName.comboBoxGroupNameItems25:
						case ConfigName.comboBoxGroupNameItems26:
						case ConfigName.comboBoxGroupNameItems27:
						case ConfigName.comboBoxGroupNameItems28:
						case ConfigName.comboBoxGroupNameItems29:
						case ConfigName.comboBoxGroupNameItems30:
						case ConfigName.comboBoxGroupNameItems31:
						case ConfigName.comboBoxGroupNameItems32:
						case ConfigName.comboBoxGroupNameItems33:
						case ConfigName.comboBoxGroupNameItems34:
						case ConfigName.comboBoxGroupNameItems35:
						case ConfigName.comboBoxGroupNameItems36:
						case ConfigName.comboBoxGroupNameItems37:
						case ConfigName.comboBoxGroupNameItems38:
						case ConfigName.comboBoxGroupNameItems39:
						case ConfigName.comboBoxGroupNameItems40:
						case ConfigName.comboBoxGroupNameItems41:
						case ConfigName.comboBoxGroupNameItems42:
						case ConfigName.comboBoxGroupNameItems43:
						case ConfigName.comboBoxGroupNameItems44:
						case ConfigName.comboBoxGroupNameItems45:
						case ConfigName.comboBoxGroupNameItems46:
						case ConfigName.comboBoxGroupNameItems47:
						case ConfigName.comboBoxGroupNameItems48:
						case ConfigName.comboBoxGroupNameItems49:
							// Follows the same rule as groups 0 to 9, but reads two digits for the
							// index.
							num1 = Convert.ToInt32(itemNames[j].Substring(24,2));
							if ( subItemCounts[j] == 1 )
							{
								Setting.groupNames[num1] = subItems[j][0];
							}
							else if ( subItemCounts[j] == 0 )
							{
								Setting.groupNames[num1] = "";
							}
							else
							{
								continue;
							}
							checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
							continue;	// 次のforループの要素へ移動

						// folderGroups0-9
						case ConfigName.folderGroups0:
						case ConfigName.folderGroups1:
						case ConfigName.folderGroups2:
						case ConfigName.folderGroups3:
						case ConfigName.folderGroups4:
						case ConfigName.folderGroups5:
						case ConfigName.folderGroups6:
						case ConfigName.folderGroups7:
						case ConfigName.folderGroups8:
						case ConfigName.folderGroups9:
							// The folder group index is read from character 13 of the key: one
							// digit here, two for groups 10 to 49.
							num1 = Convert.ToInt32(itemNames[j].Substring(13,1));
							if ( subItemCounts[j] < 0 )
							{
								continue;	// 次のforループの要素へ移動
							}
							else if ( subItemCounts[j] == 0 )
							{
								// An empty group counts as accepted and adds nothing.
								checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
							}
							else
							{
								// フォルダー名の確認はループ内で行う
								for (int i=0; i<subItemCounts[j]; i++)
								{
									strTmp = subItems[j][i];
									// 末尾にフォルダー区切り文字があるときは削除しておく
									Method.TrimFolderEndPathSplitter(ref strTmp);
									
									// パスの形式を確認して取込む
									if ( regPath.IsMatch(strTmp)==true && regAnti.IsMatch(strTmp)==false )
									{
										// Paths are appended to Setting.folderGroups[num1] without
										// clearing it. A path that fails either regex is dropped
										// silently.
										Setting.folderGroups[num1].Add(strTmp);
									}
								}
								// 取込んだ結果のアイテム数を引数に保存しておく
								subItemCounts[j] = Setting.folderGroups[num1].Count;
								// The caller's subItemCounts list now holds the group's size after
								// filtering. The slot is marked even if every path was dropped.
								checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
							}
							continue;	// 次のforループの要素へ移動
						
						// folderGroups10-49
						case ConfigName.folderGroups10:
						case ConfigName.folderGroups11:
						case ConfigName.folderGroups12:
						case ConfigName.folderGroups13:
						case ConfigName.folderGroups14:
						case ConfigName.folderGroups15:
						case ConfigName.folderGroups16:
						case ConfigName.folderGroups17:
						case ConfigName.folderGroups18:
						case ConfigName.folderGroups19:
						case ConfigName.folderGroups20:
						case ConfigName.folderGroups21:
						case ConfigName.folderGroups22:
						case ConfigName.folderGroups23:
						case ConfigName.folderGroups24:
						case ConfigName.folderGroups25:
						case ConfigName.folderGroups26:
						case ConfigName.folderGroups27:
						case ConfigName.folderGroups28:
						case ConfigName.folderGroups29:
						case ConfigName.folderGroups30:
						case ConfigName.folderGroups31:
						case ConfigName.folderGroups32:
						case ConfigName.folderGroups33:
						case ConfigName.folderGroups34:
						case ConfigName.folderGroups35:
						case ConfigName.folderGroups36:
						case ConfigName.folderGroups37:
						case ConfigName.folderGroups38:
						case ConfigName.folderGroups39:
						case ConfigName.folderGroups40:
						case ConfigName.folderGroups41:
						case ConfigName.folderGroups42:
						case ConfigName.folderGroups43:
						case ConfigName.folderGroups44:
						case ConfigName.folderGroups45:
						case ConfigName.folderGroups46:
						case ConfigName.folderGroups47:
						case ConfigName.folderGroups48:
						case ConfigName.folderGroups49:
							// Handled like groups 0 to 9, with a two-digit index; a negative count
							// skips the entry.
							num1 = Convert.ToInt32(itemNames[j].Substring(13,2));
							if ( subItemCounts[j] >= 0 )
							{
								if ( subItemCounts[j] == 0 )
								{
									checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
								}
								else
								{
									// フォルダー名の確認はループ内で行う
									for (int i=0; i<subItemCounts[j]; i++)
									{
										strTmp = subItems[j][i];
										// 末尾にフォルダー区切り文字があるときは削除しておく
										Method.TrimFolderEndPathSplitter(ref strTmp);
										
										// パスの形式を確認して取込む
										if ( regPath.IsMatch(strTmp)==true && regAnti.IsMatch(strTmp)==false )
										{
											Setting.folderGroups[num1].Add(strTmp);
										}
									}
									// 取込んだ結果のアイテム数を引数に保存しておく
									subItemCounts[j] = Setting.folderGroups[num1].Count;
									checkList[(int)Setting.ConfigNameToNum[itemNames[j]]] = true;
								}
							}
							continue;	// 次のforループの要素へ移動


						// A known key with no case here is ignored. Its slot stays false unless
						// the New branch below pre-marks it.
						default:
							continue;	// 次のforループの要素へ移動
					}
				}
				else
				{
					continue;	// 次のforループの要素へ移動
				}
			}
			
			folderGroupEventFlag = false;	// フォルダーグループ切り替え判定イベントを有効化

			// 必須項目取込み
			if ( checkList[(int)Setting.ConfigNameToNum["ext[]"]] == false )
			{
				// The ext case only runs when its key appears, so a missing ext entry is caught
				// here as well. This flag does not change the return value by itself.
				loadExtSuccess = false;
			}

			// 新規の場合は、揃っていなくてもよい項目を取込み済みとして扱う
			if ( Setting.infState == InfState.New )
			{
				// These slots are treated as accepted only while infState is still New, which
				// means no appVersion entry was read in this call.
				checkList[0] = true;
				int index = 10;
				checkList[index] = true;
				checkList[index+1] = true;

				index = 66;
				// Each run covers index to index+19: slots 66 to 85 here, and slots 116 to 135 in
				// the next loop, along with slots 0, 10 and 11 above.
				for (int i = index; i < index+20; i++ )
				{
					checkList[i] = true;
				}
				index = 116;
				for (int i = index; i < index+20; i++ )
				{
					checkList[i] = true;
				}
			}
			
			// 取込み後の判定
			for ( int i=0; i<Setting.SettingItemsCount; i++ )
			{
				// Returns false at the first unmarked slot. Every value applied in the loop stays
				// applied either way.
				if ( checkList[i] == false )
				{
					return false;
				}
			}
			
			// Reached only when all SettingItemsCount slots are true.
			return true;
		}
	}
}
