/*
 * Lists the categories that navigation paths are grouped under, numbered 1 to 18 with no member at
 * 0, each carrying its display text in a Description attribute.
 */
using System.ComponentModel;

namespace NavigationOperation.Common
{
    /// <summary>
    /// 导航路径分类枚举
    /// </summary>
    public enum NavigationCategorization
    {
        [Description("轴线")]
        轴线 = 1,

        [Description("桩")]
        桩 = 2,

        [Description("基础")]
        基础 = 3,

        [Description("柱")]
        柱 = 4,

        [Description("梁")]
        梁 = 5,

        [Description("板")]
        板 = 6,

        [Description("楼梯")]
        楼梯 = 7,

        [Description("墙")]
        墙 = 8,

        [Description("门窗洞")]
        门窗洞 = 9,

        /// <summary>
        /// The enumeration comma in the Description cannot appear in an identifier, so the name
        /// spells it 圈和反过梁 and differs from the displayed text.
        /// </summary>
        [Description("圈、反过梁")]
        圈和反过梁 = 10,

        [Description("墙体保温")]
        墙体保温 = 11,

        [Description("装饰")]
        装饰 = 12,

        [Description("零星")]
        零星 = 13,

        [Description("模型检查")]
        模型检查 = 14,

        [Description("节点手算")]
        节点手算 = 15,

        [Description("批量工具")]
        批量工具 = 16,

        [Description("自定义构件")]
        自定义构件 = 17,

        [Description("其它")]
        其它 = 18,
    }
}
