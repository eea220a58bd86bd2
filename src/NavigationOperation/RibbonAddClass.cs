/*
 * Registers the add-in at Revit startup by placing one push button in the module panel. The button
 * runs the command class NavigationOperation.AddNavig from this same DLL.
 */
using Autodesk.Revit;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using NavigationOperation.Common;
using System;
using System.Reflection;
using System.Windows.Media.Imaging;

namespace NavigationOperation
{
    public class RibbonAddClass : IExternalApplication
    {
        public Result OnStartup(UIControlledApplication application)
        {

            // UIControlledApplication exposes no UIApplication, so the non-public getUIApplication
            // member is invoked by reflection to get one for CustomTabPanel.
            BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod;
            UIApplication uiapp = (UIApplication)application.GetType().InvokeMember("getUIApplication",
             flags, System.Type.DefaultBinder, application, null);

            CustomTabPanel myPanel = new CustomTabPanel(uiapp);
            PushButtonData buttonData = new PushButtonData(CommonData.NavigationInitializeButtonName, "功能导航", CommonData.SysDirPath("NavigationOperation.dll"), "NavigationOperation.AddNavig");
            // Icon paths are made absolute first, because the Uri constructor rejects a relative
            // path.
            buttonData.Image = new BitmapImage(new Uri(CommonData.SysDirPath(@"Resources\NavigationTabImg\导航树.png")));
            buttonData.LargeImage = new BitmapImage(new Uri(CommonData.SysDirPath(@"Resources\NavigationTabImg\导航树_Large.png")));
            myPanel.AddPushButton(CommonData.PanelName, buttonData, false);
            myPanel.ToLoad();

            return Result.Succeeded;


        }

        public Result OnShutdown(UIControlledApplication application)
        {
            return Result.Succeeded;
        }
    }
}
