/*
 * Wraps one Revit document and returns its element types (not placed instances), filtered by
 * class, by built-in category, or by both. Each call builds a fresh FilteredElementCollector and
 * materializes the matches with ToElements.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;

namespace NavigationOperation.Common
{
    /// <summary>
    /// 图元过滤通用类
    /// </summary>
    internal class FilteredCommon
    {

        /// <summary>
        /// The document every query runs against, fixed at construction.
        /// </summary>
        private Autodesk.Revit.DB.Document mDoc;
        /// <summary>
        /// 图元过滤通用类 构造函数
        /// </summary>
        /// <param name="doc">传入当前项目</param>
        public FilteredCommon(Autodesk.Revit.DB.Document doc)
        {
            mDoc = doc;
        }
        /// <summary>
        /// 获取当前模型族类型
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public IList<Element> GetElementTyp(Type t)
        {
            IList<Element> eles = new FilteredElementCollector(mDoc).OfClass(t).WhereElementIsElementType().ToElements();
            return eles;
        }
        /// <summary>
        /// 获取当前模型种类图元
        /// </summary>
        /// <param name="buCate"></param>
        /// <returns></returns>
        public IList<Element> GetElementTyp(BuiltInCategory buCate)
        {
            IList<Element> eles = new FilteredElementCollector(mDoc).OfCategory(buCate).WhereElementIsElementType().ToElements();
            return eles;
        }
        /// <summary>
        /// 获取当前模型族类别中的种类图元
        /// </summary>
        /// <param name="t"></param>
        /// <param name="buCate"></param>
        /// <returns></returns>
        public IList<Element> GetElementTyp(Type t, BuiltInCategory buCate)
        {
            // OfClass and OfCategory both apply, so only types that match the class and also lie
            // in the category are returned. For example, the FamilySymbol class with the doors
            // category gives only door symbols.
            IList<Element> eles = new FilteredElementCollector(mDoc).OfClass(t).OfCategory(buCate).WhereElementIsElementType().ToElements();
            return eles;
        }
    }
}
