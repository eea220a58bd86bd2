/*
 * Shows the navigation items as a two-level tree and turns a click on a second-level node into a
 * ribbon update. On Load the tree is filled from NavigationFeatureManage. A click stores the
 * node's NavigationItem on the shared handler and raises the ExternalEvent; Revit later runs the
 * handler's Execute, which builds the buttons.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using NavigationOperation.Common;
using System.Windows.Forms;
using System.Reflection;
using NavigationOperation.Properties;
using System.Reflection.Emit;

namespace NavigationOperation
{
    public partial class NavigationFrm : System.Windows.Forms.Form
    {
        NavigationFeatureManage _NavFeatManage = new NavigationFeatureManage();
        private NodeAddBtnExtEventHandl NodeAddBtnEvent;
        private ExternalEvent exExe;
        public NavigationFrm(UIApplication uiApp)
        {
            InitializeComponent();
            NodeAddBtnEvent = new NodeAddBtnExtEventHandl();
            // The handler and its event are created once and reused for every click. Revit API
            // calls are valid only inside an API context, so the click never touches the ribbon
            // itself.
            exExe = ExternalEvent.Create(NodeAddBtnEvent);
        }

        private void navigationFrm_Load(object sender, EventArgs e)
        {
            LoadNewTree(_NavFeatManage.NavigationItemList);
        }
        private void LoadNewTree(IList<NavigationItem> navigationItemList)
        {
            // Clearing first lets the tree be rebuilt without duplicate nodes. Only child nodes
            // get a Tag, and each top-level item's Childrens must be non-null.
            treeView1.Nodes.Clear();

            foreach (NavigationItem item in navigationItemList)
            {
                TreeNode rootTreeNode = treeView1.Nodes.Add(item.Text);
                foreach (NavigationItem childItem in item.Childrens)
                {
                    TreeNode childTreeNode = rootTreeNode.Nodes.Add(childItem.Text);
                    childTreeNode.Tag = childItem;
                }
            }
        }

        public Dictionary<int, string> EnumToDictionary(Type enumType)
        {
            if (!enumType.IsEnum)
            {
                throw new ArgumentException("传入的参数必须是枚举类型!", "enumType");
            }

            Dictionary<int, string> enumDic = new Dictionary<int, string>();
            Array enumValues = Enum.GetNames(enumType);
            foreach (string enumName in enumValues)
            {
                // Keys are the underlying values, and values are the Description text or else the
                // member name. For example, Red = 1 with Description "红色" yields {1, "红色"}. Two
                // names sharing one value make Add throw ArgumentException.
                int key = (int)Enum.Parse(enumType, enumName);
                string value = string.Empty;
                FieldInfo field = enumType.GetField(enumName);
                object[] objs = field.GetCustomAttributes(typeof(DescriptionAttribute), true);
                if (objs != null && objs.Length > 0)
                {
                    value = ((DescriptionAttribute)objs[0]).Description;
                }
                else
                {
                    value = enumName;
                }
                enumDic.Add(key, value);
            }
            return enumDic;
        }
        public string GetDescription(Enum en)
        {
            Type type = en.GetType();
            //获取类型里面的指定成员 -- 根据活动枚举的名称
            MemberInfo[] memInfo = type.GetMember(en.ToString());
            if (memInfo != null && memInfo.Length > 0)
            {
                //获取成员上的特性 - DescriptionAttribute
                object[] attrs = memInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attrs != null && attrs.Length > 0)
                {
                    string comments = ((DescriptionAttribute)attrs[0]).Description;
                    return comments;
                }
            }
            // Falls back to ToString when no Description is found. This includes combined flag
            // values such as "A, B", for which GetMember finds no member.
            return en.ToString();
        }
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode node = e.Node;
            // Level 1 is a direct child of a root node; root nodes carry no Tag and are ignored.
            if (node.Level == 1)
            {
                NodeAddBtnEvent.SelectNavgItem = node.Tag as NavigationItem;
                // Raise only queues the request, and Execute reads SelectNavgItem when Revit
                // processes it, so a second click before then replaces the selection.
                exExe.Raise();
            }


        }

        private void btnExpansion_Click(object sender, EventArgs e)
        {
            treeView1.ExpandAll();
        }

        private void btnCollapse_Click(object sender, EventArgs e)
        {
            treeView1.CollapseAll();
        }
    }
}
