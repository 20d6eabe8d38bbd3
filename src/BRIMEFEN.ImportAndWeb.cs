using System;
using System.Diagnostics;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;

namespace MeldaRa
{
    // 拆分为partial分部类，拆分目的避免文件过大。
    public partial class BRIMEFEN : Form
    {
        // 加载导入方案，选中第一个方案
        private void LoadSchemes()
        {
            cbb_Scheme.Items.Clear();
            // Scheme names are the keys of MenuImportTemplates. When the list is not empty, the
            // first scheme is selected so the table list gets filled; an empty list leaves nothing
            // selected.
            cbb_Scheme.Items.AddRange(MenuData.MenuImportTemplates().Keys.ToArray());
            if (cbb_Scheme.Items.Count > 0) cbb_Scheme.SelectedIndex = 0;
        }

        // 切换方案：重新加载该方案的数据表
        private void cbb_Scheme_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbb_Table.Items.Clear();
            // cbb_Scheme.Text must be an existing key of MenuImportTemplates, or the indexer
            // throws. Each entry's Item1 is the table name listed here.
            cbb_Table.Items.AddRange(MenuData.MenuImportTemplates()[cbb_Scheme.Text].Select(x => x.Item1).ToArray());
            if (cbb_Table.Items.Count > 0) cbb_Table.SelectedIndex = 0;
        }

        // 测试：查询源表的映射结果
        private void btn_TestSQL_Click(object sender, EventArgs e)
        {
            // Test passes true and Import passes false, so the same mapping builds both the query
            // and the import statement.
            txt_sqlstr.Text = GetFinalSql(true);
            TriggerQuerySql();
        }

        // 导入：清空目标表后从源表导入
        private void btn_Import_Click(object sender, EventArgs e)
        {
            // Only an explicit No cancels; the statement clears the target table before it
            // imports.
            if (MessageBox.Show("确定清空目标表【" + cbb_Table.Text + "】并从源表导入数据吗？", "导入确认：", MessageBoxButtons.YesNo) == DialogResult.No) return;

            txt_sqlstr.Text = GetFinalSql(false);
            TriggerExecuteSql();
        }

        // ========== 日常巡检 步骤 ==========
        private void button_F5_Click(object sender, EventArgs e)
        {
            // F5 to F9 each load a fixed read-only top-15 query and run it through the query path.
            // Style 20 formats dates as yyyy-mm-dd hh:mi:ss.
            txt_sqlstr.Text = "select top 15 convert(varchar(100), oper_date, 20) as 时间,oper_memo as 事件 from t_pos_log order by oper_date desc";
            TriggerQuerySql();
        }

        private void button_F6_Click(object sender, EventArgs e)
        {
            txt_sqlstr.Text = "select top 15 convert(varchar(100), oper_date, 20) as 时间,computer_name as 电脑,user_id as 人员,cast(description AS varchar(84)) as 事件 from t_sys_log where description like '%日结%' order by oper_date desc";
            TriggerQuerySql();
        }

        private void button_F7_Click(object sender, EventArgs e)
        {
            txt_sqlstr.Text = "select top 15 pack_no as 包号,table_name as 表名,convert(varchar(100), update_to, 20) as 传输至 from t_trans_pack_detail order by update_to desc";
            TriggerQuerySql();
        }

        private void button_F8_Click(object sender, EventArgs e)
        {
            txt_sqlstr.Text = "select top 15 a.branch_no as 仓库,a.item_no as 内码,b.item_name as 名称,a.stock_qty as 库存 from t_branch_stock a,t_item_info b where a.item_no=b.item_no and a.stock_qty<0 order by a.stock_qty";
            TriggerQuerySql();
        }

        private void button_F9_Click(object sender, EventArgs e)
        {
            txt_sqlstr.Text = "select top 15 vip_no as 会员,branch_no as 机构,convert(varchar(100), oper_date, 20) as 时间,integral as 积分,save_amt as 储值,oper_memo as 备注 from t_vip_flow order by oper_date desc";
            TriggerQuerySql();
        }

        // 本机：将本机IPv4地址填入服务器地址，保留原有端口
        private void btnben_Click(object sender, EventArgs e)
        {
            // Takes the first IPv4 unicast address of any interface that is up and is not
            // loopback. With several adapters, the first one enumerated wins.
            string ipv4 = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .SelectMany(n => n.GetIPProperties().UnicastAddresses)
                .Where(a => a.Address.AddressFamily == AddressFamily.InterNetwork)
                .Select(a => a.Address.ToString())
                .FirstOrDefault();
            if (string.IsNullOrEmpty(ipv4))
            {
                MessageBox.Show("未获取到本机IP地址！", "错误");
                return;
            }
            string currentTxt = this.txt_Server.Text.Trim();
            int idx = currentTxt.IndexOf(',');
            // Everything from the first comma on is kept, so "host,1433" becomes the new IP
            // followed by ",1433". Because idx must be > 0, a text starting with a comma keeps no
            // port.
            this.txt_Server.Text = ipv4 + (idx > 0 ? currentTxt.Substring(idx) : "");
        }

        // 在tab_item第4页打开txt_URL的网页
        private void OpenWeb(string type, string data)
        {
            web_Browser.ScriptErrorsSuppressed = true; // 屏蔽脚本错误提示
            web_Browser.Navigate(txt_URL.Text);
            tab_item.SelectedIndex = 3;
        }

        private void btn_LoadURL_Click(object sender, EventArgs e)
        {
            OpenWeb("URL", txt_URL.Text);
        }

        // 用系统浏览器打开
        private void btn_OpenURL_Click(object sender, EventArgs e)
        {
            try
            {
                // The URL is handed to the shell as is. Any failure, including an empty box, ends
                // in the same message.
                Process.Start(txt_URL.Text.Trim());
            }
            catch
            {
                MessageBox.Show("无法打开网址，请检查网址或系统浏览器！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // ========== 网页工具菜单 ==========
        private void btn_YTSoft_Click(object sender, EventArgs e)
        {
            LoadMenu(MenuData.MenuYTSoft());
            MenuCy.Show(btn_YTSoft, 0, btn_YTSoft.Height);
        }

        private void btn_YTLinks_Click(object sender, EventArgs e)
        {
            LoadMenu(MenuData.MenuYTLinks());
            MenuCy.Show(btn_YTLinks, 0, btn_YTLinks.Height);
        }

        private void btn_PCTools_Click(object sender, EventArgs e)
        {
            LoadMenu(MenuData.MenuPCTools());
            MenuCy.Show(btn_PCTools, 0, btn_PCTools.Height);
        }

        private void btn_WebLinks_Click(object sender, EventArgs e)
        {
            LoadMenu(MenuData.MenuWebLinks());
            MenuCy.Show(btn_WebLinks, 0, btn_WebLinks.Height);
        }
    }
}
