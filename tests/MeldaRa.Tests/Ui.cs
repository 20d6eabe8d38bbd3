using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace MeldaRa.Tests
{
    /// <summary>
    /// 测试辅助：如 Program 一样创建并显示主窗口，按名称取控件、点击按钮、按键。
    /// 程序的 INI 路径写作 C:\YTToolSet.ini，测试在临时目录中运行，不碰仓库。
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Runs before any helper is used, so files the program writes by relative path land in a
        /// fresh temporary folder. The change applies to the whole test process.
        /// </summary>
        static Ui()
        {
            string dir = Path.Combine(Path.GetTempPath(), "MeldaRa.Tests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Directory.SetCurrentDirectory(dir);
        }

        public static BRIMEFEN Open()
        {
            var form = new BRIMEFEN();
            form.Show();
            // Lets pending window messages run before the test reads or clicks controls.
            Application.DoEvents();
            return form;
        }

        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// Throws if no field has this name, because GetField then returns null.
        /// </summary>
        public static T Get<T>(object form, string name) => (T)form.GetType().GetField(name, Any).GetValue(form);

        public static object Call(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, Any).Invoke(target, args);

        // 如用户点击：触发按钮的 Click 事件（走设计器的事件绑定）
        public static void Click(Form form, string button) => Call(Get<Control>(form, button), "OnClick", EventArgs.Empty);

        // 如用户点击按钮弹出菜单（MenuCy）后选其中一项
        public static void Choose(Form form, string button, string item)
        {
            Click(form, button);
            // Single fails unless exactly one menu item has this text.
            Get<ContextMenuStrip>(form, "MenuCy").Items.Cast<ToolStripItem>().Single(i => i.Text == item).PerformClick();
        }

        // 如用户按键：窗体 KeyPreview 下的 KeyDown
        public static void Key(Form form, Keys key) => Call(form, "OnKeyDown", new KeyEventArgs(key));
    }
}
