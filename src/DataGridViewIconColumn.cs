using System.Windows.Forms;

namespace BelnoTo
{
    /// <summary>
    /// 宛先種別の列(セルの値は種別名の文字列)
    /// </summary>
    public class DataGridViewIconColumn : DataGridViewTextBoxColumn
    {
    }
}
