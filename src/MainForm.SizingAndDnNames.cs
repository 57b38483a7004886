/*
 * Sizes the main grid so its last column takes up the leftover width, shrinks the form on smaller
 * monitors, and converts between a flat number and a labelled name. The ScreenSizeChange method
 * sets MagnificationNumerator and MagnificationDenominator, and both grid handlers read them, so
 * any grid sizing done before that method runs uses whatever values those fields held before. The
 * name methods split the number range into four bands, using three counts from the current machine
 * group, and each method undoes the other.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Text;
using System.Reflection;
using System.Windows.Forms;


#endregion

namespace BelnoTo
{
	public partial class MainForm : Form
	{
        #region 【イベント】_SizeChanged

        /// <summary>
        /// Resets the last column to its base width for its name before filling the gap, so the
        /// widening below starts fresh on each resize and the column can shrink again. Base
        /// widths are scaled by MagnificationNumerator/MagnificationDenominator with integer division; at 4/5, 360
        /// becomes 288.
        /// </summary>
        private void dgvMain_SizeChanged(object sender, EventArgs e)
		{
			try
			{
				int width = Screen.AllScreens[0].Bounds.Width;
				int height = Screen.AllScreens[0].Bounds.Height;

				// With no columns there is no last column to index, so the handler returns early.
				if (dgvMain.ColumnCount.Equals(0))
				{
					return;
				}

				if (dgvMain.Columns[dgvMain.ColumnCount -1].Name.Equals("ADDRESS"))
				{
					dgvMain.Columns[dgvMain.ColumnCount -1].Width = 360 * MagnificationNumerator / MagnificationDenominator;
				}
				else if (dgvMain.Columns[dgvMain.ColumnCount -1].Name.Equals("ACCESS_NO"))
				{
					dgvMain.Columns[dgvMain.ColumnCount -1].Width = 102 * MagnificationNumerator / MagnificationDenominator;
				}
				else if (dgvMain.Columns[dgvMain.ColumnCount -1].Name.Equals("EMAIL_ADDRESS"))
				{
					dgvMain.Columns[dgvMain.ColumnCount -1].Width = 360 * MagnificationNumerator / MagnificationDenominator;
                }
                else if (dgvMain.Columns[dgvMain.ColumnCount -1].Name.Equals("TRANS_STR2"))
                {
                    dgvMain.Columns[dgvMain.ColumnCount -1].Width = 180 * MagnificationNumerator / MagnificationDenominator;
                }
                else if (dgvMain.Columns[dgvMain.ColumnCount - 1].Name.Equals("COM_MODE"))
                {
                    dgvMain.Columns[dgvMain.ColumnCount - 1].Width = 100 * MagnificationNumerator / MagnificationDenominator;
                }
                else if (dgvMain.Columns[dgvMain.ColumnCount - 1].Name.Equals("USER_PASS"))
                {
                    dgvMain.Columns[dgvMain.ColumnCount - 1].Width = 150 * MagnificationNumerator / MagnificationDenominator;
                }
				else if (dgvMain.Columns[dgvMain.ColumnCount -1].Name.Equals("MEMBER"))
				{
					dgvMain.Columns[dgvMain.ColumnCount -1].Width = 360 * MagnificationNumerator / MagnificationDenominator;
				}

				// Each visible column adds its width scaled again by the factor; hidden columns
				// add nothing.
				int columnWidth = 0;

				for (int i = 0; i < dgvMain.ColumnCount; i++)
				{
					if (dgvMain.Columns[i].Visible)
					{
						columnWidth = columnWidth + (dgvMain.Columns[i].Width * MagnificationNumerator / MagnificationDenominator);
					}
				}

				// At 4/5 with a grid 1000 wide, the target is 800; if the visible sum is 560, the
				// last column grows by 800 - 560 - 5 = 235.
				if (columnWidth < (dgvMain.Width * MagnificationNumerator / MagnificationDenominator))
				{
					dgvMain.Columns[dgvMain.ColumnCount -1].Width = dgvMain.Columns[dgvMain.ColumnCount -1].Width + (dgvMain.Width * MagnificationNumerator / MagnificationDenominator) - columnWidth - 5;
				}
			}
			catch (Exception ex)
			{
				// Any failure is logged and reported through a message dialog with code "9999", so
				// the exception does not leave the handler.
				DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
				Message.ShowMessageDlg("9999");
			}
		}
        #endregion

        #region 【イベント】_Paint
        /// <summary>
        /// Runs the same fill step as the resize handler but skips the reset to a base width, so
        /// here the last column can only widen.
        /// </summary>
        private void dgvMain_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				if (dgvMain.ColumnCount.Equals(0))
				{
					return;
				}

				int columnWidth = 0;

				for (int i = 0; i < dgvMain.ColumnCount; i++)
				{
					if (dgvMain.Columns[i].Visible)
					{
						columnWidth = columnWidth + (dgvMain.Columns[i].Width * MagnificationNumerator / MagnificationDenominator);
					}
				}	

				if (columnWidth < (dgvMain.Width* MagnificationNumerator / MagnificationDenominator))
				{
					dgvMain.Columns[dgvMain.ColumnCount - 1].Width = dgvMain.Columns[dgvMain.ColumnCount - 1].Width + (dgvMain.Width * MagnificationNumerator / MagnificationDenominator) - columnWidth - 5;
				}
			}
			catch (Exception ex)
			{
				DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
				Message.ShowMessageDlg("9999");
			}
		}
        #endregion

        #region サイズ変更処理
        private void ScreenSizeChange()
		{
			try
			{
				//モニターの解像度を取得する
				int height = Screen.AllScreens[0].Bounds.Height;

				Size windoSize;

				// Below 768, the form shrinks to 3/4 width and 2/3 height, and the scale factor is
				// left unchanged.
				if (height < 768)
				{
					//解像度が768より小さい場合、使用割合を高めて画面にあわせる
					windoSize = new Size((this.Size.Width * 3) / 4, (this.Size.Height * 2) / 3);
					this.Size = windoSize;
				}
				else if (768 <= height && height < 1024)
				{
					//解像度が768以上1024未満の場合
					//幅:HD 1280, 高さ:74/75*解像度/1024
					windoSize = new Size((this.Size.Width * Screen.AllScreens[0].Bounds.Width) / 1280, ((this.Size.Height * 74) / 75) * height / 1024);
					this.Size = windoSize;
					// Only this band sets the 4/5 factor that the grid handlers read.
					MagnificationNumerator = 4;
					MagnificationDenominator = 5;
				}
				else
				{
					//解像度が1024以上の場合
				}
			}
			catch (Exception ex)
			{
				// Failures here are only logged, with no dialog.
				DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
			}
		}
        #endregion

        #region
        /// <summary>
        /// メモリupを表示用のメモリup名称で相互に変換
        /// (相互) Magicode→DN→Magicode
        /// </summary>
        private string getDnName(int dn)
        {

            // This lookup sits outside the try, so an exception from it reaches the caller.
            MachineGroupInfo mInfo = this._sInfo.GetMachineGroup(this._addrList.MachineId);

            // 実メモリupをテキストに変換
            StringBuilder name = new StringBuilder();

            try
            {
                int oneTouch = Int32.Parse(mInfo.AddressCountOneTouch);
                int favorite = Int32.Parse(mInfo.AddressCountFavorite);
                int shortcut = Int32.Parse(mInfo.AddressCountShort);

                // The bands follow each other: 1..oneTouch, then favorite entries, then shortcut
                // entries, then the rest. With counts 10, 5 and 100, dn 12 gives お気に入り02 and dn
                // 116 gives 宛先000. A dn of zero or less falls into the first band unchanged.
                if (dn <= oneTouch)
                {
                    name.AppendFormat("ﾜﾝﾀｯﾁ{0:000}", dn);
                }
                else if (dn <= oneTouch + favorite)
                {
                    name.AppendFormat("お気に入り{0:00}", dn - oneTouch);
                }
                else if (dn <= oneTouch + favorite + shortcut)
                {
                    name.AppendFormat("短縮{0:000}", dn - oneTouch - favorite);
                }
                else
                {
                    // The extra -1 makes the first number past the shortcut band show as 000, and
                    // getDnNumber adds it back.
                    name.AppendFormat("宛先{0:000}", (dn - oneTouch - favorite - shortcut -1));
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // A count that fails to parse gives an empty name instead of an exception.
                return "";
            }
            return name.ToString();
        }

        /// <summary>
        /// メモリup名称(ﾜﾝﾀｯﾁ002)からmemorydnに変換
        /// (相互) Magicode→DN→Magicode
        /// </summary>
        private string getDnNumber(string name)
        {

            int dn = 0;

            MachineGroupInfo mInfo = this._sInfo.GetMachineGroup(this._addrList.MachineId);

            try
            {
                int oneTouch = Int32.Parse(mInfo.AddressCountOneTouch);
                int favorite = Int32.Parse(mInfo.AddressCountFavorite);
                int shortcut = Int32.Parse(mInfo.AddressCountShort);

                // The prefixes are tested with Contains in this order, and any name that matches
                // none of them is handled as the last band.
                if (name.Contains("ﾜﾝﾀｯﾁ"))
                {
                    dn = int.Parse(name.Replace("ﾜﾝﾀｯﾁ", ""));
                }

                else if (name.Contains("お気に入り"))
                {
                    dn = int.Parse(name.Replace("お気に入り", "")) + oneTouch;

                }
                else if (name.Contains("短縮"))
                {
                    dn = int.Parse(name.Replace("短縮", "")) + oneTouch + favorite;

                }
                else
                {
                    // Undoes getDnName's last band: 宛先000 with counts 10, 5 and 100 gives 0 + 10 +
                    // 5 + 100 + 1 = 116.
                    dn = int.Parse(name.Replace("宛先", "")) + oneTouch + favorite + shortcut + 1;
                 }

            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // A failed parse of either a count or the name's digits returns "0" as text.
                return "0";
            }
            return dn.ToString();
        }
        #endregion

        protected override void Dispose(bool disposing)
		{
			// The components container is released only on an explicit dispose and only if it
			// exists, and the base Form is disposed in every case.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
