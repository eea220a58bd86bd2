/*
 * Opens the navigation window through the AddNavig command and finds it among the WinForms open
 * forms. It then clicks tree nodes by calling the form's private click handler through reflection,
 * and lets the host run the external events that this raised. Finally it inspects the buttons on
 * the Modify tab. Each test closes the form in finally, because OpenNavigation requires exactly
 * one NavigationFrm to be open.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit.UI;
using Revit;
using Xunit;

namespace NavigationOperation.Tests
{
    public class NavigationTests
    {
        private static NavigationFrm OpenNavigation()
        {
            Host.RunCommand(TestHost.AddInPath, "NavigationOperation.AddNavig");
            // Single throws when no NavigationFrm is open or when more than one is, so a window
            // left open by another test makes this fail.
            return Application.OpenForms.OfType<NavigationFrm>().Single();
        }

        private static TreeView Tree(NavigationFrm frm)
        {
            // The true argument searches nested controls as well, so the tree is found by its
            // control name wherever it sits in the form.
            return (TreeView)frm.Controls.Find("treeView1", true).Single();
        }

        /// <summary>
        /// 点击导航树中的类型节点，再由宿主在空闲时执行外部事件
        /// </summary>
        private static void ClickType(NavigationFrm frm, string category, string type)
        {
            // Category nodes are at the top level and type nodes are their children; each level
            // needs exactly one node with the given text.
            var node = Tree(frm).Nodes.Cast<TreeNode>().Single(n => n.Text == category).Nodes.Cast<TreeNode>().Single(n => n.Text == type);
            // The handler is non-public, so it is reached through reflection; the event arguments
            // describe one left click at (0, 0) on the node.
            typeof(NavigationFrm).GetMethod("treeView1_NodeMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(frm, new object[] { Tree(frm), new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0) });
            // The click only raises an external event; until this call runs it, the ribbon is
            // unchanged and the assertions that follow would see the old buttons.
            Host.RunRaisedEvents();
        }

        [Fact]
        public void NavigationButtonOpensOneWindowWithTreeFromXml()
        {
            TestHost.Start();
            var frm = OpenNavigation();
            try
            {
                // The window must be owned by the host's main window.
                Assert.Same(Host.Window, frm.Owner);
                var tree = Tree(frm);
                Assert.Equal(12, tree.Nodes.Count);
                // The eighth category lists its types in the order given by the XML.
                Assert.Equal(new[] { "门", "窗", "洞" }, tree.Nodes[7].Nodes.Cast<TreeNode>().Select(n => n.Text));

                // A second run of the command returns the same form instead of opening another
                // one.
                Assert.Same(frm, OpenNavigation());
            }
            finally
            {
                // Closing here keeps the Single lookup in later tests valid even when an assertion
                // fails.
                frm.Close();
            }
        }

        [Fact]
        public void TypeClickShowsOnlyThatTypesButtons()
        {
            TestHost.Start();
            var frm = OpenNavigation();
            try
            {
                ClickType(frm, "轴线", "轴网");
                // After each click the Modify tab shows the navigation button followed only by the
                // clicked type's buttons; the next click hides the earlier type's buttons.
                Assert.Equal(new[] { "功能导航", "轴网" }, TestHost.ModifyTabButtons());

                ClickType(frm, "门窗洞", "洞");
                Assert.Equal(new[] { "功能导航", "洞口" }, TestHost.ModifyTabButtons());
                // The last ribbon item's Tag holds the pulldown, whose items must list these three
                // commands in this order.
                var pulldown = (PulldownButton)TestHost.Tab("Modify").Panels.Single().Source.Items.Last().Tag;
                Assert.Equal(new[] { "NavigationOperation.PostCmd_OpeningByFace", "NavigationOperation.PostCmd_VerticalOpening", "NavigationOperation.PostCmd_WallOpening" }, pulldown.GetItems().Select(b => b.ClassName));

                ClickType(frm, "墙", "幕墙");
                // A single type can bring several buttons, and they keep their configured order.
                Assert.Equal(new[] { "功能导航", "面幕墙系统", "幕墙网格", "竖梃" }, TestHost.ModifyTabButtons());
            }
            finally
            {
                frm.Close();
            }
        }
    }
}
