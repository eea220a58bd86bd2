/*
 * Records which duplicate-matching rule located an existing RibbonPanel, giving each single rule
 * its own bit so that the combined rules are bitwise unions of those bits.
 */
namespace NavigationOperation.Common
{
    /// <summary>
    /// 记录不同重复匹配规则下匹配的 RibbonPanel 是否允许添加新的按钮（前提是新的按钮将要添加的RibbonPanel名称已存在）：
    ///     无法匹配：所有匹配规则都未能成功匹配目标Panel
    ///     直接添加：不存在匹配规则，直接通过RibbonPanel名称获取Panel
    ///     匹配Text：通过RibbonPanel名称和Text匹配目标RibbonPanel
    ///     匹配Name：通过RibbonPanel名称和Name匹配目标RibbonPanel
    ///     匹配ClassName：通过RibbonPanel名称和ClassName匹配目标RibbonPanel
    ///     匹配加载路径：通过RibbonPanel名称和加载路径匹配目标RibbonPanel
    ///     匹配Name和匹配ClassName：同时满足Name和ClassName与已存在的Panel相同匹配目标Panel
    ///     匹配ClassName和加载路径：同时满足ClassName和加载路径与已存在的Panel相同匹配目标Panel
    ///     匹配Text和ClassName和加载路径：同时满足Text、ClassName和加载路径与已存在的Panel相同匹配目标Panel
    ///     全匹配规则：所有规则全部满足
    /// </summary>
    public enum AllowReorderAddButtonEnum
    {
        /// <summary>
        /// Negative, so it sits outside the bit scheme and marks that no rule matched.
        /// </summary>
        无法匹配 = -1,
        直接添加 = 0,
        匹配Text = 1 << 0,
        匹配Name = 1 << 1,
        匹配ClassName = 1 << 2,
        匹配加载路径 = 1 << 3,
        /// <summary>
        /// Combined values are ORs of single-rule bits, so testing a value against 匹配ClassName (4)
        /// is nonzero for 6, 12, 13 and 15.
        /// </summary>
        匹配Name和匹配ClassName = 1 << 1 | 1 << 2, // 6
        匹配ClassName和加载路径 = 1 << 2 | 1 << 3, // 12
        匹配Text和ClassName和加载路径 = 1 << 0 | 1 << 2 | 1 << 3, // 13
        全匹配规则 = 1 << 0 | 1 << 1 | 1 << 2 | 1 << 3 // 15
    }
}
