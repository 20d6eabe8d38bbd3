using System;
using System.Collections.Generic;

namespace MeldaRa
{
    /// <summary>
    /// 查询、删除、修改、工具选项卡按钮对应的功能实现
    /// </summary>
    public static class MenuFunctions
    {
        /// <summary>
        /// 解析导入配置：每行“键=值”，TARGET 目标表、SOURCE 源表，其余为 目标字段=源表达式
        /// </summary>
        public static Dictionary<string, string> ParseImportConfig(string text)
        {
            var dict = new Dictionary<string, string>();
            foreach (string line in text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int idx = line.IndexOf('=');
                if (idx <= 0) continue;
                dict[line.Substring(0, idx).Trim()] = line.Substring(idx + 1).Trim();
            }
            return dict;
        }

        public static void 查询50账套版本(BRIMEFEN f)
        {
        }

        public static void 查询50账套登录(BRIMEFEN f)
        {
        }

        public static void 查询50账套开帐(BRIMEFEN f)
        {
        }

        public static void 查询50账套连接(BRIMEFEN f)
        {
        }

        public static void 表结构(BRIMEFEN f)
        {
        }

        public static void 列结构(BRIMEFEN f)
        {
        }

        public static void 查询账套相关信息(BRIMEFEN f)
        {
        }

        public static void 零售收款人员汇总(BRIMEFEN f)
        {
        }

        public static void 零售收款机号汇总(BRIMEFEN f)
        {
        }

        public static void 零售支付方式汇总(BRIMEFEN f)
        {
        }

        public static void 查询机号(BRIMEFEN f)
        {
        }

        public static void 查询连锁传输日志(BRIMEFEN f)
        {
        }

        public static void 数据库表按大小排序(BRIMEFEN f)
        {
        }

        public static void 查询该库位置大小(BRIMEFEN f)
        {
        }

        public static void 会员储值积分查询(BRIMEFEN f)
        {
        }

        public static void 会员充值报表汇总(BRIMEFEN f)
        {
        }

        public static void 查询会员储值总额(BRIMEFEN f)
        {
        }

        public static void 查询会员相关流水(BRIMEFEN f)
        {
        }

        public static void 查询商户日结升级(BRIMEFEN f)
        {
        }

        public static void 查询单据显示名称(BRIMEFEN f)
        {
        }

        public static void 查询错误手机会员(BRIMEFEN f)
        {
        }

        public static void 查询IC卡读写密码(BRIMEFEN f)
        {
        }

        public static void 查询重复商品条码(BRIMEFEN f)
        {
        }

        public static void 查询注册过期原因(BRIMEFEN f)
        {
        }

        public static void 查询手机短信日志(BRIMEFEN f)
        {
        }

        public static void 查询分店机构档案(BRIMEFEN f)
        {
        }

        public static void 删除前台收银日志(BRIMEFEN f)
        {
        }

        public static void 删除后台操作日志(BRIMEFEN f)
        {
        }

        public static void 删除移动支付账号(BRIMEFEN f)
        {
        }

        public static void 删除未审入库单据(BRIMEFEN f)
        {
        }

        public static void 删除显示设置重置(BRIMEFEN f)
        {
        }

        public static void 删除备份日结作业(BRIMEFEN f)
        {
        }

        public static void 删除系统注册信息(BRIMEFEN f)
        {
        }

        public static void 删除错误销售流水(BRIMEFEN f)
        {
        }

        public static void 删除系统所有机号(BRIMEFEN f)
        {
        }

        public static void 删除盘点批号明细(BRIMEFEN f)
        {
        }

        public static void 删除未交班当班记录(BRIMEFEN f)
        {
        }

        public static void 删除未日结销售流水(BRIMEFEN f)
        {
        }

        public static void 删除前台所有挂单(BRIMEFEN f)
        {
        }

        public static void 删除1月前过期促销单(BRIMEFEN f)
        {
        }

        public static void 删除某表的传输日志(BRIMEFEN f)
        {
        }

        public static void 删除错误会员流水表(BRIMEFEN f)
        {
        }

        public static void 删除重新产生多单位(BRIMEFEN f)
        {
        }

        public static void 删基本单位重生多单位(BRIMEFEN f)
        {
        }

        public static void 删除错误多单位表数据(BRIMEFEN f)
        {
        }

        public static void 删除未发行的会员(BRIMEFEN f)
        {
        }

        public static void 删除长期未消费会员(BRIMEFEN f)
        {
        }

        public static void 删除数据库复制对象(BRIMEFEN f)
        {
        }

        public static void I7删除厨打日志(BRIMEFEN f)
        {
        }

        public static void I7删除收银日志(BRIMEFEN f)
        {
        }

        public static void 管理账号密码修改(BRIMEFEN f)
        {
        }

        public static void 清除账套管理密码(BRIMEFEN f)
        {
        }

        public static void 设置软件常用参数(BRIMEFEN f)
        {
        }

        public static void 软件转换账套版本(BRIMEFEN f)
        {
        }

        public static void 重升级且重写更新(BRIMEFEN f)
        {
        }

        public static void 生成商品货号6位(BRIMEFEN f)
        {
        }

        public static void 生成称重商品货号(BRIMEFEN f)
        {
        }

        public static void 货号大于6位商品生成货号(BRIMEFEN f)
        {
        }

        public static void 商品档案生成13码(BRIMEFEN f)
        {
        }

        public static void 非13码生成13码(BRIMEFEN f)
        {
        }

        public static void 大于13码生成13码(BRIMEFEN f)
        {
        }

        public static void 生成商品内码8位(BRIMEFEN f)
        {
        }

        public static void 重整毛利(BRIMEFEN f)
        {
        }

        public static void 重整库存(BRIMEFEN f)
        {
        }

        public static void 重整积分(BRIMEFEN f)
        {
        }

        public static void 重整储值(BRIMEFEN f)
        {
        }

        public static void 分店不下载会员业务(BRIMEFEN f)
        {
        }

        public static void 数据清库不过期延期处理(BRIMEFEN f)
        {
        }

        public static void 重建SQL2008索引(BRIMEFEN f)
        {
        }

        public static void 自定义加密狗端口(BRIMEFEN f)
        {
        }

        public static void 强制关闭SQL连接(BRIMEFEN f)
        {
        }

        public static void 收缩数据库到指定(BRIMEFEN f)
        {
        }

        public static void 前台未交班全部交班(BRIMEFEN f)
        {
        }

        public static void 恢复前台默认快捷键(BRIMEFEN f)
        {
        }

        public static void 货号5位商品改称重(BRIMEFEN f)
        {
        }

        public static void 所有客户最后价优先(BRIMEFEN f)
        {
        }

        public static void 负库销售零成本调整(BRIMEFEN f)
        {
        }

        public static void 档案进价更新到期初(BRIMEFEN f)
        {
        }

        public static void 更新商品分类中空值(BRIMEFEN f)
        {
        }

        public static void 停用零负库存商品(BRIMEFEN f)
        {
        }

        public static void 停用零库存商品(BRIMEFEN f)
        {
        }

        public static void 修改商品积分方式(BRIMEFEN f)
        {
        }

        public static void 商品允许分享提成(BRIMEFEN f)
        {
        }

        public static void 停用商品清空产地(BRIMEFEN f)
        {
        }

        public static void 清除商品条码端空格(BRIMEFEN f)
        {
        }

        public static void 商品不勾前台打标签(BRIMEFEN f)
        {
        }

        public static void 不删重产生A5多单位(BRIMEFEN f)
        {
        }

        public static void 第二多单位为默认值(BRIMEFEN f)
        {
        }

        public static void 清除商品单位空格(BRIMEFEN f)
        {
        }

        public static void 清除分店机构验证码(BRIMEFEN f)
        {
        }

        public static void 改现金银行行表余额(BRIMEFEN f)
        {
        }

        public static void 启用所有会员为正常(BRIMEFEN f)
        {
        }

        public static void 重生成会员积分流水(BRIMEFEN f)
        {
        }

        public static void 会员电话更新到手机(BRIMEFEN f)
        {
        }

        public static void 重置金卡服务器(BRIMEFEN f)
        {
        }

        public static void 清除会员手机1空值(BRIMEFEN f)
        {
        }

        public static void 会员卡类改为磁卡(BRIMEFEN f)
        {
        }

        public static void 长期未消费会员余额积分清零(BRIMEFEN f)
        {
        }

        public static void 长期未消费会员积分清零(BRIMEFEN f)
        {
        }

        public static void 零负余额会员更新指定类别(BRIMEFEN f)
        {
        }

        public static void 取消操作员密码加密(BRIMEFEN f)
        {
        }

        public static void 以条码插入图片路径(BRIMEFEN f)
        {
        }

        public static void 清空图片路径(BRIMEFEN f)
        {
        }

        public static void 品牌导入问题(BRIMEFEN f)
        {
        }

        public static void 小商通增加9种支付(BRIMEFEN f)
        {
        }

        public static void 停止或恢复软件使用(BRIMEFEN f)
        {
        }

        public static void 更新分店传输标志值(BRIMEFEN f)
        {
        }

        public static void A6服装主码等于货号(BRIMEFEN f)
        {
        }

        public static void A6服装改主码为6位数字(BRIMEFEN f)
        {
        }

        public static void 分部商城传输报错(BRIMEFEN f)
        {
        }

        public static void I7餐饮解除机号锁定(BRIMEFEN f)
        {
        }

        public static void 逐日日结(BRIMEFEN f)
        {
        }

        public static void 设置所有账套允许前台收银(BRIMEFEN f)
        {
        }

        public static void 批量设置账套自动备份(BRIMEFEN f)
        {
        }

        public static void 批量设置账套自动日结(BRIMEFEN f)
        {
        }

        public static void 导系统设置插入法(BRIMEFEN f)
        {
        }

        public static void 不同数据库导表插入法(BRIMEFEN f)
        {
        }

        public static void 不同数据库导表BCP(BRIMEFEN f)
        {
        }

        public static void 无效权限名称问题(BRIMEFEN f)
        {
        }

        public static void 计算列示例演示(BRIMEFEN f)
        {
        }

        public static void 软件隐藏功能全套(BRIMEFEN f)
        {
        }

        public static void SQL2008管理工具(BRIMEFEN f)
        {
        }

        public static void SQL2008配置管理(BRIMEFEN f)
        {
        }

        public static void 查询WIN启动恢复模式(BRIMEFEN f)
        {
        }

        public static void 禁止WIN启动恢复模式(BRIMEFEN f)
        {
        }

        public static void 禁用WIN休眠节省空间(BRIMEFEN f)
        {
        }

        public static void 恢复win10自带杀毒(BRIMEFEN f)
        {
        }

        public static void 重启SQLService(BRIMEFEN f)
        {
        }

        public static void 餐饮点菜宝对应版本(BRIMEFEN f)
        {
        }

        public static void 网络校准时间工具(BRIMEFEN f)
        {
        }

        public static void SQL数据库置疑修复(BRIMEFEN f)
        {
        }

        public static void 赢通官方小工具合集(BRIMEFEN f)
        {
        }
    }
}
