/*
 * Lists the element types that navigation targets, numbered contiguously from 1 to 104 with no
 * member at 0, so a zero value names no type. Each member carries its display text in a
 * Description attribute, and for most members that text is the name itself. Several names also
 * exist in NavigationCategorization with different numbers, so the two enums cannot be converted
 * into each other by integer cast.
 */
using System.ComponentModel;

namespace NavigationOperation.Common
{
    /// <summary>
    /// 导航图元类型枚举
    /// </summary>
    public enum NavigationType
    {
        /// <summary>
        /// Numbering starts at 1, so an unset field holding 0 is not mistaken for 轴网.
        /// </summary>
        [Description("轴网")]
        轴网 = 1,

        [Description("参照平面")]
        参照平面 = 2,

        [Description("预制桩")]
        预制桩 = 3,

        [Description("冲钻孔灌注桩")]
        冲钻孔灌注桩 = 4,

        [Description("沉管灌注桩")]
        沉管灌注桩 = 5,

        [Description("人工挖孔灌注桩")]
        人工挖孔灌注桩 = 6,

        /// <summary>
        /// Parentheses cannot appear in a C# identifier, so the name drops them while the
        /// Description keeps them; looking a type up by its displayed text has to read the
        /// attribute, because Enum.Parse on 条形基础(桩承台) finds no member.
        /// </summary>
        [Description("条形基础(桩承台)")]
        条形基础桩承台 = 7,

        /// <summary>
        /// Same split as the previous member: the name 独立基础桩承台 differs from the displayed
        /// 独立基础(桩承台).
        /// </summary>
        [Description("独立基础(桩承台)")]
        独立基础桩承台 = 8,

        [Description("基础梁")]
        基础梁 = 9,

        [Description("基坑开挖")]
        基坑开挖 = 10,

        [Description("底板防水")]
        底板防水 = 11,

        [Description("侧壁防水")]
        侧壁防水 = 12,

        [Description("上口防水")]
        上口防水 = 13,

        [Description("底板后浇带")]
        底板后浇带 = 14,

        [Description("集水井")]
        集水井 = 15,

        [Description("设备基础")]
        设备基础 = 16,

        [Description("垫层")]
        垫层 = 17,

        [Description("砖模")]
        砖模 = 18,

        [Description("土方")]
        土方 = 19,

        [Description("筏板基础")]
        筏板基础 = 20,

        [Description("筏板主筋")]
        筏板主筋 = 21,

        [Description("筏板负筋")]
        筏板负筋 = 22,

        [Description("基础板带")]
        基础板带 = 23,

        [Description("柱墩")]
        柱墩 = 24,

        [Description("框架柱")]
        框架柱 = 25,

        [Description("构造柱")]
        构造柱 = 26,

        [Description("墙柱")]
        墙柱 = 27,

        [Description("柱帽")]
        柱帽 = 28,

        [Description("框架梁")]
        框架梁 = 29,

        [Description("次梁")]
        次梁 = 30,

        [Description("独立梁")]
        独立梁 = 31,

        [Description("连梁")]
        连梁 = 32,

        [Description("暗梁")]
        暗梁 = 33,

        [Description("楼梯梁")]
        楼梯梁 = 34,

        [Description("梁加腋")]
        梁加腋 = 35,

        [Description("现浇板")]
        现浇板 = 36,

        [Description("板洞")]
        板洞 = 37,

        [Description("板受力筋")]
        板受力筋 = 38,

        [Description("板负筋")]
        板负筋 = 39,

        [Description("楼层板带")]
        楼层板带 = 40,

        [Description("板加腋")]
        板加腋 = 41,

        /// <summary>
        /// 楼梯 is 42 here but 7 in NavigationCategorization; casting the categorization value 7 to
        /// NavigationType gives 条形基础桩承台, so matching across the two enums has to go by name or
        /// Description.
        /// </summary>
        [Description("楼梯")]
        楼梯 = 42,

        [Description("梯段")]
        梯段 = 43,

        [Description("砌体外墙")]
        砌体外墙 = 44,

        [Description("砌体内墙")]
        砌体内墙 = 45,

        [Description("砌体加筋")]
        砌体加筋 = 46,

        [Description("砼外墙")]
        砼外墙 = 47,

        [Description("砼内墙")]
        砼内墙 = 48,

        [Description("人防门框墙")]
        人防门框墙 = 49,

        [Description("砖基础")]
        砖基础 = 50,

        [Description("栏板")]
        栏板 = 51,

        [Description("栏杆扶手")]
        栏杆扶手 = 52,

        [Description("幕墙")]
        幕墙 = 53,

        [Description("间壁墙")]
        间壁墙 = 54,

        [Description("虚墙")]
        虚墙 = 55,

        [Description("门")]
        门 = 56,

        [Description("窗")]
        窗 = 57,

        [Description("洞")]
        洞 = 58,

        [Description("飘窗")]
        飘窗 = 59,

        [Description("转角飘窗")]
        转角飘窗 = 60,

        [Description("门联窗")]
        门联窗 = 61,

        [Description("壁龛")]
        壁龛 = 62,

        [Description("圈梁")]
        圈梁 = 63,

        [Description("反梁")]
        反梁 = 64,

        [Description("过梁")]
        过梁 = 65,

        [Description("窗台")]
        窗台 = 66,

        [Description("砖墙保温")]
        砖墙保温 = 67,

        [Description("砼墙保温")]
        砼墙保温 = 68,

        [Description("梁保温")]
        梁保温 = 69,

        [Description("柱保温")]
        柱保温 = 70,

        [Description("外墙防水")]
        外墙防水 = 71,

        [Description("房间")]
        房间 = 72,

        [Description("楼地面")]
        楼地面 = 73,

        [Description("内墙面")]
        内墙面 = 74,

        [Description("天棚")]
        天棚 = 75,

        [Description("独立柱面")]
        独立柱面 = 76,

        [Description("外墙面")]
        外墙面 = 77,

        [Description("屋面装饰")]
        屋面装饰 = 78,

        [Description("梁侧装饰")]
        梁侧装饰 = 79,

        [Description("踢脚线")]
        踢脚线 = 80,

        [Description("墙裙")]
        墙裙 = 81,

        [Description("泛水")]
        泛水 = 82,

        [Description("外墙脚手架")]
        外墙脚手架 = 83,

        [Description("建筑面积")]
        建筑面积 = 84,

        [Description("梁板墙后浇带")]
        梁板墙后浇带 = 85,

        [Description("空调板")]
        空调板 = 86,

        [Description("雨蓬")]
        雨蓬 = 87,

        [Description("坡道")]
        坡道 = 88,

        [Description("台阶")]
        台阶 = 89,

        [Description("散水")]
        散水 = 90,

        [Description("地沟")]
        地沟 = 91,

        [Description("腰线")]
        腰线 = 92,

        [Description("挑檐天沟")]
        挑檐天沟 = 93,

        [Description("压顶")]
        压顶 = 94,

        [Description("型钢")]
        型钢 = 95,

        [Description("电梯井壁")]
        电梯井壁 = 96,

        /// <summary>
        /// The four generic component kinds occupy 97 to 100, ordered by dimension from point
        /// through line and surface to solid.
        /// </summary>
        [Description("点构件")]
        点构件 = 97,

        [Description("线构件")]
        线构件 = 98,

        [Description("面构件")]
        面构件 = 99,

        [Description("体构件")]
        体构件 = 100,

        [Description("尺寸标注")]
        尺寸标注 = 101,

        /// <summary>
        /// 模型检查, 节点手算 and 批量工具 are 102, 103 and 104 here against 14, 15 and 16 in
        /// NavigationCategorization, the same name-versus-number mismatch as 楼梯.
        /// </summary>
        [Description("模型检查")]
        模型检查 = 102,

        [Description("节点手算")]
        节点手算 = 103,

        /// <summary>
        /// Every value is written out explicitly, so inserting a member between others does not
        /// renumber the rest; 104 is the current maximum.
        /// </summary>
        [Description("批量工具")]
        批量工具 = 104,
    }
}
