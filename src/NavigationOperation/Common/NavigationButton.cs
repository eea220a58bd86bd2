/*
 * Describes one ribbon button offered under a navigation node: its identity, category and type,
 * display text, the DLL path and class it invokes, its icons and its tooltip. The constructors
 * resolve the relative DLL and icon paths to absolute ones through CommonData.SysDirPath and
 * compose the read-only Name key. AddChildrenItem lets a button carry nested buttons in a list
 * created lazily.
 */
using System.Collections.Generic;
namespace NavigationOperation.Common
{

    public class NavigationButton
    {
        /// <summary>
        /// 编号
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 导航类别
        /// </summary>
        public NavigationCategorization Categorization { get; set; }
        /// <summary>
        /// 导航功能类型
        /// </summary>
        public NavigationType NaviType { get; set; }
        /// <summary>
        /// 导航按键功能类型
        /// </summary>
        public NavigationButtonType NaviButtonType { get; set; }
        /// <summary>
        /// 名称 为此类功能名称_对应路径_编号
        /// </summary>
        public string Name
        {
            get { return _Name; }
        }
        /// <summary>
        /// 显示文本
        /// </summary>
        public string Text { get; set; }
        /// <summary>
        /// 排序
        /// </summary>
        public int Sort { get; set; }
        /// <summary>
        /// 是否Revit命令
        /// </summary>
        public bool isRevit { get; set; }
        /// <summary>
        /// 按键路径
        /// </summary>
        public string BtnPath { get; set; }
        /// <summary>
        /// 按键调用类
        /// </summary>
        public string BtnClassName { get; set; }
        /// <summary>
        /// 按键大图标
        /// </summary>
        public string LargeImagePath { get; set; }
        /// <summary>
        /// 按键小图片
        /// </summary>
        public string ImagePath { get; set; }

        /// <summary>
        /// 工具提示
        /// </summary>
        public string ToolTip { get; set; }
        /// <summary>
        /// 工具提示图片
        /// </summary>
        public string ToolTipImage { get; set; }


        /// <summary>
        /// Backing field for Name. It stays empty when the parameterless constructor is used,
        /// because only the other constructors compose it.
        /// </summary>
        string _Name = string.Empty;
        public NavigationButton()
        { }
        /// <summary>
        /// Null until the first AddChildrenItem call, so ChildrenList returns null for a button
        /// that never received children.
        /// </summary>
        List<NavigationButton> _childrenList;
        public List<NavigationButton> ChildrenList
        {
            get { return _childrenList; }
        }
        /// <summary>
        /// 功能辨识按键
        /// </summary>
        /// <param name="id"></param>
        /// <param name="cate">导航类别</param>
        /// <param name="type"></param>
        /// <param name="text">按键文本</param>
        /// <param name="btnPath">按键路径</param>
        /// <param name="btnClassName"></param>
        /// <param name="largeImagePath"></param>
        /// <param name="imagePath"></param>
        public NavigationButton(string id, NavigationCategorization cate, NavigationType type, NavigationButtonType btnType, string text, string btnPath, string btnClassName, string largeImagePath, string imagePath)
        {
            // int.Parse throws FormatException on a non-numeric id, so id must be a decimal string
            // such as "7".
            Id = int.Parse(id);
            Categorization = cate;
            NaviType = type;
            NaviButtonType = btnType;
            // Name joins categorization, type, text and id with underscores. For example,
            // categorization A, type B, text "Wall" and id "7" give "A_B_Wall_7"; the id suffix
            // separates buttons that share category, type and text.
            _Name = string.Format("{0}_{1}_{2}_{3}", cate.ToString(), type.ToString(), text, id);
            Text = text;
            // BtnPath is always made absolute; an empty btnPath yields the assembly folder itself.
            // Icon paths are resolved only when given, so a missing icon leaves its property null.
            BtnPath = CommonData.SysDirPath(btnPath);
            BtnClassName = btnClassName;
            if (string.IsNullOrEmpty(largeImagePath) == false)
            {
                LargeImagePath = CommonData.SysDirPath(largeImagePath);
            }
            if (string.IsNullOrEmpty(imagePath) == false)
            {
                ImagePath = CommonData.SysDirPath(imagePath);

            }
        }
        /// <summary>
        /// 功能辨识按键
        /// </summary>
        /// <param name="id"></param>
        /// <param name="cate">导航类别</param>
        /// <param name="type"></param>
        /// <param name="text">按键文本</param>
        /// <param name="btnPath">按键路径</param>
        /// <param name="btnClassName"></param>
        /// <param name="largeImagePath"></param>
        /// <param name="imagePath"></param>
        public NavigationButton(string id, NavigationCategorization cate, NavigationType type, NavigationButtonType btnType, string text, string btnPath, string btnClassName, string largeImagePath, string imagePath,string toolTip="",string toolTipImage="")
        {
            // A call with exactly nine arguments binds to the previous constructor, because C#
            // prefers an overload that needs no default arguments. This constructor is chosen only
            // when a tooltip or tooltip image is passed.
            Id = int.Parse(id);
            Categorization = cate;
            NaviType = type;
            NaviButtonType = btnType;
            _Name = string.Format("{0}_{1}_{2}_{3}", cate.ToString(), type.ToString(), text, id);
            Text = text;
            BtnPath = CommonData.SysDirPath(btnPath);
            BtnClassName = btnClassName;
            if (string.IsNullOrEmpty(largeImagePath)==false)
            {
                LargeImagePath = CommonData.SysDirPath(largeImagePath);
            }
            if (string.IsNullOrEmpty(imagePath)==false)
            {
                ImagePath = CommonData.SysDirPath(imagePath);

            }
            // Tooltip text and image path are stored as given, without SysDirPath resolution.
            // Empty values leave the properties null.
            if (string.IsNullOrEmpty(toolTip) == false)
            {
                ToolTip = toolTip;
            }
            if (string.IsNullOrEmpty(toolTipImage) == false)
            {
                ToolTipImage = toolTipImage;

            }
        }
        /// <summary>
        /// Same as the nine-argument constructor but without a button-type parameter; the type is
        /// fixed to NavigationButtonType.Button.
        /// </summary>
        public NavigationButton(string id, NavigationCategorization cate, NavigationType type, string text, string btnPath, string btnClassName, string largeImagePath, string imagePath)
        {
            Id = int.Parse(id);
            Categorization = cate;
            NaviType = type;
            NaviButtonType = NavigationButtonType.Button;
            _Name = string.Format("{0}_{1}_{2}_{3}", cate.ToString(), type.ToString(), text, id);
            Text = text;
            BtnPath = CommonData.SysDirPath(btnPath);
            BtnClassName = btnClassName;
            if (string.IsNullOrEmpty(largeImagePath)==false)
            {
                LargeImagePath = CommonData.SysDirPath(largeImagePath);
            }
            if (string.IsNullOrEmpty(imagePath)==false)
            {
                ImagePath = CommonData.SysDirPath(imagePath);

            }
        }
        public void AddChildrenItem(NavigationButton btn)
        {
            // The list is created on first use, and children are appended in call order with no
            // check for duplicates.
            if (_childrenList == null) _childrenList = new List<NavigationButton>();
            _childrenList.Add(btn);
        }
    }
}
