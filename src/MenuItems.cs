/*
 * Builds the menu catalogue as a list of MenuItem objects. One static method makes a new list,
 * appends entries in four groups whose Category strings are "查询", "删除", "修改" and "工具", and returns
 * it. Each entry pairs a visible label (CustomName) with a parameterless lambda. When that lambda
 * is invoked, it calls a static method on MenuFunctions and passes it BRIMEFEN.Instance. None of
 * those methods runs while the list is built; each runs only when a caller invokes the entry's
 * Action.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MeldaRa
{
    /// <summary>
    /// 菜单项定义工厂类，返回所有要添加的菜单项对象
    /// </summary>
    public static class MenuItems
    {
        /// <summary>
        /// 获取所有菜单项
        /// </summary>
        public static List<MenuItem> GetAllItems()
        {
            // A new list and new MenuItem objects are made on every call. A caller may sort,
            // filter or remove entries without changing what later calls return. Entries keep the
            // order of the blocks below, so each category stays contiguous. Nothing here checks
            // labels or actions for repeats.
            var items = new List<MenuItem>();

            // ==================== 查询分类 ====================
            items.Add(new MenuItem
            {
                Category = "查询",
                CustomName = "查询50账套版本",
                Action = () => MenuFunctions.查询50账套版本(BRIMEFEN.Instance)
            });

            // Every Action here is a lambda, so BRIMEFEN.Instance is read each time the entry is
            // invoked, not once while the list is built. If Instance is reassigned between two
            // invocations, the handler gets the current value. A list built before Instance is
            // assigned does not hold on to the old value.
            items.Add(new MenuItem
            {
                Category = "查询",
                CustomName = "查询50账套登录",
                Action = () => MenuFunctions.查询50账套登录(BRIMEFEN.Instance)
            });

            // Category is plain text compared by exact value. These blocks repeat the literal
            // "查询", so a new entry must copy it character for character. Otherwise any code that
            // groups by Category will treat it as a separate group.
            items.Add(new MenuItem
            {
                Category = "查询",
                CustomName = "查询50账套开帐",
                Action = () => MenuFunctions.查询50账套开帐(BRIMEFEN.Instance)
            });

            // No exception is caught at this level. An error thrown by a MenuFunctions method
            // surfaces where the caller invokes Action, so error handling belongs inside that
            // method or around the invocation.
            items.Add(new MenuItem
            {
                Category = "查询",
                CustomName = "查询50账套连接",
                Action = () => MenuFunctions.查询50账套连接(BRIMEFEN.Instance)
            });

            // Each handler gets exactly one argument, the shared BRIMEFEN.Instance. A new entry
            // therefore needs a static MenuFunctions method with one matching parameter. The label
            // and the entry itself are not passed, so the method cannot tell which menu entry
            // invoked it.
            items.Add(new MenuItem
            {
                Category = "查询",
                CustomName = "表结构",
                Action = () => MenuFunctions.表结构(BRIMEFEN.Instance)
            });

            // MenuFunctions is called through its type name, so every target must be a static
            // member. An instance method, or a method on another class, needs a different lambda
            // body.
            items.Add(new MenuItem
            {
                Category = "查询",
                CustomName = "列结构",
                Action = () => MenuFunctions.列结构(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "查询",
                CustomName = "查询账套相关信息",
                Action = () => MenuFunctions.查询账套相关信息(BRIMEFEN.Instance)
            });

            // List position follows block order. Counting from the first 查询 entry at index 0,
            // 零售收款人员汇总 is at index 7, 零售收款机号汇总 at 8 and 零售支付方式汇总 at 9. Inserting a block above
            // these moves each of them down by one.
            items.Add(new MenuItem
            {
                Category = "查询",
                CustomName = "零售收款人员汇总",
                Action = () => MenuFunctions.零售收款人员汇总(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "查询",
                CustomName = "零售收款机号汇总",
                Action = () => MenuFunctions.零售收款机号汇总(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "查询",
                CustomName = "零售支付方式汇总",
                Action = () => MenuFunctions.零售支付方式汇总(BRIMEFEN.Instance)
            });

            // Invoking Action runs the MenuFunctions method synchronously on the invoking thread.
            // If the caller is a Windows Forms UI thread, a long-running method keeps the window
            // from repainting until it returns, unless the method starts its own background work.
            items.Add(new MenuItem
            {
                Category = "查询",
                CustomName = "查询机号",
                Action = () => MenuFunctions.查询机号(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "查询",
                CustomName = "查询连锁传输日志",
                Action = () => MenuFunctions.查询连锁传输日志(BRIMEFEN.Instance)
            });

            // Label and method name differ here (数据表按大小排序 versus 数据库表按大小排序). CustomName is display
            // text only and is not used here to find the handler. Renaming a label does not affect
            // which method runs; renaming the method needs an edit only in the lambda.
            items.Add(new MenuItem
            {
                Category = "查询",
                CustomName = "数据表按大小排序",
                Action = () => MenuFunctions.数据库表按大小排序(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "查询",
                CustomName = "查询该库位置大小",
                Action = () => MenuFunctions.查询该库位置大小(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "查询",
                CustomName = "会员储值积分查询",
                Action = () => MenuFunctions.会员储值积分查询(BRIMEFEN.Instance)
            });

            // Labels are not checked for length or uniqueness here. Any limit on how much text
            // fits in a menu is left to whatever code displays CustomName.
            items.Add(new MenuItem
            {
                Category = "查询",
                CustomName = "会员充值报表汇总",
                Action = () => MenuFunctions.会员充值报表汇总(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "查询",
                CustomName = "查询会员储值总额",
                Action = () => MenuFunctions.查询会员储值总额(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "查询",
                CustomName = "查询会员相关流水",
                Action = () => MenuFunctions.查询会员相关流水(BRIMEFEN.Instance)
            });

            // To add a query entry, copy one block and keep the three properties together. An
            // entry with no Action set leaves that property at its default, which this factory
            // does not guard against.
            items.Add(new MenuItem
            {
                Category = "查询",
                CustomName = "查询商户日结升级",
                Action = () => MenuFunctions.查询商户日结升级(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "查询",
                CustomName = "查询单据显示名称",
                Action = () => MenuFunctions.查询单据显示名称(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "查询",
                CustomName = "查询错误手机会员",
                Action = () => MenuFunctions.查询错误手机会员(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "查询",
                CustomName = "查询IC卡读写密码",
                Action = () => MenuFunctions.查询IC卡读写密码(BRIMEFEN.Instance)
            });

            // Insertion order is the only sort order this method produces. To have entries appear
            // alphabetically or by frequency of use, the caller has to reorder the returned list.
            items.Add(new MenuItem
            {
                Category = "查询",
                CustomName = "查询重复商品条码",
                Action = () => MenuFunctions.查询重复商品条码(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "查询",
                CustomName = "查询注册过期原因",
                Action = () => MenuFunctions.查询注册过期原因(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "查询",
                CustomName = "查询手机短信日志",
                Action = () => MenuFunctions.查询手机短信日志(BRIMEFEN.Instance)
            });

            // This is the last 查询 entry, at index 25. The 删除 entry that follows starts at index
            // 26.
            items.Add(new MenuItem
            {
                Category = "查询",
                CustomName = "查询分店机构档案",
                Action = () => MenuFunctions.查询分店机构档案(BRIMEFEN.Instance)
            });

            // ==================== 删除分类 ====================
            items.Add(new MenuItem
            {
                Category = "删除",
                CustomName = "删除前台收银日志",
                Action = () => MenuFunctions.删除前台收银日志(BRIMEFEN.Instance)
            });

            // Entries in this group are built exactly like the query entries. What an operation
            // changes is decided entirely inside its MenuFunctions method. Nothing at this level
            // asks for confirmation before Action runs, so any prompt must live in that method or
            // in the caller.
            items.Add(new MenuItem
            {
                Category = "删除",
                CustomName = "删除后台操作日志",
                Action = () => MenuFunctions.删除后台操作日志(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "删除",
                CustomName = "删除移动支付账号",
                Action = () => MenuFunctions.删除移动支付账号(BRIMEFEN.Instance)
            });

            // The label is set independently of the method, so the text shown to a user is not
            // guaranteed to describe what the called method does. Check the MenuFunctions body
            // when changing either one.
            items.Add(new MenuItem
            {
                Category = "删除",
                CustomName = "删除未审入库单据",
                Action = () => MenuFunctions.删除未审入库单据(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "删除",
                CustomName = "删除显示设置重置",
                Action = () => MenuFunctions.删除显示设置重置(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "删除",
                CustomName = "删除备份日结作业",
                Action = () => MenuFunctions.删除备份日结作业(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "删除",
                CustomName = "删除系统注册信息",
                Action = () => MenuFunctions.删除系统注册信息(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "删除",
                CustomName = "删除错误销售流水",
                Action = () => MenuFunctions.删除错误销售流水(BRIMEFEN.Instance)
            });

            // All entries in this group share the one BRIMEFEN.Instance. Anything a method changes
            // on that object stays visible to every later invocation of any entry.
            items.Add(new MenuItem
            {
                Category = "删除",
                CustomName = "删除系统所有机号",
                Action = () => MenuFunctions.删除系统所有机号(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "删除",
                CustomName = "删除盘点批号明细",
                Action = () => MenuFunctions.删除盘点批号明细(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "删除",
                CustomName = "删除未交班当班记录",
                Action = () => MenuFunctions.删除未交班当班记录(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "删除",
                CustomName = "删除未日结销售流水",
                Action = () => MenuFunctions.删除未日结销售流水(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "删除",
                CustomName = "删除前台所有挂单",
                Action = () => MenuFunctions.删除前台所有挂单(BRIMEFEN.Instance)
            });

            // The digit in 删除1月前过期促销单 is part of both the label and the method identifier. C#
            // allows digits after the first character of an identifier, so this name and others
            // such as 查询50账套版本 compile unchanged.
            items.Add(new MenuItem
            {
                Category = "删除",
                CustomName = "删除1月前过期促销单",
                Action = () => MenuFunctions.删除1月前过期促销单(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "删除",
                CustomName = "删除某表的传输日志",
                Action = () => MenuFunctions.删除某表的传输日志(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "删除",
                CustomName = "删除错误会员流水表",
                Action = () => MenuFunctions.删除错误会员流水表(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "删除",
                CustomName = "删除重新产生多单位",
                Action = () => MenuFunctions.删除重新产生多单位(BRIMEFEN.Instance)
            });

            // The label here starts with 删 rather than 删除, but Category is still "删除". Grouping
            // depends only on Category, never on the wording of CustomName.
            items.Add(new MenuItem
            {
                Category = "删除",
                CustomName = "删基本单位重生多单位",
                Action = () => MenuFunctions.删基本单位重生多单位(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "删除",
                CustomName = "删除错误多单位表数据",
                Action = () => MenuFunctions.删除错误多单位表数据(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "删除",
                CustomName = "删除未发行的会员",
                Action = () => MenuFunctions.删除未发行的会员(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "删除",
                CustomName = "删除长期未消费会员",
                Action = () => MenuFunctions.删除长期未消费会员(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "删除",
                CustomName = "删除数据库复制对象",
                Action = () => MenuFunctions.删除数据库复制对象(BRIMEFEN.Instance)
            });

            // The I7-prefixed entries close the 删除 group. The prefix is carried unchanged in both
            // label and method name, and an identifier may begin with a letter such as I, so these
            // compile as ordinary method names.
            items.Add(new MenuItem
            {
                Category = "删除",
                CustomName = "I7删除厨打日志",
                Action = () => MenuFunctions.I7删除厨打日志(BRIMEFEN.Instance)
            });

            // This is the last 删除 entry, at index 49 (26 + 23). The first 修改 entry that follows is
            // at index 50.
            items.Add(new MenuItem
            {
                Category = "删除",
                CustomName = "I7删除收银日志",
                Action = () => MenuFunctions.I7删除收银日志(BRIMEFEN.Instance)
            });

            // ==================== 修改分类 ====================
            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "管理账号密码修改",
                Action = () => MenuFunctions.管理账号密码修改(BRIMEFEN.Instance)
            });

            // 修改 is the largest group. Its entries stay contiguous from index 50 onward because
            // they are appended one after another with no other category in between.
            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "清除账套管理密码",
                Action = () => MenuFunctions.清除账套管理密码(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "设置软件常用参数",
                Action = () => MenuFunctions.设置软件常用参数(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "软件转换账套版本",
                Action = () => MenuFunctions.软件转换账套版本(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "重升级且重写更新",
                Action = () => MenuFunctions.重升级且重写更新(BRIMEFEN.Instance)
            });

            // The label 商品生成货号6位 and the method 生成商品货号6位 use different word orders, and the next
            // entry does the same. When tracing a menu entry to its code, search by the method
            // name in the lambda, not by the label.
            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "商品生成货号6位",
                Action = () => MenuFunctions.生成商品货号6位(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "称重商品生成货号",
                Action = () => MenuFunctions.生成称重商品货号(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "货号大于6位商品生成货号",
                Action = () => MenuFunctions.货号大于6位商品生成货号(BRIMEFEN.Instance)
            });

            // The two following 13码 entries use labels that match their method names. Related
            // operations sit next to each other only because the blocks were written in that
            // order.
            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "商品档案生成13码",
                Action = () => MenuFunctions.商品档案生成13码(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "非13码生成13码",
                Action = () => MenuFunctions.非13码生成13码(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "大于13码生成13码",
                Action = () => MenuFunctions.大于13码生成13码(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "生成商品内码8位",
                Action = () => MenuFunctions.生成商品内码8位(BRIMEFEN.Instance)
            });

            // 重整毛利, 重整库存, 重整积分 and 重整储值 are consecutive, at indices 62 to 65. Each binds its own
            // method, and no entry invokes another entry's Action.
            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "重整毛利",
                Action = () => MenuFunctions.重整毛利(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "重整库存",
                Action = () => MenuFunctions.重整库存(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "重整积分",
                Action = () => MenuFunctions.重整积分(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "重整储值",
                Action = () => MenuFunctions.重整储值(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "分店不下载会员业务",
                Action = () => MenuFunctions.分店不下载会员业务(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "数据清库不过期延期处理",
                Action = () => MenuFunctions.数据清库不过期延期处理(BRIMEFEN.Instance)
            });

            // Label text such as SQL2008 is kept verbatim in the identifier. Letters, digits and
            // CJK characters may be mixed freely in C# identifiers after the first character.
            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "重建SQL2008索引",
                Action = () => MenuFunctions.重建SQL2008索引(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "自定义加密狗端口",
                Action = () => MenuFunctions.自定义加密狗端口(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "强制关闭SQL连接",
                Action = () => MenuFunctions.强制关闭SQL连接(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "收缩数据库到指定",
                Action = () => MenuFunctions.收缩数据库到指定(BRIMEFEN.Instance)
            });

            // Each Action is independent. Nothing here enforces that one entry runs before
            // another; any required order between operations must be enforced by the caller or
            // inside the methods.
            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "前台未交班全部交班",
                Action = () => MenuFunctions.前台未交班全部交班(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "恢复前台默认快捷键",
                Action = () => MenuFunctions.恢复前台默认快捷键(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "货号5位商品改称重",
                Action = () => MenuFunctions.货号5位商品改称重(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "所有客户最后价优先",
                Action = () => MenuFunctions.所有客户最后价优先(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "负库销售零成本调整",
                Action = () => MenuFunctions.负库销售零成本调整(BRIMEFEN.Instance)
            });

            // A new block added just before the closing return still lands inside the 工具 range if
            // its Category says "修改". The list is not regrouped, so such an entry would sit apart
            // from the rest of its category.
            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "档案进价更新到期初",
                Action = () => MenuFunctions.档案进价更新到期初(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "更新商品分类中空值",
                Action = () => MenuFunctions.更新商品分类中空值(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "停用零负库存商品",
                Action = () => MenuFunctions.停用零负库存商品(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "停用零库存商品",
                Action = () => MenuFunctions.停用零库存商品(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "修改商品积分方式",
                Action = () => MenuFunctions.修改商品积分方式(BRIMEFEN.Instance)
            });

            // The lambdas capture no local variables, only the static property access. That makes
            // them independent of this method's scope, so they stay valid after GetAllItems
            // returns.
            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "商品允许分享提成",
                Action = () => MenuFunctions.商品允许分享提成(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "停用商品清空产地",
                Action = () => MenuFunctions.停用商品清空产地(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "清除商品条码端空格",
                Action = () => MenuFunctions.清除商品条码端空格(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "商品不勾前台打标签",
                Action = () => MenuFunctions.商品不勾前台打标签(BRIMEFEN.Instance)
            });

            // The A5 in this label and method name is part of the identifier text and is not
            // interpreted here.
            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "不删重产生A5多单位",
                Action = () => MenuFunctions.不删重产生A5多单位(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "第二多单位为默认值",
                Action = () => MenuFunctions.第二多单位为默认值(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "清除商品单位空格",
                Action = () => MenuFunctions.清除商品单位空格(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "清除分店机构验证码",
                Action = () => MenuFunctions.清除分店机构验证码(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "改现金银行行表余额",
                Action = () => MenuFunctions.改现金银行行表余额(BRIMEFEN.Instance)
            });

            // The MenuItem objects are plain data holders filled by object initializers. After
            // this method returns, a caller can still change CustomName, Category or Action on an
            // entry.
            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "启用所有会员为正常",
                Action = () => MenuFunctions.启用所有会员为正常(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "重生成会员积分流水",
                Action = () => MenuFunctions.重生成会员积分流水(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "会员电话更新到手机",
                Action = () => MenuFunctions.会员电话更新到手机(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "重置金卡服务器",
                Action = () => MenuFunctions.重置金卡服务器(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "清除会员手机1空值",
                Action = () => MenuFunctions.清除会员手机1空值(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "会员卡类改为磁卡",
                Action = () => MenuFunctions.会员卡类改为磁卡(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "会员卡类改为磁卡",
                Action = () => MenuFunctions.会员卡类改为磁卡(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "长期未消费会员余额积分清零",
                Action = () => MenuFunctions.长期未消费会员余额积分清零(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "长期未消费会员积分清零",
                Action = () => MenuFunctions.长期未消费会员积分清零(BRIMEFEN.Instance)
            });

            // A long label like 零负余额会员更新指定类别 is stored as is. No truncation or wrapping happens
            // here.
            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "零负余额会员更新指定类别",
                Action = () => MenuFunctions.零负余额会员更新指定类别(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "取消操作员密码加密",
                Action = () => MenuFunctions.取消操作员密码加密(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "以条码插入图片路径",
                Action = () => MenuFunctions.以条码插入图片路径(BRIMEFEN.Instance)
            });

            // This entry and the one before share a subject but bind separate methods. Invoking
            // one does not invoke the other.
            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "清空图片路径",
                Action = () => MenuFunctions.清空图片路径(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "品牌导入问题",
                Action = () => MenuFunctions.品牌导入问题(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "小商通增加9种支付",
                Action = () => MenuFunctions.小商通增加9种支付(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "停止或恢复软件使用",
                Action = () => MenuFunctions.停止或恢复软件使用(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "更新分店传输标志值",
                Action = () => MenuFunctions.更新分店传输标志值(BRIMEFEN.Instance)
            });

            // The A6-prefixed entries follow the same pattern as the I7 ones, with the prefix
            // carried unchanged into both label and method identifier.
            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "A6服装主码等于货号",
                Action = () => MenuFunctions.A6服装主码等于货号(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "A6服装改主码为6位数字",
                Action = () => MenuFunctions.A6服装改主码为6位数字(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "分部商城传输报错",
                Action = () => MenuFunctions.分部商城传输报错(BRIMEFEN.Instance)
            });

            // This is the last 修改 entry, at index 111 (50 + 61). The 工具 group that follows starts
            // at index 112.
            items.Add(new MenuItem
            {
                Category = "修改",
                CustomName = "I7餐饮解除机号锁定",
                Action = () => MenuFunctions.I7餐饮解除机号锁定(BRIMEFEN.Instance)
            });

            // ==================== 工具分类 ====================
            items.Add(new MenuItem
            {
                Category = "工具",
                CustomName = "逐日日结",
                Action = () => MenuFunctions.逐日日结(BRIMEFEN.Instance)
            });

            // Entries in 工具 are built the same way as the others. The category is only a label
            // value, so tools that affect several 账套 at once are not treated differently here.
            items.Add(new MenuItem
            {
                Category = "工具",
                CustomName = "设置所有账套允许前台收银",
                Action = () => MenuFunctions.设置所有账套允许前台收银(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "工具",
                CustomName = "批量设置账套自动备份",
                Action = () => MenuFunctions.批量设置账套自动备份(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "工具",
                CustomName = "批量设置账套自动日结",
                Action = () => MenuFunctions.批量设置账套自动日结(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "工具",
                CustomName = "导系统设置插入法",
                Action = () => MenuFunctions.导系统设置插入法(BRIMEFEN.Instance)
            });

            // 导系统设置插入法, 不同数据库导表插入法 and 不同数据库导表BCP each bind a separate method. Choosing between
            // the insert approach and BCP happens by which entry is invoked, not through a
            // parameter.
            items.Add(new MenuItem
            {
                Category = "工具",
                CustomName = "不同数据库导表插入法",
                Action = () => MenuFunctions.不同数据库导表插入法(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "工具",
                CustomName = "不同数据库导表BCP",
                Action = () => MenuFunctions.不同数据库导表BCP(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "工具",
                CustomName = "无效权限名称问题",
                Action = () => MenuFunctions.无效权限名称问题(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "工具",
                CustomName = "计算列示例演示",
                Action = () => MenuFunctions.计算列示例演示(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "工具",
                CustomName = "软件隐藏功能全套",
                Action = () => MenuFunctions.软件隐藏功能全套(BRIMEFEN.Instance)
            });

            // The SQL2008管理工具 and SQL2008配置管理 entries are adjacent, at indices 122 and 123. Their
            // behaviour is defined entirely in MenuFunctions.
            items.Add(new MenuItem
            {
                Category = "工具",
                CustomName = "SQL2008管理工具",
                Action = () => MenuFunctions.SQL2008管理工具(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "工具",
                CustomName = "SQL2008配置管理",
                Action = () => MenuFunctions.SQL2008配置管理(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "工具",
                CustomName = "查询WIN启动恢复模式",
                Action = () => MenuFunctions.查询WIN启动恢复模式(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "工具",
                CustomName = "禁止WIN启动恢复模式",
                Action = () => MenuFunctions.禁止WIN启动恢复模式(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "工具",
                CustomName = "禁用WIN休眠节省空间",
                Action = () => MenuFunctions.禁用WIN休眠节省空间(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "工具",
                CustomName = "恢复win10自带杀毒",
                Action = () => MenuFunctions.恢复win10自带杀毒(BRIMEFEN.Instance)
            });

            // Invocation is synchronous. If this method waits for a service to restart, the caller
            // is blocked for that whole time.
            items.Add(new MenuItem
            {
                Category = "工具",
                CustomName = "重启SQLService",
                Action = () => MenuFunctions.重启SQLService(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "工具",
                CustomName = "餐饮点菜宝对应版本",
                Action = () => MenuFunctions.餐饮点菜宝对应版本(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "工具",
                CustomName = "网络校准时间工具",
                Action = () => MenuFunctions.网络校准时间工具(BRIMEFEN.Instance)
            });

            items.Add(new MenuItem
            {
                Category = "工具",
                CustomName = "SQL数据库置疑修复",
                Action = () => MenuFunctions.SQL数据库置疑修复(BRIMEFEN.Instance)
            });

            // This is the final entry, at index 132, so the 工具 group spans indices 112 to 132.
            items.Add(new MenuItem
            {
                Category = "工具",
                CustomName = "赢通官方小工具合集",
                Action = () => MenuFunctions.赢通官方小工具合集(BRIMEFEN.Instance)
            });

            // Returns the filled list of 133 entries: indices 0–25 are 查询, 26–49 are 删除, 50–111
            // are 修改 and 112–132 are 工具. The caller owns the list and may change it freely.
            return items;
        }
    }
}
