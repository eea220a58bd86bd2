/*
 * Queues Revit's OpeningByFace command so the user can cut an opening through a picked face after
 * this command ends; nothing is posted when CanPostCommand returns false.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
namespace NavigationOperation
{
    [Transaction(TransactionMode.Manual)]
    public class PostCmd_OpeningByFace:IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {

            UIApplication uiApp=commandData.Application;

            RevitCommandId rc = RevitCommandId.LookupPostableCommandId(PostableCommand.OpeningByFace);
            if(uiApp.CanPostCommand(rc))
            {
                uiApp.PostCommand(rc);
            }
            return Result.Succeeded;
        }
    }
}
