using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Windows.Forms;
namespace MeldaRa
{
    public partial class BRIMEFEN : Form
    {
        private DataTable dtData;
        private DataTable dtOriginal;
        private DataGridViewCell _currentCopyCell;
        private bool PageLoaded;
        private const string VerUrl = "http://update.toolsite.example/cygj/brimefen/version.txt";
        private const string ExeUrl = "http://update.toolsite.example/cygj/brimefen/MeldaRa.exe";
        private List<MenuItem> _items;
        private static int _pwdErrCount;

        private System.ComponentModel.IContainer components;
        private TabControl tab_item;
        private TabPage tabPage1;
        private Button btn_Export;
        private Button btn_QuerySql;
        public TextBox txt_sqlstr;
        private TabPage tabPage2;
        private Button btn_ExecuteSql;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private Button btn_Help;
        private Button btn_Update;
        private ProgressBar progressBar1;
        private Label label8;
        private ContextMenuStrip MenuCy;
        private Button btn_mdf;
        private Button btn_example;
        private Button btn_ldf;
        private TabControl tab_box;
        private TabPage tabPage6;
        private TabPage tabPage7;
        private TabPage tabPage8;
        private TabPage tabPage9;
        private ContextMenuStrip dgv_ContextMenu;
        private ToolStripMenuItem tsm_CopyData;
        public DataGridView dgv_Data;
        private Button btn_F1;
        private Button btn_F9;
        private Button btn_F8;
        private Button btn_F7;
        private Button btn_F6;
        private Button btn_F5;
        private Button btn_F4;
        private Button btn_F3;
        private Button btn_F2;
        private GroupBox groupBox2;
        private TextBox txt_Precautions;
        private CheckBox chk_ChineseHeader;
        private Button btn_ContactUs;
        private Button btn_AllSoftwareDelay;
        private Button btn_WebLinks;
        private Button btn_OpenURL;
        private Button btn_YTSoft;
        private Button btn_YTLinks;
        private Button btn_PCTools;
        private Label label10;
        private RadioButton rdo_High;
        private RadioButton rdo_Normal;
        private GroupBox groupcopyright;
        private Button btn_ben;
        private Button btn_copy;
        private TabControl tab_dao;
        private TabPage tabPage10;
        private TableLayoutPanel panel_Map;
        private Button btn_Reset;
        private Button btn_Import;
        private Button btn_TestSQL;
        private TabPage tabPage11;
        private ComboBox cbb_Table;
        private ComboBox cbb_Scheme;
        private TextBox txt_SourceDB;
        private Button btn_TargetDB;
        private TextBox txt_TargetDB;
        private Label label13;
        private Label label12;
        private Label label11;
        private Label label15;
        private Label label14;
        private GroupBox groupBox3;
        private TextBox txt_ConversionHelp;
        private Label label16;
        private TextBox txt_Conversion;
        private Button btn_payment;
        private GroupBox groupBox4;
        private TextBox textBox2;
        private TextBox textBox1;
        public Button btn_LoadURL;
        public TextBox txt_URL;
        private GroupBox groupBox6;
        private GroupBox groupBox5;
        private Button btn_BigData_11;
        private Button btn_BigData_35;
        private Button btn_BigData_25;
        private Button btn_BigData_15;
        private Button btn_BigData_34;
        private Button btn_BigData_24;
        private Button btn_BigData_14;
        private Button btn_BigData_33;
        private Button btn_BigData_23;
        private Button btn_BigData_13;
        private Button btn_BigData_32;
        private Button btn_BigData_22;
        private Button btn_BigData_12;
        private Button btn_BigData_31;
        private Button btn_BigData_21;
        private GroupBox groupBox7;
        private TextBox textBox3;
        private Button btn_BatchDB_09;
        private TextBox txt_BatchDB;
        private Button btn_BatchDB_02;
        private Button btn_BatchDB_01;
        private GroupBox groupBox8;
        private TextBox textBox4;
        private WebBrowser web_Browser;
        private GroupBox gbx_Test;
        private Button button4;
        private Button button3;
        private Button button2;
        private Button button1;
        private Button btn__Repair02;
        private Button btn__Repair01;
        private GroupBox groupBox1;
        private Button btn_DomainToIP;
        private Button btn_TaoAdd;
        private Button btn_ytyunalltxt;
        private Button btn_ytyuntxt;
        private Button btn_TaoSub;
        private Button btn_ytyun;
        private Label label9;
        private TextBox txt_box;
        private Button btn_I7;
        private Button btn_A6;
        private Button btn_A5;
        private Button btn_Test;
        private Button Save;
        private Label label7;
        public TextBox txt_ExecuteTime;
        private Button btn_TogglePwd;
        private Label label6;
        private TextBox txt_Search;
        private TextBox txt_Domain;
        private Label label5;
        public TextBox txt_Pwd;
        private Label label4;
        public TextBox txt_Server;
        private Label label3;
        private TextBox txt_User;
        private Label label2;
        private Label label1;
        public TextBox txt_Db;

        public static BRIMEFEN Instance { get; private set; }

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int SetWindowRgn(IntPtr hWnd, IntPtr hRgn, bool bRedraw);

        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        private static extern IntPtr CreateRoundRectRgn(int x1, int y1, int x2, int y2, int w, int h);

        private void SetRoundCorner(Control control, int radius)
        {
            // The region uses the control's size at the time of the call and is not recomputed if
            // the control is later resized.
            IntPtr hRgn = CreateRoundRectRgn(0, 0, control.Width, control.Height, radius, radius);
            // After this call the window owns the region, so it must not be deleted here.
            SetWindowRgn(control.Handle, hRgn, true);
        }
        public BRIMEFEN()
        {
            InitializeComponent();
            // A static reference, so the most recently constructed form wins.
            Instance = this;
            _items = MenuItems.GetAllItems();
            // Starts with the same empty filter a cleared search box gives.
            RefreshButtons("");
            SetRoundCorner(progressBar1, 6);

            this.StartPosition = FormStartPosition.CenterScreen;

            // 必须设置为 true，KeyDown 事件才会生效
            this.KeyPreview = true;

            // 绑定 KeyDown 事件（ESC 退出）
            this.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
            };
            txt_Pwd.PasswordChar = '*';
            this.Text = "示例软件常用工具 - 版本 " + Application.ProductVersion;
            groupcopyright.Text = string.Format("版权(C) 示例软件爱好者  2008 - {0:yyyy}", System.IO.File.GetLastWriteTime(Application.ExecutablePath));

            dgv_Data.BackgroundColor = Color.White;
            dgv_Data.GridColor = Color.LightGray;
            dgv_Data.CellMouseDown += dgvData_CellMouseDown;
            dgv_ContextMenu.Opening += dgvContextMenu_Opening;
            tsm_CopyData.Click += tsmiCopyData_Click;

            this.Load += (s, e) =>
            {
                rdo_Normal.Checked = true; rdo_High.Checked = false;
            };
            // Schemes must be loaded before the reset so the combo boxes hold their values. With
            // nothing selected the reset only clears the panel.
            LoadSchemes();
            btn_Reset_Click(this, EventArgs.Empty);
        }

        // 重置：按所选方案和表重建字段映射面板
        private void btn_Reset_Click(object sender, EventArgs e)
        {
            // Without a scheme and a table the template lookup below would throw, so the panel is
            // just emptied.
            if (string.IsNullOrWhiteSpace(cbb_Scheme.Text) || string.IsNullOrWhiteSpace(cbb_Table.Text))
            {
                panel_Map.Controls.Clear();
                return;
            }
            panel_Map.Controls.Clear();
            // Row styles are cleared together with the controls so each added style lines up with
            // its row index.
            panel_Map.RowStyles.Clear();

            // The indexer throws if the scheme name is unknown, and First throws if no entry's
            // Item1 matches the table. Item2 is the config text to parse.
            var config = MenuFunctions.ParseImportConfig(
                MenuData.MenuImportTemplates()[cbb_Scheme.Text]
                .First(x => x.Item1 == cbb_Table.Text).Item2);

            int row = 0;
            Padding pm = new Padding(3, 0, 3, 0);

            foreach (var item in config)
            {
                // TARGET and SOURCE are never shown as editable mapping rows.
                if (item.Key == "TARGET" || item.Key == "SOURCE") continue;

                Label lab = new Label
                {
                    Text = item.Key + "：",
                    AutoSize = false,
                    Width = 90,
                    TextAlign = ContentAlignment.MiddleRight,
                    Margin = pm
                };
                TextBox txt = new TextBox
                {
                    Name = "txt_" + item.Key,
                    Text = item.Value,
                    Dock = DockStyle.Fill,
                    Margin = pm
                };

                // One AutoSize style per row, added in step with the row counter.
                panel_Map.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                panel_Map.Controls.Add(lab, 0, row);
                panel_Map.Controls.Add(txt, 1, row);
                row++;
            }
        }

        private void BRIMEFEN_LoadSettings(object sender, EventArgs e)
        {
            IniHelper iniHelper = new IniHelper(@"C:\YTToolSet.ini");
            txt_Server.Text = iniHelper.Read("数据连接", "服务器地址", "127.0.0.1,1433");
            txt_Db.Text = iniHelper.Read("数据连接", "数据库名称", "yta5ult_01");
            txt_User.Text = iniHelper.Read("数据连接", "登录账号", "sa");
            txt_Pwd.Text = iniHelper.Read("数据连接", "登录密码", "");
            // The same setting both shows the test group and triggers changelog generation.
            gbx_Test.Visible = iniHelper.Read("系统设置", "测试环境", "") == "2026";
            if (iniHelper.Read("系统设置", "测试环境", "") == "2026")
            {
                AppVersion.GenerateChangelog();
            }
            // A non-numeric stored value makes int.Parse throw here.
            this.tab_item.SelectedIndex = int.Parse(iniHelper.Read("系统设置", "最后标签页", "0"));
            // Tab 3 hosts the browser. Navigating here and setting the flag keeps tab_item_Click
            // from navigating again.
            if (this.tab_item.SelectedIndex == 3)
            {
                web_Browser.Navigate("www.toolsite.example");
                this.PageLoaded = true;
            }
        }

        private void tab_item_Click(object sender, EventArgs e)
        {
            // The first click on the tab strip, on whichever tab, performs the one-time
            // navigation.
            if (!this.PageLoaded)
            {
                web_Browser.Navigate("www.toolsite.example");
                this.PageLoaded = true;
            }
        }

        private void tab_item_SelectedIndexChanged(object sender, EventArgs e)
        {
            // groupBox1 is hidden only while tab 3 is selected.
            groupBox1.Visible = this.tab_item.SelectedIndex != 3;
        }

        private bool isPwdShow = false;
        private void BRIMEFEN_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F1:
                    button_F1_Click(sender, e);
                    // Handled plus SuppressKeyPress keeps the key from also reaching the focused
                    // control.
                    e.Handled = e.SuppressKeyPress = true;
                    break;
                case Keys.F2:
                    button_F2_Click(sender, e);
                    e.Handled = e.SuppressKeyPress = true;
                    break;
                case Keys.F3:
                    button_F3_Click(sender, e);
                    e.Handled = e.SuppressKeyPress = true;
                    break;
                case Keys.F4:
                    button_F4_Click(sender, e);
                    e.Handled = e.SuppressKeyPress = true;
                    break;
                case Keys.F5:
                    button_F5_Click(sender, e);
                    e.Handled = e.SuppressKeyPress = true;
                    break;
                case Keys.F6:
                    button_F6_Click(sender, e);
                    e.Handled = e.SuppressKeyPress = true;
                    break;
                case Keys.F7:
                    button_F7_Click(sender, e);
                    e.Handled = e.SuppressKeyPress = true;
                    break;
                case Keys.F8:
                    button_F8_Click(sender, e);
                    e.Handled = e.SuppressKeyPress = true;
                    break;
                case Keys.F9:
                    button_F9_Click(sender, e);
                    e.Handled = e.SuppressKeyPress = true;
                    break;
                case Keys.F10:
                    TriggerQuerySql();
                    e.Handled = e.SuppressKeyPress = true;
                    break;
                case Keys.F11:// 自定义密码，错误3次退出
                    {
                        // The counter is static, so it spans every instance of the form for the
                        // life of the process. Once it reaches 3, pressing F11 exits before the
                        // dialog is shown.
                        if (_pwdErrCount >= 3)
                        {
                            MessageBox.Show("密码错误次数过多，程序退出");
                            Application.Exit();
                            break;
                        }

                        using (global::BRIMEFEN.PwdInput pwdForm = new global::BRIMEFEN.PwdInput())
                        {
                            if (pwdForm.ShowDialog() == DialogResult.OK)
                            {
                                string input = pwdForm.InputPassword;
                                // An empty entry, like a cancelled dialog, does not count as a
                                // failed attempt.
                                if (string.IsNullOrEmpty(input))
                                {
                                    // This break leaves the switch and skips the shared line after
                                    // the using block, so the key is marked handled here first.
                                    // Dispose of the dialog still runs.
                                    e.Handled = e.SuppressKeyPress = true;
                                    break;
                                }

                                if (input == "<ADMIN_PASSWORD>")
                                {
                                    _pwdErrCount = 0;//重置账号密码错误次数
                                    btn_ytyun.Visible = true;
                                    btn_ytyuntxt.Visible = true;
                                    btn_ytyunalltxt.Visible = true;
                                }
                                else if (input == "<ADVANCED_PASSWORD>")
                                {
                                    _pwdErrCount = 0;//重置账号密码错误次数
                                    btn_ytyun.Visible = true;
                                    MessageBox.Show("高级密码正确！");
                                }
                                else
                                {
                                    // Attempts count 1 and 2 with a message, and the third exits.
                                    // Application.Exit returns, so the handler still reaches the
                                    // lines below.
                                    _pwdErrCount++;
                                    if (_pwdErrCount >= 3)
                                    {
                                        MessageBox.Show("连续3次错误，强制退出");
                                        Application.Exit();
                                    }
                                    else
                                    {
                                        MessageBox.Show($"密码错误，剩余{3 - _pwdErrCount}次机会");
                                    }
                                }
                            }
                        }
                        e.Handled = e.SuppressKeyPress = true;
                    }
                    break;
                case Keys.F12:
                    btnben_Click(sender, e);
                    e.Handled = e.SuppressKeyPress = true;
                    break;
            }
        }

        private void BRIMEFEN_FormClosing(object sender, FormClosingEventArgs e)
        {
            IniHelper iniHelper = new IniHelper(@"C:\YTToolSet.ini");
            // Read back in BRIMEFEN_LoadSettings as the starting tab.
            iniHelper.Write("系统设置", "最后标签页", this.tab_item.SelectedIndex.ToString());
        }

        #region SQL执行/查询
        public void btn_QuerySql_Click(object sender, EventArgs e)
        {
            string server = txt_Server.Text.Trim();
            string db = txt_Db.Text.Trim();
            string uid = txt_User.Text.Trim();
            string pwd = txt_Pwd.Text.Trim();
            string sql = txt_sqlstr.Text.Trim();

            // The builder quotes values that contain ';' or '=', so such passwords stay intact.
            // Leading and trailing spaces have already been trimmed from every field.
            string conn = new SqlConnectionStringBuilder { DataSource = server, InitialCatalog = db, UserID = uid, Password = pwd }.ConnectionString;
            // The timing covers connecting, fetching, grid setup and header lookup.
            DateTime startTime = DateTime.Now;

            try
            {
                using (SqlConnection sqlconn = new SqlConnection(conn))
                {
                    // Fill opens and closes the connection itself when it is closed.
                    SqlDataAdapter adapter = new SqlDataAdapter(sql, sqlconn);
                    // dtData is replaced before Fill. If Fill throws, dtData is empty while
                    // dtOriginal and the grid keep the previous result.
                    dtData = new DataTable();
                    adapter.Fill(dtData);

                    tab_item.SelectedIndex = 0;

                    // Works on a copy so the added 序号 column never appears in dtData. If the query
                    // already returns a column named 序号, Add throws and the error is shown as a
                    // query failure.
                    dtOriginal = dtData.Copy();
                    dtOriginal.Columns.Add("序号", typeof(int));
                    for (int i = 0; i < dtOriginal.Rows.Count; i++)
                    {
                        dtOriginal.Rows[i]["序号"] = i + 1;
                    }
                    // Moves 序号 to ordinal 0 so it becomes the first grid column once bound.
                    dtOriginal.Columns["序号"].SetOrdinal(0);

                    dgv_Data.SuspendLayout();
                    dgv_Data.RowHeadersVisible = false;
                    dgv_Data.AllowUserToResizeRows = false;
                    dgv_Data.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
                    dgv_Data.RowTemplate.Height = 20;

                    dgv_Data.DefaultCellStyle.Font = new Font("宋体", 9f);
                    dgv_Data.ColumnHeadersDefaultCellStyle.Font = new Font("宋体", 9f);
                    dgv_Data.ColumnHeadersHeight = 25;
                    dgv_Data.AllowUserToAddRows = false;
                    dgv_Data.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
                    dgv_Data.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

                    dgv_Data.GridColor = Color.LightGray;
                    dgv_Data.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

                    dgv_Data.DataSource = dtOriginal;
                    // Guards against the grid not having generated the 序号 column.
                    if (dgv_Data.Columns["序号"] != null)
                    {
                        dgv_Data.Columns["序号"].Width = 40;
                        // Column-level None overrides the grid-wide AllCells set below, so 序号
                        // stays 40 px wide.
                        dgv_Data.Columns["序号"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    }
                    dgv_Data.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                    dgv_Data.GridColor = Color.LightGray;
                    dgv_Data.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

                    if (chk_ChineseHeader.Checked)
                    {
                        // Runs after binding because the grid columns exist only once DataSource
                        // is set. Its time is included in the reported duration.
                        LoadChineseColumnHeaders(dgv_Data, sql, server, db, uid, pwd);
                    }
                    dgv_Data.ResumeLayout(true);
                    TimeSpan duration = DateTime.Now - startTime;
                    double roundedSeconds = Math.Round(duration.TotalSeconds, 2);
                    txt_ExecuteTime.Text = roundedSeconds.ToString("0.00") + " 秒";
                }
            }
            catch (Exception ex)
            {
                TimeSpan duration = DateTime.Now - startTime;
                double roundedSeconds = Math.Round(duration.TotalSeconds, 2);
                txt_ExecuteTime.Text = roundedSeconds.ToString("0.00") + " 秒";
                MessageBox.Show("查询失败：" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        public void btn_ExecuteSql_Click(object sender, EventArgs e)
        {
            string server = txt_Server.Text.Trim();
            string db = txt_Db.Text.Trim();
            string uid = txt_User.Text.Trim();
            string pwd = txt_Pwd.Text.Trim();
            string sql = txt_sqlstr.Text.Trim();

            string conn = new SqlConnectionStringBuilder { DataSource = server, InitialCatalog = db, UserID = uid, Password = pwd }.ConnectionString;
            DateTime startTime = DateTime.Now;
            // An empty statement stops here, before any connection is made.
            if (string.IsNullOrEmpty(sql))
            {
                MessageBox.Show("请输入要执行的SQL语句！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                using (SqlConnection sqlconn = new SqlConnection(conn))
                {
                    sqlconn.Open();
                    SqlCommand cmd = new SqlCommand(sql, sqlconn);
                    int rowsAffected = cmd.ExecuteNonQuery();
                    // Unbinding the grid after a non-query also makes the search handler ignore
                    // typing, because it requires a non-null DataSource.
                    dgv_Data.DataSource = null;
                    TimeSpan duration = DateTime.Now - startTime;
                    double roundedSeconds = Math.Round(duration.TotalSeconds, 2);
                    txt_ExecuteTime.Text = roundedSeconds.ToString("0.00") + " 秒";
                    MessageBox.Show(string.Format("执行成功！共影响 {0} 行数据", rowsAffected), "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                TimeSpan duration = DateTime.Now - startTime;
                double roundedSeconds = Math.Round(duration.TotalSeconds, 2);
                txt_ExecuteTime.Text = roundedSeconds.ToString("0.00") + " 秒";
                MessageBox.Show("执行失败：" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        public void TriggerQuerySql() => btn_QuerySql_Click(this, EventArgs.Empty);
        public void TriggerExecuteSql() => btn_ExecuteSql_Click(this, EventArgs.Empty);
        /// <summary>
        /// Runs without any message box. It also writes the SQL into txt_sqlstr, so a later F10
        /// reruns it. The result is bound directly, without 序号 and without touching dtData or
        /// dtOriginal. A search afterwards rebinds to the last btn_QuerySql_Click result.
        /// </summary>
        public bool 静音执行SQL(string sql)
        {
            try
            {
                txt_sqlstr.Text = sql;
                string server = txt_Server.Text.Trim();
                string db = txt_Db.Text.Trim();
                string uid = txt_User.Text.Trim();
                string pwd = txt_Pwd.Text.Trim();
                string conn = new SqlConnectionStringBuilder { DataSource = server, InitialCatalog = db, UserID = uid, Password = pwd }.ConnectionString;
                using (SqlConnection sqlconn = new SqlConnection(conn))
                {
                    sqlconn.Open();
                    SqlDataAdapter adapter = new SqlDataAdapter(sql, sqlconn);
                    DataTable dt = new DataTable();
                    adapter.Fill(dt);
                    dgv_Data.DataSource = dt;
                }
                return true;
            }
            catch
            {
                // On any failure the grid is cleared and false is the only signal.
                dgv_Data.DataSource = null;
                return false;
            }
        }
        public bool 静音执行极速SQL(string sql)
        {
            try
            {
                txt_sqlstr.Text = sql;
                string server = txt_Server.Text.Trim();
                string db = txt_Db.Text.Trim();
                string uid = txt_User.Text.Trim();
                string pwd = txt_Pwd.Text.Trim();
                // A one-second connect timeout makes an unreachable server fail fast. The
                // command's own timeout is unchanged.
                string conn = new SqlConnectionStringBuilder { DataSource = server, InitialCatalog = db, UserID = uid, Password = pwd, ConnectTimeout = 1 }.ConnectionString;
                using (SqlConnection sqlconn = new SqlConnection(conn))
                {
                    sqlconn.Open();
                    SqlDataAdapter adapter = new SqlDataAdapter(sql, sqlconn);
                    DataTable dt = new DataTable();
                    adapter.Fill(dt);
                    dgv_Data.DataSource = dt;
                }
                return true;
            }
            catch
            {
                dgv_Data.DataSource = null;
                return false;
            }
        }
        /// <summary>
        /// Opens one connection per column. Any failure is swallowed and leaves that column and all
        /// later ones with their original header. The table name arrives lowercased, so matching
        /// depends on the server's collation.
        /// </summary>
        private void LoadChineseColumnHeaders(DataGridView dgv, string sql, string server, string db, string uid, string pwd)
        {
            try
            {
                string tableName = GetTableNameFromSql(sql);
                if (string.IsNullOrEmpty(tableName)) return;

                string conn = new SqlConnectionStringBuilder { DataSource = server, InitialCatalog = db, UserID = uid, Password = pwd }.ConnectionString;
                foreach (DataGridViewColumn col in dgv.Columns)
                {
                    // 序号 is the locally added column and has no entry in t_sys_field.
                    if (col.Name == "序号") continue;
                    var colName = col.Name;
                    var sqlDesc = "SELECT field_desc FROM t_sys_field WHERE field_name=@fieldName AND table_name=@tableName";

                    using (SqlConnection sqlconn = new SqlConnection(conn))
                    {
                        sqlconn.Open();
                        SqlCommand cmd = new SqlCommand(sqlDesc, sqlconn);
                        cmd.Parameters.AddWithValue("@fieldName", colName);
                        cmd.Parameters.AddWithValue("@tableName", tableName);
                        object result = cmd.ExecuteScalar();
                        if (result != null && !string.IsNullOrWhiteSpace(result.ToString()))
                        {
                            col.HeaderText = result.ToString().Trim();
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Takes the text between the last "from" and the last "where", lowercased and with spaces
        /// and CRLF pairs removed. "SELECT * FROM T_Goods WHERE id=1" gives "t_goods". "select *
        /// from t order by id" gives "torderbyid", because nothing but "where" ends the name. Any
        /// error yields "".
        /// </summary>
        private string GetTableNameFromSql(string sql)
        {
            try
            {
                sql = sql.Trim().ToLower();
                int fromIndex = sql.LastIndexOf("from");
                int whereIndex = sql.LastIndexOf("where");
                if (fromIndex == -1) return "";
                string tablePart;
                if (whereIndex > fromIndex)
                    tablePart = sql.Substring(fromIndex + 4, whereIndex - fromIndex - 4);
                else
                    tablePart = sql.Substring(fromIndex + 4);
                return tablePart.Trim().Replace("\r\n", "").Replace(" ", "");
            }
            catch { return ""; }
        }
        #endregion
        #region 搜索和处理

        /// <summary>
        /// Makes user text literal inside a RowFilter LIKE: [ ] * % are wrapped in brackets and a
        /// single quote is doubled. "50%" becomes "50[%]" and "O'Neil" becomes "O''Neil".
        /// </summary>
        private static string EscapeRowFilterLike(string value)
        {
            var sb = new System.Text.StringBuilder();
            foreach (char ch in value)
            {
                if (ch == '[' || ch == ']' || ch == '*' || ch == '%') sb.Append('[').Append(ch).Append(']');
                else if (ch == '\'') sb.Append("''");
                else sb.Append(ch);
            }
            return sb.ToString();
        }

        private void txt_Search_TextChanged(object sender, EventArgs e)
        {
            // Typing before any successful query does nothing.
            if (dtData == null || dtOriginal == null || dgv_Data.DataSource == null)
                return;

            string filterText = txt_Search.Text.Trim();

            dgv_Data.SuspendLayout();
            // Column autosizing is off while rebinding. The finally block restores it even when
            // the missing-column check returns early.
            dgv_Data.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

            try
            {
                if (string.IsNullOrEmpty(filterText))
                {
                    // A fresh copy is bound because renumbering only ever touches filtered copies,
                    // so dtOriginal keeps the full-list numbering.
                    dgv_Data.DataSource = dtOriginal.Copy();
                }
                else
                {
                    // Only 名称 is mandatory. 条码, 货号 and 拼音 are searched only if present.
                    if (!dtOriginal.Columns.Contains("名称"))
                    {
                        MessageBox.Show("查询分析中数据表缺失【名称】字段，不支持名称检索功能", "搜索出错", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    string likeText = EscapeRowFilterLike(filterText);
                    // ORs a LIKE over whichever of the four columns exist. With 名称 and 条码 present
                    // and text "ab" the filter is "名称 LIKE '%ab%' OR 条码 LIKE '%ab%'".
                    string filter = string.Join(" OR ", new[] { "名称", "条码", "货号", "拼音" }.Where(dtOriginal.Columns.Contains).Select(c => $"{c} LIKE '%{likeText}%'"));
                    DataTable filteredData = dtOriginal.Copy();
                    filteredData.DefaultView.RowFilter = filter;
                    dgv_Data.DataSource = filteredData;

                    // Renumbers 序号 1..n in view order, so matches at rows 2, 5 and 9 show as 1, 2,
                    // 3. This relies on the filter never touching 序号; otherwise writing the value
                    // could drop a row from the view mid-loop.
                    for (int i = 0; i < filteredData.DefaultView.Count; i++)
                    {
                        filteredData.DefaultView[i]["序号"] = i + 1;
                    }
                }
            }
            finally
            {
                dgv_Data.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                dgv_Data.ResumeLayout(true);
                dgv_Data.Refresh();
            }
            // Switching tabs moves focus, so focus and the caret at the end are restored to let
            // typing continue.
            if (tab_item.SelectedIndex != 0)
            {
                tab_item.SelectedIndex = 0;
                txt_Search.Focus();
                txt_Search.SelectionStart = txt_Search.Text.Length;
            }
        }
        private void txt_box_TextChanged(object sender, EventArgs e)
        {
            // The trimmed text is the filter for the buttons.
            RefreshButtons(txt_box.Text.Trim());
            if (tab_item.SelectedIndex != 1)
            {
                tab_item.SelectedIndex = 1;
                // Changing tab takes focus away, so it is put back with the caret at the end.
                txt_box.Focus();
                txt_box.SelectionStart = txt_box.Text.Length;
            }
        }
        #endregion

    }
}
