/*
 * Writes a date string into the first or second date text box, chosen by position.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Principal;
using System.Security.Permissions;
using System.Security;

namespace EasyFNSearch
{
	public partial class Form1 : Form
	{

		// 日付のテキストボックスに入力する
		public void InputDate(int datePosition, string str)
		{
			// Any position other than 1, including 0 or a negative number, goes to the second box.
			if ( datePosition == 1 )
			{
				textBoxDate1.Text = str;
			}
			else
			{
				textBoxDate2.Text = str;
			}
		}
	}
}
