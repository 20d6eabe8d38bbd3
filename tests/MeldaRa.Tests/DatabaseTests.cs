using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MeldaRa.Tests
{
    // 数据库作业，对 SQL Server 替身运行；数据都经程序自己的“执行”建好
    [Collection("SQL Server 替身")]
    public class DatabaseTests
    {
        private readonly SqlStandIn _sql;
        /// <summary>
        /// Static, so the seeding below runs once per test run rather than once per test. xUnit
        /// builds a new instance for every test.
        /// </summary>
        private static bool _seeded;

        public DatabaseTests(SqlStandIn sql)
        {
            _sql = sql;
            if (_seeded) return;
            using (var form = Ui.Open())
            {
                // Every account gets this table. yta6fzult_01 gets it with no rows, so after the
                // import test it holds exactly the imported row.
                const string items = "create table t_item_info (item_no varchar(20), item_barcode varchar(20), item_subno varchar(20), item_name varchar(50), py_code varchar(20), item_sale_price decimal(10,2))";
                _sql.Execute(form, "yta5ult_01", items + @"
insert into t_item_info values ('00000001','6901234567890','000001','可口可乐','KKKL',3.5)
insert into t_item_info values ('00000002','6901234567891','000002','百事可乐','BSKL',3)
insert into t_item_info values ('00000003','6909876543210','000003','矿泉水','KQS',2)
create table t_sys_log (flow_id integer, oper_date datetime, computer_name varchar(20), user_id varchar(10), module_name varchar(20), description varchar(200))
insert into t_sys_log values (1, getdate(), 'POS1', '1001', '登录系统', '后台登录')
insert into t_sys_log values (2, getdate(), 'POS1', '1001', '登录系统', '后台登录')
create table t_pos_log (flow_id integer, oper_date datetime, oper_memo varchar(100))
insert into t_pos_log values (1, getdate(), '登录前台')
insert into t_pos_log values (2, getdate(), '登录前台')
create table t_pos_sale_master (sale_time datetime, sheet_no varchar(20), local_no varchar(10), deal_no varchar(10), user_id varchar(10), branch_no varchar(10), jh varchar(4), pos_total_amt decimal(10,2))
insert into t_pos_sale_master values (getdate(), 'XS0001', '', 'D1', '1001', '00', '01', 12.5)
create table t_sys_field (table_name varchar(50), field_name varchar(50), field_desc varchar(50))
insert into t_sys_field values ('t_item_info', 'item_no', '商品内码')
insert into t_sys_field values ('t_item_info', 'item_name', '商品名称')");
                // This is the only source of the row the import tab shows, so the import test
                // depends on it.
                _sql.Execute(form, "yta5ult_02", items + "\r\ninsert into t_item_info values ('10000001','6900000000001','100001','面包','MB',5)");
                _sql.Execute(form, "yta6fzult_01", items);
            }
            _seeded = true;
        }

        /// <summary>
        /// The grid is bound straight to a DataTable, so this cast fails on any other binding.
        /// </summary>
        private static DataTable Grid(BRIMEFEN form) => (DataTable)form.dgv_Data.DataSource;

        [Fact]
        public void ConnectionTestSucceedsWithTheRightPasswordOnly()
        {
            using (var form = Ui.Open())
            {
                _sql.Connect(form, "yta5ult_01");
                Assert.Contains("测试成功", Dialogs.Answer(() => Ui.Click(form, "btn_Test"), DialogResult.OK).Single());
                form.txt_Pwd.Text = "wrong";
                string said = Dialogs.Answer(() => Ui.Click(form, "btn_Test"), DialogResult.OK).Single();
                Assert.Contains("测试失败", said);
                Assert.Contains("Login failed for user 'sa'", said);
            }
        }

        [Fact]
        public void ExecuteReportsRowsAffectedAndAnEmptyBoxSendsNothing()
        {
            using (var form = Ui.Open())
            {
                _sql.Connect(form, "yta5ult_02");
                form.txt_sqlstr.Text = "create table t_demo (id integer)\r\ninsert into t_demo values (1)\r\ninsert into t_demo values (2)";
                // Only the two inserts count. The create statement adds nothing.
                Assert.Contains("共影响 2 行", Dialogs.Answer(() => Ui.Click(form, "btn_ExecuteSql"), DialogResult.OK).Single());
                form.txt_sqlstr.Text = "  ";
                // Whitespace-only input must still show the prompt but send no statement to the
                // server.
                var said = Dialogs.Answer(() => Assert.Empty(_sql.Since(() => Ui.Click(form, "btn_ExecuteSql"))), DialogResult.OK);
                Assert.Contains("请输入要执行的SQL语句", said.Single());
            }
        }

        [Fact]
        public void QueryFillsTheGridNumberedFirstOrShowsTheServersError()
        {
            using (var form = Ui.Open())
            {
                _sql.Connect(form, "yta5ult_01");
                form.txt_sqlstr.Text = "select item_no as 内码, item_name as 名称 from t_item_info order by item_no";
                Ui.Key(form, Keys.F10);
                Assert.Equal(new[] { "序号", "内码", "名称" }, form.dgv_Data.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
                // Ordered by item_no, so index 1 is the second item.
                Assert.Equal("百事可乐", form.dgv_Data.Rows[1].Cells["名称"].Value);
                Assert.EndsWith(" 秒", form.txt_ExecuteTime.Text);

                form.txt_sqlstr.Text = "select no_such_column from t_item_info";
                string said = Dialogs.Answer(() => Ui.Key(form, Keys.F10), DialogResult.OK).Single();
                // The server's own error text is passed through after the prefix.
                Assert.Contains("查询失败：no such column: no_such_column", said);
            }
        }

        [Fact]
        public void SearchFiltersByNameBarcodeCodeOrPinyinAndRenumbers()
        {
            using (var form = Ui.Open())
            {
                _sql.Connect(form, "yta5ult_01");
                form.txt_sqlstr.Text = "select item_name as 名称, item_barcode as 条码, item_subno as 货号, py_code as 拼音 from t_item_info order by item_no";
                form.TriggerQuerySql();
                var search = Ui.Get<TextBox>(form, "txt_Search");
                foreach (string key in new[] { "矿泉", "6909876", "000003", "KQS" })
                {
                    search.Text = key;
                    var view = Grid(form).DefaultView;
                    Assert.Equal("矿泉水", view.Cast<DataRowView>().Single()["名称"]);
                    // After filtering, numbering restarts at 1 even though the match was the third
                    // row.
                    Assert.Equal(1, view[0]["序号"]);
                }
                search.Text = "";
                Assert.Equal(3, Grid(form).Rows.Count);

                // This query has no 货号 or 拼音 column, so search must still work with only name and
                // barcode.
                form.txt_sqlstr.Text = "select item_name as 名称, item_barcode as 条码 from t_item_info";
                form.TriggerQuerySql();
                search.Text = "6909876";
                Assert.Equal("矿泉水", Grid(form).DefaultView.Cast<DataRowView>().Single()["名称"]);

                form.txt_sqlstr.Text = "select item_no from t_item_info";
                form.TriggerQuerySql();
                // With no 名称 column, search shows a message instead of filtering.
                Assert.Contains("缺失【名称】字段", Dialogs.Answer(() => search.Text = "可乐", DialogResult.OK).Single());
            }
        }

        [Fact]
        public void ExportWritesTheResultAsCsvAndTheMenuCopiesTheCell()
        {
            using (var form = Ui.Open())
            {
                _sql.Connect(form, "yta5ult_01");
                form.txt_sqlstr.Text = "select item_no, item_name from t_item_info where item_no = '00000001'";
                form.TriggerQuerySql();
                string said = Dialogs.Answer(() => Ui.Click(form, "btn_Export"), "Save", DialogResult.OK)[1];
                // The 7 skips the marker text, which is seven characters long. The path runs up to
                // the first '|'.
                string file = said.Substring(said.IndexOf("文件已保存到：") + 7).Split('|')[0];
                // The export has a header row and no 序号 column, even though the grid shows one.
                Assert.Equal(new[] { "item_no,item_name", "00000001,可口可乐" }, File.ReadAllLines(file));

                // Column 0 is 序号, so column 2 of row 0 is item_name.
                Ui.Call(form.dgv_Data, "OnCellMouseDown", new DataGridViewCellMouseEventArgs(2, 0, 1, 1, new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0)));
                Ui.Call(Ui.Get<ToolStripMenuItem>(form, "tsm_CopyData"), "OnClick", EventArgs.Empty);
                Assert.Equal("可口可乐", Clipboard.GetText());
            }
        }

        [Fact]
        public void ChineseHeadersComeFromTheFieldTable()
        {
            using (var form = Ui.Open())
            {
                _sql.Connect(form, "yta5ult_01");
                Ui.Get<CheckBox>(form, "chk_ChineseHeader").Checked = true;
                form.txt_sqlstr.Text = "select item_no, item_name, py_code from t_item_info";
                form.TriggerQuerySql();
                // py_code has no t_sys_field entry, so it keeps its own name.
                Assert.Equal(new[] { "序号", "商品内码", "商品名称", "py_code" }, form.dgv_Data.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            }
        }

        [Fact]
        public void DailyChecksReportLoginsAndShowTheLogAndSales()
        {
            using (var form = Ui.Open())
            {
                _sql.Connect(form, "yta5ult_01");
                string said = Dialogs.Answer(() => Ui.Key(form, Keys.F1), DialogResult.OK).Single();
                Assert.Contains("★A5商业01后OK，前OK", said);
                // The second account has no log tables, so it must not appear in the report.
                Assert.DoesNotContain("A5商业02", said);

                Ui.Key(form, Keys.F3);
                Assert.Equal(new[] { "序号", "编号", "时间", "电脑", "人员", "类型", "事件" }, Grid(form).Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                // Two t_sys_log rows were seeded.
                Assert.Equal(2, Grid(form).Rows.Count);
                Ui.Key(form, Keys.F4);
                Assert.Equal("XS0001", Grid(form).Rows.Cast<DataRow>().Single()["单号"]);
            }
        }

        [Fact]
        public void ImportTabTestsAndImportsItsMapping()
        {
            using (var form = Ui.Open())
            {
                _sql.Connect(form, "yta6fzult_01");
                Ui.Click(form, "btn_TestSQL");
                Assert.Equal("面包", Grid(form).Rows.Cast<DataRow>().Single()["item_name"]);
                // Answering No to the confirmation must send nothing.
                Assert.Empty(_sql.Since(() => Dialogs.Answer(() => Ui.Click(form, "btn_Import"), DialogResult.No)));
                // The second message is the result shown after the confirmation.
                Assert.Contains("共影响 1 行", Dialogs.Answer(() => Ui.Click(form, "btn_Import"), DialogResult.Yes, DialogResult.OK)[1]);
                form.txt_sqlstr.Text = "select item_no, item_name from t_item_info";
                form.TriggerQuerySql();
                Assert.Equal("10000001", Grid(form).Rows.Cast<DataRow>().Single()["item_no"]);
            }
        }

        [Fact]
        public void F2ShowsEachDatabaseWithAConnectionAndItsCpu()
        {
            using (var form = Ui.Open())
            using (var other = new System.Data.SqlClient.SqlConnection($"Data Source=127.0.0.1,{_sql.Port};Initial Catalog=yta5ult_02;User ID=sa;Password="))
            {
                other.Open();
                // Runs a heavy query on a second connection that stays open. This lets yta5ult_02
                // show both CPU time and a connection when F2 lists it.
                new System.Data.SqlClient.SqlCommand("with recursive c(x) as (select 1 union all select x+1 from c where x < 1000000) select count(*) from c", other).ExecuteScalar();
                _sql.Connect(form, "yta5ult_01");
                Ui.Key(form, Keys.F2);
                DataRow row = Grid(form).Rows.Cast<DataRow>().Single(r => (string)r["name"] == "yta5ult_02");
                Assert.True((long)row["cpu"] > 0 && (long)row["con"] >= 1);
                // master is never listed.
                Assert.DoesNotContain(Grid(form).Rows.Cast<DataRow>(), r => (string)r["name"] == "master");
                // Listing databases must not change the selected one.
                Assert.Equal("yta5ult_01", form.txt_Db.Text);
            }
        }

        [Fact]
        public void DataAndLogFilesListEachDatabasesFileWithItsSizeInMegabytes()
        {
            using (var form = Ui.Open())
            {
                _sql.Execute(form, "yta5ult_02", "create table t_big (data blob)\r\ninsert into t_big values (zeroblob(3000000))");
                Ui.Click(form, "btn_mdf");
                var rows = Grid(form).Rows.Cast<DataRow>().ToList();
                Assert.Equal(SqlStandIn.Accounts.OrderBy(a => a), rows.Select(r => (string)r["库名称"]).OrderBy(a => a));
                DataRow big = rows.Single(r => (string)r["库名称"] == "yta5ult_02");
                Assert.Equal(Path.Combine(_sql.Data, "yta5ult_02.db"), big["路径"]);
                // Size is rounded up to whole 8192-byte pages of 8 KB each, then truncated to MB.
                // For example, 3,010,560 bytes gives 368 pages, which is 2944 KB, which is 2 MB.
                Assert.Equal((new FileInfo((string)big["路径"]).Length + 8191) / 8192 * 8 / 1024, (long)big["MB"]);
                // The largest data file is expected to be listed first.
                Assert.Equal(rows[0], big);

                Ui.Click(form, "btn_ldf");
                // Log files report 0 MB, and each one sits at the data path plus "-journal".
                Assert.All(Grid(form).Rows.Cast<DataRow>(), r => Assert.Equal(0L, r["MB"]));
                Assert.Contains(Grid(form).Rows.Cast<DataRow>(), r => (string)r["路径"] == big["路径"] + "-journal");
            }
        }

        [Fact]
        public void StoppedItemsAreListedShortAndEnablingKeepsThePackagesStopped()
        {
            using (var form = Ui.Open())
            {
                _sql.Execute(form, "ytt6sypro_01", @"create table t_item_info (item_bytxt3 varchar(20), item_no varchar(20), item_barcode varchar(20), item_subno varchar(20), item_name varchar(50), py_code varchar(20), item_brand varchar(10), item_class varchar(10), item_unit_no varchar(10), item_size varchar(20), item_area varchar(20), item_sup_no varchar(20), item_in_price decimal(10,2), item_sale_price decimal(10,2), item_pf_price decimal(10,2), item_vip_price decimal(10,2), create_date datetime, modify_date datetime, display_flag varchar(1))
insert into t_item_info values ('', '00000001', '6901', '000001', '农夫山泉天然饮用水550ml', 'NFSQTRYYS', '', '01', '瓶', '550ml', '浙江', '0001', 1.2, 2, 1.85, 1.955, getdate(), getdate(), '0')
insert into t_item_info values ('', 'PK000001', '6902', '000002', '农夫山泉整箱', 'NFSQZX', '', '01', '箱', '24瓶', '浙江', '0001', 24, 36, 30, 34, getdate(), getdate(), '0')
insert into t_item_info values ('', '00000003', '6903', '000003', '矿泉水', 'KQS', '', '01', '瓶', '', '', '', 1, 2, 2, 2, getdate(), getdate(), '1')");
                Ui.Click(form, "btn_BigData_11");
                var rows = Grid(form).Rows.Cast<DataRow>().ToList();
                // Only the two rows with display_flag '0' are listed. The row with '1' is not.
                Assert.Equal(new[] { "00000001", "PK000001" }, rows.Select(r => (string)r["内码"]).OrderBy(n => n));
                DataRow water = rows.Single(r => (string)r["内码"] == "00000001");
                // Names are cut to their first eight characters.
                Assert.Equal("农夫山泉天然饮用", water["名称"]);
                // Prices are shown with two decimals, so 1.955 appears as 1.96.
                Assert.Equal(new object[] { "1.20", "2.00", "1.85", "1.96" }, new[] { "进货价", "零售价", "批发价", "会员价" }.Select(c => water[c]));

                // Three rows are affected, but the PK row is still listed afterwards with remark
                // "ty".
                Assert.Contains("共影响 3 行", Dialogs.Answer(() => Ui.Click(form, "btn_BigData_12"), DialogResult.Yes, DialogResult.OK)[1]);
                Ui.Click(form, "btn_BigData_11");
                DataRow left = Grid(form).Rows.Cast<DataRow>().Single();
                Assert.Equal("PK000001", left["内码"]);
                Assert.Equal("ty", left["备注"]);
            }
        }

        [Fact]
        public void CommonChecksPutTheirStatementInTheBoxAndTheVersionIsOneRow()
        {
            using (var form = Ui.Open())
            {
                _sql.Connect(form, "yta5ult_01");
                Ui.Choose(form, "btn_example", "商品档案");
                Assert.StartsWith("select top 100 item_no as 内码", form.txt_sqlstr.Text);
                Ui.Choose(form, "btn_example", "数据库版本");
                Ui.Key(form, Keys.F10);
                Assert.StartsWith("SQL Server 替身", (string)Grid(form).Rows.Cast<DataRow>().Single()["版本"]);
            }
        }

        [Fact]
        public void DetachingAllAccountsLeavesTheirFilesAsMdfAndTheyCanNoLongerBeOpened()
        {
            // A separate server, so detaching does not disturb the shared one other tests use.
            using (var own = new SqlStandIn())
            using (var form = Ui.Open())
            {
                own.Connect(form, "yta5ult_01");
                Assert.Contains("分离数据库成功", Dialogs.Answer(() => Ui.Click(form, "btn_BatchDB_01"), DialogResult.OK).Single());
                Assert.Equal("yta5ult_01", form.txt_Db.Text);
                // Each account's file is left renamed to .mdf, and master.db is kept.
                Assert.Equal(SqlStandIn.Accounts.Select(a => a + ".mdf").Concat(new[] { "master.db" }).OrderBy(f => f),
                    Directory.GetFiles(own.Data).Select(Path.GetFileName).OrderBy(f => f));
                Assert.Contains("Cannot open database \"yta5ult_01\"", Dialogs.Answer(() => Ui.Click(form, "btn_Test"), DialogResult.OK).Single());
            }
        }
    }
}
