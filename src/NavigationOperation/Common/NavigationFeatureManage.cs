using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace NavigationOperation.Common
{
    /// <summary>
    /// 导航功能管理器
    /// </summary>
    public class NavigationFeatureManage
    {
        public IList<NavigationItem> NavigationItemList
        {
            get { return _NavigationItemList; }
        }
        /// <summary>
        /// Maps each NavigationType to its category. Add throws on a repeated type name, so a type
        /// may appear only once in the whole XML.
        /// </summary>
        Dictionary<NavigationType, NavigationCategorization> _DicManage = new Dictionary<NavigationType, NavigationCategorization>();
        private IList<NavigationItem> _NavigationItemList = new List<NavigationItem>();
        public NavigationFeatureManage()
        {
            // The constructor reads the file, so a missing or malformed Navigation.xml makes
            // constructing this class throw.
            LoadXmlDataInit(CommonData.SysDirPath(@"PropertyConfig\Navigation.xml"));
        }
        /// <summary>
        /// 根据功能类别获取功能类型集合
        /// </summary>
        /// <param name="en"></param>
        /// <returns></returns>
        public List<NavigationType> GetNavigationTypeList(NavigationCategorization en)
        {
            List<NavigationType> list = new List<NavigationType>();
            // A category with no types in the XML gives an empty list.
            foreach (var item in _DicManage.Where(u => u.Value == en))
            {
                list.Add(item.Key);
            }
            return list;
        }
        /// <summary>
        /// Keys are the members' integer values. Two names sharing a value make Add throw, and an
        /// enum whose underlying type is not int fails the (int) cast.
        /// </summary>
        private Dictionary<int, string> EnumToDictionary(Type enumType)
        {
            if (!enumType.IsEnum)
            {
                throw new ArgumentException("传入的参数必须是枚举类型!", "enumType");
            }

            Dictionary<int, string> enumDic = new Dictionary<int, string>();
            Array enumValues = Enum.GetNames(enumType);
            foreach (string enumName in enumValues)
            {
                int key = (int)Enum.Parse(enumType, enumName);

                enumDic.Add(key, enumName);
            }
            return enumDic;
        }
        /// <summary>
        /// 读取内容加载导航配置
        /// </summary>
        /// <param name="xmlContent"></param>
        void LoadXmlDataStringInit(string xmlContent)
        {

            XmlDocument hStreamXmlDocument = new XmlDocument();
            hStreamXmlDocument.LoadXml(xmlContent);
            XmlNode hRootNode = hStreamXmlDocument.SelectSingleNode("/Root");
            XmlNodeList propertyItemNodes = hRootNode.SelectNodes("Navigations/NavigationItem");
            foreach (XmlElement navItem in propertyItemNodes)
            {
                // Name must be a NavigationCategorization member name, or Enum.Parse throws and
                // loading stops.
                NavigationCategorization cate = (NavigationCategorization)Enum.Parse(typeof(NavigationCategorization), navItem.GetAttribute("Name"));
                NavigationItem navigationItem = new NavigationItem(navItem.GetAttribute("Id"), navItem.GetAttribute("Name"), navItem.GetAttribute("Text"), navItem.GetAttribute("Sort"));
                if (navItem.ChildNodes.Count > 0) navigationItem.Childrens = new List<NavigationItem>();
                // Each child node is cast to XmlElement. An XML comment under a NavigationItem
                // throws InvalidCastException, and it would also count in ChildNodes.Count.
                foreach (XmlElement navItemChild in navItem.ChildNodes)
                {
                    NavigationType navType = (NavigationType)Enum.Parse(typeof(NavigationType), navItemChild.GetAttribute("Name"));
                    _DicManage.Add(navType, cate);
                    NavigationItem childItem = new NavigationItem(navItemChild.GetAttribute("Id"), navItemChild.GetAttribute("Name"), navItemChild.GetAttribute("Text"), navItemChild.GetAttribute("Sort"));
                    if (navItemChild.ChildNodes.Count > 0) childItem.ChildrenButtonList = new List<NavigationButton>();
                    foreach (XmlElement childItem_item in navItemChild.ChildNodes)
                    {
                        NavigationButtonType navBtnType = NavigationButtonType.Button;
                        // When the attribute is missing or unknown, TryParse sets navBtnType to
                        // the enum's zero value, replacing the Button assigned above. A value
                        // matching no case below is skipped, and no button is added.
                        Enum.TryParse<NavigationButtonType>(childItem_item.GetAttribute("ButtonType"), out navBtnType);
                        switch (navBtnType)
                        {
                            case NavigationButtonType.Button:
                                {
                                    NavigationButton navBtn = AddButtonItem(cate, navType, childItem_item);
                                    childItem.ChildrenButtonList.Add(navBtn);
                                    break;
                                }
                            case NavigationButtonType.PulldownButton:
                                {
                                    NavigationButton navBtn = AddPulldownButton(cate, navType, childItem_item);
                                    childItem.ChildrenButtonList.Add(navBtn);
                                    break;
                                }
                            case NavigationButtonType.Stacked:
                                {
                                    NavigationButton navBtn = AddStackedItem(cate, navType, childItem_item);
                                    childItem.ChildrenButtonList.Add(navBtn);
                                    break;
                                }
                        }

                    }
                    navigationItem.Childrens.Add(childItem);
                }
                _NavigationItemList.Add(navigationItem);
            }
        }
        /// <summary>
        /// Expected layout is Root/Navigations/NavigationItem (category), then its child elements
        /// (types), then their button elements. Missing Root or Navigations makes SelectSingleNode
        /// or SelectNodes fail.
        /// </summary>
        void LoadXmlDataInit(string xmlPath)
        {

            XmlDocument hStreamXmlDocument = new XmlDocument();
            hStreamXmlDocument.Load(xmlPath);
            XmlNode hRootNode = hStreamXmlDocument.SelectSingleNode("/Root");
            XmlNodeList propertyItemNodes = hRootNode.SelectNodes("Navigations/NavigationItem");
            foreach (XmlElement navItem in propertyItemNodes)
            {
                NavigationCategorization cate = (NavigationCategorization)Enum.Parse(typeof(NavigationCategorization), navItem.GetAttribute("Name"));
                NavigationItem navigationItem = new NavigationItem(navItem.GetAttribute("Id"), navItem.GetAttribute("Name"), navItem.GetAttribute("Text"), navItem.GetAttribute("Sort"));
                if (navItem.ChildNodes.Count > 0) navigationItem.Childrens = new List<NavigationItem>();
                foreach (XmlElement navItemChild in navItem.ChildNodes)
                {
                    // Type names must be NavigationType members. Its category is recorded before
                    // its buttons are read.
                    NavigationType navType = (NavigationType)Enum.Parse(typeof(NavigationType), navItemChild.GetAttribute("Name"));
                    _DicManage.Add(navType, cate);
                    NavigationItem childItem = new NavigationItem(navItemChild.GetAttribute("Id"), navItemChild.GetAttribute("Name"), navItemChild.GetAttribute("Text"), navItemChild.GetAttribute("Sort"));
                    if (navItemChild.ChildNodes.Count > 0) childItem.ChildrenButtonList = new List<NavigationButton>();
                    foreach (XmlElement childItem_item in navItemChild.ChildNodes)
                    {
                        NavigationButtonType navBtnType = NavigationButtonType.Button;
                        Enum.TryParse<NavigationButtonType>(childItem_item.GetAttribute("ButtonType"), out navBtnType);
                        switch (navBtnType)
                        {
                            case NavigationButtonType.Button:
                                {
                                    NavigationButton navBtn = AddButtonItem(cate, navType, childItem_item);
                                    childItem.ChildrenButtonList.Add(navBtn);
                                    break;
                                }
                            case NavigationButtonType.PulldownButton:
                                {
                                    NavigationButton navBtn = AddPulldownButton(cate, navType, childItem_item);
                                    childItem.ChildrenButtonList.Add(navBtn);
                                    break;
                                }
                            case NavigationButtonType.Stacked:
                                {
                                    NavigationButton navBtn = AddStackedItem(cate, navType, childItem_item);
                                    childItem.ChildrenButtonList.Add(navBtn);
                                    break;
                                }
                        }

                    }
                    navigationItem.Childrens.Add(childItem);
                }
                _NavigationItemList.Add(navigationItem);
            }
        }
        /// <summary>
        /// 组合按键
        /// </summary>
        /// <param name="navCate"></param>
        /// <param name="navType"></param>
        /// <param name="elem"></param>
        /// <returns></returns>
        private NavigationButton AddPulldownButton(NavigationCategorization navCate, NavigationType navType, XmlElement elem)
        {
            // Starts as a plain Button and becomes PulldownButton only when it has child elements,
            // so an empty pulldown behaves as one button. Children go through AddButtonItem, so
            // their own children are ignored (one level deep).
            NavigationButton navBtn = new NavigationButton(elem.GetAttribute("Id"), navCate, navType, NavigationButtonType.Button, elem.GetAttribute("Text"), elem.GetAttribute("RelativePath"), elem.GetAttribute("ClassName"), elem.GetAttribute("LargeImagePath"), elem.GetAttribute("ImagePath"));
            foreach (XmlElement btnItem in elem.ChildNodes)
            {
                navBtn.AddChildrenItem(AddButtonItem(navCate, navType, btnItem));
            }
            if (elem.ChildNodes.Count > 0)
            {
                navBtn.NaviButtonType = NavigationButtonType.PulldownButton;
            }
            return navBtn;
        }
        /// <summary>
        /// 堆叠按键
        /// </summary>
        /// <param name="navCate"></param>
        /// <param name="navType"></param>
        /// <param name="elem"></param>
        /// <returns></returns>
        private NavigationButton AddStackedItem(NavigationCategorization navCate, NavigationType navType, XmlElement elem)
        {
            string toolTip = string.Empty;
            if (elem.HasAttribute("ToolTip"))
            {
                toolTip = elem.GetAttribute("ToolTip");
            }
            string toolTipImage = string.Empty;
            if (elem.HasAttribute("ToolTipImage"))
            {
                toolTipImage = elem.GetAttribute("ToolTipImage");

            }
            // Unlike AddPulldownButton, this reads ToolTip and ToolTipImage for the group itself.
            // It becomes Stacked only when it has children.
            NavigationButton btn = new NavigationButton(elem.GetAttribute("Id"), navCate, navType, NavigationButtonType.Button, elem.GetAttribute("Text"), elem.GetAttribute("RelativePath"), elem.GetAttribute("ClassName"), elem.GetAttribute("LargeImagePath"), elem.GetAttribute("ImagePath"), toolTip, toolTipImage);
            foreach (XmlElement btnItem in elem.ChildNodes)
            {
                btn.AddChildrenItem(AddButtonItem(navCate, navType, btnItem));
            }
            if (elem.ChildNodes.Count > 0)
            {
                btn.NaviButtonType = NavigationButtonType.Stacked;
            }
            return btn;
        }
        /// <summary>
        /// 单个按键
        /// </summary>
        /// <param name="navCate"></param>
        /// <param name="navType"></param>
        /// <param name="elem"></param>
        /// <returns></returns>
        private NavigationButton AddButtonItem(NavigationCategorization navCate, NavigationType navType, XmlElement elem)
        {
            NavigationButtonType btnType = NavigationButtonType.Button;
            // On a missing or unknown ButtonType, btnType becomes the enum's zero value, not the
            // Button assigned above. Child elements of elem are ignored here.
            Enum.TryParse<NavigationButtonType>(elem.GetAttribute("ButtonType"), out btnType);
            string toolTip = string.Empty;
            if (elem.HasAttribute("ToolTip"))
            {
                toolTip = elem.GetAttribute("ToolTip");
            }
            string toolTipImage = string.Empty;
            if (elem.HasAttribute("ToolTipImage"))
            {
                toolTipImage = elem.GetAttribute("ToolTipImage");

            }
            NavigationButton btn = new NavigationButton(elem.GetAttribute("Id"), navCate, navType, btnType, elem.GetAttribute("Text"), elem.GetAttribute("RelativePath"), elem.GetAttribute("ClassName"), elem.GetAttribute("LargeImagePath"), elem.GetAttribute("ImagePath"), toolTip, toolTipImage);
            return btn;
        }
        /// <summary>
        /// Renumbers Id and Sort in a fresh copy of Navigation.xml and saves it as
        /// Navigation_New.xml. The source file and the lists already loaded stay unchanged.
        /// </summary>
        public void Reorder()
        {
            XmlDocument hStreamXmlDocument = new XmlDocument();
            hStreamXmlDocument.Load(CommonData.SysDirPath(@"PropertyConfig\Navigation.xml"));
            XmlNode hRootNode = hStreamXmlDocument.SelectSingleNode("/Root");
            XmlNodeList propertyItemNodes = hRootNode.SelectNodes("Navigations/NavigationItem");
            int navBtnI = 1;
            int navIsort = 1;
            int navTypesort = 1;
            foreach (XmlElement navItem in propertyItemNodes)
            {
                NavigationCategorization cate = (NavigationCategorization)Enum.Parse(typeof(NavigationCategorization), navItem.GetAttribute("Name"));
                // Category Id is its enum value, not its position.
                navItem.SetAttribute("Id", ((int)cate).ToString());


                // Sort is the 1-based position of the category in the file.
                navItem.SetAttribute("Sort", (navIsort).ToString());

                // Type Sort restarts at 1 in each category, but navBtnI keeps counting across the
                // whole file.
                navTypesort = 1;
                foreach (XmlElement childItem in navItem.ChildNodes)
                {

                    NavigationType navType = (NavigationType)Enum.Parse(typeof(NavigationType), childItem.GetAttribute("Name"));
                    // Type Id is its enum value, so ids can skip (e.g. 8 then 20).
                    childItem.SetAttribute("Id", ((int)navType).ToString());

                    childItem.SetAttribute("Sort", (navTypesort).ToString());
                    ButtonChild(childItem, ref navBtnI);
                    navTypesort = navTypesort + 1;

                }
                navIsort = navIsort + 1;
            }
            hStreamXmlDocument.Save(CommonData.SysDirPath(@"PropertyConfig\Navigation_New.xml"));
        }
        private void ButtonChild(XmlElement item, ref int navBtnI)
        {
            // Sort restarts at 1 under every parent.
            int sortI = 1;
            foreach (XmlElement btnItem in item.ChildNodes)
            {
                // Ids run in document order with each parent before its children. Example: buttons
                // A (two children) then B give A=1, A's children 2 and 3, B=4.
                btnItem.SetAttribute("Id", navBtnI.ToString());
                btnItem.SetAttribute("Sort", (sortI).ToString());
                navBtnI = navBtnI + 1;
                if (item.ChildNodes.Count > 0)
                {
                    ButtonChild(btnItem, ref navBtnI);
                }
                sortI = sortI + 1;
            }
        }
    }
}
