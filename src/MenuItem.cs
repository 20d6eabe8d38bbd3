using System;

namespace MeldaRa
{
    /// <summary>
    /// 功能按钮定义：分类对应 tab_box 的选项卡标题，显示名称即自定义名称
    /// </summary>
    public class MenuItem
    {
        public string Category { get; set; }
        public string CustomName { get; set; }
        public Action Action { get; set; }
        public string DisplayName => CustomName;
    }
}
