/*
 * Adds the navigation push button at startup. OnStartup gets the UIApplication by reflection and
 * wraps it in a CustomTabPanel. Only when IsExistByTabName is true does it build a button that
 * runs the AddNavig class from NavigationOperation.dll, give it small and large icons, add it to
 * the CommonData.PanelName panel and call ToLoad.
 */
using System;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using NavigationOperation.Common;
using System.Reflection;
using Autodesk.Revit.Attributes;
using System.Windows.Media.Imaging;

namespace NavigationOperation
{
    /// <summary>
    /// 获取当前程序
    /// </summary>
    public class ExternalCall
    {

        public void OnStartup(UIControlledApplication application)
        {
            BindingFlags bindingFlags = BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.NonPublic;

            // getUIApplication is a non-public instance method, so it is reached through
            // InvokeMember with the NonPublic and Instance flags. If the method is missing,
            // InvokeMember throws MissingMethodException.
            UIApplication Application = (UIApplication)application.GetType().InvokeMember(
                                                  "getUIApplication",
                                                  bindingFlags,
                                                  null,
                                                  application,
                                                  null);

            #region//添加功能选项卡
            CustomTabPanel myPanel= new CustomTabPanel(Application);
            
            // When this is false, no button is created and ToLoad is never called.
            if(myPanel.IsExistByTabName)
            {
                PushButtonData pshbtn_AddNavig = new PushButtonData(CommonData.NavigationInitializeButtonName,
                                                                                           "功能导航",
                                                                                            CommonData.SysDirPath("NavigationOperation.dll"),
                                                                                           "NavigationOperation.AddNavig");
                // Uri(string) accepts only absolute paths, so SysDirPath must return full paths
                // for both icons.
                pshbtn_AddNavig.Image = new BitmapImage(new Uri(CommonData.SysDirPath("Resources\\NavigationTabImg\\导航树.png")));
                pshbtn_AddNavig.LargeImage =new BitmapImage(new Uri(CommonData.SysDirPath("Resources\\NavigationTabImg\\导航树_Large.png")));
                myPanel.AddPushButton(CommonData.PanelName,pshbtn_AddNavig,false);
                myPanel.ToLoad();
            }
            #endregion
        }
    }
}
