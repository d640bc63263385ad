/*
 * Orders resource items by handing each pair to ResourceItem.CompareByFilenameAndName, and looks
 * up an enumeration value's display text from the project's resources.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Babylon
{
    /// <summary>
    /// Compares resource items by filename and name.
    /// </summary>
    public class ResourceItemComparerByFilenameAndName : IComparer<ResourceItem>
    {
        public int Compare(ResourceItem x, ResourceItem y)
        {
            return ResourceItem.CompareByFilenameAndName(x, y);
        }
    }

    /// <summary>
    /// Contains functions used to get resources.
    /// </summary>
    public class ResourceTools
    {
        public static string GetEnumItemText(Type enumType, string itemName)
        {
            // The key joins the enum's type name and the item name with an underscore, so type Foo
            // and item Bar give "Foo_Bar". GetString returns null when no such key exists.
            return Properties.Resources.ResourceManager.GetString(string.Format("{0}_{1}", enumType.Name, itemName));
        }
    }
}
