/*
 * Calls the add-in's public entry points directly: ExternalCall startup, NavigationFeatureManage
 * and its reordering of the navigation XML, the CustomTabPanel ribbon helpers, and the enum
 * helpers on NavigationFrm. Most tests begin with TestHost.Start, which loads the add-in so that
 * the suite panel and the Modify tab share their items. TestHost.ModifyTabButtons then reads what
 * each call left visible. The reorder test reads Navigation_New.xml back from the add-in folder
 * after Reorder, so Reorder is expected to write the renumbered file there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Autodesk.Revit.UI;
using NavigationOperation.Common;
using Revit;
using Xunit;

namespace NavigationOperation.Tests
{
    public class PublicCallTests
    {
        /// <summary>
        /// Name of the navigation button the add-in puts on the panel; the calls below use it to
        /// exclude or target that button.
        /// </summary>
        private const string NavigationButtonName = "CX_晨曦_导航树按键";

        private static PushButtonData ButtonData(string name)
        {
            // The name serves as both the button's internal name and its text, and every button
            // made here runs AddBtn.
            return new PushButtonData(name, name, TestHost.AddInPath, "NavigationOperation.AddBtn");
        }

        [Fact]
        public void ExternalCallAddsNavigationOnlyWhenSuiteTabExists()
        {
            // Host.Open loads no add-in and creates no suite tab, so this startup adds nothing and
            // the ribbon holds only Modify.
            var application = Host.Open("2020", true);
            new ExternalCall().OnStartup(application);
            Assert.Equal(new[] { "Modify" }, Autodesk.Windows.ComponentManager.Ribbon.Tabs.Select(t => t.Id));

            Host.UIApp.CreateRibbonTab(TestHost.TabName);
            new ExternalCall().OnStartup(application);
            // Once the suite tab exists, startup adds the navigation button; the panel is shown on
            // Modify but hidden on its own tab.
            Assert.Equal(new[] { "功能导航" }, TestHost.ModifyTabButtons());
            Assert.False(TestHost.Tab(TestHost.TabName).Panels.Single().IsVisible);
        }

        [Fact]
        public void ReorderNumbersIdsAndSortsAndTypeListFollowsXml()
        {
            var manage = new NavigationFeatureManage();
            // Types are listed in the order the XML gives for the category.
            Assert.Equal(new[] { "门", "窗", "洞" }, manage.GetNavigationTypeList(NavigationCategorization.门窗洞).Select(t => t.ToString()));

            manage.Reorder();
            var xml = new XmlDocument();
            xml.Load(Path.Combine(TestHost.AddInDir, "PropertyConfig", "Navigation_New.xml"));
            var categories = xml.SelectNodes("/Root/Navigations/NavigationItem").Cast<XmlElement>().ToList();
            // Each category's Id is rewritten to the numeric value of the enum member named by its
            // Name attribute.
            Assert.All(categories, c => Assert.Equal(((int)Enum.Parse(typeof(NavigationCategorization), c.GetAttribute("Name"))).ToString(), c.GetAttribute("Id")));
            Assert.Equal(Enumerable.Range(1, categories.Count).Select(i => i.ToString()), categories.Select(c => c.GetAttribute("Sort")));
            var types = categories[1].ChildNodes.Cast<XmlElement>().ToList();
            // Type Ids are kept while Sort is renumbered within each category; for example, the
            // second category's types with Ids 8 and 20 get Sort 1 and 2.
            Assert.Equal(new[] { "8", "20" }, types.Select(t => t.GetAttribute("Id")));
            Assert.Equal(new[] { "1", "2" }, types.Select(t => t.GetAttribute("Sort")));
            var buttons = xml.SelectNodes("//NavigationType//Button").Cast<XmlElement>().Select(b => b.GetAttribute("Id")).ToList();
            // Button Ids are numbered 1 to n across all types in document order, not restarted for
            // each type.
            Assert.Equal(Enumerable.Range(1, buttons.Count).Select(i => i.ToString()), buttons);
        }

        [Fact]
        public void RibbonCallsFindShowHideAndDeleteButtons()
        {
            TestHost.Start();
            var panel = new CustomTabPanel(Host.UIApp);
            // The panel's items are shared with the Modify tab, so a button added here also
            // appears there.
            panel.AddPushButton(TestHost.PanelName, ButtonData("批量"));
            Assert.True(panel.IsExistButton(TestHost.PanelName, "批量"));
            Assert.False(panel.IsExistButton(TestHost.PanelName, "其它"));

            // Hides every button on the panel except the one named by the last argument.
            panel.VisiblePanelAllPushButton(TestHost.PanelName, false, NavigationButtonName);
            Assert.Equal(new[] { "功能导航" }, TestHost.ModifyTabButtons());
            Assert.True(panel.VisiblePushButton(TestHost.PanelName, "批量", true));
            // The list form hides both buttons in one call, which leaves nothing visible on
            // Modify.
            Assert.True(panel.VisiblePushButton(TestHost.PanelName, new List<string> { "批量", NavigationButtonName }, false));
            Assert.Empty(TestHost.ModifyTabButtons());
            // Showing everything again keeps the order in which the buttons were added: the
            // navigation button, then the new one.
            panel.VisiblePanelAllPushButton(TestHost.PanelName, true);
            Assert.Equal(new[] { "功能导航", "批量" }, TestHost.ModifyTabButtons());

            // The Modify* calls work on the Modify tab's panel, and their effect shows through the
            // same shared items.
            Assert.True(panel.ModifyHideRibbonItem(TestHost.PanelName, "批量"));
            Assert.Equal(new[] { "功能导航" }, TestHost.ModifyTabButtons());
            Assert.True(panel.ModifyShowRibbonItem(TestHost.PanelName, "批量"));
            Assert.True(panel.DeletePushButton(TestHost.PanelName, "批量"));
            Assert.False(panel.IsExistButton(TestHost.PanelName, "批量"));
            // Deleting returns false when the button is already gone or the panel name is unknown,
            // and the remaining buttons stay as they were.
            Assert.False(panel.DeletePushButton(TestHost.PanelName, "批量"));
            Assert.False(panel.DeletePushButton("无此面板", NavigationButtonName));
            Assert.Equal(new[] { "功能导航" }, TestHost.ModifyTabButtons());

            // The button is appended after the existing items.
            Assert.True(panel.ModifyPanelAddRibbonItem(TestHost.PanelName, ButtonData("新增")));
            Assert.Equal(new[] { "功能导航", "新增" }, TestHost.ModifyTabButtons());
            Assert.Equal(2, panel.GetAllAWPanel().Count);
            Assert.True(panel.ModifyDeleteRibbonItem(TestHost.PanelName, "新增"));
            // A second delete of the same item reports false.
            Assert.False(panel.ModifyDeleteRibbonItem(TestHost.PanelName, "新增"));
            Assert.Equal(new[] { "功能导航" }, TestHost.ModifyTabButtons());
        }

        [Fact]
        public void CreateAndShowNavigationButtonReportWhetherTheyActed()
        {
            TestHost.Start();
            var panel = new CustomTabPanel(Host.UIApp);
            // Flattens every button of every type in every category, so each button can be looked
            // up by its text.
            var buttons = new NavigationFeatureManage().NavigationItemList.SelectMany(c => c.Childrens).SelectMany(t => t.ChildrenButtonList).ToList();
            var door = buttons.Single(b => b.Text == "门");
            var opening = buttons.Single(b => b.Text == "洞口");
            var curtainWall = buttons.Single(b => b.Text == "幕墙");
            // RemoveRange(1, 2) leaves the curtain wall button with only its first child, and
            // creation is then expected to report false.
            curtainWall.ChildrenList.RemoveRange(1, 2);
            Assert.False(panel.CreateNavigationButton(TestHost.PanelName, curtainWall));
            // The door button has not been created yet, so showing it reports false.
            Assert.False(panel.VisiblePushButton(TestHost.PanelName, door, true));
            Assert.True(panel.CreateNavigationButton(TestHost.PanelName, door));
            Assert.True(panel.VisiblePushButton(TestHost.PanelName, door, true));
            // A second create of the same button reports false and adds nothing.
            Assert.False(panel.CreateNavigationButton(TestHost.PanelName, door));
            Assert.True(panel.CreateNavigationButton(TestHost.PanelName, opening));
            Assert.False(panel.CreateNavigationButton(TestHost.PanelName, opening));

            TestHost.Start();
            panel = new CustomTabPanel(Host.UIApp);
            // After a fresh start, one child of the opening button is added as a plain button
            // first; creation then reports false, and no button under the opening's name is made.
            panel.AddPushButton(TestHost.PanelName, panel.CreatePushButtonData(opening.ChildrenList[0]));
            Assert.False(panel.CreateNavigationButton(TestHost.PanelName, opening));
            Assert.False(panel.IsExistButton(TestHost.PanelName, opening.Name));
        }

        [Fact]
        public void ModifyPanelCoppyPanelAppendsCopiesOfItems()
        {
            TestHost.Start();
            var panel = new CustomTabPanel(Host.UIApp);
            panel.AddPushButton("其它面板", ButtonData("复制"));
            var source = panel.GetAWRibbonPanel("其它面板");

            // The copy is appended at the end of the target panel as a new item with the same
            // properties, not as the source object itself.
            Assert.True(panel.ModifyPanelCoppyPanel(TestHost.PanelName, source));
            var copy = panel.GetModifyPanel(TestHost.PanelName).Source.Items.Last();
            Assert.Equal("复制", copy.AutomationName);
            Assert.NotSame(source.Source.Items.Single(), copy);
        }

        [Fact]
        public void EnumDescriptionsAndNonEnumRefused()
        {
            TestHost.Start();
            // The using block disposes the form even when an assertion fails.
            using (var frm = new NavigationFrm(Host.UIApp))
            {
                // The dictionary is keyed by each member's integer value and holds its description
                // text.
                Assert.Equal("圈、反过梁", frm.EnumToDictionary(typeof(NavigationCategorization))[10]);
                Assert.Equal("独立基础(桩承台)", frm.GetDescription(NavigationType.独立基础桩承台));
                // A type that is not an enum is rejected with ArgumentException.
                Assert.Throws<ArgumentException>(() => frm.EnumToDictionary(typeof(string)));
            }
        }
    }
}
