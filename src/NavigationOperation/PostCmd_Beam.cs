/*
 * Posts Revit's built-in Beam command so the user starts placing beams once this command returns;
 * if the command cannot be posted, nothing happens and success is still reported.
 */
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.Attributes;

namespace NavigationOperation
{
    [Transaction(TransactionMode.Manual)]
    public class PostCmd_Beam:IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiApp = commandData.Application;
            
            RevitCommandId rc = RevitCommandId.LookupPostableCommandId(PostableCommand.Beam);
            if(uiApp.CanPostCommand(rc))
            {
                uiApp.PostCommand(rc);

            }
            return Result.Succeeded;
        }

    }
}
