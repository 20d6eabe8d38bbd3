using System.Linq;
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
                Assert.Equal(new[] { 26, 24, 61, 21 }, tabBox.TabPages.Cast<TabPage>().Select(p => Buttons(p).Length));

                Ui.Get<TextBox>(form, "txt_box").Text = "会员";
                Assert.Equal(new[] { 5, 3, 9, 0 }, tabBox.TabPages.Cast<TabPage>().Select(p => Buttons(p).Length));
                Assert.All(tabBox.TabPages.Cast<TabPage>().SelectMany(Buttons), t => Assert.Contains("会员", t));
                Assert.Equal("修改", tabBox.SelectedTab.Text);
                Assert.Equal(1, Ui.Get<TabControl>(form, "tab_item").SelectedIndex);
            }
        }

        [Fact]
        public void SaveWritesTheIniThatTheNextStartReadsAndEscRemembersTheTab()
        {
            var form = Ui.Open();
            Ui.Get<TextBox>(form, "txt_Server").Text = "10.0.0.5,1433";
            Ui.Get<TextBox>(form, "txt_Db").Text = "yta6fzult_02";
            Ui.Get<TextBox>(form, "txt_User").Text = "yt";
            Ui.Get<TextBox>(form, "txt_Pwd").Text = "p=w;d";
            var said = Dialogs.Answer(() => Ui.Click(form, "Save"), DialogResult.OK);
            Assert.Contains("配置保存成功", said.Single());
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
                Dialogs.Answer(() => Ui.Key(form, Keys.F11), "<ADMIN_PASSWORD>");
                Assert.All(hidden, b => Assert.True(Ui.Get<Button>(form, b).Visible));

                Assert.Contains("剩余2次", Dialogs.Answer(() => Ui.Key(form, Keys.F11), "1234", DialogResult.OK)[1]);
                Assert.Contains("剩余1次", Dialogs.Answer(() => Ui.Key(form, Keys.F11), "4321", DialogResult.OK)[1]);
                Assert.Contains("连续3次错误", Dialogs.Answer(() => Ui.Key(form, Keys.F11), "0000", DialogResult.OK)[1]);
                Assert.True(form.IsDisposed || !form.Visible);
                Application.DoEvents(); // 取走 Application.Exit 留下的退出消息，后面的测试对话框照常弹出
                typeof(BRIMEFEN).GetField("_pwdErrCount", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, 0);
            }
        }

        [Fact]
        public void AccountPlusMinusStepsTheNumberAndWarnsOffAnAccount()
        {
            using (var form = Ui.Open())
            {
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
                Assert.Equal("select vip_no,left(vip_name,10),mobile from yta5ult_02.dbo.t_vip_info", Ui.Call(form, "GetFinalSql", true));
                Assert.Equal("begin transaction;\ndelete from t_vip_info;\ninsert into t_vip_info (vip_no,vip_name,mobile)\nselect vip_no,left(vip_name,10),mobile from yta5ult_02.dbo.t_vip_info;\ncommit transaction;", Ui.Call(form, "GetFinalSql", false));

                Ui.Click(form, "btn_Reset");
                Assert.Equal("vip_name", map.Controls["txt_vip_name"].Text);
                Ui.Get<ComboBox>(form, "cbb_Scheme").SelectedIndex = 1;
                Assert.Equal("商品档案", table.Text);
                Assert.Equal(5, map.Controls.OfType<TextBox>().Count());
            }
        }
    }
}
