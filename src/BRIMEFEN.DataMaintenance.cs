/*
 * Button handlers that build T-SQL maintenance scripts for the store databases and run them. They
 * trim inventory summaries before a date, clear logs, roll member flows into totals, disable items
 * with no sales and delete disabled or recycled items. One runs a stored history clear and one
 * detaches a fixed list of databases. Each handler confirms with the user or reads a date, picks
 * the SQL variant from the product code at characters 2–3 of txt_Db, writes the script into
 * txt_sqlstr and then calls TriggerExecuteSql. The other two handlers instead pass each statement
 * straight to 静音执行SQL or 静音执行极速SQL.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace MeldaRa
{
	public partial class BRIMEFEN : Form
	{
		/// <summary>
		/// Removes inventory day-summary rows dated before a user-given date, with SQL that depends
		/// on the product code.
		/// </summary>
		private void btn_BigData_23_Click(object sender, EventArgs e)
		{
			string dateText = Interaction.InputBox("请先备份！本操作将删除指定日期之前进销存表数据，请输入指定日期，如：2021-01-01", "删除确认：").Trim();
			DateTime parsedDate;
			// Both the length test and the parse must pass. For example, "2021-1-1" is rejected by
			// the length test even though it parses, so only ten-character dates get through.
			if (string.IsNullOrEmpty(dateText) || dateText.Length != 10 || !DateTime.TryParse(dateText, out parsedDate))
			{
				MessageBox.Show("您输入日期错误，格式为：2021-01-01！执行终止！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// Rewrites the date as yyyy-MM-dd so the value put into the SQL literal always has one
			// layout, whatever form TryParse accepted.
			dateText = parsedDate.ToString("yyyy-MM-dd");
			string dbType = string.Empty;
			// The product code is the two characters after the first two. For example,
			// "yta5ult_01" gives "a5". Shorter names leave dbType empty, which falls through to
			// the unsupported-product message.
			if (txt_Db.Text.Length >= 4)
			{
				dbType = txt_Db.Text.Substring(2, 2).ToLower();
			}
			if (dbType == "a5")
			{
				// Copies the rows to keep (oper_date on or after the date) into a scratch table,
				// truncates the original and reinserts them with triggers off, so earlier rows
				// vanish. If no rows are kept, the block is skipped and the table is left
				// untouched.
				txt_sqlstr.Text = "declare @date datetime\r\nselect @date='" + dateText + "'\r\nif object_id('t_jxc_daysum_del') > 0 drop table t_jxc_daysum_del\r\nselect * into t_jxc_daysum_del from t_jxc_daysum where oper_date >= @date\r\nif (select count(*) from t_jxc_daysum_del) > 0\r\nbegin\r\n    truncate table t_jxc_daysum\r\n    alter table t_jxc_daysum disable trigger all\r\n    insert t_jxc_daysum select * from t_jxc_daysum_del\r\n    alter table t_jxc_daysum enable trigger all\r\n    drop table t_jxc_daysum_del\r\nEnd";
			}
			else if (dbType == "a6")
			{
				// Does the same keep-and-reload on the daysum table and its child table together.
				// It acts only when both scratch tables have rows; otherwise both originals are
				// left as they are.
				txt_sqlstr.Text = "declare @date datetime\r\nselect @date='" + dateText + "'\r\nif object_id('t_jxc_daysum_del') > 0 drop table t_jxc_daysum_del\r\nif object_id('t_jxc_daysum_child_del') > 0 drop table t_jxc_daysum_child_del\r\nselect * into t_jxc_daysum_del from t_jxc_daysum where oper_date >= @date\r\nselect * into t_jxc_daysum_child_del from t_jxc_daysum_child where oper_date >= @date\r\nif (select count(*) from t_jxc_daysum_del) > 0 and (select count(*) from t_jxc_daysum_child_del) > 0\r\nbegin\r\n    truncate table t_jxc_daysum\r\n    truncate table t_jxc_daysum_child\r\n    alter table t_jxc_daysum disable trigger all\r\n    alter table t_jxc_daysum_child disable trigger all\r\n    insert t_jxc_daysum select * from t_jxc_daysum_del\r\n    insert t_jxc_daysum_child select * from t_jxc_daysum_child_del\r\n    alter table t_jxc_daysum enable trigger all\r\n    alter table t_jxc_daysum_child enable trigger all\r\n    drop table t_jxc_daysum_del\r\n    drop table t_jxc_daysum_child_del\r\nend";
			}
			else if (dbType == "t6")
			{
				// Deletes rows before the date from three inventory tables, limited to items whose
				// cost_type is 'A'.
				txt_sqlstr.Text = "delete from t_jxc_flow where item_no in (select item_no from t_item_info where cost_type='A') and oper_date<'" + dateText + "'\r\ndelete from t_jxc_daysum where item_no  in (select item_no from t_item_info where cost_type='A') and oper_date<'" + dateText + "'\r\ndelete from t_jxc_wap where item_no  in (select item_no from t_item_info where cost_type='A') and oper_date<'" + dateText + "'";
			}
			else
			{
				MessageBox.Show("仅支持A5、A6、T6产品！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			// Every branch that reaches this call has set txt_sqlstr first; the unsupported branch
			// returns before it.
			TriggerExecuteSql();
		}

		/// <summary>
		/// Clears nine kinds of log and housekeeping data older than seven days by recreating and
		/// running a stored procedure.
		/// </summary>
		private void btn_BigData_24_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("仅支持A5！确定删除最近7天(不含今天)以前日志吗？包括：收银、后台、单据、录入、促销、套卡、短信、寄存、资料日志！", "删除确认：", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
			{
				return;
			}
			// The cutoff is midnight seven days ago. If today is the 10th, rows dated before the
			// 3rd at 00:00 are removed.
			DateTime today = DateTime.Now.Date;
			DateTime deleteDate = today.AddDays(-7);
			string deleteDateText = deleteDate.ToString("yyyy-MM-dd");
			// The procedure refuses any date of today or later. It pads the flag string with zeros
			// so each Substring position exists even for short flags, and runs one delete block
			// per position set to '1'. When anything was cleared, it writes one summary row to
			// t_sys_log.
			string procSql = "Create\r\nproc pr_log_dataclear ( @delete_date datetime,@delete_flag varchar(100))\r\nas\r\nbegin\r\nset nocount on\r\ndeclare @log varchar(1000)\r\nselect @log=''\r\nif DateDiff(dd,@delete_date,GetDate())<=0\r\nbegin\r\n    raiserror('不允许删除今天的数据!',16,1)\r\n    Return\r\nend\r\nselect @delete_flag=@delete_flag+'0000000000000000000'\r\nif Substring(@delete_flag,1,1) ='1' --收银日志；\r\nbegin\r\n    delete t_pos_log where oper_date <@delete_date\r\n    select @log=@log+'[前台日志]'\r\nend\r\nif Substring(@delete_flag,2,1) ='1' --系统日志；\r\nbegin\r\n    delete t_sys_log where oper_date <@delete_date\r\n    delete t_sys_log_bak where oper_date <@delete_date\r\n    select @log=@log+'[系统日志]'\r\nend\r\nif Substring(@delete_flag,3,1) ='1' --单据日志；\r\nbegin\r\n    delete t_sys_module_log where crt_date <@delete_date\r\n    select @log=@log+'[单据日志]'\r\nend\r\nif Substring(@delete_flag,4,1) ='1' --基础资料删除日志；\r\nbegin\r\n    delete t_data_delete where oper_date <@delete_date\r\n    select @log=@log+'[资料删除日志]'\r\nend\r\nif Substring(@delete_flag,5,1) ='1' --来电，短信，消息日志；\r\nbegin\r\n    delete t_oa_tel_flow where tel_start_date <@delete_date\r\n    delete dbo.t_sys_sms where oper_date <@delete_date\r\n    delete t_sys_sms_new where oper_date <@delete_date\r\n    delete t_msg_master where oper_date <@delete_date\r\n    delete t_msg_detail where msg_no not in (select msg_no from t_msg_master)\r\n    delete t_msg_accept where msg_no not in (select msg_no from t_msg_master)\r\n    select @log=@log+'[消息短信]'\r\nend\r\nif Substring(@delete_flag,6,1) ='1' --促销；\r\nbegin\r\n    delete t_pos_sp_master where end_date <@delete_date\r\n    delete t_pos_sp_detail where sheet_no not in (select sheet_no from t_pos_sp_master)\r\n    delete t_pos_give_master where end_date <@delete_date\r\n    delete t_pos_give_detail where sheet_no not in (select sheet_no from t_pos_give_master)\r\n    delete t_pos_give_item where sheet_no not in (select sheet_no from t_pos_give_master)\r\n    delete t_pos_all_discount where end_date <@delete_date\r\n    delete t_cg_specPrice_master where end_date <@delete_date\r\n    delete t_cg_specPrice_detail where sheet_no not in (select sheet_no from t_cg_specPrice_master)\r\n    delete t_pf_give  where end_date <@delete_date\r\n    delete t_ls_give_master where end_date <@delete_date\r\n    delete t_ls_give_detail where flow_no not in (select flow_no from t_ls_give_master)\r\n    select @log=@log+'[促销单据]'\r\nend\r\nif Substring(@delete_flag,7,1) ='1' --套卡；\r\nbegin\r\n    delete  t_vip_Package where oper_date <@delete_date and sub_qty = do_qty\r\n    delete t_vip_Package_doing where doing_guid not in (select doing_guid from t_vip_Package)\r\n    select @log=@log+'[会员套卡]'\r\nend\r\nif Substring(@delete_flag,8,1) ='1' --寄存；\r\nbegin\r\n    delete t_pos_deposit_in_master where oper_date <@delete_date and\r\n           deposit_no not in ( select deposit_no from t_pos_deposit_in_detail where in_qty<>out_qty ) and /*全部取完的*/\r\n           deposit_no not in ( select b.voucher_no from t_pos_deposit_out_master a ,t_pos_deposit_out_detail b where a.deposit_no=b.deposit_no and a.oper_date > @delete_date ) /*近期没有取货记录*/\r\n    delete t_pos_deposit_in_detail where deposit_no not in (select deposit_no from t_pos_deposit_in_master)\r\n    delete t_pos_deposit_out_detail where deposit_no not in (select deposit_no from t_pos_deposit_in_master)\r\n    delete t_pos_deposit_out_master where deposit_no not in (select deposit_no from t_pos_deposit_out_detail)\r\n    select @log=@log+'[寄存取]'\r\nend\r\nif Substring(@delete_flag,9,1) ='1' --新品入录；\r\nbegin\r\n   delete t_new_item_info where create_date <@delete_date and app_sign<>'0'\r\n   delete t_new_sup_info where create_date <@delete_date and app_sign<>'0'\r\n   delete t_new_cust_info where create_date <@delete_date and app_sign<>'0'\r\n   select @log=@log+'[新品录入]'\r\nend\r\nif @log<>''\r\nbegin\r\n    select @log='清除['+convert(varchar,@delete_date,102)+']前的日志：'+@log\r\n    Insert t_sys_log(oper_date, user_id, computer_name, module_name, Description, Memo)\r\n        values(GetDate(),'1001','','帐套控制台',@log,'清除日志')\r\n    end\r\nend";
			// Drops any earlier copy first so the CREATE below can succeed on a re-run. CREATE
			// PROC has to run in a batch of its own, which is why each statement is sent
			// separately.
			txt_sqlstr.Text = "DROP PROCEDURE pr_log_dataclear";
			静音执行SQL(txt_sqlstr.Text);
			txt_sqlstr.Text = procSql;
			静音执行SQL(txt_sqlstr.Text);
			// Nine '1' characters turn on all nine sections of the procedure.
			txt_sqlstr.Text = "exec pr_log_dataclear '" + deleteDateText + " 00:00:00','111111111' ";
			TriggerExecuteSql();
		}

		/// <summary>
		/// Rolls member flow rows before a date into one summary row per member and branch.
		/// </summary>
		private void btn_BigData_25_Click(object sender, EventArgs e)
		{
			string dateText = Interaction.InputBox("请先备份！仅限于2019-01-01以后的A5(2021-07-02或以后请执行315)、A6老版本，本操作将结转A6、老版本A5会员流水，请输入指定日期，如：2021-01-01", "结转提示").Trim();
			DateTime parsedDate;
			// The same ten-character and parse check as the inventory purge.
			if (string.IsNullOrEmpty(dateText) || dateText.Length != 10 || !DateTime.TryParse(dateText, out parsedDate))
			{
				MessageBox.Show("您输入日期错误，格式为：2021-01-01！执行终止！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			dateText = parsedDate.ToString("yyyy-MM-dd");
			// Copies the old rows aside, sums integral and the amount columns per vip_no,
			// vip_dispno and branch_no, deletes the old rows and inserts the sums dated at the
			// cutoff with operation type '06'. For example, two rows of integral 10 and 5 become
			// one row of 15. Both work tables are dropped at the end.
			txt_sqlstr.Text = "declare @operdate varchar(10)\r\nset @operdate='" + dateText + "'\r\nselect * into t_vip_flow_back from t_vip_flow where oper_date < @operdate\r\nselect vip_no,vip_dispno,branch_no,sum(integral )integral,sum(save_amt)save_amt,sum(give_amt)give_amt,sum(ret_amt)ret_amt,sum(zero_amt)zero_amt\r\ninto #t_vip_sum from t_vip_flow_back  group by vip_no ,vip_dispno,branch_no\r\ndelete from t_vip_flow where oper_date < @operdate\r\ninsert into t_vip_flow(vip_flow,vip_no,vip_dispno,branch_no,oper_date,integral,save_amt,give_amt,ret_amt,zero_amt,oper_user,vip_oper_type,oper_memo)\r\nselect newid(),vip_no,vip_dispno,branch_no,@operdate,integral,save_amt,give_amt,ret_amt,zero_amt,'1001','06','会员结转' from #t_vip_sum\r\ndrop table t_vip_flow_back\r\ndrop table #t_vip_sum";
			TriggerExecuteSql();
		}

		/// <summary>
		/// Sets display_flag to '0' on items with no sales in a date range. The first dialog
		/// chooses counter sales only or counter plus wholesale; the second chooses a start date or
		/// a day count.
		/// </summary>
		private void btn_BigData_31_Click(object sender, EventArgs e)
		{
			string startDate = "";
			string endDate = "";
			string input;
			DialogResult dialogResult = MessageBox.Show("选【是】通过前台销售判断商品停用！选【否】通过前台零售+批发销售判断商品停用！", "选择确认：", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (dialogResult == DialogResult.Yes)
			{
				dialogResult = MessageBox.Show("选【是】按日期判断！选【否】按天数判断！", "通过前台销售判断，请选择日期输入方式：", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (dialogResult == DialogResult.Yes)
				{
					input = Interaction.InputBox("排除期间新建、修改商品，停用指定日期至今未发生【前台销售】的商品，请输入日期，如：2021-01-01", "更新确认：").Trim();
					if (string.IsNullOrEmpty(input))
					{
						MessageBox.Show("您没有输入数据！执行终止！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					DateTime parsedDate;
					// Unlike the purge handlers, this date mode has no length check, so any string
					// TryParse accepts is used.
					if (!DateTime.TryParse(input, out parsedDate))
					{
						MessageBox.Show("您输入日期错误，格式为：2021-01-01！执行终止！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					startDate = parsedDate.ToString("yyyy-MM-dd");
					DateTime today = DateTime.Now.Date;
					endDate = today.ToString("yyyy-MM-dd");
				}
				else if (dialogResult == DialogResult.No)
				{
					input = Interaction.InputBox("排除期间新建、修改商品，停用最近多少天未发生【前台销售】的商品，请输入天数，如：365", "更新确认：").Trim();
					if (string.IsNullOrEmpty(input))
					{
						MessageBox.Show("您没有输入数据！执行终止！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					int dayCount;
					if (!int.TryParse(input, out dayCount))
					{
						MessageBox.Show("您输入天数错误，格式为：365！执行终止！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					DateTime today = DateTime.Now.Date;
					// The range includes today, so a count of 365 starts 364 days back, and a
					// count of 1 covers today only.
					DateTime firstDay = today.AddDays(-dayCount + 1);
					startDate = firstDay.ToString("yyyy-MM-dd");
					endDate = today.ToString("yyyy-MM-dd");
				}
				string dbType = (txt_Db.Text.Length >= 4) ? txt_Db.Text.Substring(2, 2).ToLower() : "";
				if (dbType == "a5" || dbType == "a8" || dbType == "a6")
				{
					// Skips items whose item_no starts with 'PK', items already at display_flag
					// '0' or lower, items sold in the range, and items created or modified on or
					// after the start date.
					txt_sqlstr.Text = "--通过前台销售判断，排除期间新建、修改商品\r\ndeclare @oper_date_stare datetime\r\ndeclare @oper_date_end datetime\r\nset @oper_date_stare='" + startDate + "'--把开始日期改下\r\nset @oper_date_end='" + endDate + "'  --把结束日期改下\r\nupdate a set a.display_flag ='0' from t_item_info a  where a.display_flag >'0' and Left(item_no,2) <>'PK'\r\nand a.item_no not in (select a.item_no from view_pos_sale_detail a,view_pos_sale_master b where a.sheet_no=b.sheet_no and b.oper_date >= @oper_date_stare and b.oper_date <= @oper_date_end group by a.item_no)\r\nand item_no not in(select item_no from t_item_info where convert(char(10),create_date,120)>= @oper_date_stare or convert(char(10),modify_date,120)>= @oper_date_stare)";
				}
				else if (dbType == "t6")
				{
					// For T6 the created-or-modified test uses update_time, the only difference
					// from the A5/A6/A8 text.
					txt_sqlstr.Text = "--通过前台销售判断，排除期间新建、修改商品\r\ndeclare @oper_date_stare datetime\r\ndeclare @oper_date_end datetime\r\nset @oper_date_stare='" + startDate + "'--把开始日期改下\r\nset @oper_date_end='" + endDate + "'  --把结束日期改下\r\nupdate a set a.display_flag ='0' from t_item_info a  where a.display_flag >'0' and Left(item_no,2) <>'PK'\r\nand a.item_no not in (select a.item_no from view_pos_sale_detail a,view_pos_sale_master b where a.sheet_no=b.sheet_no and b.oper_date >= @oper_date_stare and b.oper_date <= @oper_date_end group by a.item_no)\r\nand item_no not in(select item_no from t_item_info where convert(char(10),update_time,120)>= @oper_date_stare)";
				}
				else
				{
					MessageBox.Show("仅支持A5、A6、A8、T6产品！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
			}
			else if (dialogResult == DialogResult.No)
			{
				dialogResult = MessageBox.Show("选【是】按日期判断！选【否】按天数判断！", "通过前台零售+批发销售判断，请选择日期输入方式：", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (dialogResult == DialogResult.Yes)
				{
					// This wholesale-included path repeats the date and day-count input of the
					// counter-only path.
					input = Interaction.InputBox("排除期间新建、修改商品，停用指定日期至今未发生【前台零售+批发销售】的商品，请输入日期，如：2021-01-01", "更新确认：").Trim();
					if (string.IsNullOrEmpty(input))
					{
						MessageBox.Show("您没有输入数据！执行终止！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					DateTime parsedDate;
					if (!DateTime.TryParse(input, out parsedDate))
					{
						MessageBox.Show("您输入日期错误，格式为：2021-01-01！执行终止！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					startDate = parsedDate.ToString("yyyy-MM-dd");
					DateTime today = DateTime.Now.Date;
					endDate = today.ToString("yyyy-MM-dd");
				}
				else if (dialogResult == DialogResult.No)
				{
					input = Interaction.InputBox("排除期间新建、修改商品，停用最近多少天未发生【前台零售+批发销售】的商品，请输入天数，如：365", "更新确认：").Trim();
					if (string.IsNullOrEmpty(input))
					{
						MessageBox.Show("您没有输入数据！执行终止！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					int dayCount;
					if (!int.TryParse(input, out dayCount))
					{
						MessageBox.Show("您输入天数错误，格式为：365！执行终止！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					DateTime today = DateTime.Now.Date;
					DateTime firstDay = today.AddDays(-dayCount + 1);
					startDate = firstDay.ToString("yyyy-MM-dd");
					endDate = today.ToString("yyyy-MM-dd");
				}
				string dbType = (txt_Db.Text.Length >= 4) ? txt_Db.Text.Substring(2, 2).ToLower() : "";
				if (dbType == "a5" || dbType == "a8" || dbType == "a6")
				{
					// Adds a fourth exclusion: items on a wholesale sheet dated within the range
					// keep their flag.
					txt_sqlstr.Text = "--通过前台与批发销售判断，排除期间新建、修改商品\r\ndeclare @oper_date_stare datetime\r\ndeclare @oper_date_end datetime\r\nset @oper_date_stare='" + startDate + "'--把开始日期改下\r\nset @oper_date_end='" + endDate + "'  --把结束日期改下\r\nupdate a set a.display_flag ='0' from t_item_info a  where a.display_flag >'0' and Left(item_no,2) <>'PK'\r\nand a.item_no not in (select a.item_no from view_pos_sale_detail a,view_pos_sale_master b where a.sheet_no=b.sheet_no and b.oper_date >= @oper_date_stare and b.oper_date <= @oper_date_end group by a.item_no)\r\nand item_no not in (select item_no from t_item_info where convert(char(10),create_date,120)>= @oper_date_stare or convert(char(10),modify_date,120)>= @oper_date_stare)\r\nand a.item_no not in (SELECT  d.item_no FROM view_pf_sheet c, view_pf_sheet_detail d where c.sheet_no=d.sheet_no and c.oper_date >= @oper_date_stare AND c.oper_date <=@oper_date_end)";
				}
				else if (dbType == "t6")
				{
					// The T6 text here is identical to the A5/A6/A8 text, including the
					// create_date and modify_date test.
					txt_sqlstr.Text = "--通过前台与批发销售判断，排除期间新建、修改商品\r\ndeclare @oper_date_stare datetime\r\ndeclare @oper_date_end datetime\r\nset @oper_date_stare='" + startDate + "'--把开始日期改下\r\nset @oper_date_end='" + endDate + "'  --把结束日期改下\r\nupdate a set a.display_flag ='0' from t_item_info a  where a.display_flag >'0' and Left(item_no,2) <>'PK'\r\nand a.item_no not in (select a.item_no from view_pos_sale_detail a,view_pos_sale_master b where a.sheet_no=b.sheet_no and b.oper_date >= @oper_date_stare and b.oper_date <= @oper_date_end group by a.item_no)\r\nand item_no not in (select item_no from t_item_info where convert(char(10),create_date,120)>= @oper_date_stare or convert(char(10),modify_date,120)>= @oper_date_stare)\r\nand a.item_no not in (SELECT  d.item_no FROM view_pf_sheet c, view_pf_sheet_detail d where c.sheet_no=d.sheet_no and c.oper_date >= @oper_date_stare AND c.oper_date <=@oper_date_end)";
				}
				else
				{
					MessageBox.Show("仅支持A5、A6、A8、T6产品！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
			}
			// Both top-level paths either return or leave their UPDATE in txt_sqlstr before this
			// call.
			TriggerExecuteSql();
		}

		/// <summary>
		/// Deletes disabled items, then removes stock and day-summary rows left without a matching
		/// item.
		/// </summary>
		private void btn_BigData_32_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("删除停用的商品档案并删除对应的进销存、库存数据，有业务销售请勿轻易删除！", "删除确认：", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
			{
				return;
			}
			// The item delete must come first; the two cleanup deletes only catch rows whose
			// item_no has already disappeared from t_item_info.
			txt_sqlstr.Text = "delete from t_item_info where display_flag = '0'\r\ndelete from t_branch_stock where item_no not in (select item_no from t_item_info)\r\ndelete from t_jxc_daysum where item_no not in (select item_no from t_item_info)";
			TriggerExecuteSql();
		}

		/// <summary>
		/// Empties the item recycle store. Its form depends on the product code.
		/// </summary>
		private void btn_BigData_33_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("确定清空商品回收站吗？连锁版建议第二天删除，因为各分店需要传输数据来同步删除档案！", "删除确认：", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
			{
				return;
			}
			string dbType = string.Empty;
			if (txt_Db.Text.Length >= 4)
			{
				dbType = txt_Db.Text.Substring(2, 2).ToLower();
			}
			if (dbType == "a5" || dbType == "a8" || dbType == "a6")
			{
				// A5, A6 and A8 keep recycled items in separate tables, which are emptied
				// completely.
				txt_sqlstr.Text = "delete t_item_recycle\r\ndelete t_item_recycle_unit";
			}
			else if (dbType == "t6")
			{
				// T6 marks recycled items in t_item_info with display_flag '-' and deletes those
				// rows.
				txt_sqlstr.Text = "delete t_item_info where display_flag ='-'";
			}
			else
			{
				MessageBox.Show("仅支持A5、A6、A8、T6产品！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			TriggerExecuteSql();
		}

		/// <summary>
		/// Empties the table t_data_delete after a confirmation.
		/// </summary>
		private void btn_BigData_34_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("由于后台做过大量的删除操作导致进前台速到较慢，确定清空前台删除日志表？", "清空确认", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
			{
				return;
			}
			txt_sqlstr.Text = "delete from t_data_delete";
			TriggerExecuteSql();
		}

		/// <summary>
		/// Removes all front and back office business data before a date through a stored
		/// procedure, after the user types ok and a date.
		/// </summary>
		private void btn_BigData_35_Click(object sender, EventArgs e)
		{
			string confirmText = Interaction.InputBox("本操作为后台清除历史数据功能，仅限于A5(>=2021-07-02)、A6(>=2023-01-08)，重要数据请先备份，清除的数据将无法还原，删除数据前请确认，建议复制语句到查询分析器中执行查看结果！请输入 ok 确认！", "删除确认：").Trim();
			// The check ignores case, so "OK" or "Ok" also pass.
			if (confirmText.ToLower() != "ok")
			{
				MessageBox.Show("您没有输入ok 或者输入不正确，执行终止！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			string dateText = Interaction.InputBox("本操作将删除指定日期之前的所有前、后台业务数据，请输入指定日期，如：2018-01-01", "删除确认：").Trim();
			DateTime targetDate;
			if (string.IsNullOrEmpty(dateText) || dateText.Length != 10 || !DateTime.TryParse(dateText, out targetDate))
			{
				MessageBox.Show("您输入日期错误，格式为：2018-01-01！执行终止！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			DateTime today = DateTime.Now.Date;
			// days counts back from today to the day before the target date. If the target is
			// yesterday, the difference is 1 and days becomes 2, so today minus days is the day
			// before the target.
			int days = today.Subtract(targetDate).Days;
			days += 1;
			// The first delete removes deal rows started up to 23:59:59 of that day, which is
			// every row before the target date. The procedure then receives the same day count
			// with all three data-class flags set.
			txt_sqlstr.Text = $"delete from t_pos_deal_master where start_date <=convert(datetime,convert(varchar(10),dateAdd(dd,0 - {days},convert(datetime,convert(varchar(10),GetDate(),102))),102) +' 23:59:59')\r\nexecute pr_history_DataClear @day ={days} , @is_pos ='1', @is_sheet ='1', @is_vip ='1', @user_id ='1001'";
			TriggerExecuteSql();
		}

		/// <summary>
		/// Detaches the YTMaster database and a fixed grid of numbered databases, working from
		/// master.
		/// </summary>
		private void btn_BatchDB_01_Click(object sender, EventArgs e)
		{
			DateTime startTime = DateTime.Now;
			string originalDb = txt_Db.Text;
			// Switches the connection name to master so none of the databases being detached is
			// the current one. The finally block restores the original value.
			txt_Db.Text = "master";
			int count = 0;
			try
			{
				string masterDb = "YTMaster";
				txt_sqlstr.Text = "sp_detach_db '" + masterDb + "'";
				静音执行极速SQL(txt_sqlstr.Text);
				count++;
				int groupIndex = 1;
				// Loops over 34 prefix groups. Group 1 uses maxIndex 81 and every other group
				// keeps the default of 6.
				do
				{
					string prefix = "";
					int maxIndex = 6;
					if (groupIndex == 1)
					{
						prefix = "yta5ult_";
						maxIndex = 81;
					}
					else if (groupIndex == 2)
					{
						prefix = "yta5sypro_";
					}
					else if (groupIndex == 3)
					{
						prefix = "yta5sy_";
					}
					else if (groupIndex == 4)
					{
						prefix = "yta5sypf_";
					}
					else if (groupIndex == 5)
					{
						prefix = "yta5fzpro_";
					}
					else if (groupIndex == 6)
					{
						prefix = "yta5yy_";
					}
					else if (groupIndex == 7)
					{
						prefix = "yta5hbpro_";
					}
					else if (groupIndex == 8)
					{
						prefix = "yta5mypro_";
					}
					else if (groupIndex == 9)
					{
						prefix = "yta5nzpro_";
					}
					else if (groupIndex == 10)
					{
						prefix = "yta5hzpro_";
					}
					else if (groupIndex == 11)
					{
						prefix = "yta5blpro_";
					}
					else if (groupIndex == 12)
					{
						prefix = "yta5zmpro_";
					}
					else if (groupIndex == 13)
					{
						prefix = "yta5tour_";
					}
					else if (groupIndex == 14)
					{
						prefix = "yta5min_";
					}
					else if (groupIndex == 15)
					{
						prefix = "yta8sypro_";
					}
					else if (groupIndex == 16)
					{
						prefix = "yta8sxpro_";
					}
					else if (groupIndex == 17)
					{
						prefix = "yta8zmpro_";
					}
					else if (groupIndex == 18)
					{
						prefix = "yta8symin_";
					}
					else if (groupIndex == 19)
					{
						prefix = "yta6fzult_";
					}
					else if (groupIndex == 20)
					{
						prefix = "yta6fzpro_";
					}
					else if (groupIndex == 21)
					{
						prefix = "yta6fzstd_";
					}
					else if (groupIndex == 22)
					{
						prefix = "yta6fzpf_";
					}
					else if (groupIndex == 23)
					{
						prefix = "ytt6sypro_";
					}
					else if (groupIndex == 24)
					{
						prefix = "ytt6yypro_";
					}
					else if (groupIndex == 25)
					{
						prefix = "ytt6qxpro_";
					}
					else if (groupIndex == 26)
					{
						prefix = "yti7cypro_";
					}
					else if (groupIndex == 27)
					{
						prefix = "yti7cystd_";
					}
					else if (groupIndex == 28)
					{
						prefix = "yti7cymin_";
					}
					else if (groupIndex == 29)
					{
						prefix = "yti7kcpro_";
					}
					else if (groupIndex == 30)
					{
						prefix = "yti7kcstd_";
					}
					else if (groupIndex == 31)
					{
						prefix = "yti7jbpro_";
					}
					else if (groupIndex == 32)
					{
						prefix = "yti7xcpro_";
					}
					else if (groupIndex == 33)
					{
						prefix = "yti8cypro_";
					}
					else if (groupIndex == 34)
					{
						prefix = "yti8kcpro_";
					}
					int index = 1;
					do
					{
						// Suffixes are zero-padded to two digits. For example, index 7 gives "07"
						// and the name becomes prefix + "07".
						string suffix = index.ToString().PadLeft(2, '0');
						string dbName = prefix + suffix;
						txt_sqlstr.Text = "sp_detach_db '" + dbName + "'";
						静音执行极速SQL(txt_sqlstr.Text);
						count++;
						index++;
					}
					while (index <= maxIndex - 1);
					groupIndex++;
				}
				while (groupIndex <= 34);
			}
			catch (Exception ex)
			{
				// An exception stops the remaining detaches; the databases already detached stay
				// detached.
				MessageBox.Show("执行失败：" + ex.Message);
			}
			finally
			{
				// This runs after the catch as well, so the connection name is restored and the
				// timing message appears whether or not a detach threw.
				txt_Db.Text = originalDb;
				DateTime endTime = DateTime.Now;
				// Elapsed time is shown to two decimals. For example, 3.456 seconds is displayed
				// as "3.46 秒".
				txt_ExecuteTime.Text = endTime.Subtract(startTime).TotalSeconds.ToString("0.00") + " 秒";
				MessageBox.Show("计算耗时：" + txt_ExecuteTime.Text + "，影响行数：245", "分离数据库成功！");
			}
		}
	}
}
