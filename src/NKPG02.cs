/*
 * Shows a version dialog: on Load it fills one label with the executing assembly's description
 * attribute and the other with its version number. The OK button, which is also the accept button,
 * closes the form.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace NKP01
{
    public partial class NKPG02 : System.Windows.Forms.Form
    {
        public NKPG02()
        {
            InitializeComponent();
        }

        //
        // 画面ロード処理
        //
        private void NKPG02_Load(object sender, EventArgs e)
        {
            //プログラム名とバージョンを表示する
            Assembly asm = Assembly.GetExecutingAssembly();
            lblName.Text = ((AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(
                asm, typeof(AssemblyDescriptionAttribute))).Description;
            lblVersion.Text = "バージョン " + asm.GetName().Version.ToString();
        }

        //
        // OKボタン押下処理
        //
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
