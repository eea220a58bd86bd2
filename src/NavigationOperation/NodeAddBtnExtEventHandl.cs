/*
 * Runs inside a Revit API context when the navigation form raises its ExternalEvent. It adds the
 * selected navigation item's buttons to the module panel through CustomTabPanel.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using NavigationOperation.Common;
using System;
using System.Collections.Generic;

namespace NavigationOperation
{
    public class NodeAddBtnExtEventHandl : IExternalEventHandler
    {
        /// <summary>
        /// Set by the form before each Raise. Execute enumerates its ChildrenButtonList, so both
        /// the item and that list must be non-null.
        /// </summary>
        public NavigationItem SelectNavgItem { get; set; }
        public void Execute(UIApplication app)
        {
            ICollection<ElementId> oElementIds = app.ActiveUIDocument.Selection.GetElementIds();

            try
            {
                CustomTabPanel myPanel = new CustomTabPanel(app);
                var ribbonPanel = myPanel.CreateRibbonPanel( CommonData.PanelName);
                //先将导航树按键隐藏
                myPanel.VisiblePanelAllPushButton(CommonData.PanelName,false, CommonData.NavigationInitializeButtonName);
                // Hiding runs before this loop, so the buttons created and shown here stay
                // visible; ToLoad is called last, after all buttons exist.
                foreach (var navBtn in SelectNavgItem.ChildrenButtonList)
                {
                    myPanel.CreateNavigationButton(CommonData.PanelName, navBtn);
                    myPanel.VisiblePushButton(CommonData.PanelName, navBtn, true);
                }
                myPanel.ToLoad();
            }
            catch (Exception ex)
            {
                throw ex;
            }


        }
        public string GetName()
        {
            return "AddBtnExtEventHandl";
        }

    }
}
