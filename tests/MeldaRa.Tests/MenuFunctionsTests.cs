using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MeldaRa.Tests
{
    // 查询、删除、修改、工具四页按钮，对 SQL Server 替身运行
    [Collection("SQL Server 替身")]
    public class MenuFunctionsTests
    {
        private readonly SqlStandIn _sql;
        public MenuFunctionsTests(SqlStandIn sql) { _sql = sql; }

        private static IEnumerable<Button> PageButtons(BRIMEFEN form) =>
            Ui.Get<TabControl>(form, "tab_box").TabPages.Cast<TabPage>().SelectMany(p => p.Controls[0].Controls.Cast<Button>());

        // 输入框按提示给值，其余对话框答“是”（answer 为“否”时确认框答“否”）
        private static Func<string, object> Reply(DialogResult answer) => text =>
            !text.Contains("|确定|取消") ? (object)answer
            : text.Contains("日期") ? "2021-01-01"
            : text.Contains("端口") ? "8888"
            : text.Contains("ult") ? "pro"
            : text.Contains("天") || text.Contains("MB") ? "30"
            : text.Contains("库名") ? "yta5ult_01"
            : "t_item_info";

        // 在 db 上点功能按钮，依次应答对话框，返回发出的批次
        private List<string> Press(BRIMEFEN form, string db, Button button, out List<string> said, params object[] answers)
        {
            _sql.Connect(form, db);
            // Clearing the URL box means a page opened by this button is not confused with an
            // earlier one.
            form.txt_URL.Text = "";
            List<string> dialogs = null;
            // OnClick is called directly because PerformClick does nothing for a button that
            // cannot be selected, such as one on a tab page not shown.
            var sent = _sql.Since(() => dialogs = Dialogs.Answer(() => Ui.Call(button, "OnClick", EventArgs.Empty), answers));
            said = dialogs;
            return sent;
        }

        // 按按钮名称选产品对应的帐套，按提示应答
        private List<string> Run(BRIMEFEN form, Button button, DialogResult answer, out List<string> said) =>
            Press(form, button.Text.Contains("I7") ? "yti7cypro_01" : button.Text.Contains("A6") ? "yta6fzult_01" : "yta5ult_02",
                button, out said, Enumerable.Repeat<object>(Reply(answer), 8).ToArray());

        [Fact]
        public void EveryButtonSendsItsOwnStatementsOrStartsItsProgramOrPage()
        {
            using (var form = Ui.Open())
            {
                var signatures = new Dictionary<string, string>();
                int programs = 0; // Windows 程序：此处启动不了，只看它试过
                foreach (Button button in PageButtons(form).ToList())
                {
                    var sent = Run(form, button, DialogResult.Yes, out var said);
                    // A program counts as tried when a "未找到" message appears, or when the tools
                    // site opens on tab_item index 3.
                    bool started = said.Any(s => s.Contains("未找到")) || form.txt_URL.Text.StartsWith("http://www.toolsite.example/") && Ui.Get<TabControl>(form, "tab_item").SelectedIndex == 3;
                    Assert.True(sent.Count > 0 && sent.All(s => s.Trim().Length > 0) || started, button.Text + " 没有发出语句，也没有启动程序或网页：" + string.Join(" / ", said));
                    // The signature is the batches sent plus the URL. Identical signatures show
                    // two buttons doing the same thing.
                    if (sent.Count > 0 || form.txt_URL.Text != "") signatures.Add(button.Text, string.Join("\n", sent) + form.txt_URL.Text);
                    else programs++;
                }
                // 132 is the total of the four pages, 26+24+61+21.
                Assert.Equal(132, signatures.Count + programs);
                Assert.Empty(signatures.GroupBy(kv => kv.Value).Where(g => g.Count() > 1).Select(g => string.Join("、", g.Select(kv => kv.Key))));
            }
        }

        [Fact]
        public void DestructiveButtonsAskFirstAndSendNothingOnNo()
        {
            using (var form = Ui.Open())
            {
                var tabBox = Ui.Get<TabControl>(form, "tab_box");
                foreach (TabPage page in tabBox.TabPages.Cast<TabPage>().Where(p => p.Text == "删除" || p.Text == "修改"))
                {
                    foreach (Button button in page.Controls[0].Controls.Cast<Button>().ToList())
                    {
                        var sent = Run(form, button, DialogResult.No, out var said);
                        // Answering No to the confirmation must send no batch at all.
                        Assert.True(sent.Count == 0, button.Text + " 答“否”仍发出了：" + string.Join(" / ", sent));
                    }
                }
            }
        }

        // 按名称点功能按钮
        private List<string> Click(BRIMEFEN form, string db, string name, out List<string> said, params object[] answers) =>
            Press(form, db, PageButtons(form).First(b => b.Text == name), out said, answers);

        [Fact]
        public void AccountQueriesGoOverEveryAccountAndReportInOneMessage()
        {
            using (var form = Ui.Open())
            {
                // Only ytt6sypro_01 gets a log row, so only T6商业01 appears in the report. The
                // number of days is counted from today, so the expected text stays correct.
                _sql.Execute(form, "ytt6sypro_01", "create table t_sys_log (oper_date datetime, module_name varchar(20))\r\ninsert into t_sys_log values ('2020-01-01 08:00:00', '登录系统')");
                var sent = Click(form, "yta5ult_02", "查询50账套登录", out var said, DialogResult.OK);
                Assert.Equal(62, sent.Count);
                Assert.Contains("T6商业01：2020-01-01，" + (DateTime.Today - new DateTime(2020, 1, 1)).Days + "天前", said.Single());
                Assert.DoesNotContain("T6商业02", said.Single());
                Assert.EndsWith(" 秒", form.txt_ExecuteTime.Text);
            }
        }

        [Fact]
        public void AWrongValueStopsTheJobBeforeAnythingIsSent()
        {
            using (var form = Ui.Open())
            {
                // In each case said[0] is the input box and the error follows. "2021-1-1" is
                // rejected, 70000 is above the highest port 65535, and the end date comes before
                // the start date.
                Assert.Empty(Click(form, "yta5ult_02", "删除前台收银日志", out var said, "2021-1-1", DialogResult.OK));
                Assert.Contains("您输入日期错误", said[1]);
                Assert.Empty(Click(form, "yta5ult_02", "自定义加密狗端口", out said, "70000", DialogResult.OK));
                Assert.Contains("您输入端口错误", said[1]);
                Assert.Empty(Click(form, "yta5ult_02", "逐日日结", out said, "2021-02-01", "2021-01-01", DialogResult.OK));
                Assert.Contains("您输入结束日期错误", said[2]);
                // BCP导出不成（此处没有 cmd.exe）时不清空当前表
                Assert.Empty(Click(form, "yta5ult_02", "不同数据库导表BCP", out said, "yta5ult_01", "t_item_info", DialogResult.Yes, DialogResult.OK));
                Assert.Contains("未清空表t_item_info", said[3]);
            }
        }

        [Fact]
        public void ProductJobsSendEachProductItsOwnStatementsOrSayWhichTheySupport()
        {
            using (var form = Ui.Open())
            {
                string a5 = Click(form, "yta5ult_02", "重整库存", out _, DialogResult.Yes, DialogResult.OK).Single();
                string a6 = Click(form, "yta6fzult_01", "重整库存", out _, DialogResult.Yes, DialogResult.OK).Single();
                string t6 = Click(form, "ytt6sypro_01", "重整库存", out _, DialogResult.Yes, DialogResult.OK).Single();
                Assert.Contains("t_jxc_daysum", a5);
                Assert.DoesNotContain("t_branch_stock_child", a5);
                Assert.Contains("t_branch_stock_child", a6);
                Assert.Contains("t_jxc_flow", t6);

                // An I7 database is refused with a message, and nothing is sent.
                Assert.Empty(Click(form, "yti7cypro_01", "重整库存", out var said, DialogResult.OK));
                Assert.Contains("仅支持A5、A6、A8、T6产品", said.Single());
                Assert.Empty(Click(form, "yta5ult_02", "I7删除厨打日志", out said, DialogResult.OK));
                Assert.Contains("仅支持I7产品", said.Single());
            }
        }
    }
}
