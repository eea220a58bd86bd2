/*
 * Posts Revit's built-in Grid command, which runs after this external command finishes; when
 * CanPostCommand refuses it, nothing is queued and Succeeded is returned anyway.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.Attributes;

namespace NavigationOperation
{
    [Transaction(TransactionMode.Manual)]
    public class PostCmd_Grid:IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication UIApp = commandData.Application;

            RevitCommandId rc = RevitCommandId.LookupPostableCommandId(PostableCommand.Grid);
            if (UIApp.CanPostCommand(rc))
            {
                UIApp.PostCommand(rc);
            }
            return Result.Succeeded;
        }
    }
}
