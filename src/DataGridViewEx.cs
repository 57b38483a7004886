/*
 * Extends the grid so that [Enter] toggles editing instead of moving down a row. One press
 * switches the grid to edit-on-enter mode and keeps the current cell. The next press restores
 * edit-on-keystroke and hands the key to Tab handling. Both key hooks share EditMode as their only
 * state, so the toggle alternates whichever hook sees the key.
 */
using System.Windows.Forms;

namespace BelnoTo
{
    #region 拡張DataGridView
    /// <summary>
    /// 拡張DataGridView
    /// </summary>
    public class DataGridViewEx : DataGridView
    {
        /// <summary>
        /// 整列制御オブジェクト(未使用時はnull)
        /// </summary>
        public object AlignController { get; set; }

        /// <summary>
        /// 選択行の行ヘッダーを強調表示するか
        /// </summary>
        public bool HighlightSelectedRowHeaderCell { get; set; }

        /// <summary>
        /// [Enter]キーで編集モードに入る
        /// </summary>
        /// <param name="keyData">キー情報</param>
        /// <returns><c>true</c> when [Enter] key pressed.; otherwise, <c>false</c>.</returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Masking with KeyCode drops modifier bits, so Shift+Enter or Ctrl+Enter also take
            // this path. Returning true marks the key as handled, so the grid's own Enter
            // behaviour never runs.
            if ((keyData & Keys.KeyCode) == Keys.Return)
            {
                if (EditMode != DataGridViewEditMode.EditOnEnter)
                {
                    EditMode = DataGridViewEditMode.EditOnEnter;
                }
                else
                {
                    EditMode = DataGridViewEditMode.EditOnKeystroke;
                    // The second Enter is treated as a Tab press, moving the current cell onward
                    // the way Tab would.
                    return base.ProcessTabKey(keyData);
                }
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// [Enter]キーで編集モードに入る
        /// </summary>
        /// <param name="e">キーイベントの引数</param>
        /// <returns><c>true</c> when [Enter] key pressed.; otherwise, <c>false</c>.</returns>
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            // Same toggle as ProcessDialogKey, for keys the grid processes itself; KeyCode again
            // ignores modifiers.
            if (e.KeyCode == Keys.Return)
            {
                if (EditMode != DataGridViewEditMode.EditOnEnter)
                {
                    EditMode = DataGridViewEditMode.EditOnEnter;
                }
                else
                {
                    EditMode = DataGridViewEditMode.EditOnKeystroke;
                    return base.ProcessTabKey(e.KeyCode);
                }
                return true;
            }
            return base.ProcessDataGridViewKey(e);
        }
    }
    #endregion
}
