namespace CYRETIX.Common
{
    /// <summary>
    /// Wraps an object model so that it can be databound to a list based control
    /// </summary>
    /// <typeparam name="T">The type of the object being wrapped</typeparam>
    public class ListItemObjectWrapper<T>
    {
        public T ListItemObject { get; set; }

        public string DisplayName { get; set; }

        public ListItemObjectWrapper(T listItemObject)
        {
            ListItemObject = listItemObject;
        }
        public ListItemObjectWrapper(T listItemObject, string displayName)
        {
            ListItemObject = listItemObject;
            DisplayName = displayName;
        }

        public override string ToString()
        {
            return DisplayName ?? ListItemObject.ToString();
        }
    }
}
