/*
 * Shows the running assembly's product name, or its simple name when it has no product attribute,
 * together with its version in the dialog's two labels.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace BelnoTo
{
    /// <summary>バージョン情報ダイアログ</summary>
    public partial class VersionDlg : Form
    {
        /// <summary>コンストラクタ：アセンブリから製品名とバージョンを表示する</summary>
        public VersionDlg()
        {
            // The labels exist only after InitializeComponent, so it must run before their Text is
            // set.
            InitializeComponent();
            Assembly asm = Assembly.GetExecutingAssembly();
            AssemblyProductAttribute product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyProductAttribute));
            this.lblProduct.Text = (product != null) ? product.Product : asm.GetName().Name;
            this.lblVersion.Text = "バージョン " + asm.GetName().Version;
        }
    }
}
