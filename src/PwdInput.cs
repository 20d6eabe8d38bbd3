using System.Drawing;
using System.Windows.Forms;

namespace BRIMEFEN
{
    /// <summary>
    /// 管理密码输入框（F11）
    /// </summary>
    public class PwdInput : Form
    {
        private readonly TextBox txt_Password = new TextBox { PasswordChar = '*', Location = new Point(12, 12), Width = 236 };

        public string InputPassword => txt_Password.Text;

        public PwdInput()
        {
            Text = "请输入管理密码";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            ClientSize = new Size(260, 80);
            Button btn_OK = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(92, 44) };
            Button btn_Cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(173, 44) };
            Controls.AddRange(new Control[] { txt_Password, btn_OK, btn_Cancel });
            AcceptButton = btn_OK;
            CancelButton = btn_Cancel;
        }
    }
}
