using System.Drawing;
using System.Windows.Forms;

namespace MeldaRa
{
    /// <summary>
    /// 帮助窗口：只读显示更新日志与快捷键说明
    /// </summary>
    public class LogHelp : Form
    {
        public LogHelp()
        {
            Text = "帮助";
            ClientSize = new Size(520, 460);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Vertical,
                Dock = DockStyle.Fill,
                Text = AppVersion.Changelog.Replace("\r\n", "\n").Replace("\n", "\r\n")
            });
        }
    }
}
