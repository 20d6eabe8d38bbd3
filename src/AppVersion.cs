using System.IO;
using System.Text;
using System.Windows.Forms;

namespace MeldaRa
{
    /// <summary>
    /// 版本说明：更新日志与快捷键帮助统一放在这里，帮助窗口和更新日志文件都取自此处
    /// </summary>
    public static class AppVersion
    {
        public const string Changelog =
@"示例软件常用工具 - 使用帮助

快捷键：
F1  帐套登录状态（常用帐套后台、前台最后登录）
F2  各数据库连接数与CPU占用
F3  后台系统日志
F4  最近两天前台销售
F5  前台收银日志
F6  最近日结记录
F7  连锁传输记录
F8  负库存商品
F9  会员最近流水
F10 执行查询
F11 管理密码（显示云服按钮）
F12 本机地址填入服务器
ESC 退出程序

更新日志：
2.6  增加数据导入方案（测试、导入）、网页工具菜单
2.5  查询、删除、修改、工具按钮页支持关键字筛选
2.4  增加数据维护（爆仓、日志、停用商品、历史清除）
2.3  增加批量分离帐套、数据修复
2.2  增加中文表头、结果搜索与导出";

        /// <summary>
        /// 在程序目录生成更新日志文件
        /// </summary>
        public static void GenerateChangelog()
        {
            File.WriteAllText(Path.Combine(Application.StartupPath, "更新日志.txt"), Changelog, Encoding.UTF8);
        }
    }
}
