/*
 * Serializable record of one grid column's saved layout, keyed by BoundColumnName. UserGridManager
 * fills it and leaves SortIndex null for unsorted columns.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.UserGridSettings
{
    using System;

    [ Serializable ]
    public class UserGridColumnSetting
    {
        #region Properties

        public string BoundColumnName { get; set; }

        #endregion

        public int Position { get; set; }

        public int Width { get; set; }

        public int? SortIndex { get; set; }

        public bool IsSortDescending { get; set; }

        public bool Visible { get; set; }

    }
}
