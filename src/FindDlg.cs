using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace BelnoTo
{
    /// <summary>
    /// 検索ダイアログ(モードレス)。オーナーの MainForm の dgvMain を検索します。
    /// </summary>
    public partial class FindDlg : Form
    {
        #region フィールド
        /// <summary>
        /// 前回の検索文字列。変わったときは次の検索で開始位置を決め直します。
        /// </summary>
        private string m_oldFind = "";
        /// <summary>
        /// true のとき、次の検索の前に開始セルと終端行を決め直します。
        /// </summary>
        private bool m_first = false;
        /// <summary>
        /// 一周した検索が止まる行
        /// </summary>
        private int m_endRow;
        /// <summary>
        /// 前回見つかった位置(X = 列、Y = 行)。次の検索はここから始めます。
        /// </summary>
        private Point m_p;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FindDlg()
        {
            InitializeComponent();
        }
        #endregion

        #region コントロール
        /// <summary>
        /// 検索文字列変更:空のときは「次を検索」を使えなくします。
        /// </summary>
        private void txtFindValue_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                //---- トレースログ開始
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                this.btnNext.Enabled = !string.IsNullOrEmpty(this.txtFindValue.Text);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // 実行に失敗しました。システム管理者までご連絡下さい。
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                //---- トレースログ終了
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 次を検索:次に一致するセルをカレントセルにします。
        /// </summary>
        private void btnNext_Click(object sender, System.EventArgs e)
        {
            try
            {
                //---- トレースログ開始
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                CommonSearch cs = new CommonSearch();
                DataGridView dgv = ((MainForm)this.Owner).dgvMain;
                if (dgv.RowCount < 1)
                {
                    // アドレス帳に登録がありません。
                    Message.ShowMessageDlg("2001");
                    return;
                }

                // 検索文字列が変わった場合は、カレント行から検索し直す
                if (txtFindValue.Text != m_oldFind)
                {
                    m_first = true;
                }

                if (m_first)
                {
                    // 選択行がある場合
                    if (dgv.CurrentCell.ColumnIndex != -1)
                    {
                        m_p.X = 0;
                        m_p.Y = dgv.CurrentCell.RowIndex;
                    }
                    else
                    {
                        m_p.X = 0;
                        m_p.Y = 0;
                    }

                    m_first = false;
                    m_oldFind = txtFindValue.Text;
                    // １つ前の行までを終端にする
                    m_endRow = m_p.Y - 1;
                    if (m_endRow < 0)
                    {
                        m_endRow = dgv.RowCount - 1;
                    }
                }

                // 検索文字列の次の座標を取得する
                Point p = cs.findNextString(m_p, m_endRow, txtFindValue.Text, dgv);
                if (p.X != -1)
                {
                    m_p = p;
                    dgv.CurrentCell = dgv[p.X, p.Y];
                    //検索した内容が選択されていることを分かりやすく表示させるために、
                    //  フォームを非アクティブ、アクティブにする。
                    ((MainForm)this.Owner).Activate();
                    this.Activate();
                }
                else
                {
                    // 次を検索にて検索文字列が見つかりません。
                    Message.ShowMessageDlg("2001");
                    m_p.X = 0;
                    m_p.Y = 0;
                    m_first = true;
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // 実行に失敗しました。システム管理者までご連絡下さい。
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                //---- トレースログ終了
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// キャンセル:ダイアログを閉じます。
        /// </summary>
        private void bntCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                //---- トレースログ開始
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                this.Close();
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // 実行に失敗しました。システム管理者までご連絡下さい。
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                //---- トレースログ終了
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// アクティブ時:見つかったセルが見えるよう、選択色を強調色にします。
        /// </summary>
        private void FindDlg_Activated(object sender, System.EventArgs e)
        {
            try
            {
                //---- トレースログ開始
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                DataGridViewEx dgv = ((MainForm)this.Owner).dgvMain;
                dgv.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
                dgv.DefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // 実行に失敗しました。システム管理者までご連絡下さい。
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                //---- トレースログ終了
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 閉じるとき:オーナーの検索・置換メニューを使えるように戻します。
        /// </summary>
        private void FindDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                ((MainForm)this.Owner).SearchReplaceChange();
                ((MainForm)this.Owner)._useSearchReplace = true;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // 実行に失敗しました。システム管理者までご連絡下さい。
                Message.ShowMessageDlg("9999");
            }
        }
        #endregion
    }
}
