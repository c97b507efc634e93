/*
 * Sets how each queued column is treated when insert and update statements are built.
 */
namespace CYRETIX.Common.Winforms.DataConfiguration
{
    public enum ColumnType
    {
        None = 0, 
        IsPrimaryKey = 1, 
        IgnoreOnUpdate = 2,
        AutoIncrement = 3
    }
}
