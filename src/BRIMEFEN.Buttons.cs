/*
 * Handles the form's button and menu events: it rebuilds grids of action buttons per tab from a
 * keyword, exports the loaded table to CSV, tests and saves connection settings, downloads a newer
 * executable and hands over to a batch script, and fills SQL text from menus or preset queries.
 * Handlers share state through form fields. The server, database and SQL text boxes are the inputs
 * for the query helpers they call. _currentCopyCell is set on a right-click in the grid and read
 * by the context-menu and copy handlers. LoadMenu gives each menu entry a 'type|value' Tag, which
 * MenuItem_Click later splits and dispatches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace MeldaRa
{
    public partial class BRIMEFEN : Form
    {
        /// <summary>
        /// 根据关键词刷新所有选项卡的按钮，并自动切换到匹配数量最多的选项卡
        /// </summary>
        /// <param name="keyword">搜索关键词，为空时显示所有按钮</param>
        private void RefreshButtons(string keyword)
        {
            // Each button cell advances 141 px across (126 width + 15 gap) and 55 px down (45
            // height + 10 gap), starting 15 px in from the top-left. For example, the ninth button
            // (index 8) wraps to column 0, row 1 at (15, 70).
            int BTN_PER_ROW = 8; //动态创建按钮，每行显示 8 个
            int btnWidth = 126;
            int btnHeight = 45;
            int paddingH = 15;
            int paddingV = 10;
            int leftPadding = 15;
            int topPadding = 15;

            // 容器固定尺寸
            Size tabSize = new Size(1150, 380);
            // This first pass only counts matches per tab, so the target tab is known before any
            // controls are rebuilt. The match is case-insensitive, trims the keyword and counts
            // each DisplayName once per category. A null or empty keyword matches every item.
            // OrderByDescending is stable, so on equal counts the earliest tab in TabPages wins.
            // With no pages, First() throws.
            var keywordCounts = new Dictionary<TabPage, int>();
            foreach (TabPage page in tab_box.TabPages)
            {
                int count = _items
                    .Where(x => x.Category == page.Text)
                    .Where(x => string.IsNullOrEmpty(keyword) || x.DisplayName.ToLower().Contains(keyword.Trim().ToLower()))
                    .GroupBy(x => x.DisplayName) // 分组
                    .Select(g => g.First())     // 取第一个，去重
                    .Count();                   // 按钮数量
                keywordCounts.Add(page, count);
            }
            // 取匹配按钮数量最多的选项卡
            TabPage targetTab = keywordCounts
                .OrderByDescending(kvp => kvp.Value)
                .First()
                .Key;
            // 所有选项卡设置固定尺寸
            foreach (TabPage page in tab_box.TabPages)
            {
                // Every page is forced to 1150x380 here, which replaces the 480x380 set in
                // BRIMEFEN_Load.
                page.Size = tabSize;
                page.PerformLayout(); // 确保控件重新布局
            }

            foreach (TabPage page in tab_box.TabPages)
            {
                // The old container is removed before the filtered set is laid out again, so
                // repeated calls don't stack controls.
                page.Controls.Clear();

                // ==================== 创建容器 ====================
                Panel container = new Panel()
                {
                    Size = tabSize,
                    Location = new Point(0, 0),
                    AutoScroll = true,
                    Padding = new Padding(0), // 无内边距，避免偏移
                    Margin = new Padding(0)
                };
                // The panel matches the page size and scrolls once rows pass its 380 px height.
                // Six rows fit: row 6 starts at y = 15 + 6*55 = 345 and its bottom edge at 390
                // overflows.
                page.Controls.Add(container);

                // 按 分类 + 按钮文本 过滤
                List<MenuItem> pageItems = _items
                        .Where(x => x.Category == page.Text)
                        .Where(x => string.IsNullOrEmpty(keyword) || x.DisplayName.ToLower().Contains(keyword.Trim().ToLower()))
                        .GroupBy(x => x.DisplayName) // 分组
                        .Select(g => g.First())     // 取第一个，去重
                        .ToList();
                int col = 0, row = 0;
                foreach (var item in pageItems)
                {
                    // Eight columns end at x = 15 + 7*141 + 126 = 1128, which is inside the 1150
                    // px width, so only vertical scrolling is ever needed.
                    int x = leftPadding + col * (btnWidth + paddingH);
                    int y = topPadding + row * (btnHeight + paddingV);
                    var btn = new Button
                    {
                        Text = item.DisplayName,
                        Width = btnWidth,
                        Height = btnHeight,
                        Location = new Point(x, y),
                        AutoSize = false,
                        Margin = new Padding(0),
                        FlatStyle = FlatStyle.Standard // 避免系统样式影响尺寸
                    };
                    // foreach gives each iteration its own item variable, so each button runs the
                    // Action of the item it was created for.
                    btn.Click += (s, e) => item.Action();
                    container.Controls.Add(btn);

                    col++;
                    // After the eighth button in a row, the column resets and the next row starts.
                    if (col >= BTN_PER_ROW) { col = 0; row++; }
                }
                container.PerformLayout();
                page.PerformLayout();
            }

            // ==================== 自动跳转到匹配数量最多的选项卡 ====================
            tab_box.SelectedTab = targetTab;
            tab_box.PerformLayout();
            // Focus goes back to the search box with the caret at the end, so typing can continue
            // after a refresh.
            txt_box.Focus();
            txt_box.SelectionStart = txt_box.Text.Length;
        }

        /// <summary>
        /// C# 导出 DataGridView 数据到 Excel 表格
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // The export reads dtData, not the grid, and stops with a message when it is null or
            // has no rows.
            if (dtData == null || dtData.Rows.Count == 0)
            {
                MessageBox.Show("没有数据可以导出！");
                return;
            }

            try
            {
                // 弹出保存文件对话框
                SaveFileDialog sfd = new SaveFileDialog
                {
                    Filter = "Excel文件(*.csv)|*.csv",
                    FileName = "商品数据_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv"
                };

                // On OK, the file is overwritten (append = false) and written with Encoding.UTF8.
                // That encoding emits a byte-order mark, which lets spreadsheet programs read the
                // Chinese text correctly.
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // 用 StreamWriter 写 CSV（Excel 能打开）
                    using (StreamWriter sw = new StreamWriter(sfd.FileName, false, Encoding.UTF8))
                    {
                        // 写表头
                        string[] headers = dtData.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
                        // Column names are joined as they are; only the data values below go
                        // through quoting.
                        sw.WriteLine(string.Join(",", headers));

                        // 写数据
                        foreach (DataRow row in dtData.Rows)
                        {
                            // A value is quoted only if it holds a comma, double quote, CR or LF,
                            // and inner quotes are doubled. For example, 5"x3 becomes "5""x3",
                            // while abc stays abc. DBNull cells become empty text through
                            // ToString.
                            string[] values = row.ItemArray.Select(v => v.ToString()).Select(v => v.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? v : "\"" + v.Replace("\"", "\"\"") + "\"").ToArray();
                            sw.WriteLine(string.Join(",", values));
                        }
                    }

                    MessageBox.Show("导出成功！文件已保存到：" + sfd.FileName);
                }
            }
            catch (Exception ex)
            {
                // Failures from the dialog, file access or writing all end here as a message.
                MessageBox.Show("导出失败：" + ex.Message);
            }
        }

        private void btn_TogglePwd_Click(object sender, EventArgs e)
        {
            // '\0' as PasswordChar shows plain text and '*' masks it. The button caption always
            // offers the opposite of the current state.
            isPwdShow = !isPwdShow;

            if (isPwdShow)
            {
                txt_Pwd.PasswordChar = '\0';       // 显示密码
                btn_TogglePwd.Text = "隐藏密码";
            }
            else
            {
                txt_Pwd.PasswordChar = '*';          // 隐藏密码
                btn_TogglePwd.Text = "显示密码";
            }
            // 让输入框重新获得焦点
            txt_Pwd.Focus();
            // 把光标放到文本最后
            txt_Pwd.SelectionStart = txt_Pwd.Text.Length;
        }

        private void btn_Test_Click(object sender, EventArgs e)
        {
            try
            {
                string server = txt_Server.Text.Trim();
                string db = txt_Db.Text.Trim();
                string uid = txt_User.Text.Trim();
                string pwd = txt_Pwd.Text.Trim();
                // The trimmed field values build the connection string. ConnectTimeout = 1 makes
                // an unreachable server fail after about one second instead of the default 15.
                string connStr = new SqlConnectionStringBuilder { DataSource = server, InitialCatalog = db, UserID = uid, Password = pwd, ConnectTimeout = 1 }.ConnectionString;

                using (var conn = new SqlConnection(connStr))
                {
                    // Opening the connection is the whole test. The using block closes it after
                    // the message box.
                    conn.Open(); // 成功说明连上了
                    MessageBox.Show("✅ 测试成功！",
                        "成功",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("❌ 测试失败！" + ex.Message,
                    "失败",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private void Save_Click(object sender, EventArgs e)
        {
            // The raw, untrimmed field text is written to a fixed INI path, one key per field
            // under section 数据连接.
            IniHelper ini = new IniHelper("C:\\YTToolSet.ini");

            ini.Write("数据连接", "服务器地址", txt_Server.Text);
            ini.Write("数据连接", "数据库名称", txt_Db.Text);
            ini.Write("数据连接", "登录账号", txt_User.Text);
            ini.Write("数据连接", "登录密码", txt_Pwd.Text);
            MessageBox.Show("配置保存成功！", "提示",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        private void Help_Click(object sender, EventArgs e)
        {
            // Show() is modeless, so each click opens another LogHelp window alongside any earlier
            // ones.
            LogHelp frm = new LogHelp();
            frm.Show();
        }

        /// <summary>
        /// Awaits in this event handler resume on the UI thread, which is why progressBar1 can be
        /// set inside the download loop.
        /// </summary>
        private async void BtnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                progressBar1.Visible = true;
                progressBar1.Value = 0;

                using (HttpClient client = new HttpClient())
                {
                    string onlineVer = (await client.GetStringAsync(VerUrl)).Trim();
                    Version v1 = new Version(onlineVer),
                            v2 = new Version(Application.ProductVersion);

                    if (v1 <= v2)
                    {
                        MessageBox.Show("当前已是最新版本");
                        return;
                    }

                    if (MessageBox.Show($"发现新版本：{onlineVer}\n是否自动更新？",
                        "升级", MessageBoxButtons.YesNo) == DialogResult.No)
                        return;

                    // The download is saved next to the running exe with a .new suffix, because a
                    // running executable can't be overwritten. The batch script swaps the two
                    // files after exit.
                    string newExe = Application.ExecutablePath + ".new";

                    using (HttpResponseMessage response =
                        await client.GetAsync(ExeUrl, HttpCompletionOption.ResponseHeadersRead))
                    {
                        // ResponseHeadersRead returns as soon as the headers arrive, so the body
                        // streams in 8 KB chunks. A non-success status throws here.
                        response.EnsureSuccessStatusCode();

                        // Without a Content-Length header the total is -1, progress updates are
                        // skipped and the bar stays at 0.
                        long totalBytes = response.Content.Headers.ContentLength ?? -1L;
                        long downloadedBytes = 0;

                        using (Stream readStream = await response.Content.ReadAsStreamAsync())
                        using (FileStream writeStream = new FileStream(
                            newExe, FileMode.Create, FileAccess.Write, FileShare.None, 8192, true))
                        {
                            byte[] buffer = new byte[8192];
                            int read;

                            while ((read = await readStream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                            {
                                await writeStream.WriteAsync(buffer, 0, read);
                                downloadedBytes += read;

                                if (totalBytes > 0)
                                {
                                    // Multiplying before dividing keeps integer precision: 4,096
                                    // of 20,480 bytes gives 409,600 / 20,480 = 20.
                                    int percent = (int)(downloadedBytes * 100 / totalBytes);
                                    progressBar1.Value = percent;
                                }
                            }
                        }
                    }

                    // 生成更新脚本
                    string batPath = Path.Combine(Path.GetTempPath(), "update_" + Guid.NewGuid() + ".bat");
                    // The script waits one second, deletes the old exe, renames the .new file to
                    // the original name, starts it, then deletes itself through %~f0.
                    string batContent = $@"
                   @echo off
                   timeout /t 1 /nobreak >nul
                   del ""{Application.ExecutablePath}""
                   ren ""{newExe}"" ""{Path.GetFileName(Application.ExecutablePath)}""
                   start """" ""{Application.ExecutablePath}""
                   del ""%~f0""
                   ";
                    File.WriteAllText(batPath, batContent);
                    Process.Start(batPath);
                    // The app exits right after launching the script, so the exe is released
                    // before the script's delete runs after its one-second wait.
                    Application.Exit();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("更新失败：" + ex.Message);
            }
        }

        // ========== 各个数据连接 设备资料 ==========
        private void btn_A5_Click(object sender, EventArgs e)
        {
            // Each device button refills the shared MenuCy with its own list, then opens it just
            // below itself (y = button height).
            LoadMenu(MenuData.MenuA5Db());
            MenuCy.Show(btn_A5, 0, btn_A5.Height);
        }

        private void btn_A6_Click(object sender, EventArgs e)
        {
            LoadMenu(MenuData.MenuA6Db());
            MenuCy.Show(btn_A6, 0, btn_A6.Height);
        }

        private void btn_I7_Click(object sender, EventArgs e)
        {
            LoadMenu(MenuData.MenuI7Db());
            MenuCy.Show(btn_I7, 0, btn_I7.Height);
        }

        // ========== 加载菜单 ==========
        private void LoadMenu(List<Tuple<string, string>> menuList)
        {
            // Clearing first means MenuCy shows only the latest list. Item1 is the caption and
            // Item2, the 'type|value' command, goes into Tag.
            MenuCy.Items.Clear();
            foreach (var item in menuList)
            {
                var menu = new ToolStripMenuItem(item.Item1);
                menu.Tag = item.Item2;
                menu.Click += MenuItem_Click;
                MenuCy.Items.Add(menu);
            }
        }

        private void MenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item == null || item.Tag == null) return;

            // The Tag is split on '|', e.g. "SQL|select 1" gives type SQL and value "select 1". A
            // tag with no '|' is ignored. Except for CONN, only p[1] is used, so text after a
            // second '|' is dropped.
            string[] p = item.Tag.ToString().Split('|');
            if (p.Length < 2) return;

            string type = p[0];
            string value = p[1];

            switch (type)
            {
                case "SQL":
                    txt_sqlstr.Text = value;
                    break;
                case "DB":
                    txt_Db.Text = value;
                    txt_TargetDB.Text = value;
                    break;
                case "CONN":
                    // CONN needs four parts, e.g. "CONN|area|server|pwd" sets the domain, server
                    // and password fields. With fewer parts, no field changes.
                    if (p.Length < 4) break;
                    label2.Text = "区域：";
                    txt_Domain.Text = p[1];
                    txt_Server.Text = p[2];
                    txt_Pwd.Text = p[3];
                    break;
                case "YTSoft":
                    // The software and tool types build a download address from the value, while
                    // the link types use the value as the full URL. All four pass type and value
                    // to OpenWeb. An unknown type does nothing.
                    txt_URL.Text = $"http://download.example/down/{value}";
                    OpenWeb(type, value);
                    break;
                case "YTLinks":
                    txt_URL.Text = value;
                    OpenWeb(type, value);
                    break;
                case "PCTools":
                    txt_URL.Text = $"http://download.example/down/{value}";
                    OpenWeb(type, value);
                    break;
                case "WebLinks":
                    txt_URL.Text = value;
                    OpenWeb(type, value);
                    break;
            }
        }

        // ========== 常用检查 ==========
        private void example_cy_Click(object sender, EventArgs e)
        {
            // The common-checks button reuses LoadMenu, so its entries dispatch through
            // MenuItem_Click like the device menus.
            LoadMenu(MenuData.MenuCyyj());
            MenuCy.Show(btn_example, 0, btn_example.Height);
        }

        private void example_mdf_Click(object sender, EventArgs e)
        {
            // sys.master_files counts size in 8 KB pages, so size*8/1024 gives MB; for example,
            // 1,280 pages is 10 MB. Here type = 0 selects data files, and the next handler uses
            // type = 1 for log files.
            txt_sqlstr.Text =
                @"select db_name(database_id) as 库名称,physical_name as 路径,size*8/1024 as MB from sys.master_files where type = 0 and len(name) > 8 order by size desc
--WHERE type = 0 -- 数据文件 AND state = 0 -- 在线状态↑↑↑
--exec sp_helpdb
--查询数据库总大小↓↓↓
--select sum(size)*8/1024/1024 as GB from sys.master_files where type = 0 and len(name) > 8";
            TriggerQuerySql();
        }

        private void example_ldf_Click(object sender, EventArgs e)
        {
            txt_sqlstr.Text =
                @"select db_name(database_id) as 库名称,physical_name as 路径,size*8/1024 as MB from sys.master_files where type = 1 and len(name) > 8 order by size desc
--WHERE type = 0 -- 数据文件 AND state = 0 -- 在线状态
--exec sp_helpdb";
            TriggerQuerySql();
        }

        private void BRIMEFEN_Load(object sender, EventArgs e)
        {
            // 所有选项卡设置固定尺寸
            foreach (TabPage page in tab_box.TabPages)
            {
                // These sizes don't last: RefreshButtons resizes every page to 1150x380 before
                // building buttons.
                page.Size = new Size(480, 380);
                page.PerformLayout(); // 确保控件重新布局
            }
            RefreshButtons(""); //自动跳转到匹配数量最多的选项卡
        }

        private void dgvData_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            //  只有鼠标右键 + 单元格有效才记录
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                // An index of -1 means a header cell, so only right-clicks on real cells are
                // remembered. Any other click clears the remembered cell.
                _currentCopyCell = dgv_Data.Rows[e.RowIndex].Cells[e.ColumnIndex];
            }
            else
            {
                _currentCopyCell = null;
            }
        }

        private void dgvContextMenu_Opening(object sender, CancelEventArgs e)
        {
            // 如果当前单元格为空，直接取消菜单显示
            if (_currentCopyCell == null)
            {
                // Right-clicking a header leaves _currentCopyCell null, so no menu appears.
                e.Cancel = true;
            }
        }

        private void tsmiCopyData_Click(object sender, EventArgs e)
        {
            // 双重校验：无数据则不复制
            if (_currentCopyCell != null && _currentCopyCell.Value != null)
            {
                // The null-Value check keeps ToString from being called on a null.
                Clipboard.SetText(_currentCopyCell.Value.ToString());
            }
        }

        // ========== 日常巡检 步骤 ==========
        private void button_F1_Click(object sender, EventArgs e)
        {
            // Runs a timed sweep of login-log checks over many numbered databases and shows one
            // summary.
            DateTime startTime = DateTime.Now;
            string report = "";

            // The loop runs i = 1 while i < Count, so each prefix covers databases 01 through
            // Count-1. That is 50 for the first entry and 3 for each of the others: 62 in total,
            // the figure shown in the final message.
            var accounts = new[]
            {
                new { Prefix = "yta5ult_", Name = "A5商业", Count = 51 },
                new { Prefix = "yta6fzult_", Name = "A6服装", Count = 4 },
                new { Prefix = "ytt6yypro_", Name = "T6医药", Count = 4 },
                new { Prefix = "ytt6sypro_", Name = "T6商业", Count = 4 },
                new { Prefix = "ytt6qxpro_", Name = "T6器械", Count = 4 }
            };

            dgv_Data.DataSource = null;
            // First, the current database is checked, with ] escaped as ]] inside brackets. If the
            // grid then has two columns or fewer, login is reported as failed and the sweep stops.
            txt_sqlstr.Text = $"select top 10 * from [{txt_Db.Text.Replace("]", "]]")}].dbo.t_sys_log where module_name = '登录系统' order by oper_date desc";
            静音执行SQL(txt_sqlstr.Text);
            if (dgv_Data.Columns.Count <= 2)
            {
                MessageBox.Show("登陆失败！请检查左上角连接参数！", "执行结果：",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            foreach (var acc in accounts)
            {
                for (int i = 1; i < acc.Count; i++)
                {
                    // num is two digits, so i = 7 gives prefix + "07".
                    string num = i.ToString("00");
                    string backStatus = acc.Name + num + " ";
                    // A backStatus ending in a space and a frontStatus starting with a space mean
                    // no date was found. Each is replaced only when its log yields a date.
                    string frontStatus = " \r\n";
                    string dbName = acc.Prefix + num;

                    dgv_Data.DataSource = null;

                    txt_sqlstr.Text = $"select top 10 * from {dbName}.dbo.t_sys_log where module_name = '登录系统' order by oper_date desc";
                    静音执行SQL(txt_sqlstr.Text);
                    if (dgv_Data.Rows.Count > 1)
                    {
                        // The second column of the newest row is formatted and its first ten
                        // characters are parsed as a date. The difference counts whole days, so
                        // yesterday 23:59 counts as 1 day. More than 2 days shows the count, e.g.
                        // "后5"; otherwise it shows "后OK".
                        string timeStr = string.Format("{0:yyyy-MM-dd HH:mm:ss}", dgv_Data.Rows[0].Cells[1].Value);
                        if (!string.IsNullOrEmpty(timeStr) && timeStr.Length >= 10)
                        {
                            int days = (DateTime.Now.Date - DateTime.Parse(timeStr.Substring(0, 10)).Date).Days;
                            backStatus = days > 2 ? $"{acc.Name}{num}后{days}" : acc.Name + num + "后OK";
                        }
                    }

                    dgv_Data.DataSource = null;
                    txt_sqlstr.Text = $"select top 10 * from {dbName}.dbo.t_pos_log where oper_memo like '%登录前台%' order by oper_date desc";
                    静音执行SQL(txt_sqlstr.Text);
                    if (dgv_Data.Rows.Count > 1)
                    {
                        string timeStr = string.Format("{0:yyyy-MM-dd HH:mm:ss}", dgv_Data.Rows[0].Cells[1].Value);
                        if (!string.IsNullOrEmpty(timeStr) && timeStr.Length >= 10)
                        {
                            int days = (DateTime.Now.Date - DateTime.Parse(timeStr.Substring(0, 10)).Date).Days;
                            // The same rule applied to the front-end log, giving "，前N" or "，前OK"
                            // followed by a line break.
                            frontStatus = days > 2 ? $"，前{days}\r\n" : "，前OK\r\n";
                        }
                    }

                    // A database is starred if either side is OK. It is listed unstarred if
                    // neither side is OK but at least one date was found. When both empty markers
                    // remain, it is left out.
                    bool isOk = backStatus.Contains("OK") || frontStatus.Contains("OK");
                    bool isEmptyDate = backStatus.EndsWith(" ") && frontStatus.StartsWith(" ");
                    if (isOk)
                    {
                        report += "★" + backStatus + frontStatus;
                    }
                    else if (!isEmptyDate)
                    {
                        report += "  " + backStatus + frontStatus;
                    }
                }
            }
            // Elapsed time covers the whole sweep, including the first connection check.
            string elapsed = (DateTime.Now - startTime).TotalSeconds.ToString("0.00") + " 秒";
            txt_ExecuteTime.Text = elapsed;
            MessageBox.Show("★：正常，单位：天\r\n常用帐套登陆情况(超过2天异常)：\r\n\r\n" + report + $"\r\n计算耗时：{elapsed}，取值数为：62",
                "帐套登录状态查询",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void button_F2_Click(object sender, EventArgs e)
        {
            string strDbName = txt_Db.Text;
            // txt_Db points at master only while TriggerQuerySql runs; afterwards the previous
            // database name is restored.
            txt_Db.Text = "master";
            txt_sqlstr.Text = @"select name ,sum(cpu) as cpu,count(*) as con
from (select b.name,a.cpu from master.dbo.sysprocesses a inner join master.dbo.sysdatabases b on a.dbid=b.dbid where LEN(name) > 9)t
group by t.name order by cpu desc
--查询服务器总、当前连接数：
--SELECT @@MAX_CONNECTIONS
--SELECT @@CONNECTIONS";
            TriggerQuerySql();
            txt_Db.Text = strDbName;
        }

        private void button_F3_Click(object sender, EventArgs e)
        {
            // Shows the latest 15 system-log events, leaving out descriptions that match the
            // listed patterns and the data-transfer module.
            txt_sqlstr.Text =
                @"select top 15 flow_id as 编号,oper_date as 时间,computer_name as 电脑,user_id as 人员,module_name as 类型,cast(description AS varchar(84)) as 事件 from t_sys_log where description not like '%日结失败%' and description not like '%没有要进%' and description not like '%前台日结成功%' and module_name <> '数据传输' order by oper_date desc
--select top 15 flow_id as 编号,oper_date as 时间,computer_name as 电脑,user_id as 人员,module_name as 类型,cast(description AS varchar(84)) as 事件 from t_sys_log where description not like '%前台日结成功%' order by oper_date desc";
            TriggerQuerySql();
        }

        private void button_F4_Click(object sender, EventArgs e)
        {
            // The cutoff is midnight two days back; run on the 10th, it keeps sales from the 8th
            // at 00:00:00 onward.
            string strDate = DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd");

            // 判断是否是 A6
            string dbPrefix = txt_Db.Text.Length >= 4 ? txt_Db.Text.Substring(0, 4) : txt_Db.Text;
            // This checks whether the first four characters of the database name end in "a6".
            // Otherwise the query adds local_no like '%%', which matches any non-null local_no.
            if (dbPrefix.EndsWith("a6"))
            {
                txt_sqlstr.Text = $"select top 15 convert(varchar(100), sale_time, 20) as 时间,sheet_no as 单号,local_no as 断网,deal_no as 当班,user_id as 人员,branch_no as 仓库,jh as 机号,pos_total_amt as 金额 from t_pos_sale_master where sale_time >='{strDate} 00:00:00' order by sale_time desc";
            }
            else
            {
                txt_sqlstr.Text = $"select top 15 convert(varchar(100), sale_time, 20) as 时间,sheet_no as 单号,local_no as 断网,deal_no as 当班,user_id as 人员,branch_no as 仓库,jh as 机号,pos_total_amt as 金额 from t_pos_sale_master where sale_time >='{strDate} 00:00:00' and local_no like '%%' order by sale_time desc";
            }
            TriggerQuerySql();
        }
    }
}
