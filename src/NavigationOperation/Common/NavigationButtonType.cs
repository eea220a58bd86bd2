namespace NavigationOperation.Common
{
    /// <summary>
    /// 按钮类型
    /// </summary>
    public enum NavigationButtonType
    {
        /// <summary>
        /// 按钮
        /// </summary>
        Button = 0,
        /// <summary>
        /// 下拉菜单
        /// </summary>
        PulldownButton = 1,
        /// <summary>
        /// 叠按钮
        /// </summary>
        Stacked = 2
    }
}
