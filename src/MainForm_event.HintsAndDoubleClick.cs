/*
 * Shows a one-line hint in the status label tssLabel for menu and toolbar items, and opens the
 * address detail view when the grid is double-clicked. Most items have a pair of handlers.
 * MouseEnter writes the hint unconditionally, and Paint writes the same hint only while the sender
 * is Selected, so an item that becomes highlighted without the mouse entering it still updates the
 * label. Each handler logs any exception, including a failed cast of sender, with the class and
 * method name and reports it with message "9999", so nothing propagates out of the event. The
 * double-click handler calls tsbDetail_Click only when the click lands on the grid's current cell,
 * and then only for column 1 or for a read-only cell in a group row.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace BelnoTo
{
    /// <summary>
    /// メインフォームクラス
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// 「貼り付けメニューアイテム」Paintイベント
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">PaintEventArgs</param>
        private void mnuItemPaste_Paint(object sender, PaintEventArgs e)
        {
            // The paste item updates the hint only from its Paint event.
            try
            {
                // Paint fires on every redraw, so the Selected test stops an unhighlighted repaint
                // from overwriting the hint another item has set. The cast throws if this handler
                // is attached to anything other than a ToolStripMenuItem, and the catch then logs
                // and reports the error.
                if (((ToolStripMenuItem)sender).Selected)
                {
                    tssLabel.Text = "ｸﾘｯﾌﾟﾎﾞｰﾄﾞの内容を貼り付け";
                }
            }
            catch (Exception ex)
            {
                // デバッグログ出力
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// 「検索メニューアイテム」MouseEnterイベント
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void mnuItemSearch_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // This text must match mnuItemSearch_Paint, or the hint would differ depending on
                // whether the mouse or the keyboard highlighted the item.
                tssLabel.Text = "指定した文字列の検索";
            }
            catch (Exception ex)
            {
                // デバッグログ出力
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// 「検索メニューアイテム」Paintイベント
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">PaintEventArgs</param>
        private void mnuItemSearch_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // This is the repaint-time counterpart of the MouseEnter handler above; it writes
                // only while the search item is highlighted.
                if (((ToolStripMenuItem)sender).Selected)
                {
                    tssLabel.Text = "指定した文字列の検索";
                }
            }
            catch (Exception ex)
            {
                // デバッグログ出力
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// 「置換メニューアイテム」MouseEnterイベント
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void mnuItemReplace_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // The replace hint is set on entry with no Selected check, because entering the
                // item already means it is being pointed at.
                tssLabel.Text = "指定した文字列を他の文字列で置換";
            }
            catch (Exception ex)
            {
                // デバッグログ出力
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// 「置換メニューアイテム」Paintイベント
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">PaintEventArgs</param>
        private void mnuItemReplace_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Selected is read from the sender, so this handler reports for whichever item
                // raised Paint; if it is attached elsewhere, that item shows the replace hint.
                if (((ToolStripMenuItem)sender).Selected)
                {
                    tssLabel.Text = "指定した文字列を他の文字列で置換";
                }
            }
            catch (Exception ex)
            {
                // デバッグログ出力
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// 「ツールバーサブメニューアイテム」MouseEnterイベント
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void mnuItemToolBar_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // An empty string clears whatever hint the previously highlighted item left,
                // because the toolbar submenu has no hint text of its own.
                tssLabel.Text = "";
            }
            catch (Exception ex)
            {
                // デバッグログ出力
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// 「ツールバーサブメニューアイテム」Paintイベント
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">PaintEventArgs</param>
        private void mnuItemToolBar_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (((ToolStripMenuItem)sender).Selected)
                {
                    // The clearing also happens on repaint while highlighted, so moving onto this
                    // submenu from a sibling with the keyboard removes the previous hint.
                    tssLabel.Text = "";
                }
            }
            catch (Exception ex)
            {
                // デバッグログ出力
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// 標準ﾂｰﾙﾊﾞｰ表示切替メニューアイテム MouseEnterイベント
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void mnuItemMainToolBar_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // The main-toolbar toggle item shows the same text from both of its handlers;
                // changing one without the other makes the hint depend on how the item was
                // reached.
                tssLabel.Text = "標準ﾂｰﾙﾊﾞｰの表示/非表示";
            }
            catch (Exception ex)
            {
                // デバッグログ出力
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// 標準ﾂｰﾙﾊﾞｰ表示切替メニューアイテム Paintイベント
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">PaintEventArgs</param>
        private void mnuItemMainToolBar_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (((ToolStripMenuItem)sender).Selected)
                {
                    // Paint can run many times while the item stays highlighted; writing the same
                    // text again leaves the label unchanged.
                    tssLabel.Text = "標準ﾂｰﾙﾊﾞｰの表示/非表示";
                }
            }
            catch (Exception ex)
            {
                // デバッグログ出力
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// 宛先ﾂｰﾙﾊﾞｰ表示切替メニューアイテム MouseEnterイベント
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void mnuItemAddressToolBar_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // The address toolbar toggle uses a separate hint from the main toolbar, so the
                // two items can be told apart in the status bar.
                tssLabel.Text = "宛先ﾂｰﾙﾊﾞｰの表示/非表示";
            }
            catch (Exception ex)
            {
                // デバッグログ出力
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// 宛先ﾂｰﾙﾊﾞｰ表示切替メニューアイテム Paintイベント
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">PaintEventArgs</param>
        private void mnuItemAddressToolBar_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (((ToolStripMenuItem)sender).Selected)
                {
                    // The Selected guard stops a repaint of this item after the pointer has left
                    // it from replacing the hint of the item now highlighted.
                    tssLabel.Text = "宛先ﾂｰﾙﾊﾞｰの表示/非表示";
                }
            }
            catch (Exception ex)
            {
                // デバッグログ出力
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// 「編集メニューアイテム」MouseEnterイベント
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void mnuItemCheck_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // This is the hint for the item wired to the mnuItemCheck handlers, the address
                // error check.
                tssLabel.Text = "宛先のｴﾗｰﾁｪｯｸを行う";
            }
            catch (Exception ex)
            {
                // デバッグログ出力
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// 「編集メニューアイテム」Paintイベント
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">PaintEventArgs</param>
        private void mnuItemCheck_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (((ToolStripMenuItem)sender).Selected)
                {
                    // The repaint path matches the entry path exactly; both set the error-check
                    // hint.
                    tssLabel.Text = "宛先のｴﾗｰﾁｪｯｸを行う";
                }
            }
            catch (Exception ex)
            {
                // デバッグログ出力
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// 「ツールメニューアイテム」MouseEnterイベント
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void mnuItemSetting_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // The settings item's hint is written on entry whatever its Selected state.
                tssLabel.Text = "宛先などの標準設定を行う";
            }
            catch (Exception ex)
            {
                // デバッグログ出力
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// 「ツールメニューアイテム」Paintイベント
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">PaintEventArgs</param>
        private void mnuItemSetting_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (((ToolStripMenuItem)sender).Selected)
                {
                    // The repaint copy of the settings hint applies only while the item is
                    // Selected.
                    tssLabel.Text = "宛先などの標準設定を行う";
                }
            }
            catch (Exception ex)
            {
                // デバッグログ出力
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// 「Version（ヘルプメニュー）」MouseEnterイベント
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void mnuItemVersion_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // The version item's hint is set on entry; a later repaint keeps it only while the
                // item stays Selected.
                tssLabel.Text = "ﾌﾟﾛｸﾞﾗﾑの情報、ﾊﾞｰｼﾞｮﾝそして著作権を表示";
            }
            catch (Exception ex)
            {
                // デバッグログ出力
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// 「Version（ヘルプメニュー）」Paintイベント
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">PaintEventArgs</param>
        private void mnuItemVersion_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (((ToolStripMenuItem)sender).Selected)
                {
                    // The hint is restored if another handler changed it while the version item is
                    // still highlighted.
                    tssLabel.Text = "ﾌﾟﾛｸﾞﾗﾑの情報、ﾊﾞｰｼﾞｮﾝそして著作権を表示";
                }
            }
            catch (Exception ex)
            {
                // デバッグログ出力
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// tsEmail MouseEnterイベント
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void tsEmail_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // These toolbar entries cast sender to ToolStripMenuItem in their Paint handlers,
                // so each must be a menu item; any other ToolStripItem makes every repaint throw
                // into the catch and show the dialog.
                tssLabel.Text = "Eメールを作成";
            }
            catch (Exception ex)
            {
                // デバッグログ出力
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// tsEmail Paintイベント
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">PaintEventArgs</param>
        private void tsEmail_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (((ToolStripMenuItem)sender).Selected)
                {
                    // The e-mail creation hint is rewritten only while this entry is highlighted.
                    tssLabel.Text = "Eメールを作成";
                }
            }
            catch (Exception ex)
            {
                // デバッグログ出力
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// tsIFax MouseEnterイベント
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void tsIFax_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // The I-fax creation hint mirrors the e-mail pair above and uses the same entry
                // and repaint rules.
                tssLabel.Text = "Iファクスを作成";
            }
            catch (Exception ex)
            {
                // デバッグログ出力
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// tsIFax Paintイベント
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">PaintEventArgs</param>
        private void tsIFax_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (((ToolStripMenuItem)sender).Selected)
                {
                    // The Selected guard applies as for the other creation entries, so only the
                    // highlighted entry owns the label.
                    tssLabel.Text = "Iファクスを作成";
                }
            }
            catch (Exception ex)
            {
                // デバッグログ出力
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// tsFax MouseEnterイベント
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void tsFax_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // The fax creation hint is written on entry with no state check.
                tssLabel.Text = "ファクスを作成";
            }
            catch (Exception ex)
            {
                // デバッグログ出力
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// tsFax Paintイベント
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">PaintEventArgs</param>
        private void tsFax_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (((ToolStripMenuItem)sender).Selected)
                {
                    // The repaint path for the fax entry writes the same text only while the entry
                    // is Selected.
                    tssLabel.Text = "ファクスを作成";
                }
            }
            catch (Exception ex)
            {
                // デバッグログ出力
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// tsIPFax MouseEnterイベント
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void tsIPFax_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // The IP fax creation hint is set on entry.
                tssLabel.Text = "IPファクスを作成";
            }
            catch (Exception ex)
            {
                // デバッグログ出力
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// tsIPFax Paintイベント
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">PaintEventArgs</param>
        private void tsIPFax_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (((ToolStripMenuItem)sender).Selected)
                {
                    // The IP fax repaint keeps the label in step when the entry is highlighted
                    // without mouse entry.
                    tssLabel.Text = "IPファクスを作成";
                }
            }
            catch (Exception ex)
            {
                // デバッグログ出力
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// tsFile MouseEnterイベント
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void tsFile_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // The file creation hint follows the same pattern; it is written unconditionally
                // here.
                tssLabel.Text = "ファイルを作成";
            }
            catch (Exception ex)
            {
                // デバッグログ出力
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// tsFile Paintイベント
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">PaintEventArgs</param>
        private void tsFile_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (((ToolStripMenuItem)sender).Selected)
                {
                    // The file entry's repaint writes the hint only while Selected.
                    tssLabel.Text = "ファイルを作成";
                }
            }
            catch (Exception ex)
            {
                // デバッグログ出力
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// dgvMain DoubleClickイベント
        /// </summary>
        /// <param name="sender">DataGridView</param>
        /// <param name="e">EventArgs</param>
        private void dgvMain_DoubleClick(object sender, System.EventArgs e)
        {
            // The trace In and Out calls bracket the whole handler; the finally writes Out even on
            // the early return and after an error.
            try
            {
                // トレースログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                // Without a current cell there is nothing to open, so the handler returns at once.
                if(dgvMain.CurrentCell == null)
                {
                    return;
                }
                // The click position comes from casting e to MouseEventArgs; a double-click raised
                // without mouse data makes this cast throw, and the catch logs and reports it.
                int x = ((MouseEventArgs)e).X;
                int y = ((MouseEventArgs)e).Y;

                // マウスで選択された場所が現在の場所と一致するか判断
                int col = dgvMain.HitTest(x, y).ColumnIndex;
                // HitTest returns -1 for the column or row index over headers or empty space, and
                // the current cell address is never negative here, so such clicks never match and
                // do nothing.
                if (col.Equals(this.dgvMain.CurrentCellAddress.X))
                {
                    int row = dgvMain.HitTest(x, y).RowIndex;
                    if (row.Equals(dgvMain.CurrentCellAddress.Y))
                    {
                        // 対象が種別の列の場合
                        int sel = dgvMain.CurrentCellAddress.X.CompareTo(1);
                        // CompareTo(1) returns 0 only when the current column index is exactly 1;
                        // for example, X = 1 gives 0, X = 3 gives a positive number and X = 0 a
                        // negative one. Column 1 opens the detail view for any row.
                        if (sel.Equals(0))
                        {
                            // 宛先情報詳細登録を表示
                            tsbDetail_Click(sender, e);
                        }
                        else
                        {
                            // 種別がグループの場合
                            if (dgvMain[(int)GridColumIndexNameAll.Type, dgvMain.CurrentCellAddress.Y].Value.ToString().Equals(this.KIND_GROUP))
                            {
                                // 参照の場合は、宛先情報詳細登録を表示
                                if (dgvMain.CurrentCell.ReadOnly)
                                {
                                    // Outside column 1, only rows whose Type cell equals
                                    // KIND_GROUP and whose current cell is read-only open the
                                    // detail view; editable group cells and rows of other kinds do
                                    // nothing here.
                                    tsbDetail_Click(sender, e);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // 例外処理
                // デバッグログ出力
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                // Failures in the hit test or in tsbDetail_Click are logged and reported here
                // instead of escaping the grid event.
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                // トレースログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

    }
}
