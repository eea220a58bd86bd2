/*
 * Posts a Revit command chosen by casting a raw integer to PostableCommand instead of using a
 * named member, subject to the usual CanPostCommand check.
 */
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.Attributes;
namespace NavigationOperation
{
    [Transaction(TransactionMode.Manual)]
    public class PostCmd_RoomSeparator:IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiApp=commandData.Application;

            //排除乱码的写入（只适用于中文属性面板）
            RevitCommandId rc = RevitCommandId.LookupPostableCommandId((PostableCommand)33318);
            // Success is returned even when the post is refused.
            if (uiApp.CanPostCommand(rc))
            {
                uiApp.PostCommand(rc);
            }
            return Result.Succeeded;
        }

    }
}
