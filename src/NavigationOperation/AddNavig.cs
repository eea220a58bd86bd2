/*
 * Opens the navigation form as a modeless window, or raises an already open form with the same
 * Name instead of showing a second copy.
 */
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using AZCommonFunc;

namespace NavigationOperation
{
    [Transaction(TransactionMode.Manual)]
    public class AddNavig:IExternalCommand
    {
        /// <summary>
        /// 功能导航
        /// </summary>
        /// <param name="commandData"></param>
        /// <param name="message"></param>
        /// <param name="elements"></param>
        /// <returns></returns>
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiApp = commandData.Application;

            // A new form is built on every run, but it is shown only when no open form shares its
            // Name.
            NavigationFrm nav_frm=new NavigationFrm(uiApp);

            if(IsFromOpen(nav_frm))
            {
                nav_frm.TopMost=true;
                nav_frm.TopMost=false;
            }
            else
            {
                // Show with an owner window keeps the form modeless, so the command returns while
                // the form stays open.
                nav_frm.Show(new WindowsHandler());
            }

            return Result.Succeeded; 

        }

        /// <summary>
        /// 判断窗体是否已被打开
        /// </summary>
        /// <param name="ofrm"></param>
        /// <returns></returns>
        public static bool IsFromOpen(Form ofrm)
        {
            bool b = false;
            //获取当前应用程序打开的所有窗体的数组
            System.Windows.Forms.FormCollection OpenedForms = System.Windows.Forms.Application.OpenForms;
            // The form built in Execute has not been shown yet, so it is not in OpenForms and any
            // match is another open form.
            foreach (Form OpenForm in OpenedForms)
            {
                if (OpenForm.Name == ofrm.Name)
                {
                    // Setting TopMost to true and then false brings the form to the front without
                    // pinning it above other windows.
                    OpenForm.TopMost = true;
                    OpenForm.TopMost = false;
                    b = true;
                    break;
                }
            }
            return b;
        }

    }
}
