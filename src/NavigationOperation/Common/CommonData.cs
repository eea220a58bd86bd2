/*
 * Supplies the ribbon panel and button names used across the add-in and resolves paths against the
 * folder of the executing assembly. TabNames also reads tab names from an ini file in that folder.
 */
using Autodesk.Revit.UI;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace NavigationOperation.Common
{
    public class CommonData
    {
        /// <summary>
        /// 导航树按键名称
        /// </summary>
        internal static string NavigationInitializeButtonName
        {
            get
            {
                return "CX_晨曦_导航树按键";
            }
        }
        /// <summary>
        /// 导航树按键所在面板名称
        /// </summary>
        internal static string PanelName
        {
            get
            {
                return "晨曦模块";
            }
        }
        /// <summary>
        /// DLL的执行路径
        /// </summary>
        /// <param name="pathJoint"></param>
        /// <returns></returns>
        internal static string SysDirPath(string pathJoint)
        {
            // Location is the full path of the loaded DLL, so every result depends on where the
            // DLL sits, not on the process working directory.
            string codeBase = Assembly.GetExecutingAssembly().Location;
            string ret = Path.GetDirectoryName(codeBase);
            if (string.IsNullOrEmpty(pathJoint) == false)
            {
                // Backslashes become the platform separator, so @"Resources\a.png" resolves to
                // "<dll dir>\Resources\a.png" on Windows; a null or empty argument returns the
                // directory itself.
                ret = Path.Combine(ret, pathJoint.Replace('\\', Path.DirectorySeparatorChar));
            }
            return ret;
        }
        internal static List<string> TabNames()
        {
            string codeBase = Assembly.GetExecutingAssembly().Location;
            string ret = Path.GetDirectoryName(codeBase);
            List<string> tabNameList = new List<string>();
            string areaconfigPath = Path.Combine(ret, "Areaconfig", "Areaconfig.ini");
            foreach (string item in File.ReadAllLines(areaconfigPath, System.Text.Encoding.Default))
            {
                if (string.IsNullOrWhiteSpace(item)) continue;
                // Lines are split on the full-width colon '：', not the ASCII one. Only lines keyed
                // 算量 or 钢筋 contribute their value, in file order, and blank lines are skipped.
                var kv = item.Split('：');
                if (kv[0] == "算量" || kv[0] == "钢筋")
                {
                    tabNameList.Add(kv[1]);
                }

            }
            return tabNameList;
        }

    }


}
