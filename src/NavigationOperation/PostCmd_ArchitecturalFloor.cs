/*
 * Starts floor placement: versions above 2016 post Revit's built-in floor command, while older
 * ones request placement of the first floor type that FilteredCommon returns.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using NavigationOperation.Common;
namespace NavigationOperation
{
    /// <summary>
    /// 楼板
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class PostCmd_ArchitecturalFloor:IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiApp = commandData.Application;
            
            // VersionNumber is parsed as an integer, so "2018" gives 2018 and takes the
            // posted-command path, while "2016" falls to the element-type path.
            if(int.Parse(uiApp.Application.VersionNumber)>2016)
            {
                RevitCommandId rc = RevitCommandId.LookupPostableCommandId(PostableCommand.ArchitecturalFloor);
                if (uiApp.CanPostCommand(rc))
                {
                    uiApp.PostCommand(rc);
                }
            }
            else
            {
                Document doc = uiApp.ActiveUIDocument.Document;
                FilteredCommon fc = new FilteredCommon(doc);
                var getEType = fc.GetElementTyp(typeof(FloorType));
                // If the returned collection is empty, nothing is requested, yet the command still
                // reports success.
                if (getEType.Count>0)
                {
                    uiApp.ActiveUIDocument.PostRequestForElementTypePlacement(getEType[0] as ElementType);
                }
            }
            
            return Result.Succeeded;
        }
    }
}
