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
    }
}
