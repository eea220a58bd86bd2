/*
 * Starts stair placement: versions above 2016 post the built-in Stair command, and older ones pass
 * the first StairsType entry that FilteredCommon returns to PostRequestForElementTypePlacement.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using NavigationOperation.Common;
namespace NavigationOperation
{
    [Transaction(TransactionMode.Manual)]
    public class PostCmd_Stair:IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiApp=commandData.Application;
            
            // This uses the same version split as the floor command, and VersionNumber must be
            // numeric or int.Parse throws.
            if (int.Parse(uiApp.Application.VersionNumber) > 2016)
            {
                RevitCommandId rc = RevitCommandId.LookupPostableCommandId(PostableCommand.Stair);
                if (uiApp.CanPostCommand(rc))
                {
                    uiApp.PostCommand(rc);
                }
            }
            else
            {
                Document doc = uiApp.ActiveUIDocument.Document;
                FilteredCommon fc = new FilteredCommon(doc);
                var getEType = fc.GetElementTyp(typeof(Autodesk.Revit.DB.Architecture.StairsType));
                if (getEType.Count>0)
                {
                    // Placement begins after this command returns and uses whichever stair type
                    // came first in the collection.
                    uiApp.ActiveUIDocument.PostRequestForElementTypePlacement(getEType[0] as ElementType);
                }
            }
            return Result.Succeeded;
        }
    }
}
