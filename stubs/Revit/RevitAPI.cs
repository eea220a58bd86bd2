// 替身：Revit 的 RevitAPI.dll，只含本插件调用的成员（非 Autodesk 原件）。
// 文档中的图元保存在内存中，FilteredElementCollector 对其真实过滤。
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.Attributes
{
    public enum TransactionMode
    {
        Manual
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class TransactionAttribute : Attribute
    {
        public TransactionAttribute(TransactionMode mode)
        {
            Mode = mode;
        }
        public TransactionMode Mode { get; private set; }
    }
}

namespace Autodesk.Revit.ApplicationServices
{
    public class Application
    {
        /// <summary>
        /// Revit 版本号，由宿主的第二个参数给出
        /// </summary>
        public string VersionNumber { get; internal set; }
    }
}

namespace Autodesk.Revit.DB
{
    public enum BuiltInCategory
    {
        OST_Floors,
        OST_StructuralFoundation,
        OST_EdgeSlab,
        OST_StairsRailing,
        OST_Stairs,
        OST_Ramps
    }

    /// <summary>
    /// 可发布的 Revit 命令；房间分隔命令的值与插件代码中的 33318 一致
    /// </summary>
    public enum PostableCommand
    {
        ArchitecturalFloor,
        Beam,
        CurtainGrid,
        CurtainSystemByFace,
        CurtainWallMullion,
        Door,
        Family,
        Grid,
        IsolatedFoundation,
        OpeningByFace,
        Railing,
        Ramp,
        ReferencePlane,
        Room,
        Slab,
        SlabEdgeFloor,
        Stair,
        StructuralColumn,
        VerticalOpening,
        Wall,
        WallOpening,
        Window,
        RoomSeparator = 33318
    }

    public class RevitCommandId
    {
        internal PostableCommand Command { get; private set; }

        public static RevitCommandId LookupPostableCommandId(PostableCommand postableCommand)
        {
            return new RevitCommandId { Command = postableCommand };
        }
    }

    /// <summary>
    /// This ElementId carries no value, whereas Revit's ElementId wraps an integer id.
    /// </summary>
    public class ElementId
    {
    }

    public class ElementSet
    {
    }

    public class Element
    {
        /// <summary>
        /// Add-in code cannot set Name here, unlike Revit, where Element.Name has a public setter.
        /// </summary>
        public string Name { get; internal set; }
        internal BuiltInCategory BuiltInCategory { get; set; }
    }

    public class ElementType : Element
    {
    }

    public class FloorType : ElementType
    {
    }

    public class SlabEdgeType : ElementType
    {
    }

    public class Document
    {
        internal List<Element> Elements { get; } = new List<Element>();
    }

    public class FilteredElementCollector
    {
        private IEnumerable<Element> _elements;

        public FilteredElementCollector(Document document)
        {
            _elements = document.Elements;
        }

        public FilteredElementCollector OfClass(Type type)
        {
            _elements = _elements.Where(type.IsInstanceOfType);
            return this;
        }

        public FilteredElementCollector OfCategory(BuiltInCategory category)
        {
            _elements = _elements.Where(e => e.BuiltInCategory == category);
            return this;
        }

        public FilteredElementCollector WhereElementIsElementType()
        {
            _elements = _elements.Where(e => e is ElementType);
            return this;
        }

        public IList<Element> ToElements()
        {
            return _elements.ToList();
        }
    }
}

namespace Autodesk.Revit.DB.Architecture
{
    public class RailingType : ElementType
    {
    }

    public class StairsType : ElementType
    {
    }
}
