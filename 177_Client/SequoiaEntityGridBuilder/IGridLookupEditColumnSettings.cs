/*
 * Holds the settings for a lookup editor in a grid column. These are its data source, the
 * DevExpress columns it lists, whether its popup opens at once, whether null input is allowed and
 * the text shown for null.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder
{
    using System.Collections.Generic;

    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;

    public interface IGridLookupEditColumnSettings
    {
        object DataSource { get; set; }

        IEnumerable<LookUpColumnInfo> ColumnInfos { get; set; }

        bool ImmediatePopup { get; set; }

        bool AllowNullInput { get; set; }

        string NullText { get; set; }
    }
}
