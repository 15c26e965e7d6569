// Stand-in for WL.EventList, an outside library that no package registry serves:
// a list of items, with only what this program uses of it.
using System.Collections.Generic;

namespace WL.EventList
{
    /// <summary>
    /// List of items
    /// </summary>
    public class EventList<T> : List<T>
    {
    }
}
