/*
 * Click handlers for the text-edit and result-list context menus. Most pass straight to other
 * Form1 methods. The copy-name handlers and the parent-folder handler read the first selected row
 * of listViewResult, where sub-item 0 holds the folder text and sub-item 1 the file name.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace EasyFNSearch
{
	public partial class Form1 : Form
	{
		private void MenuItemContextEdit_Copy_Click(object sender, EventArgs e)
		{
			// Copy and cut share one helper, which the string argument tells apart.
			CopyToClipboard("copy");
		}
		private void MenuItemContextEdit_Cut_Click(object sender, EventArgs e)
		{
			CopyToClipboard("cut");
		}
		private void MenuItemContextEdit_Paste_Click(object sender, EventArgs e)
		{
			PasteFromClipboard();
		}
		private void MenuItemContextEdit_PasteSearch_Click(object sender, EventArgs e)
		{
			PasteFromClipboardAndSearch();
		}
		private void MenuItemContextEdit_Delete_Click(object sender, EventArgs e)
		{
			DeleteContent();
		}
		private void MenuItemContextEdit_Undo_Click(object sender, EventArgs e)
		{
			UndoText();
		}
		private void MenuItemContextEdit_SelectAll_Click(object sender, EventArgs e)
		{
			SelectAllText();
		}
		private void MenuItemContext_RemoveItem_Click(object sender, EventArgs e)
		{
			RemoveSearchItem();
		}
		private void MenuItemResult_CopyFile_Click(object sender, EventArgs e)
		{
			CopyFileToClipboard();
		}
		private void MenuItemResult_CopyTable_Click(object sender, EventArgs e)
		{
			CopyTableToClipboard();
		}
		private void MenuItemResult_CopyFolderName_Click(object sender, EventArgs e)
		{
			// Needs at least one selected row, since SelectedItems[0] is read directly. Passing
			// true keeps the text on the clipboard after the application exits.
			Clipboard.SetDataObject( this.listViewResult.SelectedItems[0].SubItems[0].Text, true);
		}
		private void MenuItemResult_CopyFileName_Click(object sender, EventArgs e)
		{
			Clipboard.SetDataObject( this.listViewResult.SelectedItems[0].SubItems[1].Text, true);
		}
		private void MenuItemResult_CopyPathName_Click(object sender, EventArgs e)
		{
			// The folder and file texts are joined with no separator added between them.
			Clipboard.SetDataObject( this.listViewResult.SelectedItems[0].SubItems[0].Text + this.listViewResult.SelectedItems[0].SubItems[1].Text, true);
		}
		private void MenuItemResult_OpenFolder_Click(object sender, EventArgs e)
		{
			OpenResultFolder();
		}
		private void MenuItemResult_OpenParentFolder_Click(object sender, EventArgs e)
		{
			string pathName = this.listViewResult.SelectedItems[0].SubItems[0].Text;
			DirectoryInfo directoryInfo;

			// DirectoryInfo throws for a malformed path, and Parent is null for a root such as
			// C:\. Both cases end in the status message below.
			try
			{
				directoryInfo = new DirectoryInfo(pathName);
				directoryInfo = directoryInfo.Parent;
			}
			catch (Exception)
			{
				directoryInfo = null;
			}

			if (directoryInfo != null)
			{
				// Explorer opens the folder that contains pathName, with pathName selected. The
				// quotes keep a path with spaces as one argument.
				Process.Start(@"explorer.exe", "/select," + "\"" + pathName + "\"");
			}
			else
			{
				toolStripStatusLabel2.Text = "親フォルダーが開けませんでした。";
				toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
			}
		}

	}
}
