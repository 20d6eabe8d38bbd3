using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace MeldaRa
{
    /// <summary>
    /// 查询、删除、修改、工具选项卡按钮对应的功能实现
    /// </summary>
    public static class MenuFunctions
    {
        /// <summary>
        /// 解析导入配置：每行“键=值”，TARGET 目标表、SOURCE 源表，其余为 目标字段=源表达式
        /// </summary>
        public static Dictionary<string, string> ParseImportConfig(string text)
        {
            var dict = new Dictionary<string, string>();
            foreach (string line in text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int idx = line.IndexOf('=');
                if (idx <= 0) continue;
                dict[line.Substring(0, idx).Trim()] = line.Substring(idx + 1).Trim();
            }
            return dict;
        }

        // 常用账套：前缀、名称、最大帐套号（同F1）
        private static readonly Tuple<string, string, int>[] Accounts =
        {
            Tuple.Create("yta5ult_", "A5商业", 50),
            Tuple.Create("yta6fzult_", "A6服装", 3),
            Tuple.Create("ytt6yypro_", "T6医药", 3),
            Tuple.Create("ytt6sypro_", "T6商业", 3),
            Tuple.Create("ytt6qxpro_", "T6器械", 3)
        };

        // 按账套名取产品类型
        private static string Prod(BRIMEFEN f) => f.txt_Db.Text.Length >= 4 ? f.txt_Db.Text.Substring(2, 2).ToLower() : "";

        // 产品类型不支持时提示
        private static bool Only(BRIMEFEN f, params string[] types)
        {
            if (types.Contains(Prod(f))) return true;
            MessageBox.Show("仅支持" + string.Join("、", types.Select(t => t.ToUpper())) + "产品！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }

        // 执行查询
        private static void Query(BRIMEFEN f, string sql)
        {
            f.txt_sqlstr.Text = sql;
            f.TriggerQuerySql();
        }

        // 是否确认
        private static bool Confirm(string msg, string title) => MessageBox.Show(msg, title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;

        // 确认后执行语句
        private static void Run(BRIMEFEN f, string title, string msg, string sql)
        {
            if (!Confirm(msg, title)) return;
            f.txt_sqlstr.Text = sql;
            f.TriggerExecuteSql();
        }

        // 删除确认后执行
        private static void Del(BRIMEFEN f, string msg, string sql) => Run(f, "删除确认：", msg, sql);

        // 修改确认后执行
        private static void Mod(BRIMEFEN f, string msg, string sql) => Run(f, "修改确认：", msg, sql);

        // 输入错误提示
        private static void Err(string msg) => MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);

        // 输入日期，错误返回null
        private static string AskDate(string prompt, string title)
        {
            string s = Interaction.InputBox(prompt + "，如：2021-01-01", title).Trim();
            if (!string.IsNullOrEmpty(s) && s.Length == 10 && DateTime.TryParse(s, out DateTime d)) return d.ToString("yyyy-MM-dd");
            Err("您输入日期错误，格式为：2021-01-01！执行终止！");
            return null;
        }

        // 输入正整数，错误返回-1
        private static int AskInt(string prompt, string title, string what, int max = int.MaxValue)
        {
            string s = Interaction.InputBox(prompt, title).Trim();
            if (int.TryParse(s, out int n) && n > 0 && n <= max) return n;
            Err($"您输入{what}错误，须为{(max == int.MaxValue ? "大于0" : "1-" + max)}的整数！执行终止！");
            return -1;
        }

        // 输入文本并转义，错误返回null
        private static string AskText(string prompt, string title, string what, string pattern = @"^\S.*$")
        {
            string s = Interaction.InputBox(prompt, title).Trim();
            if (Regex.IsMatch(s, pattern)) return s.Replace("'", "''");
            Err($"您输入{what}错误！执行终止！");
            return null;
        }

        // 输入库名、表名或编码
        private static string AskCode(string prompt, string title, string what) => AskText(prompt, title, what + "（只能是字母、数字、下划线）", "^[A-Za-z0-9_]{1,100}$");

        // 是1、否0、取消-1
        private static int Choose(string msg)
        {
            DialogResult r = MessageBox.Show(msg, "选择确认：", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            return r == DialogResult.Yes ? 1 : r == DialogResult.No ? 0 : -1;
        }

        // 取第一行第一列
        private static string Cell(DataTable dt, string def = "")
        {
            string s = dt != null && dt.Rows.Count > 0 ? Convert.ToString(dt.Rows[0][0]).Trim() : "";
            return s == "" ? def : s;
        }

        // 计算耗时写入执行时间框
        private static string Elapsed(BRIMEFEN f, DateTime start) => f.txt_ExecuteTime.Text = (DateTime.Now - start).TotalSeconds.ToString("0.00") + " 秒";

        // 系统参数有则更新、无则插入
        private static string ParamSql(string db, string id, string name, string value)
        {
            string t = string.IsNullOrEmpty(db) ? "t_sys_system" : db + ".dbo.t_sys_system";
            return $"update {t} set sys_var_value='{value}' where sys_var_id='{id}'\r\ninsert into {t}(sys_var_id,sys_var_name,sys_var_value) select '{id}','{name}','{value}' where not exists(select 1 from {t} where sys_var_id='{id}')";
        }

        // 遍历常用账套静音执行，跳过失败的，汇总提示
        private static void EachAccount(BRIMEFEN f, string title, string head, Func<string, string> sqlOf, Func<DataTable, string> lineOf)
        {
            DateTime start = DateTime.Now;
            var sb = new StringBuilder();
            int count = 0;
            foreach (var acc in Accounts)
            {
                for (int i = 1; i <= acc.Item3; i++)
                {
                    string num = i.ToString("00");
                    if (!f.静音执行SQL(sqlOf(acc.Item1 + num))) continue;
                    sb.Append(acc.Item2 + num + "：" + lineOf(f.dgv_Data.DataSource as DataTable) + "\r\n");
                    count++;
                }
            }
            string time = Elapsed(f, start);
            string body = count == 0 ? "没有可访问的账套，请检查左上角连接参数！\r\n" : sb.ToString();
            MessageBox.Show(head + "\r\n\r\n" + body + $"\r\n计算耗时：{time}，账套数：{count}", title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        // 批量设置账套参数为1
        private static void SetAllAccounts(BRIMEFEN f, string name, string id)
        {
            if (!Confirm($"确定将所有常用账套设置为【{name}】吗？", "修改确认：")) return;
            EachAccount(f, "批量设置结果", $"【{name}】设置结果：",
                db => ParamSql(db, id, name, "1") + $"\r\nselect sys_var_value as 值 from {db}.dbo.t_sys_system where sys_var_id='{id}'",
                dt => Cell(dt) == "1" ? "已设置" : "设置失败");
        }

        // 日期距今天数
        private static string DaysText(DataTable dt, string none)
        {
            if (!DateTime.TryParse(Cell(dt), out DateTime d)) return none;
            int days = (DateTime.Now.Date - d.Date).Days;
            return (days > 2 ? "" : "★") + d.ToString("yyyy-MM-dd") + "，" + days + "天前";
        }

        // 按开始日期汇总零售数据
        private static void SaleSum(BRIMEFEN f, Func<string, string> sqlOf)
        {
            string d = AskDate("请输入零售汇总的开始日期", "查询确认：");
            if (d != null) Query(f, sqlOf(d));
        }

        // 启动外部程序，失败时提示
        private static void Start(string file, string args, string what, bool admin = false)
        {
            try { Process.Start(new ProcessStartInfo(file, args) { Verb = admin ? "runas" : "" }); }
            catch { MessageBox.Show($"未找到{what}，请检查是否安装或是否有管理员权限！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        // 运行外部程序并等它结束，启动不了或返回码非0为失败
        private static bool Finish(string file, string args)
        {
            try
            {
                using (Process p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false }))
                {
                    p.WaitForExit();
                    return p.ExitCode == 0;
                }
            }
            catch { return false; }
        }

        // 确认后以管理员运行命令
        private static void Cmd(string msg, string cmd, string title = "修改确认：")
        {
            if (msg != null && !Confirm(msg, title)) return;
            Start("cmd.exe", "/c " + cmd + " & pause", "命令行程序cmd.exe", true);
        }

        // 在网页选项卡打开页面
        private static void Page(BRIMEFEN f, string url)
        {
            f.txt_URL.Text = url;
            TabPage page = (TabPage)f.btn_LoadURL.Parent;
            ((TabControl)page.Parent).SelectedTab = page; // 按钮所在页显示后 PerformClick 才生效
            f.btn_LoadURL.PerformClick();
        }

        // 长期未消费会员条件
        private static string NoSale(int n) => $"isnull(last_sale_date,create_date)<dateadd(dd,-{n},getdate())";

        // 删除指定日期之前的日志
        private static void DelBefore(BRIMEFEN f, string what, params string[] tables)
        {
            string d = AskDate($"本操作将删除指定日期之前的{what}，请输入指定日期", "删除确认：");
            if (d != null) Del(f, $"确定删除{d}之前的{what}吗？", string.Join("\r\n", tables.Select(t => $"delete from {t} where oper_date < '{d}'")));
        }

        // 输入来源库名和表名
        private static bool AskSrcTable(out string src, out string tb)
        {
            tb = null;
            src = AskCode("请输入来源数据库名，如：yta5ult_01", "导入确认：", "数据库名");
            if (src != null) tb = AskCode("请输入要导入的表名，如：t_item_info", "导入确认：", "表名");
            return tb != null;
        }

        // 会员流水插入字段
        private const string VipFlowInsert = "insert into t_vip_flow(vip_flow,vip_no,vip_dispno,branch_no,oper_date,integral,save_amt,give_amt,ret_amt,zero_amt,oper_user,vip_oper_type,oper_memo)\r\n";

        // 按会员流水重整档案
        private static void VipRecount(BRIMEFEN f, string name, string col, string expr)
        {
            Mod(f, $"确定按会员流水重新计算所有会员的{name}吗？",
                $"update a set a.{col}=isnull(b.v,0) from t_vip_info a left join (select vip_no,sum({expr}) as v from t_vip_flow group by vip_no) b on a.vip_no=b.vip_no\r\nwhere isnull(a.{col},0)<>isnull(b.v,0)");
        }

        // 长期未消费会员写清零流水后清零
        private static void VipZero(BRIMEFEN f, bool amt)
        {
            int n = AskInt("本操作将清零长期未消费会员的" + (amt ? "余额和积分" : "积分") + "，请输入未消费天数，如：365", "修改确认：", "天数");
            if (n < 0) return;
            string what = amt ? "余额积分" : "积分";
            Mod(f, $"确定将{n}天未消费会员的{what}清零吗？会写入清零流水！",
                VipFlowInsert +
                $"select newid(),vip_no,vip_dispno,branch_no,getdate(),-integral,{(amt ? "-save_amt" : "0")},0,0,{(amt ? "save_amt" : "0")},'1001','08','长期未消费{what}清零' from t_vip_info where {NoSale(n)} and (integral<>0{(amt ? " or save_amt<>0" : "")})\r\n" +
                $"update t_vip_info set integral=0{(amt ? ",save_amt=0" : "")} where {NoSale(n)}");
        }

        // 按条件重新生成数字货号
        private static void Subno(BRIMEFEN f, string msg, int len, string where)
        {
            Mod(f, msg, $"declare @m int\r\nselect @m=isnull(cast(max(item_subno) as int),0) from t_item_info where len(item_subno)={len} and item_subno not like '%[^0-9]%'\r\nand item_no not in (select item_no from t_item_info where {where})\r\n" +
                $"update a set a.item_subno=right('{new string('0', len)}'+cast(@m+b.rn as varchar(10)),{len}) from t_item_info a join (select item_no,row_number() over(order by item_no) as rn from t_item_info where {where}) b on a.item_no=b.item_no");
        }

        // 生成2开头的13位店内码
        private static void Ean13(BRIMEFEN f, string msg, string where)
        {
            string sum = string.Join("+", Enumerable.Range(1, 12).Select(i => $"substring(c,{i},1)*{(i % 2 == 0 ? 3 : 1)}"));
            Mod(f, msg, "declare @m bigint\r\nselect @m=isnull(cast(substring(max(item_barcode),2,11) as bigint),0) from t_item_info where len(item_barcode)=13 and item_barcode like '2%' and item_barcode not like '%[^0-9]%'\r\n" +
                $"select item_no,'2'+right('00000000000'+cast(@m+row_number() over(order by item_no) as varchar(11)),11) as c into #ean from t_item_info where {where}\r\n" +
                $"update a set a.item_barcode=b.c+cast((10-({sum})%10)%10 as varchar(1)) from t_item_info a join #ean b on a.item_no=b.item_no\r\ndrop table #ean");
        }

        // 补生成多单位基本单位
        private const string BaseUnitSql = "insert into t_item_unit(item_no,unit_no,unit_qty,item_barcode,sale_price,in_price,default_flag)\r\nselect item_no,item_unit_no,1,item_barcode,item_sale_price,item_in_price,'1' from t_item_info a where not exists(select 1 from t_item_unit b where b.item_no=a.item_no and b.unit_qty=1)";

        // 按合计库存停用商品
        private static void StopByStock(BRIMEFEN f, string name, string cond) => Mod(f, $"确定停用所有{name}的商品吗？", $"update t_item_info set display_flag='0' where display_flag<>'0' and left(item_no,2)<>'PK'\r\nand isnull((select sum(stock_qty) from t_branch_stock b where b.item_no=t_item_info.item_no),0){cond}");

        // 由进销存重算库存
        private static string StockSql(string src, string dst, string keys)
        {
            string on = string.Join(" and ", keys.Split(',').Select(k => $"a.{k}=b.{k}")), tmp = "#" + dst;
            return $"select {keys},sum(isnull(in_qty,0)-isnull(out_qty,0)) as qty into {tmp} from {src} group by {keys}\r\n" +
                $"update a set a.stock_qty=isnull(b.qty,0) from {dst} a left join {tmp} b on {on}\r\n" +
                $"insert into {dst}({keys},stock_qty) select {keys},qty from {tmp} b where not exists(select 1 from {dst} a where {on})\r\ndrop table {tmp}";
        }

        // 查询常用账套的软件版本
        public static void 查询50账套版本(BRIMEFEN f)
        {
            EachAccount(f, "帐套版本查询", "常用帐套软件版本：",
                db => $"select top 1 sys_var_value as 版本 from {db}.dbo.t_sys_system where sys_var_id='sys_version'",
                dt => Cell(dt, "未知版本"));
        }

        // 查询常用账套最后登录后台的日期
        public static void 查询50账套登录(BRIMEFEN f)
        {
            EachAccount(f, "帐套登录状态查询", "★：2天内登录过\r\n常用帐套最后登录后台情况：",
                db => $"select max(oper_date) as 最后登录 from {db}.dbo.t_sys_log where module_name = '登录系统'",
                dt => DaysText(dt, "无登录记录"));
        }

        // 查询常用账套的开帐日期
        public static void 查询50账套开帐(BRIMEFEN f)
        {
            EachAccount(f, "帐套开帐查询", "常用帐套开帐日期：",
                db => $"select coalesce(max(case when sys_var_id='sys_start_date' then sys_var_value end),'未开帐') as 开帐日期 from {db}.dbo.t_sys_system",
                dt => Cell(dt, "未开帐"));
        }

        // 查询常用账套当前的SQL连接数
        public static void 查询50账套连接(BRIMEFEN f)
        {
            EachAccount(f, "帐套连接数查询", "常用帐套当前SQL连接数：",
                db => $"select count(a.spid) as 连接数 from {db}.sys.database_files b left join master.dbo.sysprocesses a on a.dbid=db_id('{db}') where b.file_id=1",
                dt => Cell(dt, "0") + " 个连接");
        }

        // 查询指定表的字段结构及中文说明
        public static void 表结构(BRIMEFEN f)
        {
            string tb = AskCode("请输入要查看结构的表名，如：t_item_info", "查询确认：", "表名");
            if (tb == null) return;
            Query(f, $"select c.colid as 序号,c.name as 字段,t.name as 类型,c.length as 长度,c.isnullable as 可空,isnull(d.field_desc,'') as 说明\r\nfrom syscolumns c join systypes t on c.xusertype=t.xusertype left join t_sys_field d on d.table_name='{tb}' and d.field_name=c.name\r\nwhere c.id=object_id('{tb}') order by c.colid");
        }

        // 按字段名查找所在的表
        public static void 列结构(BRIMEFEN f)
        {
            string col = AskCode("请输入要查找的字段名（模糊匹配），如：item_no", "查询确认：", "字段名");
            if (col == null) return;
            Query(f, $"select o.name as 表名,c.name as 字段,t.name as 类型,c.length as 长度\r\nfrom syscolumns c join sysobjects o on c.id=o.id and o.xtype='U' join systypes t on c.xusertype=t.xusertype\r\nwhere c.name like '%{col}%' order by o.name,c.colid");
        }

        // 查询当前账套的系统参数
        public static void 查询账套相关信息(BRIMEFEN f) => Query(f, "select db_name() as 账套,sys_var_id as 编号,sys_var_name as 名称,sys_var_value as 值 from t_sys_system order by sys_var_id");

        // 按收款人员汇总零售
        public static void 零售收款人员汇总(BRIMEFEN f) => SaleSum(f, d => $"select user_id as 人员,count(*) as 笔数,sum(pos_total_amt) as 金额 from view_pos_sale_master\r\nwhere oper_date>='{d}' group by user_id order by 金额 desc");

        // 按收款机号汇总零售
        public static void 零售收款机号汇总(BRIMEFEN f) => SaleSum(f, d => $"select branch_no as 机构,jh as 机号,count(*) as 笔数,sum(pos_total_amt) as 金额 from view_pos_sale_master\r\nwhere oper_date>='{d}' group by branch_no,jh order by branch_no,jh");

        // 按支付方式汇总零售
        public static void 零售支付方式汇总(BRIMEFEN f) => SaleSum(f, d => $"select b.pay_way as 支付方式,count(distinct b.sheet_no) as 笔数,sum(b.pay_amount) as 金额\r\nfrom view_pos_sale_payment b join view_pos_sale_master a on a.sheet_no=b.sheet_no\r\nwhere a.oper_date>='{d}' group by b.pay_way order by 金额 desc");

        // 查询前台机号及最后销售时间
        public static void 查询机号(BRIMEFEN f)
        {
            if (Prod(f) == "i7") Query(f, "select jh as 机号,computer_name as 电脑,lock_flag as 锁定 from t_cy_pos_jh order by jh");
            else Query(f, "select a.jh as 机号,a.branch_no as 机构,a.computer_name as 电脑,b.最后销售 from t_pos_jh_info a\r\nleft join (select jh,max(oper_date) as 最后销售 from view_pos_sale_master group by jh) b on a.jh=b.jh order by a.jh");
        }

        // 查询连锁传输包记录
        public static void 查询连锁传输日志(BRIMEFEN f) => Query(f, "select top 200 a.pack_no as 包号,a.table_name as 表名,a.update_to as 传输至,b.oper_date as 打包时间\r\nfrom t_trans_pack_detail a left join t_trans_pack_master b on a.pack_no=b.pack_no order by a.update_to desc");

        // 当前库所有表按占用空间从大到小排序
        public static void 数据库表按大小排序(BRIMEFEN f) => Query(f, "select object_name(object_id) as 表名,sum(case when index_id<2 then row_count else 0 end) as 行数,convert(decimal(15,2),sum(reserved_page_count)*8/1024.0) as MB\r\nfrom sys.dm_db_partition_stats where objectproperty(object_id,'IsUserTable')=1 group by object_id order by MB desc");

        // 查询当前库的文件位置和大小
        public static void 查询该库位置大小(BRIMEFEN f) => Query(f, "select db_name() as 库名称,name as 逻辑名,type_desc as 类型,physical_name as 路径,size*8/1024 as MB from sys.database_files");

        // 会员档案储值积分与流水合计对比
        public static void 会员储值积分查询(BRIMEFEN f) => Query(f, "select a.vip_no as 内码,a.vip_dispno as 卡号,a.vip_name as 姓名,a.save_amt as 档案储值,isnull(b.amt,0) as 流水储值,a.integral as 档案积分,isnull(b.jf,0) as 流水积分\r\nfrom t_vip_info a left join (select vip_no,sum(save_amt+give_amt) as amt,sum(integral) as jf from t_vip_flow group by vip_no) b on a.vip_no=b.vip_no order by a.save_amt desc");

        // 按日期、机构汇总会员充值
        public static void 会员充值报表汇总(BRIMEFEN f) => Query(f, "select convert(varchar(10),oper_date,120) as 日期,branch_no as 机构,count(*) as 笔数,sum(save_amt) as 充值,sum(give_amt) as 赠送\r\nfrom t_vip_flow where save_amt>0 group by convert(varchar(10),oper_date,120),branch_no order by 日期 desc");

        // 查询会员储值、积分总额
        public static void 查询会员储值总额(BRIMEFEN f) => Query(f, "select count(*) as 会员数,sum(case when save_amt<>0 then 1 else 0 end) as 有余额会员,sum(save_amt) as 储值总额,sum(integral) as 积分总额 from t_vip_info");

        // 按卡号查询会员流水
        public static void 查询会员相关流水(BRIMEFEN f)
        {
            string no = AskText("请输入会员卡号", "查询确认：", "会员卡号");
            if (no == null) return;
            Query(f, $"select oper_date as 时间,vip_dispno as 卡号,branch_no as 机构,integral as 积分,save_amt as 储值,give_amt as 赠送,vip_oper_type as 类型,oper_memo as 备注\r\nfrom t_vip_flow where vip_dispno='{no}' order by oper_date desc");
        }

        // 查询日结和升级日志
        public static void 查询商户日结升级(BRIMEFEN f) => Query(f, "select top 100 oper_date as 时间,computer_name as 电脑,module_name as 类型,cast(description as varchar(200)) as 事件 from t_sys_log\r\nwhere description like N'%日结%' or description like N'%升级%' order by oper_date desc");

        // 查询单据类型的显示名称
        public static void 查询单据显示名称(BRIMEFEN f) => Query(f, "select sheet_type as 类型,sheet_name as 名称,display_name as 显示名称 from t_sys_sheet_name order by sheet_type");

        // 查询手机号格式错误的会员
        public static void 查询错误手机会员(BRIMEFEN f) => Query(f, "select vip_no as 内码,vip_dispno as 卡号,vip_name as 姓名,vip_mobile as 手机 from t_vip_info\r\nwhere isnull(vip_mobile,'')<>'' and (len(vip_mobile)<>11 or vip_mobile like '%[^0-9]%' or left(vip_mobile,1)<>'1')");

        // 查询IC卡读写密码参数
        public static void 查询IC卡读写密码(BRIMEFEN f) => Query(f, "select sys_var_id as 编号,sys_var_name as 名称,sys_var_value as 值 from t_sys_system where sys_var_id like 'ic[_]%' or sys_var_name like N'%IC卡%'");

        // 查询重复的商品条码
        public static void 查询重复商品条码(BRIMEFEN f) => Query(f, "select item_barcode as 条码,item_no as 内码,item_subno as 货号,item_name as 名称,display_flag as 状态 from t_item_info\r\nwhere item_barcode in (select item_barcode from t_item_info where isnull(item_barcode,'')<>'' group by item_barcode having count(*)>1) order by item_barcode");

        // 对比日志时间与服务器时间及注册参数
        public static void 查询注册过期原因(BRIMEFEN f) => Query(f, "select N'服务器当前时间' as 项目,convert(varchar(20),getdate(),120) as 值\r\nunion all select N'后台日志最大时间',convert(varchar(20),max(oper_date),120) from t_sys_log\r\nunion all select N'前台日志最大时间',convert(varchar(20),max(oper_date),120) from t_pos_log\r\nunion all select sys_var_name,sys_var_value from t_sys_system where sys_var_id like 'reg[_]%'");

        // 查询手机短信发送日志
        public static void 查询手机短信日志(BRIMEFEN f) => Query(f, "select top 200 * from t_sys_sms order by oper_date desc");

        // 查询分店机构档案
        public static void 查询分店机构档案(BRIMEFEN f) => Query(f, "select branch_no as 编号,branch_name as 名称,branch_tel as 电话,branch_address as 地址,trans_flag as 传输标志,check_code as 验证码 from t_branch_info order by branch_no");

        // 删除指定日期之前的前台收银日志
        public static void 删除前台收银日志(BRIMEFEN f) => DelBefore(f, "前台收银日志", "t_pos_log");

        // 删除指定日期之前的后台操作日志
        public static void 删除后台操作日志(BRIMEFEN f) => DelBefore(f, "后台操作日志", "t_sys_log", "t_sys_log_bak");

        // 删除微信、支付宝等移动支付账号设置
        public static void 删除移动支付账号(BRIMEFEN f) => Del(f, "确定删除微信、支付宝等移动支付账号吗？", "delete from t_pos_pay_account");

        // 删除未审核的采购入库单
        public static void 删除未审入库单据(BRIMEFEN f) => Del(f, "确定删除所有未审核的采购入库单吗？", "delete from t_im_sheet_detail where sheet_no in (select sheet_no from t_im_sheet_master where trans_no='PI' and approve_flag='0')\r\ndelete from t_im_sheet_master where trans_no='PI' and approve_flag='0'");

        // 删除界面显示设置，恢复默认列显示
        public static void 删除显示设置重置(BRIMEFEN f) => Del(f, "确定删除所有表格显示设置，恢复默认吗？", "delete from t_sys_grid_set");

        // 删除当前账套的SQL代理备份、日结作业
        public static void 删除备份日结作业(BRIMEFEN f) => Del(f, "确定删除当前账套的自动备份、自动日结作业吗？", "declare @s nvarchar(max)\r\nset @s=''\r\nselect @s=@s+'exec msdb.dbo.sp_delete_job @job_id='+char(39)+cast(job_id as varchar(36))+char(39)+';' from msdb.dbo.sysjobs\r\nwhere name like '%'+db_name()+'%' and (name like N'%备份%' or name like N'%日结%' or name like '%backup%')\r\nexec(@s)");

        // 删除系统注册信息，需重新注册
        public static void 删除系统注册信息(BRIMEFEN f) => Del(f, "确定删除系统注册信息吗？需重新注册！", "delete from t_sys_system where sys_var_id like 'reg[_]%'");

        // 删除主从不对应的错误销售流水
        public static void 删除错误销售流水(BRIMEFEN f) => Del(f, "确定删除主单、明细不对应的销售流水吗？", "delete from t_pos_sale_master where sheet_no not in (select sheet_no from t_pos_sale_detail)\r\ndelete from t_pos_sale_detail where sheet_no not in (select sheet_no from t_pos_sale_master)\r\ndelete from t_pos_sale_payment where sheet_no not in (select sheet_no from t_pos_sale_master)");

        // 删除系统所有前台机号
        public static void 删除系统所有机号(BRIMEFEN f) => Del(f, "确定删除系统所有前台机号吗？", Prod(f) == "i7" ? "delete from t_cy_pos_jh" : "delete from t_pos_jh_info");

        // 删除指定盘点批号的明细
        public static void 删除盘点批号明细(BRIMEFEN f)
        {
            string no = AskCode("请输入要删除明细的盘点批号", "删除确认：", "盘点批号");
            if (no != null) Del(f, $"确定删除盘点批号{no}的盘点明细吗？", $"delete from t_pd_check_detail where check_no='{no}'\r\ndelete from t_pd_check_init where check_no='{no}'");
        }

        // 删除未交班的当班记录
        public static void 删除未交班当班记录(BRIMEFEN f) => Del(f, "确定删除所有未交班的当班记录吗？", "delete from t_pos_deal_master where end_date is null");

        // 删除所有未日结的前台销售流水
        public static void 删除未日结销售流水(BRIMEFEN f) => Del(f, "请先备份！确定删除所有前台未日结的销售流水吗？删除后无法恢复！", "delete from t_pos_sale_payment\r\ndelete from t_pos_sale_detail\r\ndelete from t_pos_sale_master");

        // 删除前台所有挂单
        public static void 删除前台所有挂单(BRIMEFEN f) => Del(f, "确定删除前台所有挂单吗？", "delete from t_pos_hang_detail\r\ndelete from t_pos_hang_master");

        // 删除结束日期在1个月前的促销单
        public static void 删除1月前过期促销单(BRIMEFEN f) => Del(f, "确定删除结束日期在1个月前的特价、赠送促销单吗？", "declare @d datetime\r\nset @d=dateadd(mm,-1,getdate())\r\ndelete t_pos_sp_master where end_date < @d\r\ndelete t_pos_sp_detail where sheet_no not in (select sheet_no from t_pos_sp_master)\r\ndelete t_pos_give_master where end_date < @d\r\ndelete t_pos_give_detail where sheet_no not in (select sheet_no from t_pos_give_master)\r\ndelete t_pos_give_item where sheet_no not in (select sheet_no from t_pos_give_master)");

        // 删除指定表的传输记录
        public static void 删除某表的传输日志(BRIMEFEN f)
        {
            string tb = AskCode("请输入要删除传输记录的表名，如：t_item_info", "删除确认：", "表名");
            if (tb != null) Del(f, $"确定删除表{tb}的传输记录吗？", $"delete from t_trans_pack_detail where table_name='{tb}'\r\ndelete from t_trans_pack_master where pack_no not in (select pack_no from t_trans_pack_detail)");
        }

        // 删除无档案的会员流水及遗留临时表
        public static void 删除错误会员流水表(BRIMEFEN f) => Del(f, "确定删除无档案的会员流水及结转临时表吗？", "delete from t_vip_flow where vip_no not in (select vip_no from t_vip_info)\r\nif object_id('t_vip_flow_back') > 0 drop table t_vip_flow_back");

        // 清空多单位表后按档案重新产生基本单位
        public static void 删除重新产生多单位(BRIMEFEN f)
        {
            if (Only(f, "a5", "a8")) Del(f, "确定清空所有多单位后按档案重新产生吗？", "delete from t_item_unit\r\n" + BaseUnitSql);
        }

        // 只删基本单位后重新产生
        public static void 删基本单位重生多单位(BRIMEFEN f)
        {
            if (Only(f, "a5", "a8")) Del(f, "确定删除基本单位后按档案重新产生吗？包装单位保留！", "delete from t_item_unit where unit_qty=1\r\n" + BaseUnitSql);
        }

        // 删除多单位表中的错误数据
        public static void 删除错误多单位表数据(BRIMEFEN f) => Del(f, "确定删除无档案、换算数量错误的多单位吗？", "delete from t_item_unit where item_no not in (select item_no from t_item_info) or isnull(unit_qty,0)<=0 or isnull(unit_no,'')=''");

        // 删除未发行的会员
        public static void 删除未发行的会员(BRIMEFEN f) => Del(f, "确定删除所有未发行的会员卡吗？", "delete from t_vip_info where issue_flag='0'");

        // 删除指定天数未消费且无余额积分的会员
        public static void 删除长期未消费会员(BRIMEFEN f)
        {
            int n = AskInt("请输入未消费天数，如：365", "删除确认：", "天数");
            if (n > 0) Del(f, $"确定删除{n}天未消费且无余额、无积分的会员吗？", $"delete from t_vip_info where {NoSale(n)} and save_amt=0 and integral=0\r\ndelete from t_vip_flow where vip_no not in (select vip_no from t_vip_info) and oper_date<dateadd(dd,-{n},getdate())");
        }

        // 删除当前库的数据库复制(发布订阅)对象
        public static void 删除数据库复制对象(BRIMEFEN f) => Del(f, "确定删除当前库的所有复制(发布、订阅)对象吗？", "declare @db sysname\r\nset @db=db_name()\r\nexec sp_removedbreplication @db");

        // I7餐饮：删除指定日期之前的厨打日志
        public static void I7删除厨打日志(BRIMEFEN f)
        {
            if (Only(f, "i7")) DelBefore(f, "厨打日志", "t_cy_print_log");
        }

        // I7餐饮：删除指定日期之前的收银日志
        public static void I7删除收银日志(BRIMEFEN f)
        {
            if (Only(f, "i7")) DelBefore(f, "收银日志", "t_cy_pos_log");
        }

        // 修改管理员1001的登录密码
        public static void 管理账号密码修改(BRIMEFEN f)
        {
            string pwd = AskText("请输入管理账号1001的新密码（1-20位，不含空格）", "修改确认：", "密码", @"^\S{1,20}$");
            if (pwd != null) Mod(f, "确定修改管理账号1001的密码吗？", $"update t_sys_operator set oper_pwd='{pwd}' where oper_id='1001'");
        }

        // 清空管理员1001的登录密码
        public static void 清除账套管理密码(BRIMEFEN f) => Mod(f, "确定清除管理账号1001的密码吗？", "update t_sys_operator set oper_pwd='' where oper_id='1001'");

        // 设置软件常用参数
        public static void 设置软件常用参数(BRIMEFEN f)
        {
            var ps = new[] { "pos_neg_stock|前台允许负库存销售|1", "pos_auto_print|前台自动打印小票|1", "sheet_auto_approve|单据保存后自动审核|0", "pos_vip_integral|前台会员消费积分|1" };
            Mod(f, "确定设置前台负库存销售、自动打印小票、会员积分等常用参数吗？", string.Join("\r\n", ps.Select(p => p.Split('|')).Select(p => ParamSql("", p[0], p[1], p[2]))));
        }

        // 转换账套版本
        public static void 软件转换账套版本(BRIMEFEN f)
        {
            string ver = AskText("请输入要转换的账套版本：ult(旗舰版)、pro(专业版)、std(标准版)", "修改确认：", "版本（只能是ult、pro、std）", "^(?i)(ult|pro|std)$");
            if (ver != null) Mod(f, $"确定将当前账套转换为{ver}版本吗？", ParamSql("", "sys_edition", "账套版本", ver.ToLower()));
        }

        // 清空版本号和升级记录，下次登录重新升级
        public static void 重升级且重写更新(BRIMEFEN f) => Mod(f, "确定清空版本号和升级记录，重新升级吗？", "update t_sys_system set sys_var_value='' where sys_var_id='sys_version'\r\ndelete from t_sys_update_log");

        // 非6位数字货号的商品重新生成6位货号
        public static void 生成商品货号6位(BRIMEFEN f) => Subno(f, "确定给货号为空或不是6位数字的商品重新生成6位货号吗？", 6, "isnull(item_subno,'')='' or len(item_subno)<>6 or item_subno like '%[^0-9]%'");

        // 称重商品重新生成5位货号
        public static void 生成称重商品货号(BRIMEFEN f) => Subno(f, "确定给称重商品重新生成5位货号吗？", 5, "weigh_flag='1'");

        // 货号大于6位的商品重新生成6位货号
        public static void 货号大于6位商品生成货号(BRIMEFEN f) => Subno(f, "确定给货号大于6位的商品重新生成6位货号吗？", 6, "len(item_subno)>6");

        // 无条码商品生成13位店内码
        public static void 商品档案生成13码(BRIMEFEN f) => Ean13(f, "确定给没有条码的商品生成13位店内码吗？", "isnull(item_barcode,'')=''");

        // 条码不是13位数字的商品生成13位店内码
        public static void 非13码生成13码(BRIMEFEN f) => Ean13(f, "确定将条码不是13位数字的商品改为13位店内码吗？", "len(item_barcode)<>13 or item_barcode like '%[^0-9]%'");

        // 条码大于13位的商品生成13位店内码
        public static void 大于13码生成13码(BRIMEFEN f) => Ean13(f, "确定将条码大于13位的商品改为13位店内码吗？", "len(item_barcode)>13");

        // 不足8位的数字内码补0为8位
        public static void 生成商品内码8位(BRIMEFEN f)
        {
            var tbs = new[] { "t_item_info", "t_item_unit", "t_item_barcode", "t_branch_stock", "t_jxc_daysum" };
            Mod(f, "请先备份！确定将不足8位的数字商品内码补0为8位吗？", "set xact_abort on\r\nbegin tran\r\n" + string.Join("\r\n", tbs.Select(t => $"update {t} set item_no=right('00000000'+item_no,8) where len(item_no)<8 and item_no not like '%[^0-9]%'")) + "\r\ncommit tran");
        }

        // 重算指定日期起进销存的销售毛利
        public static void 重整毛利(BRIMEFEN f)
        {
            string d = AskDate("本操作将重算指定日期起的销售毛利，请输入开始日期", "修改确认：");
            if (d != null) Mod(f, $"确定重算{d}起的销售毛利吗？", $"update t_jxc_daysum set sale_profit=isnull(sale_amt,0)-isnull(sale_cost,0) where oper_date >= '{d}'");
        }

        // 按进销存汇总重算库存
        public static void 重整库存(BRIMEFEN f)
        {
            string t = Prod(f), sql;
            if (t == "a5" || t == "a8") sql = StockSql("t_jxc_daysum", "t_branch_stock", "branch_no,item_no");
            else if (t == "a6") sql = StockSql("t_jxc_daysum", "t_branch_stock", "branch_no,item_no") + "\r\n" + StockSql("t_jxc_daysum_child", "t_branch_stock_child", "branch_no,item_no,color_no,size_no");
            else if (t == "t6") sql = StockSql("t_jxc_flow", "t_branch_stock", "branch_no,item_no,batch_no");
            else { Only(f, "a5", "a6", "a8", "t6"); return; }
            Mod(f, "请先备份！确定按进销存数据重算所有仓库的库存吗？", sql);
        }

        // 按会员流水重算积分
        public static void 重整积分(BRIMEFEN f) => VipRecount(f, "积分", "integral", "integral");

        // 按会员流水重算储值余额
        public static void 重整储值(BRIMEFEN f) => VipRecount(f, "储值余额", "save_amt", "save_amt+give_amt");

        // 分店不下载会员相关表
        public static void 分店不下载会员业务(BRIMEFEN f) => Mod(f, "确定设置分店不下载会员业务吗？", "update t_trans_table set down_flag='0' where table_name like 't[_]vip[_]%'");

        // 清库后把清库日期改为今天，避免提示过期
        public static void 数据清库不过期延期处理(BRIMEFEN f) => Mod(f, "确定将清库日期更新为今天，延期处理吗？", ParamSql("", "sys_clear_date", "清库日期", DateTime.Now.ToString("yyyy-MM-dd")));

        // 重建所有表索引并更新统计信息
        public static void 重建SQL2008索引(BRIMEFEN f) => Mod(f, "确定重建当前库所有表的索引吗？请在无人使用时执行！", "exec sp_msforeachtable 'alter index all on ? rebuild'\r\nexec sp_updatestats");

        // 设置加密狗服务端口
        public static void 自定义加密狗端口(BRIMEFEN f)
        {
            int port = AskInt("请输入加密狗服务端口（1-65535）", "修改确认：", "端口", 65535);
            if (port > 0) Mod(f, $"确定将加密狗端口改为{port}吗？", ParamSql("", "dog_port", "加密狗端口", port.ToString()));
        }

        // 断开当前库的其它所有连接
        public static void 强制关闭SQL连接(BRIMEFEN f) => Mod(f, "确定强制断开当前库的其它所有连接吗？", "declare @sql varchar(max)\r\nset @sql=''\r\nselect @sql=@sql+'kill '+cast(spid as varchar(10))+';' from master.dbo.sysprocesses where dbid=db_id() and spid<>@@spid\r\nexec(@sql)");

        // 收缩日志，并把数据文件收缩到指定大小
        public static void 收缩数据库到指定(BRIMEFEN f)
        {
            int mb = AskInt("请输入数据文件收缩后的目标大小(MB)，如：500", "修改确认：", "大小");
            if (mb > 0) Mod(f, $"确定收缩日志并把数据文件收缩到{mb}MB吗？", $"checkpoint\r\ndbcc shrinkfile(2,1)\r\ndbcc shrinkfile(1,{mb})");
        }

        // 未交班的当班记录全部交班
        public static void 前台未交班全部交班(BRIMEFEN f) => Mod(f, "确定将所有未交班的当班记录设为已交班吗？", "update t_pos_deal_master set end_date=getdate() where end_date is null");

        // 前台快捷键恢复默认
        public static void 恢复前台默认快捷键(BRIMEFEN f) => Mod(f, "确定将前台所有快捷键恢复为默认值吗？", "update t_pos_hotkey set key_value=default_value where isnull(key_value,'')<>isnull(default_value,'')");

        // 5位数字货号的商品改为称重商品
        public static void 货号5位商品改称重(BRIMEFEN f) => Mod(f, "确定将货号为5位数字的商品改为称重商品吗？", "update t_item_info set weigh_flag='1' where len(item_subno)=5 and item_subno not like '%[^0-9]%' and isnull(weigh_flag,'0')<>'1'");

        // 所有客户批发取价为最后价优先
        public static void 所有客户最后价优先(BRIMEFEN f) => Mod(f, "确定设置所有客户批发取价为最后价优先吗？", "update t_cust_info set price_priority='1'");

        // 负库存销售时零成本的按档案进价调整
        public static void 负库销售零成本调整(BRIMEFEN f) => Mod(f, "确定按档案进价调整零成本的销售成本吗？", "update a set a.cost_price=b.item_in_price from t_pos_sale_detail a join t_item_info b on a.item_no=b.item_no where isnull(a.cost_price,0)=0 and b.item_in_price>0\r\nupdate a set a.sale_cost=a.sale_qty*b.item_in_price from t_jxc_daysum a join t_item_info b on a.item_no=b.item_no where isnull(a.sale_cost,0)=0 and a.sale_qty<>0 and b.item_in_price>0");

        // 商品档案进价更新到期初库存
        public static void 档案进价更新到期初(BRIMEFEN f) => Mod(f, "确定用商品档案进价更新期初库存的单价和金额吗？", "update a set a.init_price=b.item_in_price,a.init_amt=a.init_qty*b.item_in_price from t_stock_init a join t_item_info b on a.item_no=b.item_no");

        // 类别为空或不存在的商品归到指定类别
        public static void 更新商品分类中空值(BRIMEFEN f)
        {
            string cls = AskCode("请输入类别为空的商品要归入的类别编码", "修改确认：", "类别编码");
            if (cls != null) Mod(f, $"确定将类别为空或不存在的商品归到类别{cls}吗？", $"update t_item_info set item_class='{cls}' where isnull(item_class,'')='' or item_class not in (select item_clsno from t_item_cls)");
        }

        // 停用合计库存小于等于0的商品
        public static void 停用零负库存商品(BRIMEFEN f) => StopByStock(f, "零库存、负库存", "<=0");

        // 停用合计库存等于0的商品
        public static void 停用零库存商品(BRIMEFEN f) => StopByStock(f, "零库存", "=0");

        // 按类别修改商品积分方式
        public static void 修改商品积分方式(BRIMEFEN f)
        {
            string cls = AskCode("请输入要修改积分方式的商品类别编码（含下级类别）", "修改确认：", "类别编码");
            if (cls == null) return;
            int v = Choose($"类别{cls}商品：选【是】参与会员积分，选【否】不积分！");
            if (v >= 0) Mod(f, $"确定将类别{cls}商品改为{(v == 1 ? "参与积分" : "不积分")}吗？", $"update t_item_info set integral_type='{v}' where item_class like '{cls}%'");
        }

        // 所有商品允许分享提成
        public static void 商品允许分享提成(BRIMEFEN f) => Mod(f, "确定设置所有商品允许分享提成吗？", "update t_item_info set share_flag='1' where isnull(share_flag,'0')<>'1'");

        // 清空停用商品的产地
        public static void 停用商品清空产地(BRIMEFEN f) => Mod(f, "确定清空所有停用商品的产地吗？", "update t_item_info set item_area='' where display_flag='0'");

        // 清除商品条码两端空格
        public static void 清除商品条码端空格(BRIMEFEN f) => Mod(f, "确定清除商品条码及多条码两端的空格吗？", "update t_item_info set item_barcode=ltrim(rtrim(item_barcode)) where item_barcode like ' %' or item_barcode like '% '\r\nupdate t_item_barcode set item_barcode=ltrim(rtrim(item_barcode)) where item_barcode like ' %' or item_barcode like '% '");

        // 取消所有商品的前台打标签
        public static void 商品不勾前台打标签(BRIMEFEN f) => Mod(f, "确定取消所有商品的【前台打标签】吗？", "update t_item_info set pos_label_flag='0' where pos_label_flag<>'0'");

        // 不删多单位，补生成基本单位
        public static void 不删重产生A5多单位(BRIMEFEN f)
        {
            if (Only(f, "a5")) Mod(f, "确定给缺基本单位的商品补生成多单位吗？", BaseUnitSql);
        }

        // 每个商品的第二个多单位设为默认单位
        public static void 第二多单位为默认值(BRIMEFEN f) => Mod(f, "确定将每个商品的第二个多单位设为默认单位吗？", "update a set a.default_flag=case when b.rn=2 then '1' else '0' end from t_item_unit a\r\njoin (select item_no,unit_no,row_number() over(partition by item_no order by unit_qty) as rn from t_item_unit) b on a.item_no=b.item_no and a.unit_no=b.unit_no\r\nwhere a.item_no in (select item_no from t_item_unit group by item_no having count(*)>1)");

        // 清除商品单位及多单位的空格
        public static void 清除商品单位空格(BRIMEFEN f) => Mod(f, "确定清除商品单位及多单位中的空格吗？", "update t_item_info set item_unit_no=replace(item_unit_no,' ','') where item_unit_no like '% %'\r\nupdate t_item_unit set unit_no=replace(unit_no,' ','') where unit_no like '% %'");

        // 清空分店机构验证码
        public static void 清除分店机构验证码(BRIMEFEN f) => Mod(f, "确定清除所有分店机构的验证码吗？", "update t_branch_info set check_code=''");

        // 按期初余额和收支流水重算现金银行余额
        public static void 改现金银行行表余额(BRIMEFEN f) => Mod(f, "确定按期初余额和收支流水重算现金银行账户余额吗？", "update a set a.curr_amt=isnull(a.init_amt,0)+isnull(b.amt,0) from t_bank_info a\r\nleft join (select bank_no,sum(isnull(in_amt,0)-isnull(out_amt,0)) as amt from t_bank_flow group by bank_no) b on a.bank_no=b.bank_no");

        // 所有会员状态改为正常
        public static void 启用所有会员为正常(BRIMEFEN f) => Mod(f, "确定将所有挂失、停用的会员改为正常吗？", "update t_vip_info set vip_status='0' where vip_status<>'0'");

        // 档案积分与流水不符的写入积分调整流水
        public static void 重生成会员积分流水(BRIMEFEN f) => Mod(f, "确定为积分与流水不符的会员生成调整流水吗？", VipFlowInsert + "select newid(),a.vip_no,a.vip_dispno,a.branch_no,getdate(),a.integral-isnull(b.jf,0),0,0,0,0,'1001','07','积分调整'\r\nfrom t_vip_info a left join (select vip_no,sum(integral) as jf from t_vip_flow group by vip_no) b on a.vip_no=b.vip_no where a.integral<>isnull(b.jf,0)");

        // 手机为空的会员用电话补手机
        public static void 会员电话更新到手机(BRIMEFEN f) => Mod(f, "确定将手机为空、电话为11位的会员电话更新到手机吗？", "update t_vip_info set vip_mobile=vip_tel where isnull(vip_mobile,'')='' and len(vip_tel)=11");

        // 清空金卡服务器地址和端口
        public static void 重置金卡服务器(BRIMEFEN f) => Mod(f, "确定重置金卡服务器地址和端口吗？", "update t_sys_system set sys_var_value='' where sys_var_id in ('gold_server','gold_port')");

        // 会员手机去空格，空值改为空串
        public static void 清除会员手机1空值(BRIMEFEN f) => Mod(f, "确定清除会员手机中的空格和空值吗？", "update t_vip_info set vip_mobile=isnull(replace(vip_mobile,' ',''),'') where vip_mobile is null or vip_mobile like '% %'");

        // 所有会员卡类改为磁卡
        public static void 会员卡类改为磁卡(BRIMEFEN f) => Mod(f, "确定将所有会员卡改为磁卡吗？", "update t_vip_info set card_type='0' where isnull(card_type,'')<>'0'");

        // 长期未消费会员余额和积分清零
        public static void 长期未消费会员余额积分清零(BRIMEFEN f) => VipZero(f, true);

        // 长期未消费会员积分清零
        public static void 长期未消费会员积分清零(BRIMEFEN f) => VipZero(f, false);

        // 零、负余额会员改为指定卡类
        public static void 零负余额会员更新指定类别(BRIMEFEN f)
        {
            string cls = AskCode("请输入零余额、负余额会员要改成的会员类别编码", "修改确认：", "会员类别");
            if (cls != null) Mod(f, $"确定将零余额、负余额会员改为类别{cls}吗？", $"update t_vip_info set vip_type='{cls}' where save_amt<=0");
        }

        // 取消密码加密并清空操作员密码
        public static void 取消操作员密码加密(BRIMEFEN f) => Mod(f, "确定取消密码加密并清空操作员密码吗？", ParamSql("", "pwd_encrypt", "操作员密码加密", "0") + "\r\nupdate t_sys_operator set oper_pwd=''");

        // 按条码生成商品图片路径
        public static void 以条码插入图片路径(BRIMEFEN f)
        {
            string dir = AskText(@"请输入以条码命名的图片所在文件夹，如：D:\商品图片\", "修改确认：", "文件夹");
            if (dir == null) return;
            if (!dir.EndsWith("\\")) dir += "\\";
            Mod(f, $"确定按条码设置商品图片路径为：{dir}条码.jpg 吗？", $"update t_item_info set item_pic='{dir}'+item_barcode+'.jpg' where isnull(item_barcode,'')<>''");
        }

        // 清空所有商品图片路径
        public static void 清空图片路径(BRIMEFEN f) => Mod(f, "确定清空所有商品的图片路径吗？", "update t_item_info set item_pic='' where isnull(item_pic,'')<>''");

        // 导入商品后补建品牌档案
        public static void 品牌导入问题(BRIMEFEN f) => Mod(f, "确定为商品中缺少的品牌补建品牌档案吗？", "insert into t_item_brand(brand_no,brand_name)\r\nselect distinct item_brand,item_brand from t_item_info where isnull(item_brand,'')<>'' and item_brand not in (select brand_no from t_item_brand)");

        // 小商通增加9种常用支付方式
        public static void 小商通增加9种支付(BRIMEFEN f)
        {
            if (!Only(f, "a5")) return;
            var pays = new[] { "微信", "支付宝", "银联", "云闪付", "美团", "饿了么", "抖音", "京东", "数字人民币" };
            Mod(f, "确定增加9种支付方式吗？包括：" + string.Join("、", pays), string.Join("\r\n", pays.Select((p, i) => $"if not exists(select 1 from t_pos_payment_info where pay_name=N'{p}') insert into t_pos_payment_info(pay_way,pay_name,display_flag) values('P{i + 1}',N'{p}','1')")));
        }

        // 停止或恢复软件使用
        public static void 停止或恢复软件使用(BRIMEFEN f)
        {
            int v = Choose("选【是】停止软件使用！选【否】恢复软件使用！");
            if (v >= 0) Mod(f, $"确定{(v == 1 ? "停止" : "恢复")}当前账套的软件使用吗？", ParamSql("", "sys_stop_use", "停止软件使用", v.ToString()));
        }

        // 重置指定分店的传输标志，重新传输
        public static void 更新分店传输标志值(BRIMEFEN f)
        {
            string br = AskCode("请输入要重新传输的分店编号", "修改确认：", "分店编号");
            if (br != null) Mod(f, $"确定重置分店{br}的传输标志吗？", $"update t_branch_info set trans_flag='1',last_trans_date=null where branch_no='{br}'");
        }

        // A6服装：主码改为等于货号
        public static void A6服装主码等于货号(BRIMEFEN f)
        {
            if (Only(f, "a6")) Mod(f, "确定将服装商品的主码改为等于货号吗？", "update t_item_info set main_no=item_subno where isnull(main_no,'')<>isnull(item_subno,'')");
        }

        // A6服装：主码重新编为6位数字
        public static void A6服装改主码为6位数字(BRIMEFEN f)
        {
            if (Only(f, "a6")) Mod(f, "确定将服装主码按顺序重新编为6位数字吗？", "select main_no,right('000000'+cast(row_number() over(order by main_no) as varchar(10)),6) as new_no into #main from (select distinct main_no from t_item_info) t\r\nupdate a set a.main_no=b.new_no from t_item_info a join #main b on a.main_no=b.main_no\r\ndrop table #main");
        }

        // 商城传输报错的记录改为重新传输
        public static void 分部商城传输报错(BRIMEFEN f) => Mod(f, "确定将传输报错的分部商城记录改为重新传输吗？", "update t_trans_mall_log set trans_status='0',err_msg='' where trans_status='E'");

        // I7餐饮：解除前台机号锁定
        public static void I7餐饮解除机号锁定(BRIMEFEN f)
        {
            if (Only(f, "i7")) Mod(f, "确定解除所有前台机号锁定吗？", "update t_cy_pos_jh set lock_flag='0',computer_name='' where lock_flag='1'");
        }

        // 当前账套按日期范围逐日日结
        public static void 逐日日结(BRIMEFEN f)
        {
            string d1 = AskDate("本操作将对当前账套逐日执行日结，请输入开始日期", "日结确认：");
            if (d1 == null) return;
            string d2 = AskDate("请输入结束日期", "日结确认：");
            if (d2 == null) return;
            DateTime s = DateTime.Parse(d1), e = DateTime.Parse(d2);
            if (e < s || e > DateTime.Today || (e - s).Days > 365) { Err("您输入结束日期错误，须在开始日期和今天之间且不超过1年！执行终止！"); return; }
            if (!Confirm($"确定对账套{f.txt_Db.Text}从{d1}到{d2}逐日日结吗？", "修改确认：")) return;
            DateTime start = DateTime.Now;
            var bad = new List<string>();
            for (DateTime d = s; d <= e; d = d.AddDays(1))
            {
                string day = d.ToString("yyyy-MM-dd");
                if (!f.静音执行SQL($"exec pr_jxc_daysum '{day}'\r\nselect count(*) as 记录数 from t_jxc_daysum where oper_date='{day}'")) bad.Add(day);
            }
            int total = (e - s).Days + 1;
            MessageBox.Show($"逐日日结完成：共{total}天，成功{total - bad.Count}天" + (bad.Count > 0 ? "\r\n失败日期：" + string.Join("、", bad.Take(10)) + (bad.Count > 10 ? "等" : "") : "") + $"\r\n计算耗时：{Elapsed(f, start)}", "逐日日结", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        // 所有常用账套允许前台收银
        public static void 设置所有账套允许前台收银(BRIMEFEN f) => SetAllAccounts(f, "允许前台收银", "pos_allow_sale");

        // 所有常用账套开启自动备份
        public static void 批量设置账套自动备份(BRIMEFEN f) => SetAllAccounts(f, "自动备份", "auto_backup");

        // 所有常用账套开启自动日结
        public static void 批量设置账套自动日结(BRIMEFEN f) => SetAllAccounts(f, "自动日结", "auto_dayend");

        // 从指定账套导入系统设置
        public static void 导系统设置插入法(BRIMEFEN f)
        {
            string src = AskCode("请输入系统设置来源账套，如：yta5ult_01", "导入确认：", "账套名");
            if (src != null) Mod(f, $"确定用账套{src}的系统设置覆盖当前账套吗？", $"insert into t_sys_system select * from {src}.dbo.t_sys_system a where not exists(select 1 from t_sys_system b where b.sys_var_id=a.sys_var_id)\r\nupdate b set b.sys_var_value=a.sys_var_value from t_sys_system b join {src}.dbo.t_sys_system a on a.sys_var_id=b.sys_var_id");
        }

        // 清空表后从另一库插入
        public static void 不同数据库导表插入法(BRIMEFEN f)
        {
            if (AskSrcTable(out string src, out string tb)) Mod(f, $"确定清空当前账套的表{tb}，再从{src}导入吗？两表结构须一致！", $"delete from {tb}\r\ninsert into {tb} select * from {src}.dbo.{tb}");
        }

        // 用BCP从另一库导出成功后，清空表再导入
        public static void 不同数据库导表BCP(BRIMEFEN f)
        {
            if (!AskSrcTable(out string src, out string tb) || !Confirm($"确定清空当前账套的表{tb}，再用BCP从{src}导入吗？", "修改确认：")) return;
            string file = $"\"%TEMP%\\{tb}.dat\"", login = $"-n -S \"{f.txt_Server.Text.Trim()}\" -U sa -P \"{f.txt_Pwd.Text.Trim()}\"";
            if (!Finish("cmd.exe", $"/c bcp {src}.dbo.{tb} out {file} {login}")) { Err($"未找到BCP工具或从{src}导出表{tb}失败，请检查是否安装SQL Server客户端工具和连接参数！未清空表{tb}，执行终止！"); return; }
            if (!f.静音执行SQL($"truncate table {tb}")) { Err($"清空表{tb}失败，请检查表名和连接参数！执行终止！"); return; }
            Start("cmd.exe", $"/c bcp {f.txt_Db.Text.Trim()}.dbo.{tb} in {file} {login} & pause", "BCP工具，请检查是否安装SQL Server客户端工具");
        }

        // 数据库所有者无效时改为sa
        public static void 无效权限名称问题(BRIMEFEN f) => Mod(f, "确定将当前库所有者改为sa吗？用于还原后提示权限名称无效！", "exec sp_changedbowner 'sa'");

        // 演示计算列：毛利和毛利率
        public static void 计算列示例演示(BRIMEFEN f) => Query(f, "select item_no as 内码,item_name as 名称,item_in_price as 进价,item_sale_price as 售价,item_sale_price-item_in_price as 毛利,\r\ncase when item_sale_price=0 then 0 else convert(decimal(15,2),(item_sale_price-item_in_price)*100/item_sale_price) end as 毛利率 from t_item_info");

        // 打开软件隐藏功能说明页面
        public static void 软件隐藏功能全套(BRIMEFEN f) => Page(f, "http://www.toolsite.example/yt/hidden.html");

        // 打开SQL Server 2008管理工具
        public static void SQL2008管理工具(BRIMEFEN f) => Start(@"C:\Program Files (x86)\Microsoft SQL Server\100\Tools\Binn\VSShell\Common7\IDE\Ssms.exe", "", "SQL Server管理器");

        // 打开SQL Server 2008配置管理器
        public static void SQL2008配置管理(BRIMEFEN f) => Start("SQLServerManager10.msc", "", "SQL Server 2008配置管理器");

        // 查看Windows启动恢复模式设置
        public static void 查询WIN启动恢复模式(BRIMEFEN f) => Cmd(null, "bcdedit /enum {current}");

        // 禁止Windows异常关机后进入启动恢复模式
        public static void 禁止WIN启动恢复模式(BRIMEFEN f) => Cmd("确定禁止Windows异常关机后进入启动恢复模式吗？", "bcdedit /set {current} recoveryenabled No & bcdedit /set {current} bootstatuspolicy ignoreallfailures");

        // 关闭休眠，删除hiberfil.sys节省C盘空间
        public static void 禁用WIN休眠节省空间(BRIMEFEN f) => Cmd("确定禁用Windows休眠节省C盘空间吗？", "powercfg -h off");

        // 删除禁用策略，恢复Win10自带杀毒实时保护
        public static void 恢复win10自带杀毒(BRIMEFEN f) => Cmd("确定恢复Win10自带杀毒(Windows Defender)吗？", "reg delete \"HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows Defender\" /v DisableAntiSpyware /f & powershell -Command \"Set-MpPreference -DisableRealtimeMonitoring $false\"");

        // 重启SQL服务及代理服务
        public static void 重启SQLService(BRIMEFEN f) => Cmd("确定重启SQL数据库服务吗？", "net stop sqlserveragent & net stop mssqlserver & net start mssqlserver & net start sqlserveragent", "重启确认：");

        // 打开餐饮点菜宝对应版本页面
        public static void 餐饮点菜宝对应版本(BRIMEFEN f) => Page(f, "http://www.toolsite.example/yt/dcb_version.html");

        // 启动时间服务并与网络时间同步
        public static void 网络校准时间工具(BRIMEFEN f) => Cmd("确定与网络时间服务器同步本机时间吗？", "net start w32time & w32tm /resync /rediscover");

        // 置疑数据库紧急修复
        public static void SQL数据库置疑修复(BRIMEFEN f)
        {
            string db = f.txt_Db.Text.Trim();
            if (db == "" || db == "master") { Err("请先选择好要修复的数据库！执行终止！"); return; }
            if (!Confirm($"请先备份！确定紧急修复置疑数据库{db}吗？可能丢失部分数据！", "修改确认：")) return;
            string q = db.Replace("]", "]]");
            f.txt_Db.Text = "master";
            try
            {
                f.txt_sqlstr.Text = $"alter database [{q}] set emergency\r\nalter database [{q}] set single_user with rollback immediate\r\ndbcc checkdb('{db.Replace("'", "''")}',repair_allow_data_loss)\r\nalter database [{q}] set multi_user";
                f.TriggerExecuteSql();
            }
            finally
            {
                f.txt_Db.Text = db;
            }
        }

        // 打开赢通官方小工具合集页面
        public static void 赢通官方小工具合集(BRIMEFEN f) => Page(f, "http://www.toolsite.example/yt/tools.html");

    }
}
