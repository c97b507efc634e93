/*
 * Loads a list of column settings from a settings service under a URI, answers lookups by column
 * field name, and writes the current columns back under the same URI. ReadUserSettings must run
 * first, because it stores the URI that SaveUserSettings uses and fills the list that
 * GetColumnSetting searches. Read and save failures are logged rather than thrown.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.UserGridSettings
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Infrastructure.Properties;

    using DevExpress.XtraGrid.Columns;

    #endregion

    /// <summary>
    /// Reads and saves the user's grid column settings through the settings service.
    /// </summary>
    public class UserGridManager : IGridUserSettings
    {
        /// <summary>
        /// Logger named after the declaring type, which is found through reflection on the current
        /// method.
        /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService( System.Reflection.MethodBase.GetCurrentMethod().DeclaringType );

        private string m_GridSettingsUri;
        private readonly ISettingsService m_SettingsService;
        private List<UserGridColumnSetting> m_UserGridSettings;

        #region Properties

        public bool HasSettings { get; private set; }

        #endregion

        public UserGridManager( ISettingsService settingsService )
        {
            m_SettingsService = settingsService;

            // HasSettings starts true before any read. GetColumnSetting still returns null at that
            // point because the list is null.
            HasSettings = true; // default setting
        }


        public void ReadUserSettings( string gridSettingsUri )
        {
            // The URI is stored before the read, so a later save targets it even if the read
            // throws.
            m_GridSettingsUri = gridSettingsUri;

            try
            {
                m_UserGridSettings =
                    m_SettingsService.GetValue<List<UserGridColumnSetting>>( m_GridSettingsUri );
            }
            catch ( Exception ex )
            {
                // After a failed read the list keeps its previous value, which is null on a first
                // call, and HasSettings is then set from that value.
                m_Logger.ErrorFormat ( string.Format ( Resources.GridSettingsReadError, m_GridSettingsUri ), ex );
            }

            HasSettings = m_UserGridSettings != null;
        }

        public UserGridColumnSetting GetColumnSetting( string boundColumnName )
        {
            // Both guards are needed: HasSettings is true before any read while the list is still
            // null.
            if ( !HasSettings || m_UserGridSettings == null )
            {
                return null;
            }

            // Returns the first setting whose BoundColumnName matches. With duplicates the first
            // one wins, and no match gives null.
            return m_UserGridSettings.Find( setting => setting.BoundColumnName == boundColumnName );
        }


        public void SaveUserSettings( IEnumerable<GridColumn> columns )
        {
            var columnSettings = CreateGridColumnSettings( columns );

            try
            {
                // Exceptions from the service are logged and swallowed, so callers get no sign
                // that the save failed.
                m_SettingsService.SetValue( m_GridSettingsUri, columnSettings );
            }
            catch ( Exception ex )
            {
                m_Logger.ErrorFormat( string.Format ( Resources.GridSettingsSaveError, m_GridSettingsUri ), ex );
            }
        }

        private static List<UserGridColumnSetting> CreateGridColumnSettings( IEnumerable<GridColumn> columns )
        {
            var results = new List<UserGridColumnSetting>();

            foreach ( GridColumn column in columns )
            {
                results.Add( CreateGridColumnSetting( column ) );
            }

            return results;
        }

        private static UserGridColumnSetting CreateGridColumnSetting( GridColumn column )
        {
            var result = new UserGridColumnSetting
                             {
                                 BoundColumnName = column.FieldName,
                                 Position = column.VisibleIndex,
                                 Visible = column.Visible,
                                 Width = column.Width
                             };

            // A SortIndex of -1 marks an unsorted column, which leaves SortIndex null and
            // IsSortDescending false. A column sorted second in descending order yields SortIndex
            // 1 and IsSortDescending true.
            if ( column.SortIndex != -1 )
            {
                result.SortIndex = column.SortIndex;
                result.IsSortDescending = column.SortOrder == DevExpress.Data.ColumnSortOrder.Descending;
            }

            return result;
        }
    }
}
