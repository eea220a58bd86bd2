/*
 * A node of the navigation tree. A top-level item holds child items in Childrens, and a child item
 * holds the buttons to show in ChildrenButtonList.
 */
using System.Collections.Generic;

namespace NavigationOperation.Common
{

    public class NavigationItem
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }
        public int Sort { get; set; }
        /// <summary>
        /// When no sort value is passed, Sort copies Id, so items order by id by default. The
        /// string overloads parse both numbers with int.Parse.
        /// </summary>
        public NavigationItem(int id, string name, string text)
        {
            Id = id;
            Name = name;
            Text = text;
            Sort = id;
        }
        public NavigationItem(int id, string name, string text, int sort)
        {
            Id = id;
            Name = name;
            Text = text;
            Sort = sort;
        }
        public NavigationItem(string id, string name, string text, string sort)
        {
            Id = int.Parse(id);
            Name = name;
            Text = text;
            Sort = int.Parse(sort);
        }
        public NavigationItem(string id, string name, string text)
        {
            Id = int.Parse(id);
            Name = name;
            Text = text;
            Sort = Id;
        }
        /// <summary>
        /// No constructor assigns these lists, so they stay null until a caller sets them.
        /// </summary>
        public List<NavigationItem> Childrens { get; set; }
        public List<NavigationButton> ChildrenButtonList { get; set; }
    }
}
