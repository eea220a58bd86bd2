// 替身：Revit 的 RevitAPIUI.dll，只含本插件调用的成员（非 Autodesk 原件）。
// 功能区的选项卡、面板和按钮都存放在 Autodesk.Windows.ComponentManager.Ribbon 中，两套 API 看到的是同一个模型。
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Revit;

namespace Autodesk.Revit.UI
{
    public enum Result
    {
        Succeeded,
        Failed,
        Cancelled
    }

    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    public interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);
    }

    public interface IExternalEventHandler
    {
        void Execute(UIApplication app);
        string GetName();
    }

    /// <summary>
    /// 外部事件：Raise 后由宿主在空闲时执行其处理程序
    /// </summary>
    public class ExternalEvent
    {
        internal static readonly List<IExternalEventHandler> Pending = new List<IExternalEventHandler>();
        private IExternalEventHandler _handler;

        public static ExternalEvent Create(IExternalEventHandler handler)
        {
            return new ExternalEvent { _handler = handler };
        }

        /// <summary>
        /// Returns nothing and queues each handler at most once, while Revit's Raise returns an
        /// ExternalEventRequest telling whether the request was accepted.
        /// </summary>
        public void Raise()
        {
            if (!Pending.Contains(_handler)) Pending.Add(_handler);
        }
    }

    public class ExternalCommandData
    {
        public UIApplication Application { get; internal set; }
    }

    public static class TaskDialog
    {
        /// <summary>
        /// Only writes the title and instruction to the log and returns at once, while Revit shows
        /// a modal dialog and returns a TaskDialogResult.
        /// </summary>
        public static void Show(string title, string mainInstruction)
        {
            Host.Log("TaskDialog " + title + ": " + mainInstruction);
        }
    }

    public class UIControlledApplication
    {
        private readonly UIApplication _uiApplication;

        internal UIControlledApplication(UIApplication uiApplication)
        {
            _uiApplication = uiApplication;
        }

        private UIApplication getUIApplication()
        {
            return _uiApplication;
        }
    }

    public class UIDocument
    {
        public Document Document { get; internal set; }
        public Selection.Selection Selection { get; } = new Selection.Selection();

        /// <summary>
        /// Only records the type name for the host to log after the command returns, whereas Revit
        /// lets the user place an instance of that type.
        /// </summary>
        public void PostRequestForElementTypePlacement(ElementType elementType)
        {
            Host.Posted = "PostRequestForElementTypePlacement " + elementType.Name;
        }
    }

    public class UIApplication
    {
        public Application Application { get; internal set; }
        public UIDocument ActiveUIDocument { get; internal set; }

        /// <summary>
        /// Ignores the command id and is true whenever a document is open, while Revit checks
        /// whether that particular command can be posted.
        /// </summary>
        public bool CanPostCommand(RevitCommandId commandId)
        {
            return ActiveUIDocument != null;
        }

        /// <summary>
        /// Only records the command for the host to log, whereas Revit runs the posted command once
        /// control returns from the API call.
        /// </summary>
        public void PostCommand(RevitCommandId commandId)
        {
            Host.Posted = "PostCommand " + commandId.Command;
        }

        public void CreateRibbonTab(string tabName)
        {
            if (FindTab(tabName) != null) throw new ArgumentException("选项卡已存在: " + tabName);
            Windows.ComponentManager.Ribbon.Tabs.Add(new Windows.RibbonTab { Id = tabName, Name = tabName, AutomationName = tabName, Title = tabName });
        }

        public RibbonPanel CreateRibbonPanel(string tabName, string panelName)
        {
            var tab = GetTab(tabName);
            if (tab.Panels.Any(p => p.Source.Name == panelName)) throw new ArgumentException("面板已存在: " + panelName);
            var panel = new Windows.RibbonPanel();
            panel.Source.Name = panelName;
            tab.Panels.Add(panel);
            return new RibbonPanel(panel);
        }

        public List<RibbonPanel> GetRibbonPanels(string tabName)
        {
            return GetTab(tabName).Panels.Select(p => new RibbonPanel(p)).ToList();
        }

        public void Dispose()
        {
        }

        private static Windows.RibbonTab FindTab(string tabName)
        {
            return Windows.ComponentManager.Ribbon.Tabs.FirstOrDefault(t => t.AutomationName == tabName);
        }

        private static Windows.RibbonTab GetTab(string tabName)
        {
            var tab = FindTab(tabName);
            if (tab == null) throw new ArgumentException("选项卡不存在: " + tabName);
            return tab;
        }
    }

    #region 功能区
    public enum RibbonItemType
    {
        PushButton,
        PulldownButton
    }

    public abstract class RibbonItemData
    {
        protected RibbonItemData(string name, string text)
        {
            Name = name;
            Text = text;
        }
        public string Name { get; private set; }
        public string Text { get; set; }
        public ImageSource Image { get; set; }
        public ImageSource LargeImage { get; set; }
        public string ToolTip { get; set; }
        public ImageSource ToolTipImage { get; set; }
    }

    public class PushButtonData : RibbonItemData
    {
        public PushButtonData(string name, string text, string assemblyName, string className) : base(name, text)
        {
            AssemblyName = assemblyName;
            ClassName = className;
        }
        public string AssemblyName { get; set; }
        public string ClassName { get; set; }
    }

    public class PulldownButtonData : RibbonItemData
    {
        public PulldownButtonData(string name, string text) : base(name, text)
        {
        }
    }

    /// <summary>
    /// 按钮：显示在 AdWindows 的 RibbonItem（Item）上，其 Tag 指回本按钮
    /// </summary>
    public class RibbonItem
    {
        internal Windows.RibbonItem Item { get; private set; }

        internal static RibbonItem Create(RibbonItemData data)
        {
            var pushData = data as PushButtonData;
            RibbonItem item = pushData == null ? (RibbonItem)new PulldownButton() : new PushButton { AssemblyName = pushData.AssemblyName, ClassName = pushData.ClassName };
            item.Item = new Windows.RibbonItem { Id = data.Name, Name = data.Name, AutomationName = data.Name, Text = data.Text, Tag = item };
            return item;
        }

        public string Name { get { return Item.Name; } }
        public string ItemText { get { return Item.Text; } set { Item.Text = value; } }
        public bool Visible { get { return Item.IsVisible; } set { Item.IsVisible = value; } }
        public bool Enabled { get { return Item.IsEnabled; } set { Item.IsEnabled = value; } }
        public RibbonItemType ItemType { get { return this is PulldownButton ? RibbonItemType.PulldownButton : RibbonItemType.PushButton; } }
    }

    public class PushButton : RibbonItem
    {
        public string AssemblyName { get; internal set; }
        public string ClassName { get; internal set; }
    }

    public class PulldownButton : RibbonItem
    {
        private readonly List<PushButton> _buttons = new List<PushButton>();

        public PushButton AddPushButton(PushButtonData buttonData)
        {
            if (_buttons.Any(b => b.Name == buttonData.Name)) throw new ArgumentException("按钮已存在: " + buttonData.Name);
            var button = (PushButton)Create(buttonData);
            _buttons.Add(button);
            return button;
        }

        public IList<PushButton> GetItems()
        {
            return _buttons.ToList();
        }
    }

    public class RibbonPanel
    {
        private readonly Windows.RibbonPanel _panel;

        internal RibbonPanel(Windows.RibbonPanel panel)
        {
            _panel = panel;
        }

        public string Name { get { return _panel.Source.Name; } }

        public RibbonItem AddItem(RibbonItemData itemData)
        {
            if (_panel.Source.Items.Any(i => i.Name == itemData.Name)) throw new ArgumentException("按钮已存在: " + itemData.Name);
            var item = RibbonItem.Create(itemData);
            _panel.Source.Items.Add(item.Item);
            return item;
        }

        /// <summary>
        /// Adds the items one after another as separate panel items, while Revit stacks two or
        /// three items vertically in one slot of the panel.
        /// </summary>
        public IList<RibbonItem> AddStackedItems(RibbonItemData item1, RibbonItemData item2)
        {
            return new[] { item1, item2 }.Select(AddItem).ToList();
        }

        public IList<RibbonItem> AddStackedItems(RibbonItemData item1, RibbonItemData item2, RibbonItemData item3)
        {
            return new[] { item1, item2, item3 }.Select(AddItem).ToList();
        }

        /// <summary>
        /// 与 Revit 相同，返回的是面板按钮的新列表
        /// </summary>
        public IList<RibbonItem> GetItems()
        {
            return _panel.Source.Items.Select(i => i.Tag).OfType<RibbonItem>().ToList();
        }
    }
    #endregion
}

namespace Autodesk.Revit.UI.Selection
{
    public class Selection
    {
        /// <summary>
        /// 替身中无法选择图元，选择集总是空的
        /// </summary>
        public ICollection<ElementId> GetElementIds()
        {
            return new List<ElementId>();
        }
    }
}
