/*
 * Shows a fixed help text in a read-only box, closed by its single button.
 */
using System.Windows.Forms;

namespace BelnoTo
{
    /// <summary>ヘルプダイアログ（エディタの使い方と機種による制限の説明）</summary>
    public partial class HelpDlg : Form
    {
        /// <summary>コンストラクタ</summary>
        public HelpDlg()
        {
            InitializeComponent();
        }
    }
}
