/*
 * Shared helpers for the tests: Start opens a host of the given version and loads the add-in from
 * its manifest, Tab looks up a ribbon tab, and ModifyTabButtons lists what the Modify tab shows.
 * Parallel test runs are disabled because every test uses the same static ribbon, host log and set
 * of open forms.
 */
using System.IO;
using System.Linq;
using Autodesk.Revit.UI;
using Autodesk.Windows;
using NavigationOperation;
using Revit;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NavigationOperation.Tests
{
    /// <summary>
    /// 在 Revit 替身中启动插件，与宿主程序的 Main 相同
    /// </summary>
    internal static class TestHost
    {
        internal const string TabName = "晨曦BIM算量";
        internal const string PanelName = "晨曦模块";
        /// <summary>
        /// The add-in assembly is loaded from the test output folder, where its dll, manifest and
        /// PropertyConfig files are found.
        /// </summary>
        internal static readonly string AddInDir = Path.GetDirectoryName(typeof(RibbonAddClass).Assembly.Location);
        internal static readonly string AddInPath = Path.Combine(AddInDir, "NavigationOperation.dll");
        internal static readonly string Manifest = Path.Combine(AddInDir, "NavigationOperation.addin");

        internal static UIControlledApplication Start(string versionNumber = "2020", bool openDocument = true)
        {
            var application = Host.Open(versionNumber, openDocument);
            Host.LoadAddIn(Manifest, application);
            return application;
        }

        internal static RibbonTab Tab(string name)
        {
            // Tabs are matched by AutomationName; Single throws when the tab is missing or appears
            // twice.
            return ComponentManager.Ribbon.Tabs.Single(t => t.AutomationName == name);
        }

        /// <summary>
        /// 修改选项卡中显示的按钮文本
        /// </summary>
        internal static string[] ModifyTabButtons()
        {
            // A button is counted only when both its panel and the button itself are visible.
            return Tab("Modify").Panels.Where(p => p.IsVisible).SelectMany(p => p.Source.Items).Where(i => i.IsVisible).Select(i => i.Text).ToArray();
        }
    }
}
