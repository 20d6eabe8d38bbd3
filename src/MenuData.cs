using System;
using System.Collections.Generic;

namespace MeldaRa
{
    /// <summary>
    /// 下拉菜单数据：每项为（菜单文字，"类型|值"），由 LoadMenu 加载、MenuItem_Click 按类型处理
    /// </summary>
    public static class MenuData
    {
        // 帐套菜单：前缀 + 两位帐套号，从 01 开始
        private static List<Tuple<string, string>> Accounts(params object[] groups)
        {
            var list = new List<Tuple<string, string>>();
            for (int g = 0; g < groups.Length; g += 3)
            {
                for (int i = 1; i <= (int)groups[g + 2]; i++)
                {
                    string num = i.ToString("00");
                    list.Add(Tuple.Create(groups[g + 1] + num, "DB|" + groups[g] + num));
                }
            }
            return list;
        }

        public static List<Tuple<string, string>> MenuA5Db() => Accounts("yta5ult_", "A5商业", 50);

        public static List<Tuple<string, string>> MenuA6Db() => Accounts("yta6fzult_", "A6服装", 3, "ytt6sypro_", "T6商业", 3, "ytt6yypro_", "T6医药", 3, "ytt6qxpro_", "T6器械", 3);

        public static List<Tuple<string, string>> MenuI7Db() => Accounts("yti7cypro_", "I7餐饮", 5, "yti7kcpro_", "I7快餐", 5);

        // 常用检查语句
        public static List<Tuple<string, string>> MenuCyyj() => new List<Tuple<string, string>>
        {
            Tuple.Create("商品档案", "SQL|select top 100 item_no as 内码,item_barcode as 条码,item_subno as 货号,item_name as 名称,py_code as 拼音,item_sale_price as 零售价 from t_item_info order by item_no"),
            Tuple.Create("负库存商品", "SQL|select a.branch_no as 仓库,a.item_no as 内码,b.item_name as 名称,a.stock_qty as 库存 from t_branch_stock a,t_item_info b where a.item_no=b.item_no and a.stock_qty<0"),
            Tuple.Create("最近日结", "SQL|select top 20 oper_date as 时间,description as 事件 from t_sys_log where description like '%日结%' order by oper_date desc"),
            Tuple.Create("删除记录", "SQL|select top 50 * from t_data_delete order by oper_date desc"),
            Tuple.Create("字段说明", "SQL|select table_name as 表名,field_name as 字段,field_desc as 说明 from t_sys_field order by table_name"),
            Tuple.Create("数据库版本", "SQL|select @@version as 版本"),
        };

        // 云服务器连接：区域|服务器,端口|密码（密码留空，连接时填写）
        public static List<Tuple<string, string>> MenuConnDb()
        {
            var list = new List<Tuple<string, string>>();
            foreach (string s in new[] { "广州1 yun14", "广州2 yun15", "深圳1 satsz", "深圳2 satsz", "深圳3 satsz", "深圳4 satgd", "杭州1 yun18", "成都1 yun20", "成都2 yun25", "南京1 yun24", "南京2 yun27", "南京3 yun29", "武汉1 yun23", "北京1 yun31", "北京2 yun33", "北京3 yun34", "北京4 yun35" })
            {
                string[] p = s.Split(' ');
                list.Add(Tuple.Create(p[0], $"CONN|{p[0]}|{p[1]}.pos-cloud.example,1433|"));
            }
            return list;
        }

        public static List<Tuple<string, string>> MenuYTSoft() => new List<Tuple<string, string>>
        {
            Tuple.Create("A5商业版安装包", "YTSoft|yta5setup.zip"),
            Tuple.Create("A6服装版安装包", "YTSoft|yta6setup.zip"),
            Tuple.Create("T6商业版安装包", "YTSoft|ytt6setup.zip"),
            Tuple.Create("I7餐饮版安装包", "YTSoft|yti7setup.zip"),
        };

        public static List<Tuple<string, string>> MenuYTLinks() => new List<Tuple<string, string>>
        {
            Tuple.Create("赢通官网", "YTLinks|http://www.pos-soft.example/"),
            Tuple.Create("赢通服务中心", "YTLinks|http://service.pos-soft.example/"),
            Tuple.Create("赢通云服务", "YTLinks|http://www.pos-cloud.example/"),
        };

        public static List<Tuple<string, string>> MenuPCTools() => new List<Tuple<string, string>>
        {
            Tuple.Create("SQL2008安装包", "PCTools|sql2008.zip"),
            Tuple.Create("远程协助工具", "PCTools|remote.zip"),
            Tuple.Create("打印机驱动合集", "PCTools|printer.zip"),
        };

        public static List<Tuple<string, string>> MenuWebLinks() => new List<Tuple<string, string>>
        {
            Tuple.Create("常用工具站", "WebLinks|http://www.toolsite.example/"),
            Tuple.Create("缴费提醒", "WebLinks|http://open.billing-portal.example/"),
        };

        // 导入方案：方案 → （数据表，导入配置）；配置每行 TARGET 目标表、SOURCE 源表，其余为 目标字段=源表达式
        public static Dictionary<string, List<Tuple<string, string>>> MenuImportTemplates() => new Dictionary<string, List<Tuple<string, string>>>
        {
            ["A5帐套互导"] = new List<Tuple<string, string>>
            {
                Tuple.Create("商品档案", "TARGET=t_item_info\r\nSOURCE=yta5ult_02.dbo.t_item_info\r\nitem_no=item_no\r\nitem_barcode=item_barcode\r\nitem_subno=item_subno\r\nitem_name=item_name\r\nitem_sale_price=item_sale_price"),
                Tuple.Create("会员档案", "TARGET=t_vip_info\r\nSOURCE=yta5ult_02.dbo.t_vip_info\r\nvip_no=vip_no\r\nvip_name=vip_name\r\nmobile=mobile"),
            },
            ["A6导入A5"] = new List<Tuple<string, string>>
            {
                Tuple.Create("商品档案", "TARGET=t_item_info\r\nSOURCE=yta6fzult_01.dbo.t_item_info\r\nitem_no=item_no\r\nitem_barcode=item_barcode\r\nitem_subno=item_subno\r\nitem_name=item_name\r\nitem_sale_price=item_sale_price"),
            },
        };
    }
}
