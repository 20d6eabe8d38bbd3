/*
 * Builds the SQL for the field-mapping import. The chosen scheme and table pick an import rule
 * that names the source and target tables, and the text boxes in panel_Map pair target columns
 * with source expressions. A separate button pops up the target-database menu below itself.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MeldaRa
{
    // 拆分为partial分部类，拆分目的避免文件过大。
    public partial class BRIMEFEN : Form
    {
        // 组合SQL语句：按所选方案和表的导入配置，生成测试查询或导入语句
        private string GetFinalSql(bool isTest)
        {
            string scheme = cbb_Scheme.Text;
            string table = cbb_Table.Text;
            // Takes the scheme's template list, picks the first entry whose Item1 equals the table
            // name, and parses its Item2; First throws if no entry matches.
            var rule = MenuFunctions.ParseImportConfig(MenuData.MenuImportTemplates()[scheme].First(x => x.Item1 == table).Item2);
            string targetTable = rule["TARGET"];  // 目标表名
            string sourceTable = rule["SOURCE"];  // 源表名
            var targetColumns = new List<string>();
            var selectItems = new List<string>();
            // Each TextBox adds a column (its name minus "txt_") and an expression (its trimmed
            // text) at the same index, so txt_item_no holding "code" maps code into item_no.
            foreach (Control ctl in panel_Map.Controls)
            {
                if (ctl is TextBox tb)
                {
                    string fieldName = tb.Name.Replace("txt_", "");
                    targetColumns.Add(fieldName);
                    selectItems.Add(tb.Text.Trim());
                }
            }

            if (isTest)
            {
                return $"select {string.Join(",", selectItems)} from {sourceTable}";
            }
            else
            {
                // 清空目标表后，从源表导入映射字段
                return $"begin transaction;\ndelete from {targetTable};\ninsert into {targetTable} ({string.Join(",", targetColumns)})\nselect {string.Join(",", selectItems)} from {sourceTable};\ncommit transaction;";
            }
        }

        // 目标数据库按钮：加载A5数据库菜单，并在按钮下方弹出
        private void btn_TargetDB_Click(object sender, System.EventArgs e)
        {
            this.LoadMenu(MenuData.MenuA5Db());
            this.MenuCy.Show(this.btn_TargetDB, 0, this.btn_TargetDB.Height);
        }
    }
}
