/*
 * Runs add-in commands the way the host does and compares the log lines each run appends. Run
 * notes the log length before invoking, so it returns only that command's lines. Each test first
 * restarts the host with TestHost.Start, choosing the version and whether a document is open.
 */
using System.Linq;
using Revit;
using Xunit;

namespace NavigationOperation.Tests
{
    public class CommandTests
    {
        /// <summary>
        /// 像宿主点击按钮那样运行命令，返回其后的日志
        /// </summary>
        private static string[] Run(string className)
        {
            // The log is read from this offset, so lines written by earlier starts and commands
            // are left out.
            int start = Host.LogLines.Count;
            Host.RunCommand(TestHost.AddInPath, "NavigationOperation." + className);
            return Host.LogLines.Skip(start).ToArray();
        }

        [Fact]
        public void CommandPostsItsRevitCommand()
        {
            TestHost.Start();
            // Order matters: the command's result line comes first, then the line for the Revit
            // command it posted.
            Assert.Equal(new[] { "NavigationOperation.PostCmd_Grid: Succeeded", "PostCommand Grid" }, Run("PostCmd_Grid"));
        }

        [Fact]
        public void Revit2016PlacesElementTypeFoundByClassAndCategory()
        {
            TestHost.Start("2016");
            // Only the last line is compared, because it holds the placement request; lines before
            // it differ between commands.
            Assert.Equal("PostRequestForElementTypePlacement 常规 - 150mm", Run("PostCmd_ArchitecturalFloor").Last());
            Assert.Equal("PostRequestForElementTypePlacement 基础底板 - 450mm", Run("PostCmd_Slab").Last());
            Assert.Equal("PostRequestForElementTypePlacement 坡道 1", Run("PostCmd_Ramp").Last());
        }

        [Fact]
        public void NoCommandIsPostedWithoutDocument()
        {
            TestHost.Start(openDocument: false);
            // With no open document the result line is the only line, so nothing is posted even
            // though the command reports success.
            Assert.Equal(new[] { "NavigationOperation.PostCmd_Grid: Succeeded" }, Run("PostCmd_Grid"));
        }

        [Fact]
        public void AddBtnShowsDialog()
        {
            TestHost.Start();
            // First() is used because the dialog line is expected before any other line this
            // command logs.
            Assert.Equal("TaskDialog btn: 可以", Run("AddBtn").First());
        }
    }
}
