/*
 * Queues Revit's IsolatedFoundation command to run once this command returns, so the user can
 * place isolated foundations; the result is Succeeded whether or not the post was allowed.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.Attributes;
namespace NavigationOperation
{
    [Transaction(TransactionMode.Manual)]
    public class PostCmd_Isolated:IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiApp = commandData.Application;
           
            RevitCommandId rc = RevitCommandId.LookupPostableCommandId(PostableCommand.IsolatedFoundation);
            if(uiApp.CanPostCommand(rc))
            {
                uiApp.PostCommand(rc);
            }
            return Result.Succeeded;
        }
    }
}
