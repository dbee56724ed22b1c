/*
 * Drives the bulk rename window. The constructor sets up the list view as a checkable details grid
 * and tunes the tool tip. The mouse-move handler shows the full text of the cell under the
 * pointer. The last handled pointer position is static, so all instances of the form share it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace EasyFNSearch
{
    public partial class FormRename
        : Form
    {
        // --------------------------------------------------
        // プロパティ定義
        // --------------------------------------------------
        private static Point prevMousePos = new Point(-1, -1); // 前回起動時のマウスポインタ位置

        // --------------------------------------------------
        // コンストラクタ
        // --------------------------------------------------
        /// <summary>
        /// コンストラクタです
        /// </summary>
        public FormRename()
        {
            InitializeComponent();

            // ListViewRenameのプロパティ設定
            ListViewRename.View = View.Details;
            // These are set again after InitializeComponent so the grid is non-editable, has fixed
            // columns and is unsorted whatever the designer holds; being unsorted keeps rows in
            // the order they were added.
            ListViewRename.LabelEdit = false;
            ListViewRename.AllowColumnReorder = false;
            ListViewRename.CheckBoxes = true;
            ListViewRename.FullRowSelect = true;
            ListViewRename.GridLines = true;
            ListViewRename.Sorting = SortOrder.None;

            // ツールチップの設定
            toolTip1.ShowAlways = true;
            toolTip1.UseFading = true;
            // AutomaticDelay must be set first because its setter also resets the other three
            // delays: 500 gives AutoPopDelay 5000, InitialDelay 500 and ReshowDelay 100, and the
            // lines below then override them.
            toolTip1.AutomaticDelay = 500;          // デフォルトの初期値のまま
            toolTip1.AutoPopDelay = 3000;           // デフォルトの初期値は 5000
            toolTip1.InitialDelay = 500;            // デフォルトの初期値は 500
            toolTip1.ReshowDelay = 500;             // デフォルトの初期値は InitialDelayの1/5の時間
        }

        /// <summary>
        /// ListViewRenameのコントロール上でマウスポインタを移動させたときのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListViewRename_MouseMove(object sender, MouseEventArgs e)
        {
            Point mousePos = new Point(e.X, e.Y);
            ListView lv = sender as ListView;
            if (lv == null)
            {
                // ここ通ることあるんだろうか
                return;
            }
            // MouseMove can fire again at the same point, and returning here avoids another hit
            // test and another Show for the same cell.
            if (prevMousePos == mousePos)
            {
                // ここより先は不要
                return;
            }
            ListViewHitTestInfo ht = lv.HitTest(mousePos);                              // HITテスト
            if (ht.SubItem != null && !string.IsNullOrEmpty(ht.SubItem.Text))           // サブアイテムが存在してテキストが設定されてれば
            {
                // The tip shows the cell text 1 px right of and 20 px below the pointer for 3000
                // ms; a cursor at client (50, 40) puts the tip at (51, 60).
                toolTip1.Show(ht.SubItem.Text,
                    ht.Item.ListView,
                    ht.Item.ListView.PointToClient(Cursor.Position) + new Size(1,20),   // 処理速度重視の記述。プロパティ設定時に算出してもよい
                    3000
                    );
            }
            else
            {
                toolTip1.Hide(this.ListViewRename);
            }
            prevMousePos = mousePos;
        }

        /// <summary>
        /// 「一括変更」ボタッククリックイベントです
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonBulkRename_Click(object sender, EventArgs e)
        {
            // デバッグ用の設定
            ListViewItem item = new ListViewItem(@"C:\");
            item.Checked = true;
            item.SubItems.Add("test.txt");
            item.SubItems.Add("testEdit.txt");
            item.SubItems.Add("正常");
            ListViewRename.Items.Add(item);
        }
    }
}
