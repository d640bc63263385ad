/*
 * Static helpers that split a resource item list by each item's resource name. All three walk the
 * list in order and work on runs of neighbouring items, not on matches spread across the whole
 * list. Items with the same name therefore have to sit next to each other to end up together.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Babylon
{
    public class ResourceItemListTools
    {
        /// <summary>
        /// Returns the resource items in the provided list that has the given filename
        /// </summary>
        public static ResourceItemList GetResourceItemsByFilename(ResourceItemList items, string filename)
        {
            if (filename == null)
                throw new ArgumentNullException("filename");
                
            if (filename.Trim().Length == 0)
                throw new ArgumentException("filename cannot be empty string");

            ResourceItemList result = new ResourceItemList();
            ResourceItemFilenamePredicate rifp = new ResourceItemFilenamePredicate(filename);
            // Finds the first match, then copies items until the first one that does not match, so
            // only the first contiguous run is returned. Adding to the result also attaches that
            // list's handlers to the items.
            int firstIndex = items.FindIndex(rifp.CompareFilename);
            if (firstIndex >= 0)
            {
                for (int i = firstIndex; i < items.Count && rifp.CompareFilename(items[i]); i++)
                    result.Add(items[i]);
            }
            return result;
        }

        public static List<ResourceItemList> GetAllResourceItemsGroupedByFilename(ResourceItemList items)
        {
            List<ResourceItemList> results = new List<ResourceItemList>();

            if (items.Count == 0)
                return results;

            int i = 0;
            string prevName = "";
            ResourceItemList tempList = new ResourceItemList();
            do
            {
                // Compares case-insensitively with the name that opened the current group. For
                // example, names A, a, B, A give three groups: [A, a], [B], [A].
                if (i == 0 || items[i].ResourceName.ToLower() != prevName.ToLower())
                {
                    tempList = new ResourceItemList();
                    results.Add(tempList);
                    prevName = items[i].ResourceName;
                }
                tempList.Add(items[i]);

                i = i + 1;
            } while (i < items.Count);

            return results;
        }

        public static List<string> GetResourceFilenamesSorted(ResourceItemList items)
        {
            List<string> filenames = new List<string>();
            string previousName = "";
            foreach (ResourceItem item in items)
            {
                // Compares case-sensitively and only with the previous name, so a, A, A, B gives
                // a, A, B, in input order.
                if (item.ResourceName != previousName)
                {
                    filenames.Add(item.ResourceName);
                    previousName = item.ResourceName;
                }
            }
            return filenames;
        }
    }
}
