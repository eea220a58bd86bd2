/*
 * Revit external command that shows a task dialog titled btn and then returns Succeeded, changing
 * nothing in the document.
 */
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.Attributes;

namespace NavigationOperation
{
    /// <summary>
    /// 功能导航
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class AddBtn:IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            TaskDialog.Show("btn", "可以");
            return Result.Succeeded;

        }

    }
}
