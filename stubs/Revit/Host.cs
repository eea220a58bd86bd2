// 替身：Revit 主程序。只做本插件需要的 Revit 的部分：按 .addin 清单加载插件、显示功能区、
// 运行所点击按钮的命令、在空闲时执行已 Raise 的外部事件，并把日志写到窗口和标准输出。
// 用法：mono Revit.exe <.addin 清单路径> [VersionNumber] [--no-document]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.UI;
using Autodesk.Windows;

namespace Revit
{
    public static class Host
    {
        private const string NoDocument = "--no-document";

        public static UIApplication UIApp { get; private set; }
        public static MainForm Window { get; private set; }
        public static List<string> LogLines { get; } = new List<string>();

        /// <summary>
        /// 命令发布的 Revit 命令或图元类型放置请求，在命令返回后执行
        /// </summary>
        internal static string Posted { get; set; }

        [STAThread]
        public static void Main(string[] args)
        {
            var rest = args.Where(a => a != NoDocument).ToArray();
            // With no second argument the version is "2020", whereas Revit reports the version
            // that is installed.
            var application = Open(rest.Length > 1 ? rest[1] : "2020", !args.Contains(NoDocument));
            LoadAddIn(rest[0], application);
            Window.Render();
            System.Windows.Forms.Application.Idle += (s, e) => RunRaisedEvents();
            System.Windows.Forms.Application.Run(Window);
        }

        /// <summary>
        /// 启动 Revit：新的功能区（含修改选项卡）、主窗口，以及按样板新建的项目文档
        /// </summary>
        public static UIControlledApplication Open(string versionNumber, bool openDocument)
        {
            ComponentManager.Ribbon = new RibbonControl();
            ComponentManager.Ribbon.Tabs.Add(new Autodesk.Windows.RibbonTab { Id = "Modify", Name = "Modify", AutomationName = "Modify", Title = "修改" });
            ExternalEvent.Pending.Clear();
            UIApp = new UIApplication { Application = new Autodesk.Revit.ApplicationServices.Application { VersionNumber = versionNumber } };
            if (openDocument) UIApp.ActiveUIDocument = new UIDocument { Document = NewProject() };
            if (Window != null) Window.Dispose();
            Window = new MainForm();
            ComponentManager.ApplicationWindow = Window.Handle;
            Log("Revit " + versionNumber + (openDocument ? "，已打开项目" : "，未打开文档"));
            return new UIControlledApplication(UIApp);
        }

        private static Document NewProject()
        {
            // The new project holds only these six element types, while a project made from a
            // Revit template holds many more.
            var document = new Document();
            document.Elements.AddRange(new Element[]
            {
                new FloorType { Name = "常规 - 150mm", BuiltInCategory = BuiltInCategory.OST_Floors },
                new FloorType { Name = "基础底板 - 450mm", BuiltInCategory = BuiltInCategory.OST_StructuralFoundation },
                new SlabEdgeType { Name = "楼板边缘", BuiltInCategory = BuiltInCategory.OST_EdgeSlab },
                new RailingType { Name = "900mm 圆管", BuiltInCategory = BuiltInCategory.OST_StairsRailing },
                new StairsType { Name = "整体浇筑楼梯", BuiltInCategory = BuiltInCategory.OST_Stairs },
                new ElementType { Name = "坡道 1", BuiltInCategory = BuiltInCategory.OST_Ramps }
            });
            return document;
        }

        /// <summary>
        /// 读取 .addin 清单，创建其中的外部应用并调用 OnStartup
        /// </summary>
        public static void LoadAddIn(string manifestPath, UIControlledApplication application)
        {
            var manifest = new XmlDocument();
            manifest.Load(manifestPath);
            // Only entries of type Application are loaded and Command entries are skipped, while
            // Revit lists Command add-ins under External Tools.
            foreach (XmlElement addIn in manifest.SelectNodes("/RevitAddIns/AddIn[@Type='Application']"))
            {
                string assemblyPath = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(manifestPath)), addIn["Assembly"].InnerText);
                string className = addIn["FullClassName"].InnerText;
                Call(className, () =>
                {
                    var externalApplication = (IExternalApplication)Assembly.LoadFrom(assemblyPath).CreateInstance(className);
                    Log(className + ".OnStartup: " + externalApplication.OnStartup(application));
                });
            }
        }

        /// <summary>
        /// 运行按钮的命令，随后执行它发布的请求
        /// </summary>
        public static void RunCommand(string assemblyPath, string className)
        {
            Call(className, () =>
            {
                var command = (IExternalCommand)Assembly.LoadFrom(assemblyPath).CreateInstance(className);
                string message = string.Empty;
                // The result is only logged and the message is dropped, while Revit shows the
                // message to the user when a command returns Failed.
                Log(className + ": " + command.Execute(new ExternalCommandData { Application = UIApp }, ref message, new ElementSet()));
            });
            // A posted command or placement request is only written to the log, not carried out as
            // Revit would do after the command returns.
            if (Posted != null) Log(Posted);
            Posted = null;
            Window.Render();
        }

        /// <summary>
        /// 执行已 Raise 的外部事件
        /// </summary>
        public static void RunRaisedEvents()
        {
            var raised = ExternalEvent.Pending.ToArray();
            if (raised.Length == 0) return;
            ExternalEvent.Pending.Clear();
            foreach (var handler in raised)
            {
                Call(handler.GetName(), () => handler.Execute(UIApp));
            }
            Window.Render();
        }

        private static void Call(string name, Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                Log(name + " 出错: " + ex.GetType().Name + ": " + ex.Message);
            }
        }

        public static void Log(string line)
        {
            Console.WriteLine(line);
            LogLines.Add(line);
            if (Window != null) Window.AppendLog(line);
        }
    }

    /// <summary>
    /// 主窗口：可见的选项卡、面板和按钮，以及日志
    /// </summary>
    public class MainForm : Form
    {
        private readonly TabControl _tabs = new TabControl { Dock = DockStyle.Fill };
        private readonly TextBox _log = new TextBox { Dock = DockStyle.Bottom, Height = 160, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };

        public MainForm()
        {
            Text = "Revit";
            Size = new System.Drawing.Size(960, 520);
            Controls.Add(_tabs);
            Controls.Add(_log);
        }

        internal void AppendLog(string line)
        {
            _log.AppendText(line + Environment.NewLine);
        }

        internal void Render()
        {
            ActiveControl = _log;//Mono 中清除含焦点按钮的选项卡页会出错
            _tabs.TabPages.Clear();
            foreach (var tab in ComponentManager.Ribbon.Tabs.Where(t => t.IsVisible))
            {
                var page = new TabPage(tab.Title);
                var panels = new FlowLayoutPanel { Dock = DockStyle.Fill };
                foreach (var panel in tab.Panels.Where(p => p.IsVisible))
                {
                    var box = new GroupBox { Text = panel.Source.Name, AutoSize = true };
                    var items = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true };
                    items.Controls.AddRange(panel.Source.Items.Where(i => i.IsVisible).Select(NewButton).ToArray());
                    box.Controls.Add(items);
                    panels.Controls.Add(box);
                }
                page.Controls.Add(panels);
                _tabs.TabPages.Add(page);
                if (tab.IsActive) _tabs.SelectedTab = page;
            }
        }

        private Control NewButton(Autodesk.Windows.RibbonItem item)
        {
            var button = new Button { Text = item.Text, Enabled = item.IsEnabled, AutoSize = true };
            var pushButton = item.Tag as PushButton;
            if (pushButton != null)
            {
                button.Click += (s, e) => Host.RunCommand(pushButton.AssemblyName, pushButton.ClassName);
                return button;
            }
            var menu = new ContextMenuStrip();
            foreach (var child in ((PulldownButton)item.Tag).GetItems())
            {
                menu.Items.Add(child.ItemText, null, (s, e) => Host.RunCommand(child.AssemblyName, child.ClassName));
            }
            button.Text += " ▾";
            button.Click += (s, e) => menu.Show(button, 0, button.Height);
            return button;
        }
    }
}
