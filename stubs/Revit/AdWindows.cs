// 替身：Revit 的 AdWindows.dll 中的功能区模型（Autodesk.Windows），只含本插件调用的成员（非 Autodesk 原件）。
// 宿主窗口按此模型显示功能区。
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Windows
{
    public static class ComponentManager
    {
        public static RibbonControl Ribbon { get; internal set; }

        /// <summary>
        /// 宿主主窗口的句柄
        /// </summary>
        public static IntPtr ApplicationWindow { get; internal set; }
    }

    public class RibbonControl
    {
        public List<RibbonTab> Tabs { get; } = new List<RibbonTab>();
        internal RibbonTab ActiveTab { get; set; }
    }

    public class RibbonTab
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Title { get; set; }
        public string AutomationName { get; set; }
        public bool IsVisible { get; set; } = true;
        public List<RibbonPanel> Panels { get; } = new List<RibbonPanel>();

        public bool IsActive
        {
            get { return ComponentManager.Ribbon.ActiveTab == this; }
            set { if (value) ComponentManager.Ribbon.ActiveTab = this; }
        }
    }

    public class RibbonPanel
    {
        public RibbonPanelSource Source { get; private set; } = new RibbonPanelSource();
        public bool IsVisible { get; set; } = true;

        public RibbonTab Tab
        {
            get { return ComponentManager.Ribbon.Tabs.FirstOrDefault(t => t.Panels.Contains(this)); }
        }

        /// <summary>
        /// 复制另一个面板：两者共用同一个 Source（其中的按钮）
        /// </summary>
        public void CopyFrom(RibbonPanel other)
        {
            Source = other.Source;
            IsVisible = other.IsVisible;
        }

        public object Clone()
        {
            var panel = new RibbonPanel();
            panel.CopyFrom(this);
            return panel;
        }
    }

    public class RibbonPanelSource
    {
        public string Name { get; set; }
        public List<RibbonItem> Items { get; } = new List<RibbonItem>();
    }

    public class RibbonItem
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string AutomationName { get; set; }
        public string Text { get; set; }
        public bool IsVisible { get; set; } = true;
        public bool IsEnabled { get; set; } = true;
        public object Tag { get; set; }

        public void CopyFrom(RibbonItem other)
        {
            Id = other.Id;
            Name = other.Name;
            AutomationName = other.AutomationName;
            Text = other.Text;
            IsVisible = other.IsVisible;
            IsEnabled = other.IsEnabled;
            Tag = other.Tag;
        }
    }
}
