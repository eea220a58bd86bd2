/*
 * Keeps a custom Revit ribbon tab, whose name is taken once from the first entry of
 * CommonData.TabNames(), and manages its panels and buttons. Panels and buttons are created
 * through the Revit UI API (UIApplication, RibbonPanel, PushButtonData). Lookups, removals and the
 * Modify-tab operations go through the Autodesk.Windows ribbon in ComponentManager.Ribbon. Every
 * add or existence check first calls CreateRibbonPanel, so the tab and panel are made on demand.
 * Adds compare item names first, so adding an existing name returns false rather than adding it
 * again. A second group of methods copies panels or items onto the built-in Modify tab, found by
 * Id, and hides tabs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.UI;

using System.Windows.Media.Imaging;

namespace NavigationOperation.Common
{
    public class CustomTabPanel
    {

        /// <summary>
        /// Name of the custom tab that every panel and button method works on; it stays
        /// string.Empty when CommonData.TabNames() returns no entries.
        /// </summary>
        private string _TABNAME = string.Empty;
        /// <summary>
        /// Revit UI application used for CreateRibbonTab, CreateRibbonPanel and GetRibbonPanels; it
        /// is held for the object's lifetime.
        /// </summary>
        private UIApplication _App = null;
        public CustomTabPanel(UIApplication application)
        {
            _App = application;
            // TabNames() is called twice and only its first entry is used. With an empty list the
            // tab name is left unset and _isExistByTabName stays false.
            if (CommonData.TabNames().Count > 0)
            {
                _TABNAME = CommonData.TabNames()[0];
                // Existence is checked once here by AutomationName; afterwards only
                // CreateRibbonPanel changes the flag, and only to true.
                _isExistByTabName = (GetAWTabByName(_TABNAME) != null);
            }
        }
        /// <summary>
        /// Backing field for IsExistByTabName; nothing in this class sets it back to false once it
        /// is true.
        /// </summary>
        private bool _isExistByTabName = false;

        /// <summary>
        /// 指定选项卡是否存在，亦或选项卡是隐藏的都算存在
        /// </summary>
        public bool IsExistByTabName { get { return _isExistByTabName; } }

        /// <summary>
        /// For each panel of the custom tab whose Source.Name equals CommonData.PanelName, the
        /// original is hidden and a copy is put on the Modify tab. Any same-named copy already
        /// there is removed first, so calling ToLoad again replaces the copy instead of stacking a
        /// second one. When the custom tab is not in the ribbon, nothing happens and Modify is not
        /// activated.
        /// </summary>
        public void ToLoad()
        {
            var renderTab = GetAWTabByName(_TABNAME);
            if(null != renderTab)
            {
                // Modify is looked up by its ribbon Id, not by its AutomationName as the custom
                // tab is.
                var modifyTab = GetAWTabById("Modify");
                foreach (var item in renderTab.Panels)
                {
                    if (CommonData.PanelName == item.Source.Name)
                    {
                        item.IsVisible = false;
                        var ewPanel = modifyTab.Panels.FirstOrDefault(u => u.Source.Name == item.Source.Name);
                        if (null != ewPanel)
                        {
                            modifyTab.Panels.Remove(ewPanel);
                            ewPanel.Clone();
                        }
                        ewPanel = new Autodesk.Windows.RibbonPanel();
                        ewPanel.CopyFrom(item);
                        ewPanel.IsVisible = true;

                        // Fixed insertion slot: with 20 panels on Modify the copy becomes the 16th
                        // (index 15); with 15 or fewer it is appended, e.g. with 10 panels it
                        // becomes the 11th.
                        if (modifyTab.Panels.Count > 15)
                        {
                            modifyTab.Panels.Insert(15, ewPanel);
                        }
                        else
                        {
                            modifyTab.Panels.Add(ewPanel);
                        }
                    }
                }
                // Activating Modify puts the copied panel in view.
                modifyTab.IsActive = true;//选中修改选项卡
            }

        }

        #region 增
        /// <summary>
        /// 创建选项卡中的面板
        /// </summary>
        /// <param name="panelName">面板的名称</param>
        /// <returns>返回一个面板对象</returns>
        public RibbonPanel CreateRibbonPanel(string panelName)
        {
            // Gets the panel by name on the custom tab, first creating the tab if the
            // Autodesk.Windows ribbon lacks it and then the panel if Revit lists none by that
            // name. All add methods and both IsExistButton overloads go through here, so even a
            // query can create the tab and an empty panel.
            RibbonPanel panel;
            if (GetAWTabByName(_TABNAME) == null)
            {
                
                // Any exception from CreateRibbonTab is swallowed so that the panel lookup and
                // creation below still run.
                try
                {
                    _App.CreateRibbonTab(_TABNAME);//创建一个工具选项卡
                }
                catch (Exception)
                {
                }
            }
            panel = GetRibbonPanel(panelName);
            if (panel == null) panel = _App.CreateRibbonPanel(_TABNAME, panelName);//创建一个面板容器
            // Set after the tab and panel are ensured, whether or not the tab existed before this
            // call.
            _isExistByTabName = true;//工具选项卡必定存在
            return panel;
        }

        /// <summary>
        /// 创建一个导航面板
        /// </summary>
        /// <param name="btn"></param>
        /// <returns></returns>
        public bool CreateNavigationButton(string panelName, NavigationButton btn)
        {
            // Builds PushButtonData from the button itself before branching, because the fallback
            // at the end reuses it. A Stacked button with no children, or any other type value, is
            // added as a plain push button made from the parent's own data.
            var pushBtnData = CreatePushButtonData(btn);
            switch (btn.NaviButtonType)
            {
                case NavigationButtonType.Button://计算普通按钮添加成功
                    return AddPushButton(panelName, pushBtnData);
                case NavigationButtonType.PulldownButton://计算下拉框添加成功
                    return AddPulldownButton(panelName, btn);
                case NavigationButtonType.Stacked://计算堆叠按钮添加成功
                    // Children become a stacked group. AddStackedButton accepts only 2 or 3 items:
                    // with 4 children it returns false and nothing is stacked, though the panel
                    // has already been created.
                    if (btn.ChildrenList.Count > 0)
                    {
                        List<PushButtonData> btnList = new List<PushButtonData>();
                        foreach (var item in btn.ChildrenList)
                        {
                            btnList.Add(CreatePushButtonData(item));
                        }
                        return AddStackedButton(panelName, btnList);
                    }
                    break;
            }
            return AddPushButton(panelName, pushBtnData);
        }

        /// <summary>
        /// 创建一个PushButtonData
        /// </summary>
        /// <param name="btn">导航按钮元素</param>
        /// <returns></returns>
        public PushButtonData CreatePushButtonData(NavigationButton btn)
        {
            // Maps a NavigationButton onto Revit's PushButtonData (name, text, assembly path,
            // class name). Each optional property is set only when its string is non-empty;
            // otherwise Revit's default is left. Image strings go straight to the Uri(string)
            // constructor, which throws UriFormatException for relative paths, so they must be
            // absolute.
            var pushBtnData = new PushButtonData(btn.Name, btn.Text, btn.BtnPath, btn.BtnClassName);
            if (!string.IsNullOrEmpty(btn.LargeImagePath)) pushBtnData.LargeImage = new BitmapImage(new Uri(btn.LargeImagePath));
            if (!string.IsNullOrEmpty(btn.ImagePath)) pushBtnData.Image = new BitmapImage(new Uri(btn.ImagePath));
            if (!string.IsNullOrEmpty(btn.ToolTip)) pushBtnData.ToolTip = btn.ToolTip;
            if (!string.IsNullOrEmpty(btn.ToolTipImage)) pushBtnData.ToolTipImage = new BitmapImage(new Uri(btn.ToolTipImage));
            return pushBtnData;
        }

        /// <summary>
        /// 添加下拉按钮
        /// </summary>
        /// <param name="panelName"></param>
        /// <param name="btn"></param>
        /// <returns></returns>
        public bool AddPulldownButton(string panelName, NavigationButton btn)
        {
            // Ensures the panel, builds PushButtonData for every child in ChildrenList order, then
            // adds a pulldown holding them. Returns true after adding, false when adding throws or
            // when a name clash is found.
            var rPanel = CreateRibbonPanel(panelName);
            List<PushButtonData> btnList = new List<PushButtonData>();
            foreach (var item in btn.ChildrenList)
            {
                btnList.Add(CreatePushButtonData(item));
            }
            // && binds tighter than ||, so the pulldown is added when the panel holds only the
            // initialize button (or nothing), or when neither the pulldown's name nor any child's
            // name is already a panel item.
            if (rPanel.GetItems().Count(u => u.Name != CommonData.NavigationInitializeButtonName) == 0 || !IsExistButton(panelName, btn.Name) && !btnList.Any(u => IsExistButton(panelName, u)))
            {
                try
                {
                    // The pulldown takes its name, text, images and tooltip from the parent
                    // NavigationButton; its children come from btnList.
                    PulldownButtonData pullbtnData = new PulldownButtonData(btn.Name, btn.Text);
                    if (!string.IsNullOrEmpty(btn.LargeImagePath)) pullbtnData.LargeImage = new BitmapImage(new Uri(btn.LargeImagePath));
                    if (!string.IsNullOrEmpty(btn.ImagePath)) pullbtnData.Image = new BitmapImage(new Uri(btn.ImagePath));
                    if (!string.IsNullOrEmpty(btn.ToolTip)) pullbtnData.ToolTip = btn.ToolTip;
                    if (!string.IsNullOrEmpty(btn.ToolTipImage)) pullbtnData.ToolTipImage = new BitmapImage(new Uri(btn.ToolTipImage));
                    // Cast to PulldownButton so the children can be appended, in list order. Any
                    // exception while adding makes the method return false.
                    PulldownButton rPullBtn = (PulldownButton)rPanel.AddItem(pullbtnData);
                    foreach (var item in btnList)
                    {
                        rPullBtn.AddPushButton(item);
                    }
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else
            {
                // Reached only when the panel has other items and the pulldown or a child name
                // already exists, so this re-check always finds a match and returns false.
                var result = IsExistButton(panelName, btn.Name);
                //判断不存在该按钮再进行添加
                List<bool> resultList = new List<bool>();
                foreach (var item in btnList)
                {
                    resultList.Add(IsExistButton(panelName, item));
                }
                if (result || resultList.Contains(true))//如果已经存在了一个按钮，操作取消
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 添加面板叠加按钮
        /// </summary>
        /// <param name="panelName">面板的名称</param>
        /// <param name="btnList">3或2两个按钮数组</param>
        public bool AddStackedButton(string panelName, List<PushButtonData> btnList)
        {
            // The panel is created before the count check, so a rejected list still leaves the tab
            // and an empty panel in place.
            var rPanel = CreateRibbonPanel(panelName);
            if (btnList.Count < 2 || btnList.Count > 3)//只能堆叠2或3个按钮
            {
                return false;
            }
            // A panel holding only the initialize button counts as empty: the group is added
            // without a name check, and any exception becomes false.
            if (rPanel.GetItems().Count(u => u.Name != CommonData.NavigationInitializeButtonName) == 0)
            {
                try
                {
                    if (btnList.Count == 2)
                    {
                        rPanel.AddStackedItems(btnList[0], btnList[1]);
                    }
                    else if (btnList.Count == 3)
                    {
                        rPanel.AddStackedItems(btnList[0], btnList[1], btnList[2]);
                    }
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else
            {
                //判断不存在该按钮再进行添加
                List<bool> resultList = new List<bool>();
                // Every name in the group is checked; one clash cancels the whole group, so no
                // partial stack is added.
                foreach (var item in btnList)
                {
                    resultList.Add(IsExistButton(panelName, item));
                }
                if (resultList.Contains(true))//如果已经存在了一个按钮，操作取消
                {
                    return false;
                }

                // In this branch AddStackedItems is not wrapped in try, so an exception from Revit
                // reaches the caller.
                if (btnList.Count == 2)
                {
                    rPanel.AddStackedItems(btnList[0], btnList[1]);
                }
                else if (btnList.Count == 3)
                {
                    rPanel.AddStackedItems(btnList[0], btnList[1], btnList[2]);
                }
            }
            return true;
        }

        /// <summary>
        /// 添加一个可以执行命令的按钮
        /// </summary>
        /// <param name="panelName">按钮所在面板的名称</param>
        /// <param name="pBtnData">按钮的属性</param>
        /// <returns>true表示按钮添加成功，false:按钮已经存在添加取消</returns>
        public bool AddPushButton(string panelName, PushButtonData pBtnData)
        {
            // Only the empty-panel path guards AddItem with try/catch. Example: on a panel holding
            // only the initialize button, adding "Open" returns true. A second call with "Open"
            // finds it through IsExistButton and returns false.
            RibbonPanel rPanel = CreateRibbonPanel(panelName);
            if (rPanel.GetItems().Count(u => u.Name != CommonData.NavigationInitializeButtonName) == 0)
            {
                try
                {
                    rPanel.AddItem(pBtnData);
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else
            {
                if (!IsExistButton(panelName, pBtnData))
                {
                    rPanel.AddItem(pBtnData);
                }
                else
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region 查
        /// <summary>
        /// 查询指定选项卡是否存在这个按钮
        /// </summary>
        /// <param name="panelName"></param>
        /// <param name="btnName"></param>
        /// <returns></returns>
        public bool IsExistButton(string panelName, string btnName)
        {
            // Matches btnName against the Name of items returned by the panel's GetItems. It calls
            // CreateRibbonPanel, so checking a missing panel creates it and returns false.
            bool result = false;
            RibbonPanel rPanel = CreateRibbonPanel(panelName);
            result = rPanel.GetItems().Any(u => u.Name == btnName);
            return result;
        }

        /// <summary>
        /// 查询指定选项卡是否存在这个按钮
        /// </summary>
        /// <param name="panelName"></param>
        /// <param name="pBtnData"></param>
        /// <returns></returns>
        public bool IsExistButton(string panelName, PushButtonData pBtnData)
        {
            // Same check keyed by pBtnData.Name; panel creation happens here too.
            bool result = false;
            RibbonPanel rPanel = CreateRibbonPanel(panelName);
            result = rPanel.GetItems().Any(u => u.Name == pBtnData.Name);
            return result;
        }

        /// <summary>
        /// Compares a placed PushButton with PushButtonData on four properties: AssemblyName,
        /// ClassName, Name, and ItemText against Text. The first match replaces 无法匹配 and later
        /// matches are OR-ed in. The result stays 无法匹配 only when none of the four match. Example:
        /// same class name and text but different assembly and name gives 匹配ClassName | 匹配Text.
        /// </summary>
        private AllowReorderAddButtonEnum ComparePushButtonData(PushButton tempBtn1, PushButtonData tempBtn2)
        {
            AllowReorderAddButtonEnum allowReorderAddButtonEnum = AllowReorderAddButtonEnum.无法匹配;
            if (tempBtn1.AssemblyName.Equals(tempBtn2.AssemblyName))
            {
                allowReorderAddButtonEnum = AllowReorderAddButtonEnum.匹配加载路径;
            }
            if (tempBtn1.ClassName == tempBtn2.ClassName)
            {
                allowReorderAddButtonEnum = allowReorderAddButtonEnum == AllowReorderAddButtonEnum.无法匹配 ? AllowReorderAddButtonEnum.匹配ClassName : (allowReorderAddButtonEnum | AllowReorderAddButtonEnum.匹配ClassName);
            }
            if (tempBtn1.Name == tempBtn2.Name)
            {
                allowReorderAddButtonEnum = allowReorderAddButtonEnum == AllowReorderAddButtonEnum.无法匹配 ? AllowReorderAddButtonEnum.匹配Name : (allowReorderAddButtonEnum | AllowReorderAddButtonEnum.匹配Name);
            }
            if (tempBtn1.ItemText == tempBtn2.Text)
            {
                allowReorderAddButtonEnum = allowReorderAddButtonEnum == AllowReorderAddButtonEnum.无法匹配 ? AllowReorderAddButtonEnum.匹配Text : (allowReorderAddButtonEnum | AllowReorderAddButtonEnum.匹配Text);
            }
            return allowReorderAddButtonEnum;
        }

        /// <summary>
        /// 添加一个可以执行命令的按钮
        /// </summary>
        /// <param name="panelName">按钮所在面板的名称</param>
        /// <param name="pBtnData">按钮的属性</param>
        /// <param name="isAllowReorder"></param>
        public void AddPushButton(string panelName, PushButtonData pBtnData, bool isAllowReorder)
        {
            // With isAllowReorder true, the data is added with no name check. With false, it is
            // added only when no PushButton-typed item has the same Name. Unlike the two-argument
            // overload, this one returns nothing, does not skip the initialize button, and lets
            // exceptions from AddItem through.
            RibbonPanel panel = CreateRibbonPanel(panelName);
            if (isAllowReorder)
            {
                panel.AddItem(pBtnData);
            }
            else
            {
                if (panel.GetItems().Count == 0)
                {
                    panel.AddItem(pBtnData);
                }
                else
                {
                    bool flag = false;
                    foreach (RibbonItem ribbonItem in panel.GetItems())
                    {
                        // Only PushButton items are compared, so a pulldown or other item type
                        // with the same name does not block the add.
                        if (ribbonItem.ItemType == RibbonItemType.PushButton)
                        {
                            PushButton pushButton = ribbonItem as PushButton;
                            if (pushButton != null)
                            {
                                if (pushButton.Name == pBtnData.Name)
                                {
                                    flag = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (!flag)
                    {
                        panel.AddItem(pBtnData);
                    }
                }
            }
        }
        #endregion

        #region 删
        /// <summary>
        /// 删除面板中的按钮
        /// </summary>
        /// <param name="panelName"></param>
        /// <param name="btnName"></param>
        /// <returns></returns>
        public bool DeletePushButton(string panelName, string btnName)
        {
            // The Revit-side lookup matches the item's Name, but the removal in RemoveRibbonItem
            // matches AutomationName on the Autodesk.Windows panel. It returns false when the
            // panel, the named item or a matching AutomationName is missing.
            var rPanel = GetRibbonPanel(panelName);
            if (rPanel != null)
            {
                var tempBtn = rPanel.GetItems().Where(u => u.Name == btnName).FirstOrDefault();
                if (tempBtn != null)
                {
                    return RemoveRibbonItem(panelName, btnName);
                }
            }
            return false;
        }

        /// <summary>
        /// 设置指定选项卡中面板的按钮可见性
        /// </summary>
        /// <param name="panelName"></param>
        /// <param name="isVisible"></param>
        /// <param name="onlyBtnName"></param>
        public void VisiblePanelAllPushButton(string panelName, bool isVisible, string onlyBtnName)
        {
            // The item named onlyBtnName is always shown and enabled; all others get both Visible
            // and Enabled set to isVisible. Example: isVisible false with onlyBtnName "Login"
            // leaves only "Login" visible and clickable.
            var panel = GetRibbonPanel(panelName);
            if (panel != null)
            {
                foreach (var item in panel.GetItems())
                {
                    if (item.Name == onlyBtnName)
                    {
                        item.Visible = true;
                        item.Enabled = true;
                    }
                    else
                    {
                        item.Visible = isVisible;
                        item.Enabled = isVisible;
                    }
                }
            }
        }
        /// <summary>
        /// 设置指定选项卡中面板的所有按钮的可见性
        /// </summary>
        /// <param name="panelName"></param>
        /// <param name="isVisible"></param>
        public void VisiblePanelAllPushButton(string panelName, bool isVisible)
        {
            var panel = GetRibbonPanel(panelName);
            if (panel != null)
            {
                foreach (var item in panel.GetItems())
                {
                    item.Visible = isVisible;
                    // Enabled is forced true whatever isVisible is; only visibility follows the
                    // flag.
                    item.Enabled = true;
                }
            }
        }
        /// <summary>
        /// 设置指定选项卡中面板的按钮的可见性
        /// </summary>
        /// <param name="panelName"></param>
        /// <param name="btnName"></param>
        /// <param name="isVisible"></param>
        /// <returns></returns>
        public bool VisiblePushButton(string panelName, string btnName, bool isVisible)
        {
            // Acts on the first item whose Name matches and returns true; false when the panel or
            // the item is missing.
            var rPanel = GetRibbonPanel(panelName);
            if (rPanel != null)
            {
                var tempBtn = rPanel.GetItems().Where(u => u.Name == btnName).FirstOrDefault();
                if (tempBtn != null)
                {
                    tempBtn.Visible = isVisible;
                    tempBtn.Enabled = true;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 设置指定选项卡中面板的按钮的可见性
        /// </summary>
        /// <param name="panelName"></param>
        /// <param name="naviBtn"></param>
        /// <param name="isVisible"></param>
        /// <returns></returns>
        public bool VisiblePushButton(string panelName, NavigationButton naviBtn, bool isVisible)
        {
            // Picks the item names to change from the button type. Button uses the button's own
            // name; PulldownButton uses its name plus every child name; Stacked uses only the
            // children's names. Returns true when at least one panel item matched; any other type
            // returns false.
            var result = false;//是否成功
            var rPanel = GetRibbonPanel(panelName);
            if (rPanel != null)
            {
                List<RibbonItem> tempBtnList;
                RibbonItem tempBtn;
                switch (naviBtn.NaviButtonType)
                {
                    case NavigationButtonType.Button://计算普通按钮添加成功
                        tempBtn = rPanel.GetItems().Where(u => u.Name == naviBtn.Name).FirstOrDefault();
                        if (tempBtn != null)
                        {
                            tempBtn.Visible = isVisible;
                            tempBtn.Enabled = true;
                            result = true;
                        }
                        break;
                    case NavigationButtonType.PulldownButton://计算下拉框添加成功
                        List<string> btnNameList = naviBtn.ChildrenList.Select(u => u.Name).ToList();
                        btnNameList.Add(naviBtn.Name);
                        // Only items returned by the panel's GetItems are matched against the
                        // collected names.
                        tempBtnList = rPanel.GetItems().Where(u => btnNameList.Contains(u.Name)).ToList();
                        if (tempBtnList.Count() > 0)
                        {
                            foreach (var item in tempBtnList)
                            {
                                item.Visible = isVisible;
                                item.Enabled = true;
                            }
                            result = true;
                        }
                        break;
                    case NavigationButtonType.Stacked://计算堆叠按钮添加成功
                        List<string> btnNameList2 = naviBtn.ChildrenList.Select(u => u.Name).ToList();
                        tempBtnList = rPanel.GetItems().Where(u => btnNameList2.Contains(u.Name)).ToList();
                        if (tempBtnList.Count() > 0)
                        {
                            foreach (var item in tempBtnList)
                            {
                                item.Visible = isVisible;
                                item.Enabled = true;
                            }
                            result = true;
                        }
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// 设置指定选项卡中面板的按钮的可见性
        /// </summary>
        /// <param name="panelName"></param>
        /// <param name="btnNameList"></param>
        /// <param name="isVisible"></param>
        /// <returns></returns>
        public bool VisiblePushButton(string panelName, List<string> btnNameList, bool isVisible)
        {
            // Sets Visible on every item whose Name is in btnNameList and enables it. Returns true
            // if at least one matched; names with no item are ignored.
            var rPanel = GetRibbonPanel(panelName);
            if (rPanel != null)
            {
                var tempBtn = rPanel.GetItems().Where(u => btnNameList.Contains(u.Name));
                if (tempBtn.Count() > 0)
                {
                    foreach (var item in tempBtn)
                    {
                        item.Visible = isVisible;
                        item.Enabled = true;
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Works on the Autodesk.Windows copy of the custom tab's panel, found by Source.Name. It
        /// removes the first item whose AutomationName equals btnName and returns the collection's
        /// Remove result.
        /// </summary>
        private bool RemoveRibbonItem(string panelName, string btnName)
        {
            var panel = GetAWRibbonPanel(panelName);
            if (panel != null)
            {
                Autodesk.Windows.RibbonItem tempBtn = null;
                tempBtn = panel.Source.Items.Where(u => u.AutomationName == btnName).FirstOrDefault();
                if (tempBtn != null)
                {
                    return panel.Source.Items.Remove(tempBtn);
                }
            }
            return false;
        }
        /// <summary>
        /// Same removal as above on a panel the caller already holds; a null panel returns false.
        /// </summary>
        private bool RemoveRibbonItem(Autodesk.Windows.RibbonPanel panel, string btnName)
        {
            if (panel != null)
            {
                Autodesk.Windows.RibbonItem tempBtn = null;
                tempBtn = panel.Source.Items.Where(u => u.AutomationName == btnName).FirstOrDefault();
                if (tempBtn != null)
                {
                    return panel.Source.Items.Remove(tempBtn);
                }
            }
            return false;
        }
        #endregion

        #region HousePlatformn环境操作选项卡需要

        /// <summary>
        /// 查找修改选项卡中的面板
        /// </summary>
        /// <param name="panelName"></param>
        /// <returns></returns>
        public Autodesk.Windows.RibbonPanel GetModifyPanel(string panelName)
        {
            // Returns null when either the Modify tab (by Id) or a panel with that Source.Name on
            // it is missing.
            var envTab = GetAWTabById("Modify");
            return GetAWRibbonPanel(envTab, panelName);
        }

        /// <summary>
        /// Appends a CopyFrom copy of every item in panel to the Modify panel named
        /// modifyPanelName, then hides the tab given by ewPanel.Tab.Name. No check is made for
        /// earlier copies, so calling twice appends every item twice.
        /// </summary>
        public bool ModifyPanelCoppyPanel(string modifyPanelName, Autodesk.Windows.RibbonPanel panel)
        {
            var ewPanel = GetModifyPanel(modifyPanelName);
            if (panel != null && ewPanel != null)
            {
                Autodesk.Windows.RibbonItem tempItem = null;
                foreach (var item in panel.Source.Items)
                {
                    tempItem = new Autodesk.Windows.RibbonItem();
                    tempItem.CopyFrom(item);//复制按钮
                    ewPanel.Source.Items.Add(tempItem);//追加按钮
                }
                VisibleTabByName(ewPanel.Tab.Name, false);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 修改选项卡中新增一个按钮
        /// </summary>
        /// <param name="modifyPanelName"></param>
        /// <param name="pBtnData"></param>
        /// <returns></returns>
        public bool ModifyPanelAddRibbonItem(string modifyPanelName, PushButtonData pBtnData)
        {
            // AddPushButton adds the button to the same-named panel on the custom tab, creating
            // that panel if needed, and its result is ignored. Then every item of that custom
            // panel with no Name+Text match on the Modify panel is added there. When Modify lacks
            // the panel, the method returns false, but the button has still been added to the
            // custom tab.
            var ewPanel = GetModifyPanel(modifyPanelName);

            AddPushButton(modifyPanelName, pBtnData);
            var sPanel = GetAWRibbonPanel(modifyPanelName);
            if (sPanel != null && ewPanel != null)
            {
                foreach (var item in sPanel.Source.Items)
                {
                    // The Name plus Text match keeps items already mirrored from being added again
                    // on repeated calls.
                    var findBtn = ewPanel.Source.Items.FirstOrDefault(u => u.Name == item.Name && u.Text == item.Text);
                    if(null == findBtn)ewPanel.Source.Items.Add(item);
                }

                VisibleTabByName(ewPanel.Tab.Name, false);
                return true;
            }
            return false;
        }
        /// <summary>
        /// 删除修改选项卡面板中的按钮
        /// </summary>
        /// <param name="panelName"></param>
        /// <param name="btnName"></param>
        /// <returns></returns>
        public bool ModifyDeleteRibbonItem(string panelName, string btnName)
        {
            // First tries DeletePushButton with the panel's name, which works on the custom tab's
            // panel of that name. If that succeeds, it returns true and any copy on the Modify
            // panel stays. Only otherwise is the item removed from the Modify panel by
            // AutomationName.
            var envTab = GetAWTabById("Modify");
            var findPanel = GetAWRibbonPanel(envTab, panelName);

            if (findPanel != null)
            {
                if (DeletePushButton(findPanel.Source.Name, btnName)) return true;

                Autodesk.Windows.RibbonItem tempBtn = null;
                tempBtn = findPanel.Source.Items.Where(u => u.AutomationName == btnName).FirstOrDefault();
                if (tempBtn != null)
                {
                    return findPanel.Source.Items.Remove(tempBtn);
                }
            }
            return false;
        }

        /// <summary>
        /// 显示修改选项卡面板中的指定按钮
        /// </summary>
        /// <param name="panelName"></param>
        /// <param name="btnName"></param>
        /// <returns></returns>
        public bool ModifyShowRibbonItem(string panelName, string btnName)
        {
            // Matches by AutomationName on the Modify panel and sets only IsVisible; enabled state
            // is not changed.
            var modifyTab = GetAWTabById("Modify");
            var findPanel = GetAWRibbonPanel(modifyTab, panelName);
            if (findPanel != null)
            {
                Autodesk.Windows.RibbonItem tempItem = findPanel.Source.Items.Where(u => u.AutomationName == btnName).FirstOrDefault();
                if (tempItem != null)
                {
                    tempItem.IsVisible = true;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 隐藏修改选项卡面板中的指定按钮
        /// </summary>
        /// <param name="panelName"></param>
        /// <param name="btnName"></param>
        /// <returns></returns>
        public bool ModifyHideRibbonItem(string panelName, string btnName)
        {
            // Counterpart of ModifyShowRibbonItem: the same lookup, setting IsVisible to false.
            var modifyTab = GetAWTabById("Modify");
            var findPanel = GetAWRibbonPanel(modifyTab, panelName);
            if (findPanel != null)
            {
                Autodesk.Windows.RibbonItem tempItem = findPanel.Source.Items.Where(u => u.AutomationName == btnName).FirstOrDefault();
                if (tempItem != null)
                {
                    tempItem.IsVisible = false;
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region 通用方法
        /// <summary>
        /// 通过名称对比查询指定的Revit选项卡中面板
        /// </summary>
        /// <param name="panelName"></param>
        /// <returns></returns>
        private RibbonPanel GetRibbonPanel(string panelName)
        {
            // Returns null without asking Revit when the custom tab is not in the Autodesk.Windows
            // ribbon. Otherwise it scans Revit's GetRibbonPanels for the tab and takes the first
            // panel whose Name equals panelName.
            var tempTab = GetAWTabByName(_TABNAME);
            RibbonPanel result = null;
            if (tempTab != null)
            {
                List<RibbonPanel> panels = _App.GetRibbonPanels(_TABNAME);
                foreach (RibbonPanel rPanel in panels)
                {
                    if (rPanel.Name == panelName)
                    {
                        result = rPanel;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 通过名称对比查询指定选项卡中面板
        /// </summary>
        /// <param name="panelName"></param>
        /// <returns></returns>
        public Autodesk.Windows.RibbonPanel GetAWRibbonPanel(string panelName)
        {
            // Autodesk.Windows counterpart of GetRibbonPanel: the first panel on the custom tab
            // whose Source.Name matches, or null.
            var tempTab = GetAWTabByName(_TABNAME);
            Autodesk.Windows.RibbonPanel result = null;
            if (tempTab != null)
            {
                foreach (Autodesk.Windows.RibbonPanel panel in tempTab.Panels)
                {
                    if (panel.Source.Name == panelName)
                    {
                        result = panel;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 获取所有面板
        /// </summary>
        /// <returns></returns>
        public List<Autodesk.Windows.RibbonPanel> GetAllAWPanel()
        {
            // Collects the panels of every ribbon tab in tab order; tab and panel visibility is
            // not checked.
            List<Autodesk.Windows.RibbonPanel> result = new List<Autodesk.Windows.RibbonPanel>();

            foreach (var tab in Autodesk.Windows.ComponentManager.Ribbon.Tabs)
            {
                foreach (var panel in tab.Panels)
                {
                    result.Add(panel);
                }
            }
            return result;
        }

        /// <summary>
        /// 通过名称对比查询指定选项卡中面板
        /// </summary>
        /// <param name="tabName"></param>
        /// <param name="panelName"></param>
        /// <returns></returns>
        private Autodesk.Windows.RibbonPanel GetAWRibbonPanel(string tabName, string panelName)
        {
            // Like the one-argument overload, but the tab is looked up by the AutomationName
            // passed in rather than _TABNAME.
            var tempTab = GetAWTabByName(tabName);
            Autodesk.Windows.RibbonPanel result = null;
            if (tempTab != null)
            {
                foreach (Autodesk.Windows.RibbonPanel panel in tempTab.Panels)
                {
                    if (panel.Source.Name == panelName)
                    {
                        result = panel;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 通过名称对比查询指定选项卡中面板
        /// </summary>
        /// <param name="tempTab"></param>
        /// <param name="panelName"></param>
        /// <returns></returns>
        private Autodesk.Windows.RibbonPanel GetAWRibbonPanel(Autodesk.Windows.RibbonTab tempTab, string panelName)
        {
            // Takes an already found tab; a null tab returns null, which lets callers pass
            // GetAWTabById results without checking them.
            Autodesk.Windows.RibbonPanel result = null;
            if (tempTab != null)
            {
                foreach (Autodesk.Windows.RibbonPanel panel in tempTab.Panels)
                {
                    if (panel.Source.Name == panelName)
                    {
                        result = panel;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 通过名称对比查询Revit选项卡
        /// </summary>
        /// <param name="name">选项卡名</param>
        /// <returns></returns>
        private Autodesk.Windows.RibbonTab GetAWTabByName(string name)
        {
            // Linear scan of ComponentManager.Ribbon.Tabs comparing AutomationName; the first
            // match wins and null means no tab has that name.
            Autodesk.Windows.RibbonTab tempTab = null;
            for (int i = 0; i < Autodesk.Windows.ComponentManager.Ribbon.Tabs.Count; i++)
            {
                var nameID = Autodesk.Windows.ComponentManager.Ribbon.Tabs[i].AutomationName;
                if (nameID == name)
                {
                    tempTab = Autodesk.Windows.ComponentManager.Ribbon.Tabs[i];
                    break;
                }
            }
            return tempTab;
        }

        /// <summary>
        /// 设置指定选项卡的可见性
        /// </summary>
        /// <param name="name">选项卡名</param>
        /// <param name="isVisible"></param>
        /// <returns></returns>
        private bool VisibleTabByName(string name, bool isVisible)
        {
            // Returns false when no tab has that AutomationName; otherwise it sets IsVisible and
            // returns true.
            var tab = GetAWTabByName(name);
            if (tab == null) return false;
            tab.IsVisible = isVisible;
            return true;
        }

        /// <summary>
        /// 移除指定选项卡
        /// </summary>
        /// <param name="name">选项卡名</param>
        /// <returns></returns>
        private bool RemoveAWTabByName(string name)
        {
            // Finds the tab by AutomationName and returns the result of removing it from the
            // ribbon's tab collection.
            var tab = GetAWTabByName(name);
            return Autodesk.Windows.ComponentManager.Ribbon.Tabs.Remove(tab);
        }

        /// <summary>
        /// 移除指定选项卡
        /// </summary>
        /// <param name="name">选项卡名</param>
        /// <returns></returns>
        private bool RemoveTabByName(string name)
        {
            var tabPannels = _App.GetRibbonPanels(name);
            _App.Dispose();
            return true;
        }

        /// <summary>
        /// 通过Id查询Revit选项卡
        /// </summary>
        /// <param name="id">选项卡Id</param>
        /// <returns></returns>
        private Autodesk.Windows.RibbonTab GetAWTabById(string id)
        {
            // Same scan as GetAWTabByName, but compares the tab's Id; the Modify-tab methods use
            // this with "Modify".
            Autodesk.Windows.RibbonTab tempTab = null;
            for (int i = 0; i < Autodesk.Windows.ComponentManager.Ribbon.Tabs.Count; i++)
            {
                var tabId = Autodesk.Windows.ComponentManager.Ribbon.Tabs[i].Id;
                if (tabId == id)
                {
                    tempTab = Autodesk.Windows.ComponentManager.Ribbon.Tabs[i];
                    break;
                }
            }
            return tempTab;
        }
        #endregion
    }
}
