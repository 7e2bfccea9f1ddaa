namespace AncientStone2.Utils;

// Modify List of element T, by replacing an oldItem by a newItem
public static class ExtensionMethods
{
    /// <summary>
    /// Replaces only the first equal item; if oldItem is absent, IndexOf returns -1 and the
    /// assignment throws ArgumentOutOfRangeException.
    /// </summary>
    public static void ReplaceItem<T>(this List<T> list, T oldItem, T newItem)
    {
        int index = list.IndexOf(oldItem);
        list[index] = newItem;
    }
}
