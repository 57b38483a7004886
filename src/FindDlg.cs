/*
 * Turns the replace dialog into a find-only dialog by hiding its replace label, text box and two
 * buttons by name, then retitling it.
 */
namespace BelnoTo
{
    /// <summary>
    /// 検索ダイアログ
    /// 置換ダイアログから置換の項目を除いたもの(検索・選択色・終了時のメニュー復帰は置換ダイアログと同じ)
    /// </summary>
    public class FindDlg : ReplaceDlg
    {
        public FindDlg()
        {
            foreach (string name in new string[] { "lblTitle2", "txtReplaceValue", "btnReplace", "btnAllReplace" })
            {
                this.Controls[name].Visible = false;
            }
            this.Text = "検索";
        }
    }
}
