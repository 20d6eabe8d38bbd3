using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MeldaRa.Tests
{
    public class FormTests
    {
        [Fact]
        public void ButtonPagesShowEveryItemAndFilterJumpsToThePageWithMostMatches()
        {
            using (var form = Ui.Open())
            {
                var tabBox = Ui.Get<TabControl>(form, "tab_box");
                string[] Buttons(TabPage p) => p.Controls[0].Controls.Cast<Button>().Select(b => b.Text).ToArray();
                // These are the button counts per page in tab order: 26+24+61+21 = 132, the same
                // total that MenuFunctionsTests expects.
                Assert.Equal(new[] { 26, 24, 61, 21 }, tabBox.TabPages.Cast<TabPage>().Select(p => Buttons(p).Length));

                Ui.Get<TextBox>(form, "txt_box").Text = "会员";
                // The filter "会员" leaves 5, 3, 9 and 0 buttons. The page with 9 matches becomes
                // selected, and tab_item moves to index 1.
                Assert.Equal(new[] { 5, 3, 9, 0 }, tabBox.TabPages.Cast<TabPage>().Select(p => Buttons(p).Length));
                Assert.All(tabBox.TabPages.Cast<TabPage>().SelectMany(Buttons), t => Assert.Contains("会员", t));
                Assert.Equal("修改", tabBox.SelectedTab.Text);
                Assert.Equal(1, Ui.Get<TabControl>(form, "tab_item").SelectedIndex);
            }
        }

        [Fact]
        public void SaveWritesTheIniThatTheNextStartReadsAndEscRemembersTheTab()
        {
            // The form is not in a using block because Escape closes it. The check accepts either
            // disposed or hidden.
            var form = Ui.Open();
            Ui.Get<TextBox>(form, "txt_Server").Text = "10.0.0.5,1433";
            Ui.Get<TextBox>(form, "txt_Db").Text = "yta6fzult_02";
            Ui.Get<TextBox>(form, "txt_User").Text = "yt";
            // The password contains '=' and ';' and must come back unchanged from the ini.
            Ui.Get<TextBox>(form, "txt_Pwd").Text = "p=w;d";
            var said = Dialogs.Answer(() => Ui.Click(form, "Save"), DialogResult.OK);
            Assert.Contains("配置保存成功", said.Single());
            // Escape closes the form, and the next start opens tab index 2.
            Ui.Get<TabControl>(form, "tab_item").SelectedIndex = 2;
            Ui.Key(form, Keys.Escape);
            Assert.True(form.IsDisposed || !form.Visible);

            using (var again = Ui.Open())
            {
                Assert.Equal("10.0.0.5,1433", again.txt_Server.Text);
                Assert.Equal("yta6fzult_02", again.txt_Db.Text);
                Assert.Equal("yt", Ui.Get<TextBox>(again, "txt_User").Text);
                Assert.Equal("p=w;d", again.txt_Pwd.Text);
                Assert.Equal(2, Ui.Get<TabControl>(again, "tab_item").SelectedIndex);
                // This goes back to index 0 so that later tests start on the first tab.
                Ui.Get<TabControl>(again, "tab_item").SelectedIndex = 0;
                again.Close();
            }
        }

        [Fact]
        public void F11ShowsTheHiddenButtonsForTheAdminPasswordAndTheThirdWrongOneEndsTheProgram()
        {
            using (var form = Ui.Open())
            {
                string[] hidden = { "btn_ytyun", "btn_ytyuntxt", "btn_ytyunalltxt" };
                Assert.All(hidden, b => Assert.False(Ui.Get<Button>(form, b).Visible));
                // One correct answer makes all three hidden buttons visible.
                Dialogs.Answer(() => Ui.Key(form, Keys.F11), "<ADMIN_PASSWORD>");
                Assert.All(hidden, b => Assert.True(Ui.Get<Button>(form, b).Visible));

                // A wrong password brings up a second dialog, so [1] is the warning. It counts
                // down 2, then 1, and the third wrong entry ends the program.
                Assert.Contains("剩余2次", Dialogs.Answer(() => Ui.Key(form, Keys.F11), "1234", DialogResult.OK)[1]);
                Assert.Contains("剩余1次", Dialogs.Answer(() => Ui.Key(form, Keys.F11), "4321", DialogResult.OK)[1]);
                Assert.Contains("连续3次错误", Dialogs.Answer(() => Ui.Key(form, Keys.F11), "0000", DialogResult.OK)[1]);
                Assert.True(form.IsDisposed || !form.Visible);
                Application.DoEvents(); // 取走 Application.Exit 留下的退出消息，后面的测试对话框照常弹出
                // The counter is static and outlives the form, so it is reset here for any later
                // F11 test.
                typeof(BRIMEFEN).GetField("_pwdErrCount", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, 0);
            }
        }

        [Fact]
        public void AccountPlusMinusStepsTheNumberAndWarnsOffAnAccount()
        {
            using (var form = Ui.Open())
            {
                // Adding to 09 gives 10 and keeps two digits. Subtracting from 01 stays at 01. A
                // name without a number gets a warning and stays as it is.
                form.txt_Db.Text = "yta5ult_09";
                Ui.Click(form, "btn_TaoAdd");
                Assert.Equal("yta5ult_10", form.txt_Db.Text);
                form.txt_Db.Text = "yta5ult_01";
                Ui.Click(form, "btn_TaoSub");
                Assert.Equal("yta5ult_01", form.txt_Db.Text);
                form.txt_Db.Text = "master";
                Assert.Contains("帐套数无法递增", Dialogs.Answer(() => Ui.Click(form, "btn_TaoAdd"), DialogResult.OK).Single());
                Assert.Equal("master", form.txt_Db.Text);
            }
        }

        [Fact]
        public void PasswordToggleShowsAndHidesThePassword()
        {
            using (var form = Ui.Open())
            {
                Assert.Equal('*', form.txt_Pwd.PasswordChar);
                Ui.Click(form, "btn_TogglePwd");
                Assert.Equal('\0', form.txt_Pwd.PasswordChar);
                Assert.Equal("隐藏密码", Ui.Get<Button>(form, "btn_TogglePwd").Text);
                Ui.Click(form, "btn_TogglePwd");
                Assert.Equal('*', form.txt_Pwd.PasswordChar);
            }
        }

        [Fact]
        public void LocalMachineAndDomainToIpKeepThePort()
        {
            using (var form = Ui.Open())
            {
                // F12 replaces the host with a non-loopback local address and keeps ",1433".
                form.txt_Server.Text = "yun14.pos-cloud.example,1433";
                Ui.Key(form, Keys.F12);
                var own = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces()
                    .SelectMany(n => n.GetIPProperties().UnicastAddresses).Select(a => a.Address.ToString() + ",1433");
                Assert.Contains(form.txt_Server.Text, own);
                Assert.DoesNotContain("127.", form.txt_Server.Text);

                Ui.Get<TextBox>(form, "txt_Domain").Text = "localhost";
                Ui.Click(form, "btn_DomainToIP");
                Assert.Equal("127.0.0.1,1433", form.txt_Server.Text);
            }
        }

        [Fact]
        public void ImportTabMapsTheChosenTableAndBuildsItsSql()
        {
            using (var form = Ui.Open())
            {
                var table = Ui.Get<ComboBox>(form, "cbb_Table");
                var map = Ui.Get<TableLayoutPanel>(form, "panel_Map");
                table.SelectedItem = "会员档案";
                Assert.Equal(new[] { "txt_vip_no", "txt_vip_name", "txt_mobile" }, map.Controls.OfType<TextBox>().Select(t => t.Name));
                map.Controls["txt_vip_name"].Text = "left(vip_name,10)";
                // With true, GetFinalSql gives only the select from the source database. With
                // false, the delete of the target table and the insert run inside one transaction.
                Assert.Equal("select vip_no,left(vip_name,10),mobile from yta5ult_02.dbo.t_vip_info", Ui.Call(form, "GetFinalSql", true));
                Assert.Equal("begin transaction;\ndelete from t_vip_info;\ninsert into t_vip_info (vip_no,vip_name,mobile)\nselect vip_no,left(vip_name,10),mobile from yta5ult_02.dbo.t_vip_info;\ncommit transaction;", Ui.Call(form, "GetFinalSql", false));

                Ui.Click(form, "btn_Reset");
                Assert.Equal("vip_name", map.Controls["txt_vip_name"].Text);
                // Scheme index 1 switches the table to 商品档案, which has five mapping boxes.
                Ui.Get<ComboBox>(form, "cbb_Scheme").SelectedIndex = 1;
                Assert.Equal("商品档案", table.Text);
                Assert.Equal(5, map.Controls.OfType<TextBox>().Count());
            }
        }

        [Fact]
        public void UpdateCheckComparesThePlainVersionAndDownloadsANewerProgram()
        {
            // 程序的网页请求经 http_proxy 到本测试的监听器，它答 version.txt 与 MeldaRa.exe
            int port = SqlStandIn.FreePort();
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://+:{port}/");
            listener.Start();
            string version = "2.5.0";
            // The 20000 bytes cycle through 0–255, so the file comparison catches a truncated or
            // reordered download.
            byte[] exe = Enumerable.Range(0, 20000).Select(i => (byte)i).ToArray();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try
                    {
                        // Stop() makes GetContext throw HttpListenerException. IsListening is then
                        // false and the loop ends.
                        var context = listener.GetContext();
                        // Unknown paths get an empty body.
                        byte[] body = context.Request.Url.AbsolutePath == "/cygj/brimefen/version.txt" ? Encoding.UTF8.GetBytes(version)
                            : context.Request.Url.AbsolutePath == "/cygj/brimefen/MeldaRa.exe" ? exe : new byte[0];
                        context.Response.ContentLength64 = body.Length;
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                    catch (HttpListenerException) { }
                }
            }) { IsBackground = true }.Start();
            // This is cleared in finally so other tests do not go through the proxy.
            Environment.SetEnvironmentVariable("http_proxy", $"http://127.0.0.1:{port}/");
            string newExe = Application.ExecutablePath + ".new";
            try
            {
                using (var form = Ui.Open())
                {
                    // The program is version 2.6.0. Served 2.5.0 is older, so it is already up to
                    // date. 9.9.9 is newer, and answering Yes downloads it to ".new".
                    Assert.Equal("示例软件常用工具 - 版本 2.6.0", form.Text);
                    Assert.Contains("当前已是最新版本", Update(form, DialogResult.OK).Single());
                    // The listener thread reads version through the closure, so the next request
                    // sees the new value.
                    version = "9.9.9";
                    Assert.Contains("发现新版本：9.9.9", Update(form, DialogResult.Yes, DialogResult.OK)[0]);
                    Assert.Equal(exe, File.ReadAllBytes(newExe));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("http_proxy", null);
                listener.Stop();
                File.Delete(newExe);
            }
        }

        // 检查更新是异步的：点击后处理消息，直到应答完这些对话框（Windows 的更新脚本这里启动不了，之后的提示也答掉）
        private static List<string> Update(Form form, params DialogResult[] answers)
        {
            // answered goes up as each wrapped reply runs. Clicking returns before the dialogs
            // appear, so messages are pumped until all are answered or 30 seconds pass.
            int answered = 0;
            DateTime until = DateTime.Now.AddSeconds(30);
            return Dialogs.Answer(() =>
            {
                Ui.Click(form, "btn_Update");
                while (answered < answers.Length && DateTime.Now < until) Application.DoEvents();
            }, answers.Select(a => (object)(Func<string, object>)(text => { answered++; return a; })).ToArray());
        }

        [Fact]
        public void HelpShowsTheShortcutKeysAndTheTestSettingWritesTheChangelog()
        {
            using (var form = Ui.Open())
            {
                Ui.Click(form, "btn_Help");
                using (var help = Application.OpenForms.OfType<LogHelp>().Single())
                    Assert.Contains("F10 执行查询", help.Controls[0].Text);
            }
            // The program reads this fixed ini path. A non-empty 测试环境 shows gbx_Test and writes
            // the changelog. Both are undone in finally.
            var ini = new IniHelper(@"C:\YTToolSet.ini");
            string changelog = Path.Combine(Application.StartupPath, "更新日志.txt");
            ini.Write("系统设置", "测试环境", "2026");
            try
            {
                using (var form = Ui.Open())
                {
                    Assert.True(Ui.Get<GroupBox>(form, "gbx_Test").Visible);
                    Assert.Contains("F12 本机地址填入服务器", File.ReadAllText(changelog));
                }
            }
            finally
            {
                ini.Write("系统设置", "测试环境", "");
                File.Delete(changelog);
            }
        }

        [Fact]
        public void RepairScriptNeedsADatabaseAndGoesToTheBoxAndTheClipboard()
        {
            using (var form = Ui.Open())
            {
                // With an empty database name the program only warns and leaves txt_sqlstr empty.
                form.txt_Db.Text = "";
                form.txt_sqlstr.Text = "";
                Assert.Contains("请先选择好数据库", Dialogs.Answer(() => Ui.Click(form, "btn__Repair01"), DialogResult.OK).Single());
                Assert.Equal("", form.txt_sqlstr.Text);

                form.txt_Db.Text = "yta5ult_01";
                // The second dialog is the "SQL Server manager not found" message, because the
                // manager cannot start here.
                var said = Dialogs.Answer(() => Ui.Click(form, "btn__Repair01"), DialogResult.OK, DialogResult.OK);
                Assert.Contains("dbcc checkdb ('yta5ult_01')", form.txt_sqlstr.Text);
                Assert.Equal(form.txt_sqlstr.Text, Clipboard.GetText());
                Assert.Contains("未找到SQL Server管理器", said[1]);
            }
        }

        [Fact]
        public void PaymentAndTheWebMenusPutTheirAddressInTheUrlBoxOnTheWebPage()
        {
            using (var form = Ui.Open())
            {
                var tabs = Ui.Get<TabControl>(form, "tab_item");
                Ui.Click(form, "btn_payment");
                Assert.Equal("http://open.billing-portal.example/", form.txt_URL.Text);
                Assert.Equal("网页浏览", tabs.SelectedTab.Text);
                foreach (var (button, item, url) in new[]
                {
                    ("btn_YTSoft", "A5商业版安装包", "http://download.example/down/yta5setup.zip"),
                    ("btn_YTLinks", "赢通官网", "http://www.pos-soft.example/"),
                    ("btn_PCTools", "SQL2008安装包", "http://download.example/down/sql2008.zip"),
                    ("btn_WebLinks", "常用工具站", "http://www.toolsite.example/"),
                })
                {
                    // Going back to tab 0 each time shows that the menu itself switches to 网页浏览.
                    tabs.SelectedIndex = 0;
                    Ui.Choose(form, button, item);
                    Assert.Equal(url, form.txt_URL.Text);
                    Assert.Equal("网页浏览", tabs.SelectedTab.Text);
                }
            }
        }
    }
}
