using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace MeldaRa.Tests
{
    /// <summary>
    /// 测试辅助：按顺序应答程序弹出的模态对话框（MessageBox、InputBox、密码框），记下每个对话框的文字。
    /// 应答为 DialogResult 时按该结果关闭；为字符串时填入对话框的文本框后按“确定”，没有文本框时点该名字的按钮；
    /// 为 Func&lt;string, object&gt; 时由对话框的文字决定应答。
    /// </summary>
    public static class Dialogs
    {
        public static List<string> Answer(Action action, params object[] answers)
        {
            var seen = new List<string>();
            var handled = new HashSet<Form>();
            // A WinForms timer still ticks inside a modal dialog's message loop, so it can answer
            // the dialog while action() is blocked in ShowDialog. It polls every 30 ms.
            var timer = new Timer { Interval = 30 };
            timer.Tick += (s, e) =>
            {
                // handled stops a dialog that is still closing from being answered twice.
                // LastOrDefault takes the most recently opened dialog.
                Form dlg = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !handled.Contains(f));
                if (dlg == null) return;
                handled.Add(dlg);
                seen.Add(Texts(dlg));
                // Dialogs beyond the given answers are cancelled, so an extra dialog cannot hang
                // the test.
                object answer = seen.Count <= answers.Length ? answers[seen.Count - 1] : DialogResult.Cancel;
                if (answer is Func<string, object> pick) answer = pick(seen.Last()); // 按对话框的文字决定应答
                if (answer is string text)
                {
                    TextBox box = All(dlg).OfType<TextBox>().FirstOrDefault();
                    if (box == null)
                    {
                        // First throws when no button has this text.
                        All(dlg).OfType<Button>().First(b => b.Text == text).PerformClick(); // 没有文本框：点这个名字的按钮
                        return;
                    }
                    box.Text = text;
                    answer = DialogResult.OK;
                }
                dlg.DialogResult = (DialogResult)answer;
            };
            timer.Start();
            // The timer is disposed even when action throws, so it cannot answer a later test's
            // dialogs.
            try { action(); }
            finally { timer.Dispose(); }
            return seen;
        }

        // 对话框标题、控件文字，以及 Mono 的 MessageBox 自绘的提示文字
        private static string Texts(Form dlg)
        {
            var parts = new List<string> { dlg.Text };
            parts.AddRange(All(dlg).Select(c => c.Text));
            // Private string fields of the form are read by reflection, which catches text that is
            // drawn without a control.
            parts.AddRange(dlg.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(dlg)));
            return string.Join("|", parts.Where(p => !string.IsNullOrEmpty(p)));
        }

        private static IEnumerable<Control> All(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
    }
}
