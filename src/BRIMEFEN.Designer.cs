namespace MeldaRa
{
    partial class BRIMEFEN
    {
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_Server = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_Domain = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_Db = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_User = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_Pwd = new System.Windows.Forms.TextBox();
            this.btn_TogglePwd = new System.Windows.Forms.Button();
            this.btn_Test = new System.Windows.Forms.Button();
            this.Save = new System.Windows.Forms.Button();
            this.btn_A5 = new System.Windows.Forms.Button();
            this.btn_A6 = new System.Windows.Forms.Button();
            this.btn_I7 = new System.Windows.Forms.Button();
            this.btn_TaoSub = new System.Windows.Forms.Button();
            this.btn_TaoAdd = new System.Windows.Forms.Button();
            this.btn_ben = new System.Windows.Forms.Button();
            this.btn_DomainToIP = new System.Windows.Forms.Button();
            this.btn_ytyun = new System.Windows.Forms.Button();
            this.btn_ytyuntxt = new System.Windows.Forms.Button();
            this.btn_ytyunalltxt = new System.Windows.Forms.Button();
            this.btn_example = new System.Windows.Forms.Button();
            this.btn_payment = new System.Windows.Forms.Button();
            this.btn_mdf = new System.Windows.Forms.Button();
            this.btn_ldf = new System.Windows.Forms.Button();
            this.btn_Help = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_ExecuteTime = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.rdo_Normal = new System.Windows.Forms.RadioButton();
            this.rdo_High = new System.Windows.Forms.RadioButton();
            this.btn_Update = new System.Windows.Forms.Button();
            this.btn_copy = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_Precautions = new System.Windows.Forms.TextBox();
            this.groupcopyright = new System.Windows.Forms.GroupBox();
            this.btn_ContactUs = new System.Windows.Forms.Button();
            this.btn_AllSoftwareDelay = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txt_sqlstr = new System.Windows.Forms.TextBox();
            this.btn_QuerySql = new System.Windows.Forms.Button();
            this.btn_ExecuteSql = new System.Windows.Forms.Button();
            this.btn_Export = new System.Windows.Forms.Button();
            this.chk_ChineseHeader = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_Search = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_box = new System.Windows.Forms.TextBox();
            this.btn_F1 = new System.Windows.Forms.Button();
            this.btn_F2 = new System.Windows.Forms.Button();
            this.btn_F3 = new System.Windows.Forms.Button();
            this.btn_F4 = new System.Windows.Forms.Button();
            this.btn_F5 = new System.Windows.Forms.Button();
            this.btn_F6 = new System.Windows.Forms.Button();
            this.btn_F7 = new System.Windows.Forms.Button();
            this.btn_F8 = new System.Windows.Forms.Button();
            this.btn_F9 = new System.Windows.Forms.Button();
            this.gbx_Test = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.tab_item = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.dgv_Data = new System.Windows.Forms.DataGridView();
            this.tab_box = new System.Windows.Forms.TabControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btn_BigData_11 = new System.Windows.Forms.Button();
            this.btn_BigData_12 = new System.Windows.Forms.Button();
            this.btn_BigData_13 = new System.Windows.Forms.Button();
            this.btn_BigData_14 = new System.Windows.Forms.Button();
            this.btn_BigData_15 = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.btn_BigData_21 = new System.Windows.Forms.Button();
            this.btn_BigData_22 = new System.Windows.Forms.Button();
            this.btn_BigData_23 = new System.Windows.Forms.Button();
            this.btn_BigData_24 = new System.Windows.Forms.Button();
            this.btn_BigData_25 = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.btn_BigData_31 = new System.Windows.Forms.Button();
            this.btn_BigData_32 = new System.Windows.Forms.Button();
            this.btn_BigData_33 = new System.Windows.Forms.Button();
            this.btn_BigData_34 = new System.Windows.Forms.Button();
            this.btn_BigData_35 = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.txt_BatchDB = new System.Windows.Forms.TextBox();
            this.btn_BatchDB_01 = new System.Windows.Forms.Button();
            this.btn_BatchDB_02 = new System.Windows.Forms.Button();
            this.btn_BatchDB_09 = new System.Windows.Forms.Button();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btn__Repair01 = new System.Windows.Forms.Button();
            this.btn__Repair02 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.txt_URL = new System.Windows.Forms.TextBox();
            this.btn_LoadURL = new System.Windows.Forms.Button();
            this.btn_OpenURL = new System.Windows.Forms.Button();
            this.btn_YTSoft = new System.Windows.Forms.Button();
            this.btn_YTLinks = new System.Windows.Forms.Button();
            this.btn_PCTools = new System.Windows.Forms.Button();
            this.btn_WebLinks = new System.Windows.Forms.Button();
            this.web_Browser = new System.Windows.Forms.WebBrowser();
            this.tab_dao = new System.Windows.Forms.TabControl();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.label11 = new System.Windows.Forms.Label();
            this.cbb_Scheme = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cbb_Table = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txt_SourceDB = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txt_TargetDB = new System.Windows.Forms.TextBox();
            this.btn_TargetDB = new System.Windows.Forms.Button();
            this.btn_Reset = new System.Windows.Forms.Button();
            this.btn_TestSQL = new System.Windows.Forms.Button();
            this.btn_Import = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.panel_Map = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txt_ConversionHelp = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txt_Conversion = new System.Windows.Forms.TextBox();
            this.MenuCy = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.dgv_ContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_CopyData = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox2.SuspendLayout();
            this.groupcopyright.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbx_Test.SuspendLayout();
            this.tab_item.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tab_box.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tab_dao.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.panel_Map.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Data)).BeginInit();
            this.dgv_ContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.txt_Server);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txt_Domain);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txt_Db);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.txt_User);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.txt_Pwd);
            this.groupBox2.Controls.Add(this.btn_TogglePwd);
            this.groupBox2.Controls.Add(this.btn_Test);
            this.groupBox2.Controls.Add(this.Save);
            this.groupBox2.Controls.Add(this.btn_A5);
            this.groupBox2.Controls.Add(this.btn_A6);
            this.groupBox2.Controls.Add(this.btn_I7);
            this.groupBox2.Controls.Add(this.btn_TaoSub);
            this.groupBox2.Controls.Add(this.btn_TaoAdd);
            this.groupBox2.Controls.Add(this.btn_ben);
            this.groupBox2.Controls.Add(this.btn_DomainToIP);
            this.groupBox2.Controls.Add(this.btn_ytyun);
            this.groupBox2.Controls.Add(this.btn_ytyuntxt);
            this.groupBox2.Controls.Add(this.btn_ytyunalltxt);
            this.groupBox2.Controls.Add(this.btn_example);
            this.groupBox2.Controls.Add(this.btn_payment);
            this.groupBox2.Controls.Add(this.btn_mdf);
            this.groupBox2.Controls.Add(this.btn_ldf);
            this.groupBox2.Controls.Add(this.btn_Help);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.txt_ExecuteTime);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.rdo_Normal);
            this.groupBox2.Controls.Add(this.rdo_High);
            this.groupBox2.Controls.Add(this.btn_Update);
            this.groupBox2.Controls.Add(this.btn_copy);
            this.groupBox2.Controls.Add(this.progressBar1);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.txt_Precautions);
            this.groupBox2.Controls.Add(this.groupcopyright);
            this.groupBox2.Location = new System.Drawing.Point(5, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(230, 745);
            this.groupBox2.Text = "连接设置";
            // 
            // label1
            // 
            this.label1.AutoSize = false;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.Location = new System.Drawing.Point(6, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 17);
            this.label1.Text = "服务器：";
            // 
            // txt_Server
            // 
            this.txt_Server.Location = new System.Drawing.Point(68, 22);
            this.txt_Server.Name = "txt_Server";
            this.txt_Server.Size = new System.Drawing.Size(155, 23);
            // 
            // label2
            // 
            this.label2.AutoSize = false;
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label2.Location = new System.Drawing.Point(6, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 17);
            this.label2.Text = "域名：";
            // 
            // txt_Domain
            // 
            this.txt_Domain.Location = new System.Drawing.Point(68, 52);
            this.txt_Domain.Name = "txt_Domain";
            this.txt_Domain.Size = new System.Drawing.Size(155, 23);
            // 
            // label3
            // 
            this.label3.AutoSize = false;
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label3.Location = new System.Drawing.Point(6, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 17);
            this.label3.Text = "数据库：";
            // 
            // txt_Db
            // 
            this.txt_Db.Location = new System.Drawing.Point(68, 82);
            this.txt_Db.Name = "txt_Db";
            this.txt_Db.Size = new System.Drawing.Size(155, 23);
            // 
            // label4
            // 
            this.label4.AutoSize = false;
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label4.Location = new System.Drawing.Point(6, 115);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 17);
            this.label4.Text = "账号：";
            // 
            // txt_User
            // 
            this.txt_User.Location = new System.Drawing.Point(68, 112);
            this.txt_User.Name = "txt_User";
            this.txt_User.Size = new System.Drawing.Size(155, 23);
            // 
            // label5
            // 
            this.label5.AutoSize = false;
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label5.Location = new System.Drawing.Point(6, 145);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 17);
            this.label5.Text = "密码：";
            // 
            // txt_Pwd
            // 
            this.txt_Pwd.Location = new System.Drawing.Point(68, 142);
            this.txt_Pwd.Name = "txt_Pwd";
            this.txt_Pwd.Size = new System.Drawing.Size(155, 23);
            // 
            // btn_TogglePwd
            // 
            this.btn_TogglePwd.Location = new System.Drawing.Point(6, 172);
            this.btn_TogglePwd.Name = "btn_TogglePwd";
            this.btn_TogglePwd.Size = new System.Drawing.Size(70, 28);
            this.btn_TogglePwd.Text = "显示密码";
            this.btn_TogglePwd.Click += new System.EventHandler(this.btn_TogglePwd_Click);
            // 
            // btn_Test
            // 
            this.btn_Test.Location = new System.Drawing.Point(80, 172);
            this.btn_Test.Name = "btn_Test";
            this.btn_Test.Size = new System.Drawing.Size(70, 28);
            this.btn_Test.Text = "测试连接";
            this.btn_Test.Click += new System.EventHandler(this.btn_Test_Click);
            // 
            // Save
            // 
            this.Save.Location = new System.Drawing.Point(154, 172);
            this.Save.Name = "Save";
            this.Save.Size = new System.Drawing.Size(70, 28);
            this.Save.Text = "保存";
            this.Save.Click += new System.EventHandler(this.Save_Click);
            // 
            // btn_A5
            // 
            this.btn_A5.Location = new System.Drawing.Point(6, 204);
            this.btn_A5.Name = "btn_A5";
            this.btn_A5.Size = new System.Drawing.Size(70, 28);
            this.btn_A5.Text = "A5帐套";
            this.btn_A5.Click += new System.EventHandler(this.btn_A5_Click);
            // 
            // btn_A6
            // 
            this.btn_A6.Location = new System.Drawing.Point(80, 204);
            this.btn_A6.Name = "btn_A6";
            this.btn_A6.Size = new System.Drawing.Size(70, 28);
            this.btn_A6.Text = "A6帐套";
            this.btn_A6.Click += new System.EventHandler(this.btn_A6_Click);
            // 
            // btn_I7
            // 
            this.btn_I7.Location = new System.Drawing.Point(154, 204);
            this.btn_I7.Name = "btn_I7";
            this.btn_I7.Size = new System.Drawing.Size(70, 28);
            this.btn_I7.Text = "I7帐套";
            this.btn_I7.Click += new System.EventHandler(this.btn_I7_Click);
            // 
            // btn_TaoSub
            // 
            this.btn_TaoSub.Location = new System.Drawing.Point(6, 236);
            this.btn_TaoSub.Name = "btn_TaoSub";
            this.btn_TaoSub.Size = new System.Drawing.Size(70, 28);
            this.btn_TaoSub.Text = "帐套减";
            this.btn_TaoSub.Click += new System.EventHandler(this.btn_TaoSub_Click);
            // 
            // btn_TaoAdd
            // 
            this.btn_TaoAdd.Location = new System.Drawing.Point(80, 236);
            this.btn_TaoAdd.Name = "btn_TaoAdd";
            this.btn_TaoAdd.Size = new System.Drawing.Size(70, 28);
            this.btn_TaoAdd.Text = "帐套加";
            this.btn_TaoAdd.Click += new System.EventHandler(this.btn_TaoAdd_Click);
            // 
            // btn_ben
            // 
            this.btn_ben.Location = new System.Drawing.Point(154, 236);
            this.btn_ben.Name = "btn_ben";
            this.btn_ben.Size = new System.Drawing.Size(70, 28);
            this.btn_ben.Text = "本机";
            this.btn_ben.Click += new System.EventHandler(this.btnben_Click);
            // 
            // btn_DomainToIP
            // 
            this.btn_DomainToIP.Location = new System.Drawing.Point(6, 268);
            this.btn_DomainToIP.Name = "btn_DomainToIP";
            this.btn_DomainToIP.Size = new System.Drawing.Size(70, 28);
            this.btn_DomainToIP.Text = "域名转IP";
            this.btn_DomainToIP.Click += new System.EventHandler(this.btn_DomainToIP_Click);
            // 
            // btn_ytyun
            // 
            this.btn_ytyun.Visible = false;
            this.btn_ytyun.Location = new System.Drawing.Point(80, 268);
            this.btn_ytyun.Name = "btn_ytyun";
            this.btn_ytyun.Size = new System.Drawing.Size(70, 28);
            this.btn_ytyun.Text = "云服连接";
            this.btn_ytyun.Click += new System.EventHandler(this.btn_ytyun_Click);
            // 
            // btn_ytyuntxt
            // 
            this.btn_ytyuntxt.Visible = false;
            this.btn_ytyuntxt.Location = new System.Drawing.Point(154, 268);
            this.btn_ytyuntxt.Name = "btn_ytyuntxt";
            this.btn_ytyuntxt.Size = new System.Drawing.Size(70, 28);
            this.btn_ytyuntxt.Text = "云服资料";
            this.btn_ytyuntxt.Click += new System.EventHandler(this.btn_ytyuntxt_Click);
            // 
            // btn_ytyunalltxt
            // 
            this.btn_ytyunalltxt.Visible = false;
            this.btn_ytyunalltxt.Location = new System.Drawing.Point(6, 300);
            this.btn_ytyunalltxt.Name = "btn_ytyunalltxt";
            this.btn_ytyunalltxt.Size = new System.Drawing.Size(70, 28);
            this.btn_ytyunalltxt.Text = "全部资料";
            this.btn_ytyunalltxt.Click += new System.EventHandler(this.btn_ytyunalltxt_Click);
            // 
            // btn_example
            // 
            this.btn_example.Location = new System.Drawing.Point(80, 300);
            this.btn_example.Name = "btn_example";
            this.btn_example.Size = new System.Drawing.Size(70, 28);
            this.btn_example.Text = "常用检查";
            this.btn_example.Click += new System.EventHandler(this.example_cy_Click);
            // 
            // btn_payment
            // 
            this.btn_payment.Location = new System.Drawing.Point(154, 300);
            this.btn_payment.Name = "btn_payment";
            this.btn_payment.Size = new System.Drawing.Size(70, 28);
            this.btn_payment.Text = "缴费提醒";
            this.btn_payment.Click += new System.EventHandler(this.btn_payment_Click);
            // 
            // btn_mdf
            // 
            this.btn_mdf.Location = new System.Drawing.Point(6, 332);
            this.btn_mdf.Name = "btn_mdf";
            this.btn_mdf.Size = new System.Drawing.Size(70, 28);
            this.btn_mdf.Text = "数据文件";
            this.btn_mdf.Click += new System.EventHandler(this.example_mdf_Click);
            // 
            // btn_ldf
            // 
            this.btn_ldf.Location = new System.Drawing.Point(80, 332);
            this.btn_ldf.Name = "btn_ldf";
            this.btn_ldf.Size = new System.Drawing.Size(70, 28);
            this.btn_ldf.Text = "日志文件";
            this.btn_ldf.Click += new System.EventHandler(this.example_ldf_Click);
            // 
            // btn_Help
            // 
            this.btn_Help.Location = new System.Drawing.Point(154, 332);
            this.btn_Help.Name = "btn_Help";
            this.btn_Help.Size = new System.Drawing.Size(70, 28);
            this.btn_Help.Text = "帮助";
            this.btn_Help.Click += new System.EventHandler(this.Help_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = false;
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label7.Location = new System.Drawing.Point(6, 367);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 17);
            this.label7.Text = "耗时：";
            // 
            // txt_ExecuteTime
            // 
            this.txt_ExecuteTime.ReadOnly = true;
            this.txt_ExecuteTime.Location = new System.Drawing.Point(68, 364);
            this.txt_ExecuteTime.Name = "txt_ExecuteTime";
            this.txt_ExecuteTime.Size = new System.Drawing.Size(155, 23);
            // 
            // label10
            // 
            this.label10.AutoSize = false;
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label10.Location = new System.Drawing.Point(6, 397);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 17);
            this.label10.Text = "模式：";
            // 
            // rdo_Normal
            // 
            this.rdo_Normal.Location = new System.Drawing.Point(68, 394);
            this.rdo_Normal.Name = "rdo_Normal";
            this.rdo_Normal.Size = new System.Drawing.Size(70, 23);
            this.rdo_Normal.Text = "普通";
            // 
            // rdo_High
            // 
            this.rdo_High.Location = new System.Drawing.Point(140, 394);
            this.rdo_High.Name = "rdo_High";
            this.rdo_High.Size = new System.Drawing.Size(80, 23);
            this.rdo_High.Text = "高速";
            // 
            // btn_Update
            // 
            this.btn_Update.Location = new System.Drawing.Point(6, 424);
            this.btn_Update.Name = "btn_Update";
            this.btn_Update.Size = new System.Drawing.Size(105, 28);
            this.btn_Update.Text = "检查更新";
            this.btn_Update.Click += new System.EventHandler(this.BtnUpdate_Click);
            // 
            // btn_copy
            // 
            this.btn_copy.Location = new System.Drawing.Point(118, 424);
            this.btn_copy.Name = "btn_copy";
            this.btn_copy.Size = new System.Drawing.Size(105, 28);
            this.btn_copy.Text = "复制";
            // 
            // progressBar1
            // 
            this.progressBar1.Visible = false;
            this.progressBar1.Location = new System.Drawing.Point(6, 456);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(217, 14);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(6, 476);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(217, 17);
            this.label8.Text = "注意事项：";
            // 
            // txt_Precautions
            // 
            this.txt_Precautions.Multiline = true;
            this.txt_Precautions.ReadOnly = true;
            this.txt_Precautions.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Precautions.Location = new System.Drawing.Point(6, 496);
            this.txt_Precautions.Name = "txt_Precautions";
            this.txt_Precautions.Size = new System.Drawing.Size(217, 150);
            this.txt_Precautions.Text = "1. 删除、修改前请先备份数据库！\r\n2. F1~F9 日常巡检，F10 查询，F11 管理，F12 本机\r\n3. ESC 退出程序";
            // 
            // groupcopyright
            // 
            this.groupcopyright.Controls.Add(this.btn_ContactUs);
            this.groupcopyright.Controls.Add(this.btn_AllSoftwareDelay);
            this.groupcopyright.Location = new System.Drawing.Point(6, 652);
            this.groupcopyright.Name = "groupcopyright";
            this.groupcopyright.Size = new System.Drawing.Size(217, 60);
            this.groupcopyright.Text = "版权";
            // 
            // btn_ContactUs
            // 
            this.btn_ContactUs.Location = new System.Drawing.Point(6, 22);
            this.btn_ContactUs.Name = "btn_ContactUs";
            this.btn_ContactUs.Size = new System.Drawing.Size(100, 28);
            this.btn_ContactUs.Text = "联系我们";
            // 
            // btn_AllSoftwareDelay
            // 
            this.btn_AllSoftwareDelay.Location = new System.Drawing.Point(110, 22);
            this.btn_AllSoftwareDelay.Name = "btn_AllSoftwareDelay";
            this.btn_AllSoftwareDelay.Size = new System.Drawing.Size(100, 28);
            this.btn_AllSoftwareDelay.Text = "软件延期";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txt_sqlstr);
            this.groupBox1.Controls.Add(this.btn_QuerySql);
            this.groupBox1.Controls.Add(this.btn_ExecuteSql);
            this.groupBox1.Controls.Add(this.btn_Export);
            this.groupBox1.Controls.Add(this.chk_ChineseHeader);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txt_Search);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txt_box);
            this.groupBox1.Controls.Add(this.btn_F1);
            this.groupBox1.Controls.Add(this.btn_F2);
            this.groupBox1.Controls.Add(this.btn_F3);
            this.groupBox1.Controls.Add(this.btn_F4);
            this.groupBox1.Controls.Add(this.btn_F5);
            this.groupBox1.Controls.Add(this.btn_F6);
            this.groupBox1.Controls.Add(this.btn_F7);
            this.groupBox1.Controls.Add(this.btn_F8);
            this.groupBox1.Controls.Add(this.btn_F9);
            this.groupBox1.Controls.Add(this.gbx_Test);
            this.groupBox1.Location = new System.Drawing.Point(240, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1035, 200);
            this.groupBox1.Text = "SQL语句";
            // 
            // txt_sqlstr
            // 
            this.txt_sqlstr.Multiline = true;
            this.txt_sqlstr.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txt_sqlstr.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txt_sqlstr.Location = new System.Drawing.Point(6, 20);
            this.txt_sqlstr.Name = "txt_sqlstr";
            this.txt_sqlstr.Size = new System.Drawing.Size(800, 138);
            // 
            // btn_QuerySql
            // 
            this.btn_QuerySql.Location = new System.Drawing.Point(812, 20);
            this.btn_QuerySql.Name = "btn_QuerySql";
            this.btn_QuerySql.Size = new System.Drawing.Size(70, 30);
            this.btn_QuerySql.Text = "查询(F10)";
            this.btn_QuerySql.Click += new System.EventHandler(this.btn_QuerySql_Click);
            // 
            // btn_ExecuteSql
            // 
            this.btn_ExecuteSql.Location = new System.Drawing.Point(886, 20);
            this.btn_ExecuteSql.Name = "btn_ExecuteSql";
            this.btn_ExecuteSql.Size = new System.Drawing.Size(70, 30);
            this.btn_ExecuteSql.Text = "执行";
            this.btn_ExecuteSql.Click += new System.EventHandler(this.btn_ExecuteSql_Click);
            // 
            // btn_Export
            // 
            this.btn_Export.Location = new System.Drawing.Point(960, 20);
            this.btn_Export.Name = "btn_Export";
            this.btn_Export.Size = new System.Drawing.Size(68, 30);
            this.btn_Export.Text = "导出";
            this.btn_Export.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // chk_ChineseHeader
            // 
            this.chk_ChineseHeader.Location = new System.Drawing.Point(812, 56);
            this.chk_ChineseHeader.Name = "chk_ChineseHeader";
            this.chk_ChineseHeader.Size = new System.Drawing.Size(110, 24);
            this.chk_ChineseHeader.Text = "中文表头";
            // 
            // label6
            // 
            this.label6.AutoSize = false;
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label6.Location = new System.Drawing.Point(812, 86);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 17);
            this.label6.Text = "搜索：";
            // 
            // txt_Search
            // 
            this.txt_Search.Location = new System.Drawing.Point(874, 84);
            this.txt_Search.Name = "txt_Search";
            this.txt_Search.Size = new System.Drawing.Size(154, 23);
            this.txt_Search.TextChanged += new System.EventHandler(this.txt_Search_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = false;
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label9.Location = new System.Drawing.Point(812, 116);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 17);
            this.label9.Text = "功能：";
            // 
            // txt_box
            // 
            this.txt_box.Location = new System.Drawing.Point(874, 114);
            this.txt_box.Name = "txt_box";
            this.txt_box.Size = new System.Drawing.Size(154, 23);
            this.txt_box.TextChanged += new System.EventHandler(this.txt_box_TextChanged);
            // 
            // btn_F1
            // 
            this.btn_F1.Location = new System.Drawing.Point(6, 164);
            this.btn_F1.Name = "btn_F1";
            this.btn_F1.Size = new System.Drawing.Size(87, 30);
            this.btn_F1.Text = "F1 登录状态";
            this.btn_F1.Click += new System.EventHandler(this.button_F1_Click);
            // 
            // btn_F2
            // 
            this.btn_F2.Location = new System.Drawing.Point(97, 164);
            this.btn_F2.Name = "btn_F2";
            this.btn_F2.Size = new System.Drawing.Size(87, 30);
            this.btn_F2.Text = "F2 连接占用";
            this.btn_F2.Click += new System.EventHandler(this.button_F2_Click);
            // 
            // btn_F3
            // 
            this.btn_F3.Location = new System.Drawing.Point(188, 164);
            this.btn_F3.Name = "btn_F3";
            this.btn_F3.Size = new System.Drawing.Size(87, 30);
            this.btn_F3.Text = "F3 系统日志";
            this.btn_F3.Click += new System.EventHandler(this.button_F3_Click);
            // 
            // btn_F4
            // 
            this.btn_F4.Location = new System.Drawing.Point(279, 164);
            this.btn_F4.Name = "btn_F4";
            this.btn_F4.Size = new System.Drawing.Size(87, 30);
            this.btn_F4.Text = "F4 前台销售";
            this.btn_F4.Click += new System.EventHandler(this.button_F4_Click);
            // 
            // btn_F5
            // 
            this.btn_F5.Location = new System.Drawing.Point(370, 164);
            this.btn_F5.Name = "btn_F5";
            this.btn_F5.Size = new System.Drawing.Size(87, 30);
            this.btn_F5.Text = "F5 收银日志";
            this.btn_F5.Click += new System.EventHandler(this.button_F5_Click);
            // 
            // btn_F6
            // 
            this.btn_F6.Location = new System.Drawing.Point(461, 164);
            this.btn_F6.Name = "btn_F6";
            this.btn_F6.Size = new System.Drawing.Size(87, 30);
            this.btn_F6.Text = "F6 日结记录";
            this.btn_F6.Click += new System.EventHandler(this.button_F6_Click);
            // 
            // btn_F7
            // 
            this.btn_F7.Location = new System.Drawing.Point(552, 164);
            this.btn_F7.Name = "btn_F7";
            this.btn_F7.Size = new System.Drawing.Size(87, 30);
            this.btn_F7.Text = "F7 传输记录";
            this.btn_F7.Click += new System.EventHandler(this.button_F7_Click);
            // 
            // btn_F8
            // 
            this.btn_F8.Location = new System.Drawing.Point(643, 164);
            this.btn_F8.Name = "btn_F8";
            this.btn_F8.Size = new System.Drawing.Size(87, 30);
            this.btn_F8.Text = "F8 负库存";
            this.btn_F8.Click += new System.EventHandler(this.button_F8_Click);
            // 
            // btn_F9
            // 
            this.btn_F9.Location = new System.Drawing.Point(734, 164);
            this.btn_F9.Name = "btn_F9";
            this.btn_F9.Size = new System.Drawing.Size(87, 30);
            this.btn_F9.Text = "F9 会员流水";
            this.btn_F9.Click += new System.EventHandler(this.button_F9_Click);
            // 
            // gbx_Test
            // 
            this.gbx_Test.Controls.Add(this.button1);
            this.gbx_Test.Controls.Add(this.button2);
            this.gbx_Test.Controls.Add(this.button3);
            this.gbx_Test.Controls.Add(this.button4);
            this.gbx_Test.Visible = false;
            this.gbx_Test.Location = new System.Drawing.Point(830, 140);
            this.gbx_Test.Name = "gbx_Test";
            this.gbx_Test.Size = new System.Drawing.Size(200, 58);
            this.gbx_Test.Text = "测试";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(4, 22);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(45, 28);
            this.button1.Text = "测试1";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(53, 22);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(45, 28);
            this.button2.Text = "测试2";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(102, 22);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(45, 28);
            this.button3.Text = "测试3";
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(151, 22);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(45, 28);
            this.button4.Text = "测试4";
            // 
            // tab_item
            // 
            this.tab_item.Controls.Add(this.tabPage1);
            this.tab_item.Controls.Add(this.tabPage2);
            this.tab_item.Controls.Add(this.tabPage3);
            this.tab_item.Controls.Add(this.tabPage4);
            this.tab_item.Controls.Add(this.tabPage5);
            this.tab_item.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tab_item.ItemSize = new System.Drawing.Size(120, 30);
            this.tab_item.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tab_item.Location = new System.Drawing.Point(240, 210);
            this.tab_item.Name = "tab_item";
            this.tab_item.Size = new System.Drawing.Size(1035, 540);
            this.tab_item.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tab_item_DrawItem);
            this.tab_item.Click += new System.EventHandler(this.tab_item_Click);
            this.tab_item.SelectedIndexChanged += new System.EventHandler(this.tab_item_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dgv_Data);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "查询结果";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tab_box);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "功能按钮";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox5);
            this.tabPage3.Controls.Add(this.groupBox6);
            this.tabPage3.Controls.Add(this.groupBox7);
            this.tabPage3.Controls.Add(this.groupBox8);
            this.tabPage3.Controls.Add(this.groupBox4);
            this.tabPage3.Controls.Add(this.textBox3);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "数据维护";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.txt_URL);
            this.tabPage4.Controls.Add(this.btn_LoadURL);
            this.tabPage4.Controls.Add(this.btn_OpenURL);
            this.tabPage4.Controls.Add(this.btn_YTSoft);
            this.tabPage4.Controls.Add(this.btn_YTLinks);
            this.tabPage4.Controls.Add(this.btn_PCTools);
            this.tabPage4.Controls.Add(this.btn_WebLinks);
            this.tabPage4.Controls.Add(this.web_Browser);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "网页浏览";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.tab_dao);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "数据导入";
            // 
            // dgv_Data
            // 
            this.dgv_Data.ContextMenuStrip = this.dgv_ContextMenu;
            this.dgv_Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Data.ReadOnly = true;
            this.dgv_Data.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Data.Name = "dgv_Data";
            // 
            // tab_box
            // 
            this.tab_box.Controls.Add(this.tabPage6);
            this.tab_box.Controls.Add(this.tabPage7);
            this.tab_box.Controls.Add(this.tabPage8);
            this.tab_box.Controls.Add(this.tabPage9);
            this.tab_box.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_box.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tab_box.ItemSize = new System.Drawing.Size(100, 28);
            this.tab_box.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tab_box.Name = "tab_box";
            this.tab_box.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tab_box_DrawItem);
            // 
            // tabPage6
            // 
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Text = "查询";
            // 
            // tabPage7
            // 
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Text = "删除";
            // 
            // tabPage8
            // 
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Text = "修改";
            // 
            // tabPage9
            // 
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Text = "工具";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.btn_BigData_11);
            this.groupBox5.Controls.Add(this.btn_BigData_12);
            this.groupBox5.Controls.Add(this.btn_BigData_13);
            this.groupBox5.Controls.Add(this.btn_BigData_14);
            this.groupBox5.Controls.Add(this.btn_BigData_15);
            this.groupBox5.Location = new System.Drawing.Point(6, 6);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(194, 250);
            this.groupBox5.Text = "商品与礼券";
            // 
            // btn_BigData_11
            // 
            this.btn_BigData_11.Location = new System.Drawing.Point(10, 22);
            this.btn_BigData_11.Name = "btn_BigData_11";
            this.btn_BigData_11.Size = new System.Drawing.Size(174, 38);
            this.btn_BigData_11.Text = "11 停用商品";
            this.btn_BigData_11.Click += new System.EventHandler(this.btn_BigData_11_Click);
            // 
            // btn_BigData_12
            // 
            this.btn_BigData_12.Location = new System.Drawing.Point(10, 66);
            this.btn_BigData_12.Name = "btn_BigData_12";
            this.btn_BigData_12.Size = new System.Drawing.Size(174, 38);
            this.btn_BigData_12.Text = "12 启用商品";
            this.btn_BigData_12.Click += new System.EventHandler(this.btn_BigData_12_Click);
            // 
            // btn_BigData_13
            // 
            this.btn_BigData_13.Location = new System.Drawing.Point(10, 110);
            this.btn_BigData_13.Name = "btn_BigData_13";
            this.btn_BigData_13.Size = new System.Drawing.Size(174, 38);
            this.btn_BigData_13.Text = "13 券号查询";
            this.btn_BigData_13.Click += new System.EventHandler(this.btn_BigData_13_Click);
            // 
            // btn_BigData_14
            // 
            this.btn_BigData_14.Location = new System.Drawing.Point(10, 154);
            this.btn_BigData_14.Name = "btn_BigData_14";
            this.btn_BigData_14.Size = new System.Drawing.Size(174, 38);
            this.btn_BigData_14.Text = "14 删过期券";
            this.btn_BigData_14.Click += new System.EventHandler(this.btn_BigData_14_Click);
            // 
            // btn_BigData_15
            // 
            this.btn_BigData_15.Location = new System.Drawing.Point(10, 198);
            this.btn_BigData_15.Name = "btn_BigData_15";
            this.btn_BigData_15.Size = new System.Drawing.Size(174, 38);
            this.btn_BigData_15.Text = "15 传输压缩";
            this.btn_BigData_15.Click += new System.EventHandler(this.btn_BigData_15_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.btn_BigData_21);
            this.groupBox6.Controls.Add(this.btn_BigData_22);
            this.groupBox6.Controls.Add(this.btn_BigData_23);
            this.groupBox6.Controls.Add(this.btn_BigData_24);
            this.groupBox6.Controls.Add(this.btn_BigData_25);
            this.groupBox6.Location = new System.Drawing.Point(206, 6);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(194, 250);
            this.groupBox6.Text = "销售与日志";
            // 
            // btn_BigData_21
            // 
            this.btn_BigData_21.Location = new System.Drawing.Point(10, 22);
            this.btn_BigData_21.Name = "btn_BigData_21";
            this.btn_BigData_21.Size = new System.Drawing.Size(174, 38);
            this.btn_BigData_21.Text = "21 日结爆仓";
            this.btn_BigData_21.Click += new System.EventHandler(this.btn_BigData_21_Click);
            // 
            // btn_BigData_22
            // 
            this.btn_BigData_22.Location = new System.Drawing.Point(10, 66);
            this.btn_BigData_22.Name = "btn_BigData_22";
            this.btn_BigData_22.Size = new System.Drawing.Size(174, 38);
            this.btn_BigData_22.Text = "22 未日结删";
            this.btn_BigData_22.Click += new System.EventHandler(this.btn_BigData_22_Click);
            // 
            // btn_BigData_23
            // 
            this.btn_BigData_23.Location = new System.Drawing.Point(10, 110);
            this.btn_BigData_23.Name = "btn_BigData_23";
            this.btn_BigData_23.Size = new System.Drawing.Size(174, 38);
            this.btn_BigData_23.Text = "23 进销存删";
            this.btn_BigData_23.Click += new System.EventHandler(this.btn_BigData_23_Click);
            // 
            // btn_BigData_24
            // 
            this.btn_BigData_24.Location = new System.Drawing.Point(10, 154);
            this.btn_BigData_24.Name = "btn_BigData_24";
            this.btn_BigData_24.Size = new System.Drawing.Size(174, 38);
            this.btn_BigData_24.Text = "24 删除日志";
            this.btn_BigData_24.Click += new System.EventHandler(this.btn_BigData_24_Click);
            // 
            // btn_BigData_25
            // 
            this.btn_BigData_25.Location = new System.Drawing.Point(10, 198);
            this.btn_BigData_25.Name = "btn_BigData_25";
            this.btn_BigData_25.Size = new System.Drawing.Size(174, 38);
            this.btn_BigData_25.Text = "25 会员结转";
            this.btn_BigData_25.Click += new System.EventHandler(this.btn_BigData_25_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.btn_BigData_31);
            this.groupBox7.Controls.Add(this.btn_BigData_32);
            this.groupBox7.Controls.Add(this.btn_BigData_33);
            this.groupBox7.Controls.Add(this.btn_BigData_34);
            this.groupBox7.Controls.Add(this.btn_BigData_35);
            this.groupBox7.Location = new System.Drawing.Point(406, 6);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(194, 250);
            this.groupBox7.Text = "商品与历史";
            // 
            // btn_BigData_31
            // 
            this.btn_BigData_31.Location = new System.Drawing.Point(10, 22);
            this.btn_BigData_31.Name = "btn_BigData_31";
            this.btn_BigData_31.Size = new System.Drawing.Size(174, 38);
            this.btn_BigData_31.Text = "31 停用滞销";
            this.btn_BigData_31.Click += new System.EventHandler(this.btn_BigData_31_Click);
            // 
            // btn_BigData_32
            // 
            this.btn_BigData_32.Location = new System.Drawing.Point(10, 66);
            this.btn_BigData_32.Name = "btn_BigData_32";
            this.btn_BigData_32.Size = new System.Drawing.Size(174, 38);
            this.btn_BigData_32.Text = "32 删停用品";
            this.btn_BigData_32.Click += new System.EventHandler(this.btn_BigData_32_Click);
            // 
            // btn_BigData_33
            // 
            this.btn_BigData_33.Location = new System.Drawing.Point(10, 110);
            this.btn_BigData_33.Name = "btn_BigData_33";
            this.btn_BigData_33.Size = new System.Drawing.Size(174, 38);
            this.btn_BigData_33.Text = "33 清回收站";
            this.btn_BigData_33.Click += new System.EventHandler(this.btn_BigData_33_Click);
            // 
            // btn_BigData_34
            // 
            this.btn_BigData_34.Location = new System.Drawing.Point(10, 154);
            this.btn_BigData_34.Name = "btn_BigData_34";
            this.btn_BigData_34.Size = new System.Drawing.Size(174, 38);
            this.btn_BigData_34.Text = "34 清删除表";
            this.btn_BigData_34.Click += new System.EventHandler(this.btn_BigData_34_Click);
            // 
            // btn_BigData_35
            // 
            this.btn_BigData_35.Location = new System.Drawing.Point(10, 198);
            this.btn_BigData_35.Name = "btn_BigData_35";
            this.btn_BigData_35.Size = new System.Drawing.Size(174, 38);
            this.btn_BigData_35.Text = "35 历史清除";
            this.btn_BigData_35.Click += new System.EventHandler(this.btn_BigData_35_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.txt_BatchDB);
            this.groupBox8.Controls.Add(this.btn_BatchDB_01);
            this.groupBox8.Controls.Add(this.btn_BatchDB_02);
            this.groupBox8.Controls.Add(this.btn_BatchDB_09);
            this.groupBox8.Controls.Add(this.textBox4);
            this.groupBox8.Location = new System.Drawing.Point(606, 6);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(410, 250);
            this.groupBox8.Text = "批量帐套";
            // 
            // txt_BatchDB
            // 
            this.txt_BatchDB.Location = new System.Drawing.Point(10, 22);
            this.txt_BatchDB.Name = "txt_BatchDB";
            this.txt_BatchDB.Size = new System.Drawing.Size(390, 23);
            // 
            // btn_BatchDB_01
            // 
            this.btn_BatchDB_01.Location = new System.Drawing.Point(10, 52);
            this.btn_BatchDB_01.Name = "btn_BatchDB_01";
            this.btn_BatchDB_01.Size = new System.Drawing.Size(125, 34);
            this.btn_BatchDB_01.Text = "分离所有帐套";
            this.btn_BatchDB_01.Click += new System.EventHandler(this.btn_BatchDB_01_Click);
            // 
            // btn_BatchDB_02
            // 
            this.btn_BatchDB_02.Location = new System.Drawing.Point(142, 52);
            this.btn_BatchDB_02.Name = "btn_BatchDB_02";
            this.btn_BatchDB_02.Size = new System.Drawing.Size(125, 34);
            this.btn_BatchDB_02.Text = "附加所有帐套";
            // 
            // btn_BatchDB_09
            // 
            this.btn_BatchDB_09.Location = new System.Drawing.Point(274, 52);
            this.btn_BatchDB_09.Name = "btn_BatchDB_09";
            this.btn_BatchDB_09.Size = new System.Drawing.Size(125, 34);
            this.btn_BatchDB_09.Text = "批量备份帐套";
            // 
            // textBox4
            // 
            this.textBox4.Multiline = true;
            this.textBox4.ReadOnly = true;
            this.textBox4.Location = new System.Drawing.Point(10, 94);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(390, 146);
            this.textBox4.Text = "分离：从 master 分离 YTMaster 及所有赢通帐套，完成后提示耗时。";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btn__Repair01);
            this.groupBox4.Controls.Add(this.btn__Repair02);
            this.groupBox4.Controls.Add(this.textBox1);
            this.groupBox4.Controls.Add(this.textBox2);
            this.groupBox4.Location = new System.Drawing.Point(6, 262);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(600, 230);
            this.groupBox4.Text = "数据修复";
            // 
            // btn__Repair01
            // 
            this.btn__Repair01.Location = new System.Drawing.Point(10, 22);
            this.btn__Repair01.Name = "btn__Repair01";
            this.btn__Repair01.Size = new System.Drawing.Size(140, 34);
            this.btn__Repair01.Text = "数据库修复语句";
            this.btn__Repair01.Click += new System.EventHandler(this.btn__Repair01_Click);
            // 
            // btn__Repair02
            // 
            this.btn__Repair02.Location = new System.Drawing.Point(156, 22);
            this.btn__Repair02.Name = "btn__Repair02";
            this.btn__Repair02.Size = new System.Drawing.Size(140, 34);
            this.btn__Repair02.Text = "重启SQL服务";
            this.btn__Repair02.Click += new System.EventHandler(this.btn__Repair02_Click);
            // 
            // textBox1
            // 
            this.textBox1.Multiline = true;
            this.textBox1.ReadOnly = true;
            this.textBox1.Location = new System.Drawing.Point(10, 62);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(286, 160);
            this.textBox1.Text = "修复语句复制到剪贴板后打开SQL Server管理器，按顺序执行。";
            // 
            // textBox2
            // 
            this.textBox2.Multiline = true;
            this.textBox2.ReadOnly = true;
            this.textBox2.Location = new System.Drawing.Point(302, 22);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(290, 200);
            this.textBox2.Text = "重启SQL服务会断开所有前台、后台连接，请在营业结束后操作。";
            // 
            // textBox3
            // 
            this.textBox3.Multiline = true;
            this.textBox3.ReadOnly = true;
            this.textBox3.Location = new System.Drawing.Point(612, 262);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(404, 230);
            this.textBox3.Text = "21~25、31、35 需输入日期或天数，格式如：2021-01-01。\r\n执行前请先备份数据库！";
            // 
            // txt_URL
            // 
            this.txt_URL.Location = new System.Drawing.Point(6, 8);
            this.txt_URL.Name = "txt_URL";
            this.txt_URL.Size = new System.Drawing.Size(520, 23);
            // 
            // btn_LoadURL
            // 
            this.btn_LoadURL.Location = new System.Drawing.Point(530, 6);
            this.btn_LoadURL.Name = "btn_LoadURL";
            this.btn_LoadURL.Size = new System.Drawing.Size(60, 27);
            this.btn_LoadURL.Text = "打开";
            this.btn_LoadURL.Click += new System.EventHandler(this.btn_LoadURL_Click);
            // 
            // btn_OpenURL
            // 
            this.btn_OpenURL.Location = new System.Drawing.Point(594, 6);
            this.btn_OpenURL.Name = "btn_OpenURL";
            this.btn_OpenURL.Size = new System.Drawing.Size(70, 27);
            this.btn_OpenURL.Text = "浏览器";
            this.btn_OpenURL.Click += new System.EventHandler(this.btn_OpenURL_Click);
            // 
            // btn_YTSoft
            // 
            this.btn_YTSoft.Location = new System.Drawing.Point(668, 6);
            this.btn_YTSoft.Name = "btn_YTSoft";
            this.btn_YTSoft.Size = new System.Drawing.Size(70, 27);
            this.btn_YTSoft.Text = "赢通软件";
            this.btn_YTSoft.Click += new System.EventHandler(this.btn_YTSoft_Click);
            // 
            // btn_YTLinks
            // 
            this.btn_YTLinks.Location = new System.Drawing.Point(742, 6);
            this.btn_YTLinks.Name = "btn_YTLinks";
            this.btn_YTLinks.Size = new System.Drawing.Size(70, 27);
            this.btn_YTLinks.Text = "赢通链接";
            this.btn_YTLinks.Click += new System.EventHandler(this.btn_YTLinks_Click);
            // 
            // btn_PCTools
            // 
            this.btn_PCTools.Location = new System.Drawing.Point(816, 6);
            this.btn_PCTools.Name = "btn_PCTools";
            this.btn_PCTools.Size = new System.Drawing.Size(70, 27);
            this.btn_PCTools.Text = "电脑工具";
            this.btn_PCTools.Click += new System.EventHandler(this.btn_PCTools_Click);
            // 
            // btn_WebLinks
            // 
            this.btn_WebLinks.Location = new System.Drawing.Point(890, 6);
            this.btn_WebLinks.Name = "btn_WebLinks";
            this.btn_WebLinks.Size = new System.Drawing.Size(70, 27);
            this.btn_WebLinks.Text = "常用网址";
            this.btn_WebLinks.Click += new System.EventHandler(this.btn_WebLinks_Click);
            // 
            // web_Browser
            // 
            this.web_Browser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.web_Browser.Location = new System.Drawing.Point(6, 38);
            this.web_Browser.Name = "web_Browser";
            this.web_Browser.Size = new System.Drawing.Size(1010, 460);
            // 
            // tab_dao
            // 
            this.tab_dao.Controls.Add(this.tabPage10);
            this.tab_dao.Controls.Add(this.tabPage11);
            this.tab_dao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_dao.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tab_dao.ItemSize = new System.Drawing.Size(100, 28);
            this.tab_dao.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tab_dao.Name = "tab_dao";
            this.tab_dao.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tab_dao_DrawItem);
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.label11);
            this.tabPage10.Controls.Add(this.cbb_Scheme);
            this.tabPage10.Controls.Add(this.label12);
            this.tabPage10.Controls.Add(this.cbb_Table);
            this.tabPage10.Controls.Add(this.label13);
            this.tabPage10.Controls.Add(this.txt_SourceDB);
            this.tabPage10.Controls.Add(this.label14);
            this.tabPage10.Controls.Add(this.txt_TargetDB);
            this.tabPage10.Controls.Add(this.btn_TargetDB);
            this.tabPage10.Controls.Add(this.btn_Reset);
            this.tabPage10.Controls.Add(this.btn_TestSQL);
            this.tabPage10.Controls.Add(this.btn_Import);
            this.tabPage10.Controls.Add(this.label15);
            this.tabPage10.Controls.Add(this.panel_Map);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Text = "导入方案";
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.groupBox3);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Text = "转换说明";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(6, 12);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 17);
            this.label11.Text = "方案：";
            // 
            // cbb_Scheme
            // 
            this.cbb_Scheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Scheme.Location = new System.Drawing.Point(70, 8);
            this.cbb_Scheme.Name = "cbb_Scheme";
            this.cbb_Scheme.Size = new System.Drawing.Size(160, 23);
            this.cbb_Scheme.SelectedIndexChanged += new System.EventHandler(this.cbb_Scheme_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(240, 12);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(60, 17);
            this.label12.Text = "数据表：";
            // 
            // cbb_Table
            // 
            this.cbb_Table.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Table.Location = new System.Drawing.Point(304, 8);
            this.cbb_Table.Name = "cbb_Table";
            this.cbb_Table.Size = new System.Drawing.Size(160, 23);
            this.cbb_Table.SelectedIndexChanged += new System.EventHandler(this.btn_Reset_Click);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(6, 44);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(60, 17);
            this.label13.Text = "源库：";
            // 
            // txt_SourceDB
            // 
            this.txt_SourceDB.Location = new System.Drawing.Point(70, 40);
            this.txt_SourceDB.Name = "txt_SourceDB";
            this.txt_SourceDB.Size = new System.Drawing.Size(160, 23);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(240, 44);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(60, 17);
            this.label14.Text = "目标库：";
            // 
            // txt_TargetDB
            // 
            this.txt_TargetDB.Location = new System.Drawing.Point(304, 40);
            this.txt_TargetDB.Name = "txt_TargetDB";
            this.txt_TargetDB.Size = new System.Drawing.Size(160, 23);
            // 
            // btn_TargetDB
            // 
            this.btn_TargetDB.Location = new System.Drawing.Point(470, 38);
            this.btn_TargetDB.Name = "btn_TargetDB";
            this.btn_TargetDB.Size = new System.Drawing.Size(70, 27);
            this.btn_TargetDB.Text = "选择";
            this.btn_TargetDB.Click += new System.EventHandler(this.btn_TargetDB_Click);
            // 
            // btn_Reset
            // 
            this.btn_Reset.Location = new System.Drawing.Point(560, 6);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.Size = new System.Drawing.Size(80, 30);
            this.btn_Reset.Text = "重置";
            this.btn_Reset.Click += new System.EventHandler(this.btn_Reset_Click);
            // 
            // btn_TestSQL
            // 
            this.btn_TestSQL.Location = new System.Drawing.Point(646, 6);
            this.btn_TestSQL.Name = "btn_TestSQL";
            this.btn_TestSQL.Size = new System.Drawing.Size(80, 30);
            this.btn_TestSQL.Text = "测试";
            this.btn_TestSQL.Click += new System.EventHandler(this.btn_TestSQL_Click);
            // 
            // btn_Import
            // 
            this.btn_Import.Location = new System.Drawing.Point(732, 6);
            this.btn_Import.Name = "btn_Import";
            this.btn_Import.Size = new System.Drawing.Size(80, 30);
            this.btn_Import.Text = "导入";
            this.btn_Import.Click += new System.EventHandler(this.btn_Import_Click);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(6, 76);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(300, 17);
            this.label15.Text = "目标字段 = 源表达式：";
            // 
            // panel_Map
            // 
            this.panel_Map.AutoScroll = true;
            this.panel_Map.ColumnCount = 2;
            this.panel_Map.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.panel_Map.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panel_Map.Location = new System.Drawing.Point(6, 96);
            this.panel_Map.Name = "panel_Map";
            this.panel_Map.Size = new System.Drawing.Size(1000, 360);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txt_ConversionHelp);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.txt_Conversion);
            this.groupBox3.Location = new System.Drawing.Point(6, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(1000, 440);
            this.groupBox3.Text = "转换说明";
            // 
            // txt_ConversionHelp
            // 
            this.txt_ConversionHelp.Multiline = true;
            this.txt_ConversionHelp.ReadOnly = true;
            this.txt_ConversionHelp.Location = new System.Drawing.Point(10, 22);
            this.txt_ConversionHelp.Name = "txt_ConversionHelp";
            this.txt_ConversionHelp.Size = new System.Drawing.Size(980, 330);
            this.txt_ConversionHelp.Text = "导入方案：先清空目标表，再从源表按“目标字段=源表达式”导入。\r\n测试：只查询源表达式结果；导入：在事务中执行。";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(10, 364);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(60, 17);
            this.label16.Text = "转换：";
            // 
            // txt_Conversion
            // 
            this.txt_Conversion.Location = new System.Drawing.Point(74, 360);
            this.txt_Conversion.Name = "txt_Conversion";
            this.txt_Conversion.Size = new System.Drawing.Size(916, 23);
            // 
            // MenuCy
            // 
            this.MenuCy.Name = "MenuCy";
            this.MenuCy.Size = new System.Drawing.Size(61, 4);
            // 
            // dgv_ContextMenu
            // 
            this.dgv_ContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_CopyData});
            this.dgv_ContextMenu.Name = "dgv_ContextMenu";
            this.dgv_ContextMenu.Size = new System.Drawing.Size(101, 26);
            // 
            // tsm_CopyData
            // 
            this.tsm_CopyData.Name = "tsm_CopyData";
            this.tsm_CopyData.Size = new System.Drawing.Size(100, 22);
            this.tsm_CopyData.Text = "复制";
            // 
            // BRIMEFEN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 755);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tab_item);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Name = "BRIMEFEN";
            this.Text = "BRIMEFEN";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BRIMEFEN_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Load += new System.EventHandler(this.BRIMEFEN_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BRIMEFEN_KeyDown);
            this.groupBox3.ResumeLayout(false);
            this.panel_Map.ResumeLayout(false);
            this.tabPage11.ResumeLayout(false);
            this.tabPage10.ResumeLayout(false);
            this.tab_dao.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tab_box.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tab_item.ResumeLayout(false);
            this.gbx_Test.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupcopyright.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Data)).EndInit();
            this.dgv_ContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
