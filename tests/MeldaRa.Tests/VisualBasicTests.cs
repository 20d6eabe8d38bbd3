using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MeldaRa.Tests
{
    // 数据维护页上用 InputBox 询问日期、天数、ok 的作业（Mono 下走 stubs/Microsoft.VisualBasic）
    [Collection("SQL Server 替身")]
    public class VisualBasicTests
    {
        private readonly SqlStandIn _sql;
        public VisualBasicTests(SqlStandIn sql) { _sql = sql; }

        [Fact]
        public void DataBlowUpStopsOnAWrongDateAndSendsTheShortDate()
        {
            using (var form = Ui.Open())
            {
                _sql.Connect(form, "yta5ult_01");
                // Both a cancelled prompt and an unpadded date are rejected before anything is
                // sent. said[1] is the second dialog, after the prompt.
                foreach (object answer in new object[] { DialogResult.Cancel, "2021-1-1" })
                {
                    var said = Dialogs.Answer(() => Assert.Empty(_sql.Since(() => Ui.Click(form, "btn_BigData_21"))), answer, DialogResult.OK);
                    Assert.Contains("您输入日期错误", said[1]);
                }
                var sent = _sql.Since(() => Dialogs.Answer(() => Ui.Click(form, "btn_BigData_21"), "2021-01-01", DialogResult.OK));
                // A date of 2021-01-01 is sent as yyMMdd, '210101'.
                Assert.Contains("select @date='210101'", sent.Single());
            }
        }

        [Fact]
        public void StockHistoryClearSendsEachProductItsOwnScript()
        {
            using (var form = Ui.Open())
            {
                // The product is chosen by the database name, so each database gets its own
                // script. Exactly one batch must be sent.
                string Sent(string db)
                {
                    _sql.Connect(form, db);
                    return _sql.Since(() => Dialogs.Answer(() => Ui.Click(form, "btn_BigData_23"), "2021-01-01", DialogResult.OK)).Single();
                }
                string a5 = Sent("yta5ult_01"), a6 = Sent("yta6fzult_01"), t6 = Sent("ytt6sypro_01");
                Assert.Contains("into t_jxc_daysum_del", a5);
                Assert.DoesNotContain("t_jxc_daysum_child", a5);
                Assert.Contains("into t_jxc_daysum_child_del", a6);
                Assert.Contains("delete from t_jxc_flow", t6);
                Assert.Contains("oper_date<'2021-01-01'", t6);

                _sql.Connect(form, "yti7cypro_01");
                // For an unsupported product, nothing is sent and the second dialog names the
                // supported ones.
                var said = Dialogs.Answer(() => Assert.Empty(_sql.Since(() => Ui.Click(form, "btn_BigData_23"))), "2021-01-01", DialogResult.OK);
                Assert.Contains("仅支持A5、A6、T6产品", said[1]);
            }
        }

        [Fact]
        public void HistoryClearNeedsOkAndSendsTheNumberOfDays()
        {
            using (var form = Ui.Open())
            {
                _sql.Connect(form, "yta5ult_01");
                var said = Dialogs.Answer(() => Assert.Empty(_sql.Since(() => Ui.Click(form, "btn_BigData_35"))), "yes", DialogResult.OK);
                Assert.Contains("您没有输入ok", said[1]);
                // "OK" passes the first prompt, and the invalid date is rejected in the third
                // dialog.
                said = Dialogs.Answer(() => Assert.Empty(_sql.Since(() => Ui.Click(form, "btn_BigData_35"))), "OK", "2021-13-45", DialogResult.OK);
                Assert.Contains("您输入日期错误", said[2]);

                // The count includes today: a date 99 days ago gives @day =100.
                string date = DateTime.Today.AddDays(-99).ToString("yyyy-MM-dd");
                var sent = _sql.Since(() => Dialogs.Answer(() => Ui.Click(form, "btn_BigData_35"), "OK", date, DialogResult.OK));
                Assert.Contains("execute pr_history_DataClear @day =100 ,", sent.Single());
            }
        }

        [Fact]
        public void StopUnsoldItemsByDaysSendsTheStartDate()
        {
            using (var form = Ui.Open())
            {
                _sql.Connect(form, "yta5ult_01");
                // Yes, then No, leads to a prompt for a number of days. For 30 days the start is
                // today minus 29, so today counts.
                var sent = _sql.Since(() => Dialogs.Answer(() => Ui.Click(form, "btn_BigData_31"), DialogResult.Yes, DialogResult.No, "30", DialogResult.OK));
                Assert.Contains($"set @oper_date_stare='{DateTime.Today.AddDays(-29):yyyy-MM-dd}'", sent.Single());
                Assert.Contains($"set @oper_date_end='{DateTime.Today:yyyy-MM-dd}'", sent.Single());

                var said = Dialogs.Answer(() => Assert.Empty(_sql.Since(() => Ui.Click(form, "btn_BigData_31"))), DialogResult.Yes, DialogResult.No, "abc", DialogResult.OK);
                Assert.Contains("您输入天数错误", said[3]);
                // No, then Yes, makes the same prompt expect a date, so "abc" is reported as a
                // wrong date.
                said = Dialogs.Answer(() => Assert.Empty(_sql.Since(() => Ui.Click(form, "btn_BigData_31"))), DialogResult.No, DialogResult.Yes, "abc", DialogResult.OK);
                Assert.Contains("您输入日期错误", said[3]);

                // 不支持的产品：不再执行框中上一条语句
                _sql.Connect(form, "yti7cypro_01");
                said = Dialogs.Answer(() => Assert.Empty(_sql.Since(() => Ui.Click(form, "btn_BigData_31"))), DialogResult.Yes, DialogResult.No, "30", DialogResult.OK);
                Assert.Contains("仅支持A5、A6、A8、T6产品", said[3]);
            }
        }

        [Fact]
        public void RecycleBinClearSendsEachProductItsOwnStatementOrSaysWhichItSupports()
        {
            using (var form = Ui.Open())
            {
                _sql.Connect(form, "ytt6sypro_01");
                // Yes confirms the clear, and OK closes the result message.
                var sent = _sql.Since(() => Dialogs.Answer(() => Ui.Click(form, "btn_BigData_33"), DialogResult.Yes, DialogResult.OK));
                Assert.Equal("delete t_item_info where display_flag ='-'", sent.Single());

                _sql.Connect(form, "yti7cypro_01");
                var said = Dialogs.Answer(() => Assert.Empty(_sql.Since(() => Ui.Click(form, "btn_BigData_33"))), DialogResult.Yes, DialogResult.OK);
                Assert.Contains("仅支持A5、A6、A8、T6产品", said[1]);
            }
        }
    }
}
