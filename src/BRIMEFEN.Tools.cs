/*
 * Button and drawing handlers for the form's tool area. Three owner-draw handlers paint tab
 * headers with centered 11-point text. The click handlers pop up menus, open local text files in
 * Notepad, step the database name in txt_Db, resolve txt_Domain into txt_Server, or write a SQL
 * script into txt_sqlstr. Scripts that change data go to TriggerExecuteSql and read-only ones to
 * TriggerQuerySql, so each handler must fill txt_sqlstr before that call. Several handlers take
 * the product type or database name from txt_Db, so that box steers which script is produced.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace MeldaRa
{
    // 拆分为partial分部类，拆分目的避免文件过大。
    public partial class BRIMEFEN : Form
    {
        //分部类功能：1.类似分页，将原特定代码库进行拆分生成，只方便自己查看和修改；
        //2.类的功能已经多到修改和查看很繁琐，将类进行分页拆分，只是一个类

        // 自绘tab_item选项卡标题，选中项浅蓝底色
        private void tab_item_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The guard returns before indexing TabPages, so a sender that is not a TabControl, or
            // a negative or out-of-range index, draws nothing.
            TabControl tab = sender as TabControl;
            if (tab == null || e.Index < 0 || e.Index >= tab.TabPages.Count) return;
            string tabText = tab.TabPages[e.Index].Text;
            // The font, brush and format are created and disposed on every paint, and the font is
            // fixed at 11 points whatever the tab's own font is.
            using (Font f = new Font("微软雅黑", 11))
            using (Brush foreBrush = new SolidBrush(Color.Black))
            using (StringFormat sf = new StringFormat())
            {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                // The selected background is filled before the text is drawn, so the label lands
                // on top of the light blue; unselected tabs get no background fill here.
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    e.Graphics.FillRectangle(Brushes.LightBlue, e.Bounds);
                }
                e.Graphics.DrawString(tabText, f, foreBrush, e.Bounds, sf);
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    // The focus rectangle is drawn last, over the text, and only for the selected
                    // tab.
                    e.DrawFocusRectangle();
                }
            }
        }

        /// <summary>
        /// Paints tab_box headers: every header gets a background fill (ControlLightLight when
        /// selected, Control otherwise) and centered 11-point text that keeps the page font's
        /// style, such as bold.
        /// </summary>
        private void tab_box_DrawItem(object sender, DrawItemEventArgs e)
        {
            TabPage tp = ((TabControl)sender).TabPages[e.Index];
            bool selected = (e.State & DrawItemState.Selected) != 0;
            Color backColor = selected ? SystemColors.ControlLightLight : SystemColors.Control;
            Color foreColor = SystemColors.ControlText;
            using (Brush backBrush = new SolidBrush(backColor))
            {
                // Filling before drawing keeps the label visible; the background brush is disposed
                // before the text brush is created.
                e.Graphics.FillRectangle(backBrush, e.Bounds);
            }
            using (StringFormat sf = new StringFormat())
            using (Brush foreBrush = new SolidBrush(foreColor))
            {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                float fontSize = 11;
                using (Font f = new Font("微软雅黑", fontSize, tp.Font.Style))
                {
                    e.Graphics.DrawString(tp.Text, f, foreBrush, e.Bounds, sf);
                }
            }
            if (selected)
            {
                e.DrawFocusRectangle();
            }
        }

        /// <summary>
        /// Same drawing as tab_box_DrawItem, kept as a separate handler for tab_dao, so a change to
        /// one header style has to be copied to the other.
        /// </summary>
        private void tab_dao_DrawItem(object sender, DrawItemEventArgs e)
        {
            TabPage tp = ((TabControl)sender).TabPages[e.Index];
            bool selected = (e.State & DrawItemState.Selected) != 0;
            Color backColor = selected ? SystemColors.ControlLightLight : SystemColors.Control;
            Color foreColor = SystemColors.ControlText;
            using (Brush backBrush = new SolidBrush(backColor))
            {
                e.Graphics.FillRectangle(backBrush, e.Bounds);
            }
            using (StringFormat sf = new StringFormat())
            using (Brush foreBrush = new SolidBrush(foreColor))
            {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                float fontSize = 11;
                using (Font f = new Font("微软雅黑", fontSize, tp.Font.Style))
                {
                    e.Graphics.DrawString(tp.Text, f, foreBrush, e.Bounds, sf);
                }
            }
            if (selected)
            {
                e.DrawFocusRectangle();
            }
        }

        // 以下为功能区
        // 连接数据库按钮：加载连接数据库菜单，并在按钮下方弹出
        private void btn_ytyun_Click(object sender, EventArgs e)
        {
            // LoadMenu fills MenuCy first; showing it at an offset of the button's height places
            // the menu just below the button's left edge.
            LoadMenu(MenuData.MenuConnDb());
            MenuCy.Show(btn_ytyun, 0, btn_ytyun.Height);
        }

        // 按地区简称用记事本打开对应云服务器资料文本
        private void btn_ytyuntxt_Click(object sender, EventArgs e)
        {
            // txt_Domain is read here as a region key, while btn_DomainToIP_Click reads the same
            // box as a host name; only the exact case names below match, after trimming.
            string name = this.txt_Domain.Text.Trim();
            string txtFilePath = "";
            switch (name)
            {
                case "广州1":
                    txtFilePath = @"E:\★★学习\★★公司资料\云服\3.赢通云服\1.华南\广州1_2022-03-12_yun14.pos-cloud.example.txt";
                    break;
                case "广州2":
                    txtFilePath = @"E:\★★学习\★★公司资料\云服\3.赢通云服\1.华南\广州2_2022-03-12_yun15.pos-cloud.example.txt";
                    break;
                case "深圳1":
                    txtFilePath = @"E:\★★学习\★★公司资料\云服\3.赢通云服\1.华南\深圳1_2023-04-20_satsz.pos-cloud.example.txt";
                    break;
                case "深圳2":
                    txtFilePath = @"E:\★★学习\★★公司资料\云服\3.赢通云服\1.华南\深圳2_2024-05-28_satsz.pos-cloud.example.txt";
                    break;
                case "深圳3":
                    txtFilePath = @"E:\★★学习\★★公司资料\云服\3.赢通云服\1.华南\深圳3_2024-06-15_satsz.pos-cloud.example.txt";
                    break;
                case "深圳4":
                    txtFilePath = @"E:\★★学习\★★公司资料\云服\3.赢通云服\1.华南\深圳4_2024-06-28_satgd.pos-cloud.example.txt";
                    break;
                case "杭州1":
                    txtFilePath = @"E:\★★学习\★★公司资料\云服\3.赢通云服\1.华南\杭州1_2022-10-21_yun18.pos-cloud.example.txt";
                    break;
                case "成都1":
                    txtFilePath = @"E:\★★学习\★★公司资料\云服\3.赢通云服\2.华中\成都1_2020-05-29_yun20.pos-cloud.example.txt";
                    break;
                case "成都2":
                    txtFilePath = @"E:\★★学习\★★公司资料\云服\3.赢通云服\2.华中\成都2_2022-04-02_yun25.pos-cloud.example.txt";
                    break;
                case "南京1":
                    txtFilePath = @"E:\★★学习\★★公司资料\云服\3.赢通云服\2.华中\南京1_2024-10-15_yun24.pos-cloud.example.txt";
                    break;
                case "南京2":
                    txtFilePath = @"E:\★★学习\★★公司资料\云服\3.赢通云服\2.华中\南京2_2022-12-22_yun27.pos-cloud.example.txt";
                    break;
                case "南京3":
                    txtFilePath = @"E:\★★学习\★★公司资料\云服\3.赢通云服\2.华中\南京3_2022-04-08_yun29.pos-cloud.example.txt";
                    break;
                case "武汉1":
                    txtFilePath = @"E:\★★学习\★★公司资料\云服\3.赢通云服\2.华中\武汉1_2022-03-02_yun23.pos-cloud.example.txt";
                    break;
                case "北京1":
                    txtFilePath = @"E:\★★学习\★★公司资料\云服\3.赢通云服\3.华北\北京1_2021-11-03_yun31.pos-cloud.example.txt";
                    break;
                case "北京2":
                    txtFilePath = @"E:\★★学习\★★公司资料\云服\3.赢通云服\3.华北\北京2_2022-04-08_yun33.pos-cloud.example.txt";
                    break;
                case "北京3":
                    txtFilePath = @"E:\★★学习\★★公司资料\云服\3.赢通云服\3.华北\北京3_2023-09-23_yun34.pos-cloud.example.txt";
                    break;
                case "北京4":
                    txtFilePath = @"E:\★★学习\★★公司资料\云服\3.赢通云服\3.华北\北京4_2023-05-24_yun35.pos-cloud.example.txt";
                    break;
                // Any unlisted name ends the handler with a message, so Process.Start is never
                // reached with the empty path.
                default:
                    MessageBox.Show("该地区云文本不存在！", "执行结果：", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
            }
            try
            {
                // The catch only sees failures raised while starting Notepad; the chosen path is
                // passed to it as its argument.
                Process.Start("notepad.exe", txtFilePath);
            }
            catch
            {
                MessageBox.Show("文件不存在或路径错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // 用记事本打开全部云服务器资料文本
        private void btn_ytyunalltxt_Click(object sender, EventArgs e)
        {
            // Opens the same 17 files as the switch above, in reverse order, each in its own
            // Notepad window. Interaction.Shell returns without waiting, so all windows are
            // launched back to back. A file added to the switch is not picked up here unless a
            // line is added too.
            string notepad = "notepad.exe";
            Interaction.Shell(notepad + " E:\\★★学习\\★★公司资料\\云服\\3.赢通云服\\3.华北\\北京4_2023-05-24_yun35.pos-cloud.example.txt", AppWinStyle.NormalFocus);
            Interaction.Shell(notepad + " E:\\★★学习\\★★公司资料\\云服\\3.赢通云服\\3.华北\\北京3_2023-09-23_yun34.pos-cloud.example.txt", AppWinStyle.NormalFocus);
            Interaction.Shell(notepad + " E:\\★★学习\\★★公司资料\\云服\\3.赢通云服\\3.华北\\北京2_2022-04-08_yun33.pos-cloud.example.txt", AppWinStyle.NormalFocus);
            Interaction.Shell(notepad + " E:\\★★学习\\★★公司资料\\云服\\3.赢通云服\\3.华北\\北京1_2021-11-03_yun31.pos-cloud.example.txt", AppWinStyle.NormalFocus);
            Interaction.Shell(notepad + " E:\\★★学习\\★★公司资料\\云服\\3.赢通云服\\2.华中\\武汉1_2022-03-02_yun23.pos-cloud.example.txt", AppWinStyle.NormalFocus);
            Interaction.Shell(notepad + " E:\\★★学习\\★★公司资料\\云服\\3.赢通云服\\2.华中\\南京3_2022-04-08_yun29.pos-cloud.example.txt", AppWinStyle.NormalFocus);
            Interaction.Shell(notepad + " E:\\★★学习\\★★公司资料\\云服\\3.赢通云服\\2.华中\\南京2_2022-12-22_yun27.pos-cloud.example.txt", AppWinStyle.NormalFocus);
            Interaction.Shell(notepad + " E:\\★★学习\\★★公司资料\\云服\\3.赢通云服\\2.华中\\南京1_2024-10-15_yun24.pos-cloud.example.txt", AppWinStyle.NormalFocus);
            Interaction.Shell(notepad + " E:\\★★学习\\★★公司资料\\云服\\3.赢通云服\\2.华中\\成都2_2022-04-02_yun25.pos-cloud.example.txt", AppWinStyle.NormalFocus);
            Interaction.Shell(notepad + " E:\\★★学习\\★★公司资料\\云服\\3.赢通云服\\2.华中\\成都1_2020-05-29_yun20.pos-cloud.example.txt", AppWinStyle.NormalFocus);
            Interaction.Shell(notepad + " E:\\★★学习\\★★公司资料\\云服\\3.赢通云服\\1.华南\\杭州1_2022-10-21_yun18.pos-cloud.example.txt", AppWinStyle.NormalFocus);
            Interaction.Shell(notepad + " E:\\★★学习\\★★公司资料\\云服\\3.赢通云服\\1.华南\\深圳4_2024-06-28_satgd.pos-cloud.example.txt", AppWinStyle.NormalFocus);
            Interaction.Shell(notepad + " E:\\★★学习\\★★公司资料\\云服\\3.赢通云服\\1.华南\\深圳3_2024-06-15_satsz.pos-cloud.example.txt", AppWinStyle.NormalFocus);
            Interaction.Shell(notepad + " E:\\★★学习\\★★公司资料\\云服\\3.赢通云服\\1.华南\\深圳2_2024-05-28_satsz.pos-cloud.example.txt", AppWinStyle.NormalFocus);
            Interaction.Shell(notepad + " E:\\★★学习\\★★公司资料\\云服\\3.赢通云服\\1.华南\\深圳1_2023-04-20_satsz.pos-cloud.example.txt", AppWinStyle.NormalFocus);
            Interaction.Shell(notepad + " E:\\★★学习\\★★公司资料\\云服\\3.赢通云服\\1.华南\\广州2_2022-03-12_yun15.pos-cloud.example.txt", AppWinStyle.NormalFocus);
            Interaction.Shell(notepad + " E:\\★★学习\\★★公司资料\\云服\\3.赢通云服\\1.华南\\广州1_2022-03-12_yun14.pos-cloud.example.txt", AppWinStyle.NormalFocus);
        }

        // 帐套增加
        // 账套名以yt开头且含“_”时，将末两位帐套号加一
        private void btn_TaoAdd_Click(object sender, EventArgs e)
        {
            // Worked example: a name ending in "_07" becomes "_08". The test only needs an
            // underscore after the first character and a "yt" prefix; the last two characters are
            // parsed wherever the underscore sits.
            string selName = this.txt_Db.Text.Trim();
            if (selName.LastIndexOf("_") > 0 && selName.StartsWith("yt"))
            {
                // If the last two characters are not a number, TryParse fails and the text stays
                // as it is with no message. At 99 the increment gives 100, and the "00" format
                // keeps all three digits, so the name grows by one character.
                if (int.TryParse(selName.Substring(selName.Length - 2), out int serNum))
                {
                    serNum++;
                    string newNum = serNum.ToString("00");
                    this.txt_Db.Text = selName.Substring(0, selName.Length - 2) + newNum;
                }
            }
            else
            {
                MessageBox.Show("您当前没有选赢通数据库，帐套数无法递增！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        // 帐套减少
        private void btn_TaoSub_Click(object sender, EventArgs e)
        {
            string selName = this.txt_Db.Text.Trim();
            if (selName.LastIndexOf("_") > 0 && selName.StartsWith("yt"))
            {
                if (int.TryParse(selName.Substring(selName.Length - 2), out int serNum))
                {
                    serNum--;
                    // The count is clamped at 1, so "_01" stays "_01" instead of becoming "_00".
                    if (serNum < 1) serNum = 1;
                    string newNum = serNum.ToString("00");
                    this.txt_Db.Text = selName.Substring(0, selName.Length - 2) + newNum;
                }
            }
            else
            {
                MessageBox.Show("您当前没有选赢通数据库，帐套数无法递减！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        // 将域名解析为IPv4地址填入服务器地址，保留原有端口
        private void btn_DomainToIP_Click(object sender, EventArgs e)
        {
            try
            {
                string domain = this.txt_Domain.Text.Trim();
                if (string.IsNullOrEmpty(domain))
                {
                    MessageBox.Show("域名不能为空！", "提示");
                    return;
                }
                // GetHostEntry throws for a host that cannot be resolved, and the outer catch
                // turns that into a message. Only the first IPv4 address in the list is kept; IPv6
                // entries are skipped.
                var hostEntry = System.Net.Dns.GetHostEntry(domain);
                string ipv4 = "";
                foreach (var ip in hostEntry.AddressList)
                {
                    if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        ipv4 = ip.ToString();
                        break;
                    }
                }
                if (string.IsNullOrEmpty(ipv4))
                {
                    MessageBox.Show("未解析到IP地址！", "错误");
                    return;
                }
                string currentTxt = this.txt_Server.Text.Trim();
                string port = "";
                // Everything from the first comma onward is kept, comma included: with txt_Server
                // holding "oldhost,1433", the result is the new address followed by ",1433". With
                // no comma, or a comma at position 0, nothing is appended.
                int idx = currentTxt.IndexOf(',');
                if (idx > 0)
                {
                    port = currentTxt.Substring(idx);
                }
                this.txt_Server.Text = ipv4 + port;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("域名解析失败：" + ex.Message, "错误");
            }
        }

        // 缴费提醒：在tab_item第4页打开缴费页面
        private void btn_payment_Click(object sender, EventArgs e)
        {
            // The browser and txt_URL get the same literal but are set separately, so changing one
            // string does not change the other.
            web_Browser.ScriptErrorsSuppressed = true; // 屏蔽脚本错误提示
            string webtxt = "http://open.billing-portal.example/";
            this.txt_URL.Text = "http://open.billing-portal.example/";// 缴费提醒地址
            web_Browser.Navigate(webtxt);
            tab_item.SelectedIndex = 3;
        }

        // 数据修复：生成修复语句并复制到剪贴板，然后打开SQL Server管理器
        private void btn__Repair01_Click(object sender, EventArgs e)
        {
            // 检查账套名是否已选择
            if (string.IsNullOrWhiteSpace(this.txt_Db.Text))
            {
                MessageBox.Show("请先选择好数据库，否则无法生成语句！", "数据修复：", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            MessageBox.Show("使在打开的查询分析器中，右键粘贴语句，用鼠标选择语句(执行哪行选哪行，按顺序执行)后，按F5执行语句，检查修复数据库！", "数据修复：", MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Single quotes in the database name are doubled so the name stays inside each quoted
            // literal of the script; the guard above only rejects an empty or blank name.
            string dbName = this.txt_Db.Text.Replace("'", "''");
            // The script is only written and copied, not run: it sets single-user mode, checks,
            // repairs at two levels and returns to multi-user mode, and the message above tells
            // the user to run the lines by hand, in order.
            this.txt_sqlstr.Text = $@"--1. 单用户模式
exec sp_dboption '{dbName}', 'single user', 'true'

--2. 数据库检查
dbcc checkdb ('{dbName}')
--如果返回结果出现红色提示文字，说明数据库存在错误需要修复

--3. 数据库普通修复
dbcc checkdb ('{dbName}',repair_rebuild)
--如果普通修复多次仍有红色提示文字，您需要采用高级修复

--4. 数据库高级修复
dbcc checkdb('{dbName}',repair_allow_data_loss)
--如果高级修复多次仍有红色提示文字，您可以用高级修复、普通修复交替执行几十次来修复
--如果返回结果没有红色提示文字，并且提示没有分配错误和一致性错误代表修复成功

--5. 退出前请一定要执行以下语句返回多用户模式
exec sp_dboption '{dbName}', 'single user','false'";// 数据修复的语句

            // 将修复语句复制到剪贴板，便于在查询分析器中粘贴
            Clipboard.Clear();
            // The clipboard copy reads back from txt_sqlstr, so it must follow the assignment
            // above.
            Clipboard.SetText(this.txt_sqlstr.Text);

            try
            {
                // The manager is started from one fixed install path; if that start throws, only
                // the error message is shown, and the script stays on the clipboard and in
                // txt_sqlstr.
                Process.Start(@"C:\Program Files (x86)\Microsoft SQL Server\100\Tools\Binn\VSShell\Common7\IDE\Ssms.exe");
            }
            catch
            {
                MessageBox.Show("未找到SQL Server管理器，请检查是否安装！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // 重启SQL服务：停止代理服务SQLSERVERAGENT及SQL服务MSSQLSERVER，再依次启动
        private void btn__Repair02_Click(object sender, EventArgs e)
        {
            // Any answer other than Yes ends the handler before the command runs.
            if (MessageBox.Show("确定重启SQL数据库服务吗？有些服务必须SQL服务重启方可生效", "重启确认：", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes) return;
            // "/c"执行完命令后关闭命令行窗口，末尾pause保留结果供查看
            Process.Start("cmd.exe", "/c net stop sqlserveragent & net stop mssqlserver & net start mssqlserver & net start sqlserveragent & pause");
        }

        // 查询停用商品档案
        private void btn_BigData_11_Click(object sender, EventArgs e)
        {
            // The display_flag = '0' filter selects the stopped items, newest first; text columns
            // are cut to short prefixes with left(), and prices are shown to two decimals.
            txt_sqlstr.Text = $@"select item_bytxt3 as 备注,item_no as 内码,item_barcode as 条码,item_subno as 货号,left(item_name,8) as 名称,left(py_code,4) as 拼音,item_brand as 品牌,item_class as 类别,item_unit_no as 单位,left(item_size,4) as 规格,left(item_area,2) as 产地,left(item_sup_no,4) as 货商,Convert(decimal(15,2),item_in_price) as 进货价,Convert(decimal(15,2),item_sale_price) as 零售价,Convert(decimal(15,2),item_pf_price) as 批发价,Convert(decimal(15,2),item_vip_price) as 会员价,convert(varchar(100), create_date, 20) as 创建时间,convert(varchar(100), modify_date, 20) as 修改时间 from t_item_info where display_flag ='0' order by create_date desc";
            TriggerQuerySql();
        }

        // 给停用商品做记号后启用所有商品
        private void btn_BigData_12_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("给停用商品档案做记号且启用所有商品！item_bytxt3(商品备注3)有数据请勿执行！", "修改确认：", MessageBoxButtons.YesNo) == DialogResult.No) return;

            // Order matters: the first update marks rows with 'ty' while display_flag is still
            // '0', then the second enables them, skipping item_no values that start with 'PK'. The
            // third line is a commented-out statement that sets the marked items back to stopped.
            txt_sqlstr.Text = "update t_item_info set item_bytxt3 = 'ty' where display_flag ='0'\r\nupdate t_item_info set display_flag ='1' where display_flag ='0' and Left(item_no,2)<>'PK'\r\n--记号商品设为停用： update t_item_info set display_flag ='0' where item_bytxt3 = 'ty'";
            TriggerExecuteSql();
        }

        // 3.券号
        private void btn_BigData_13_Click(object sender, EventArgs e)
        {
            // Lists the twelve most recently issued coupons; style 120 renders each date as
            // yyyy-mm-dd hh:mi:ss.
            txt_sqlstr.Text = "select top 12 stamp_no as 编号, vip_no as 会员,branch_no as 机构,stamp_issue_man as 人员, StampType_no as 分类, stamp_issue_type as 方式, stamp_status as 状态, stamp_amt as 面值, convert(varchar(100), stamp_issue_date, 120) as 发放, convert(varchar(100), stamp_start_date, 120) as 开始, convert(varchar(100), stamp_end_date, 120) as 到期, convert(varchar(100), stamp_use_date, 120) as 使用 from t_pos_stamp_info order by stamp_issue_date desc";
            TriggerQuerySql();
        }

        // 删除无支付记录、未使用的过期礼券，并同步删除发行记录
        private void btn_BigData_14_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定删除未有支付记录、状态为未使用的过期礼券吗？会同步删除发行记录", "删除确认：", MessageBoxButtons.YesNo) == DialogResult.No) return;

            // A coupon is deleted only if no row in view_pos_sale_payment names it in other_no,
            // its end date has passed and stamp_status is 2. The second statement then removes
            // issue rows whose coupon no longer exists, so it must run after the first.
            txt_sqlstr.Text = "delete a from t_pos_stamp_info a where not exists(select 1 from view_pos_sale_payment b where a.stamp_no=b.other_no) and  stamp_end_date<getdate() and stamp_status = 2\r\ndelete from t_pos_stamp_issue where stamp_no not in (select stamp_no from t_pos_stamp_info)";
            TriggerExecuteSql();
        }

        // 5.压缩
        private void btn_BigData_15_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定删除多余的传输记录(会保留最大值，不影响传输)？", "删除确认：", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;

            // 根据账套名取产品类型
            string sType = "";
            // Characters 3 and 4 of the database name, lowercased, pick the product: "yta5_01"
            // gives "a5". Names shorter than four characters leave sType empty and fall to the
            // unsupported branch.
            if (this.txt_Db.Text.Length >= 4) sType = this.txt_Db.Text.Substring(2, 2).ToLower();

            // 按产品类型生成删除多余传输记录的语句
            if (sType == "a5")
            {
                // For a5, rows are grouped by the first three characters of pack_no plus
                // table_name. Every row older than its group's largest update_to is deleted, then
                // rows with no update_to, then master rows left without any detail row.
                txt_sqlstr.Text = "delete a from t_trans_pack_detail a, (select LEFT(pack_no,3)pack_no,table_name,MAX(update_to)update_to from t_trans_pack_detail group BY LEFT(pack_no,3),table_name)b where LEFT(a.pack_no,3)=b.pack_no and a.table_name=b.table_name AND a.update_to<b.update_to\r\ndelete from t_trans_pack_detail where update_to is null\r\ndelete from t_trans_pack_master where pack_no not in(select pack_no from t_trans_pack_detail)";
            }
            else if (sType == "a6" || sType == "t6")
            {
                // Same three steps, but the group key is the part of pack_no before its first
                // underscore, found with CHARINDEX.
                txt_sqlstr.Text = "delete a from t_trans_pack_detail a, (select LEFT(pack_no,CHARINDEX ('_',pack_no,1)-1)pack_no,table_name,MAX(update_to)update_to from t_trans_pack_detail group BY LEFT(pack_no,CHARINDEX ('_',pack_no,1)-1),table_name)b  where LEFT(a.pack_no,CHARINDEX ('_',a.pack_no,1)-1)=b.pack_no and a.table_name=b.table_name AND a.update_to<b.update_to\r\ndelete from t_trans_pack_detail where update_to is null\r\ndelete from t_trans_pack_master where pack_no not in(select pack_no from t_trans_pack_detail)";
            }
            else
            {
                MessageBox.Show("仅支持A5、A6、T6产品！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            TriggerExecuteSql();
        }

        // 数据爆仓：只保留指定日期及之后的日结销售数据
        private void btn_BigData_21_Click(object sender, EventArgs e)
        {
            // Cancel on the input box yields an empty string, which the length check below
            // rejects.
            string dateText = Interaction.InputBox("请先备份！仅限于2021-07-02之前的A5老版本，2021-07-02或以后A5版本请执行315进行历史数据删除，本操作将删除指定日期之前日结数据，请输入指定日期，如：2021-01-01", "删除确认：").Trim();
            // Only the length is checked: any ten characters pass, and the fixed positions below
            // then take characters 3-4, 6-7 and 9-10.
            if (string.IsNullOrEmpty(dateText) || dateText.Length != 10)
            {
                MessageBox.Show("您输入日期错误，格式为：2021-01-01！执行终止！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // For example, "2023-07-15" becomes "230715".
            dateText = dateText.Substring(2, 2) + dateText.Substring(5, 2) + dateText.Substring(8, 2);// 2021-01-01转换为210101

            // pos1 to pos3 are scratch tables, dropped first if left over. Rows whose sheet_no
            // compares at or above the six-character value are copied out. Only when all three
            // copies hold rows are the live tables truncated and refilled, with triggers off
            // during the reload; otherwise the live tables stay untouched and the scratch tables
            // remain.
            txt_sqlstr.Text = $@"DECLARE @date VARCHAR(6)
select @date='{dateText.Replace("'", "''")}'     -- 210101表示2021-01-01
IF OBJECT_ID('pos1') > 0 DROP TABLE pos1
IF OBJECT_ID('pos2') > 0 DROP TABLE pos2
IF OBJECT_ID('pos3') > 0 DROP TABLE pos3

SELECT * INTO pos1 FROM t_pos_sale_master_fore WHERE sheet_no >= @date
SELECT * INTO pos2 FROM t_pos_sale_detail_fore WHERE sheet_no >= @date
SELECT * INTO pos3 FROM t_pos_sale_payment_fore WHERE sheet_no >= @date
IF (SELECT COUNT(*) FROM pos1) > 0 AND (SELECT COUNT(*) FROM pos2) > 0 AND (SELECT COUNT(*) FROM pos3) > 0
BEGIN
    TRUNCATE TABLE t_pos_sale_master_fore
    TRUNCATE TABLE t_pos_sale_detail_fore
    TRUNCATE TABLE t_pos_sale_payment_fore
    ALTER TABLE t_pos_sale_payment_fore DISABLE TRIGGER ALL
    ALTER TABLE t_pos_sale_master_fore DISABLE TRIGGER ALL
    ALTER TABLE t_pos_sale_detail_fore DISABLE TRIGGER ALL
    INSERT t_pos_sale_master_fore SELECT * FROM pos1
    INSERT t_pos_sale_detail_fore SELECT * FROM pos2
    INSERT t_pos_sale_payment_fore SELECT * FROM pos3
    ALTER TABLE t_pos_sale_payment_fore ENABLE TRIGGER ALL
    ALTER TABLE t_pos_sale_master_fore ENABLE TRIGGER ALL
    ALTER TABLE t_pos_sale_detail_fore ENABLE TRIGGER ALL
    DROP TABLE pos1
    DROP TABLE pos2
    DROP TABLE pos3
end";
            TriggerExecuteSql();
        }

        // 删除指定日期之前前台未日结的销售数据
        private void btn_BigData_22_Click(object sender, EventArgs e)
        {
            // As above, Cancel gives an empty string, and only a length of ten is checked.
            string dateText = Interaction.InputBox("请先备份！本操作将删除指定日期之前前台未日结数据，请输入指定日期，如：2021-01-01", "删除确认：").Trim();

            if (string.IsNullOrEmpty(dateText) || dateText.Length != 10)
            {
                MessageBox.Show("您输入日期错误，格式为：2021-01-01！执行终止！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Masters are deleted first by oper_date. The detail and payment deletes then remove
            // every row whose sheet_no no longer has a master, including orphans that were already
            // there.
            txt_sqlstr.Text = $@"delete from t_pos_sale_master where oper_date < '{dateText.Replace("'", "''")}'
delete from t_pos_sale_detail where sheet_no not in (select sheet_no from t_pos_sale_master)
delete from t_pos_sale_payment where sheet_no not in (select sheet_no from t_pos_sale_master)";
            TriggerExecuteSql();
        }
    }
}
