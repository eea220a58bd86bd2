/*
 * Checks that loading the add-in puts a single navigation button on a hidden suite panel, shares
 * that panel's items with the active Modify tab, and that loading the add-in a second time adds
 * nothing.
 */
using System.Linq;
using Autodesk.Revit.UI;
using Revit;
using Xunit;

namespace NavigationOperation.Tests
{
    public class StartTests
    {
        [Fact]
        public void OnStartupAddsNavigationButtonOnceAndCopiesPanelIntoModifyTab()
        {
            var application = TestHost.Start();

            var panel = TestHost.Tab(TestHost.TabName).Panels.Single(p => p.Source.Name == TestHost.PanelName);
            Assert.False(panel.IsVisible);
            var button = (PushButton)panel.Source.Items.Single().Tag;
            Assert.Equal("功能导航", button.ItemText);
            Assert.Equal("NavigationOperation.AddNavig", button.ClassName);
            Assert.Equal(TestHost.AddInPath, button.AssemblyName);
            var modify = TestHost.Tab("Modify");
            Assert.True(modify.IsActive);
            // Both tabs hold the same Source object, so a change to the suite panel's items also
            // shows on Modify.
            Assert.Same(panel.Source, modify.Panels.Single().Source);

            Host.LoadAddIn(TestHost.Manifest, application);
            // The second load leaves the one existing button in place and does not add a
            // duplicate.
            Assert.Single(panel.Source.Items);
            Assert.Equal(new[] { "功能导航" }, TestHost.ModifyTabButtons());
        }
    }
}
