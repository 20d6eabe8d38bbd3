// Stand-in for Microsoft.VisualBasic under Mono: Interaction.InputBox and Interaction.Shell, written from MeldaRa's callers.
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic
{
    public enum AppWinStyle
    {
        NormalFocus = 1,
    }

    public static class Interaction
    {
        // 输入框：提示、文本框、确定/取消；取消时返回空字符串
        public static string InputBox(string Prompt, string Title = "", string DefaultResponse = "", int XPos = -1, int YPos = -1)
        {
            using (Form form = new Form())
            {
                Label label = new Label { Text = Prompt, Location = new Point(12, 12), Size = new Size(300, 80) };
                TextBox text = new TextBox { Text = DefaultResponse, Location = new Point(12, 100), Width = 396 };
                Button ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(330, 12) };
                Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(330, 44) };
                form.Text = Title;
                form.ClientSize = new Size(420, 135);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MaximizeBox = form.MinimizeBox = form.ShowInTaskbar = false;
                form.Controls.AddRange(new Control[] { label, text, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (XPos >= 0 && YPos >= 0)
                {
                    form.StartPosition = FormStartPosition.Manual;
                    form.Location = new Point(XPos, YPos);
                }
                else
                {
                    form.StartPosition = FormStartPosition.CenterScreen;
                }
                return form.ShowDialog() == DialogResult.OK ? text.Text : "";
            }
        }

        // 启动命令中第一个程序，其余作为参数；返回进程号
        public static int Shell(string PathName, AppWinStyle Style = AppWinStyle.NormalFocus, bool Wait = false, int Timeout = -1)
        {
            string command = PathName.Trim();
            int split = command.StartsWith("\"") ? command.IndexOf('"', 1) + 1 : command.IndexOf(' ');
            if (split <= 0) split = command.Length;
            Process process = Process.Start(new ProcessStartInfo(command.Substring(0, split).Trim('"'), command.Substring(split).Trim()) { UseShellExecute = false });
            if (Wait) process.WaitForExit(Timeout);
            return process.Id;
        }
    }
}
