/*
 * Builds DevExpress grid columns from GridColumnOptions and adds them to the grid view held by the
 * adapter. CreateColumn runs three steps in a fixed order: it validates the property name and
 * normalises it, merges in saved user settings or defaults, then builds either an unbound column
 * or a bound column through the adapter's binding manager. Unbound converter columns are recorded
 * in a dictionary that SetUnboundColumnData later reads for each cell, and button columns record a
 * command that ButtonEditClick runs. Repositories, positions and these dictionaries stay on the
 * instance until Dispose releases them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;
using CYRETIX.Sequoia.Client.Infrastructure.UserGridSettings;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using FensaFen.UI;
using FensaFen.UI.WinForms;
using FensaFen.UI.WinForms.DevExpressControls;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Properties;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder
{
    /// <summary>
    /// <para>This class provides the functionality to add a column into the grid</para>
    /// <para>Underscores (i.e. _) in any property names are replaced by periods (i.e. .)</para>
    /// </summary>
    public class ColumnCreator : IDisposable
    {
        private readonly ILoggingService m_Logger =
            new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Supplies the binding manager, the grid view, the read-only default and the two
        /// customisation flags that decide whether saved user settings are used.
        /// </summary>
        private IGridViewAdapter m_Adapter;

        /// <summary>
        /// Keyed by the period-delimited field name. SetUnboundColumn fills it and
        /// SetUnboundColumnData reads it, so both sides must use the same normalised name.
        /// </summary>
        private Dictionary<string, IGridDataConverter> m_ColumnDataConverters =
            new Dictionary<string, IGridDataConverter>();

        /// <summary>
        /// Keyed by the same field name that SetButtonEdit stores in the button's Tag, which is how
        /// ButtonEditClick finds the command to run.
        /// </summary>
        private Dictionary<string, ICommand> m_ButtonCommands = new Dictionary<string, ICommand>();

        /// <summary>
        /// Each repository taken from the shared m_ColumnRepository is kept here, so that Dispose
        /// can dispose every one of them.
        /// </summary>
        private IList<IGetRepository> m_ColumnRepositories = new List<IGetRepository>();

        /// <summary>
        /// A single instance is resolved in the constructor and reused for every column.
        /// SetRepository retargets it each time, so its Repository must be captured right away.
        /// </summary>
        private IGridViewRepository m_ColumnRepository;

        private readonly IGridUserSettings m_UserSettings;

        /// <summary>
        /// Holds only the most recently configured lookup editor, and each new lookup column
        /// replaces it. Dispose clears its data source and disposes it.
        /// </summary>
        private LookupEditRepository m_Repository;

        /// <summary>
        /// Maps a field name to its column position. Entries are added only for visible columns
        /// whose position comes from user settings or from the options, and this class never reads
        /// the map itself.
        /// </summary>
        public Dictionary<string, int> ColumnPosition { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ColumnCreator"/> class.
        /// </summary>
        /// <param name="gridViewAdapter">The grid view adapter to which columns are to be added.</param>
        /// <param name="container">The container.</param>
        /// <param name="userSettings"></param>
        public ColumnCreator(IGridViewAdapter gridViewAdapter, IUnityContainer container, IGridUserSettings userSettings)
        {
            m_Adapter = gridViewAdapter;
            // The grid view repository is resolved once here, so every column created by this
            // instance shares the same one.
            m_ColumnRepository = container.Resolve<IGridViewRepository>();
            m_UserSettings = userSettings;
            ColumnPosition = new Dictionary<string, int>();
        }

        /// <summary>
        /// Sets ad-hoc unbound column data from the data row based on the column FieldName.
        /// </summary>
        /// <param name="rowData">The row data.</param>
        /// <param name="args">The <see cref="DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs"/> instance containing the event data.</param>
        public void SetUnboundColumnData(object rowData, CustomColumnDataEventArgs args)
        {
            // A field with no registered converter leaves args.Value untouched, so columns that
            // are not unbound pass through unchanged.
            if (!m_ColumnDataConverters.ContainsKey(args.Column.FieldName)) return;
            args.Value = m_ColumnDataConverters[args.Column.FieldName].Convert(rowData);
        }

        public void CreateColumn(GridColumnOptions columnSettings)
        {
            // This must run first, because the normalised name is the key for the user-setting
            // lookup and for both dictionaries.
            CheckColumnSettings(columnSettings);
            GetColumnSettings(columnSettings);
            CreateAndConfigureColumn(columnSettings);
        }

        private static void CheckColumnSettings(GridColumnOptions columnSettings)
        {
            // Validation happens before normalisation, since the Replace calls in
            // ToPeriodDelimitedPropertyName would throw NullReferenceException on a null name.
            Guard.Check.PropertyNotNullString(columnSettings.PropertyNameSetting, columnSettings.GetMemberName(x => x.PropertyNameSetting));
            Guard.Check.PropertyNotNull(columnSettings.WidthSetting, columnSettings.GetMemberName(x => x.WidthSetting));
            columnSettings.PropertyNameSetting = ToPeriodDelimitedPropertyName(columnSettings.PropertyNameSetting);
        }

        private void GetColumnSettings(GridColumnOptions columnSettings)
        {
            UserGridColumnSetting columnUserSetting = null;
            // Saved settings apply only when both adapter flags are true. Otherwise the defaults
            // are used, even when a saved setting exists.
            if (m_Adapter.AllowCustomisationSaving && m_Adapter.AllowColumnCustomisation)
            {
                columnUserSetting = m_UserSettings.GetColumnSetting(columnSettings.PropertyNameSetting);
            }

            if (columnUserSetting != null)
            {
                ColumnSettingsFromUser(columnSettings, columnUserSetting);
            }
            else
            {
                ColumnSettingsFromDefault(columnSettings);
            }
        }

        private void ColumnSettingsFromUser(GridColumnOptions columnSettings, UserGridColumnSetting columnUserSetting)
        {
            // The saved width, visibility, sort and position replace whatever the caller set.
            // Read-only is different: it is filled only when the caller left it null, so an
            // explicit caller choice wins.
            columnSettings.WidthSetting = columnUserSetting.Width;

            if (columnSettings.ReadOnlySetting == null)
            {
                columnSettings.ReadOnlySetting = m_Adapter.ReadOnly;
            }
            columnSettings.VisibleSetting = columnUserSetting.Visible;
            columnSettings.SortIndex = columnUserSetting.SortIndex;
            columnSettings.IsSortDescending = columnUserSetting.IsSortDescending;
            columnSettings.PositionSetting = columnUserSetting.Position;
        }

        private void ColumnSettingsFromDefault(GridColumnOptions columnSettings)
        {
            if (columnSettings.ReadOnlySetting == null)
            {
                columnSettings.ReadOnlySetting = m_Adapter.ReadOnly;
            }
            // Without a user setting, any sort index in the options is discarded, so only saved
            // settings can sort a column.
            columnSettings.SortIndex = null;
        }

        private void CreateAndConfigureColumn(GridColumnOptions columnSettings)
        {
            // Any of the three options makes the column unbound. Inside CreateUnboundColumn a
            // button then takes precedence over the converters.
            if (columnSettings.UnboundConverterSetting != null ||
                columnSettings.UnboundImageConverterSetting != null ||
                columnSettings.ButtonSetting)
            {
                CreateUnboundColumn(columnSettings);
            }
            else
            {
                CreateColumnBindingDescriptor(columnSettings);
            }
        }

        private void CreateColumnBindingDescriptor(GridColumnOptions columnOptions)
        {
            XtraGridBindingDescriptor bindingDescriptor;
            try
            {
                // The descriptor is created under the column title and the normalised property
                // name.
                bindingDescriptor = CreateBindingDescriptor(columnOptions, columnOptions.ColumnTitleSetting);
                SetBoundColumnProperties(columnOptions, bindingDescriptor.Column);
            }
            catch (ArgumentException e)
            {
                // A binding failure that names this property is logged and the column is skipped,
                // without a repository. Any other ArgumentException propagates to the caller.
                if (e.Message.Contains(columnOptions.PropertyNameSetting))
                {
                    m_Logger.ErrorFormat(String.Format(Resources.GridViewColumnBindingError, columnOptions.PropertyNameSetting), e);
                    return;
                }
                throw;
            }
            // The repository is attached only after a successful binding.
            if (columnOptions.RepositoryHandlerSetting != null)
            {
                SetBoundColumnRepository(columnOptions, bindingDescriptor);
            }
        }

        private void SetBoundColumnProperties(GridColumnOptions columnOptions, GridColumn gridColumn)
        {
            // The field name that the descriptor produced is normalised again, so it matches the
            // keys used for user settings and ColumnPosition.
            gridColumn.FieldName = ToPeriodDelimitedPropertyName(gridColumn.FieldName);

            if ((columnOptions.MaskSetting != null) ||
                columnOptions.SpinEditSetting)
            {
                SetMaskAndSpin(columnOptions, gridColumn);
            }

            if (columnOptions.ReadOnlySetting != null)
            {
                // After CreateColumn, ReadOnlySetting has already been filled from the adapter
                // when the caller gave none.
                gridColumn.OptionsColumn.AllowEdit = !columnOptions.ReadOnlySetting.Value;
            }
            else
            {
                gridColumn.OptionsColumn.AllowEdit = !m_Adapter.ReadOnly;
            }
            SetCommonColumnProperties(columnOptions, gridColumn);
        }

        private static void SetMaskAndSpin(GridColumnOptions columnOptions, GridColumn gridColumn)
        {
            // A plain masked text editor is used only for a mask without a spin editor. Whenever
            // SpinEditSetting is true, a spin editor is used instead, and it still gets the mask
            // if one is set.
            if (columnOptions.MaskSetting != null &&
                columnOptions.SpinEditSetting == false)
            {
                SetEditMask(new RepositoryItemTextEdit(), columnOptions, gridColumn);
            }
            else
            {
                SetSpinControl(columnOptions, gridColumn);
            }
        }

        /// <summary>
        /// The item may also be a RepositoryItemSpinEdit, which derives from
        /// RepositoryItemTextEdit. UseMaskAsDisplayFormat makes cells that are not being edited
        /// show values formatted by the mask.
        /// </summary>
        private static void SetEditMask(RepositoryItemTextEdit repositoryItem, GridColumnOptions columnOptions, GridColumn gridColumn)
        {
            repositoryItem.Mask.MaskType = columnOptions.MaskType;
            repositoryItem.Mask.EditMask = columnOptions.MaskSetting;
            repositoryItem.Mask.UseMaskAsDisplayFormat = true;
            gridColumn.ColumnEdit = repositoryItem;
        }

        private static void SetSpinControl(GridColumnOptions columnOptions, GridColumn gridColumn)
        {
            RepositoryItemSpinEdit repositoryItem = new RepositoryItemSpinEdit();
            repositoryItem.MinValue = columnOptions.SpinEditMinValue;
            repositoryItem.MaxValue = columnOptions.SpinEditMaxValue;
            repositoryItem.Increment = columnOptions.SpinEditIncrement;
            repositoryItem.IsFloatValue = columnOptions.SpinEditAllowFloatValue;
            if (columnOptions.MaskSetting != null)
            {
                SetEditMask(repositoryItem, columnOptions, gridColumn);
            }
            gridColumn.ColumnEdit = repositoryItem;
        }

        private void SetBoundColumnRepository(GridColumnOptions columnOptions, XtraGridBindingDescriptor bindingDescriptor)
        {
            // The shared repository object is retargeted to this column's handler, and its result
            // is stored in the list before the next column can retarget it.
            m_ColumnRepository.SetRepository(columnOptions.RepositoryHandlerSetting);
            if (m_ColumnRepository.Repository != null)
            {
                m_ColumnRepositories.Add(m_ColumnRepository.Repository);
                bindingDescriptor.Column.ColumnEdit = m_ColumnRepository.GetRepository();
            }
            // Lookup configuration runs only when the resulting editor is a LookupEditRepository
            // and lookup settings were supplied. Any other editor is left as the repository
            // returned it.
            if ((bindingDescriptor.Column.ColumnEdit is LookupEditRepository) && columnOptions.LookupEditColumnSettings != null)
            {
                SetupLookupEditRepository(columnOptions, bindingDescriptor);
            }
        }

        private void SetupLookupEditRepository(GridColumnOptions columnOptions, XtraGridBindingDescriptor bindingDescriptor)
        {
            // This cast is safe because the caller has already checked the editor's type.
            m_Repository = (LookupEditRepository)bindingDescriptor.Column.ColumnEdit;
            IGridLookupEditColumnSettings lookupEditSettings = columnOptions.LookupEditColumnSettings;
            m_Repository.DataSource = lookupEditSettings.DataSource;
            if (lookupEditSettings.ImmediatePopup)
            {
                m_Repository.Mask.MaskType = MaskType.None;
                m_Repository.ImmediatePopup = true;
            }
            if (lookupEditSettings.AllowNullInput)
            {
                m_Repository.AllowNullInput = DefaultBoolean.True;
                // ColumnEdit is the same object as m_Repository here, so this sets the lookup
                // editor's null text.
                bindingDescriptor.Column.ColumnEdit.NullText = lookupEditSettings.NullText;
            }

            if (lookupEditSettings.ColumnInfos != null)
            {
                // The columns are appended to any columns the repository already has.
                m_Repository.Columns.AddRange(lookupEditSettings.ColumnInfos.ToArray());
            }
        }

        private XtraGridBindingDescriptor CreateBindingDescriptor(GridColumnOptions columnOptions, string title)
        {
            IDataConverter dataConverter = columnOptions.DataConverter;
            // Normalising a second time is harmless: once no underscores remain, the name does not
            // change.
            columnOptions.PropertyNameSetting = ToPeriodDelimitedPropertyName(columnOptions.PropertyNameSetting);
            XtraGridBindingDescriptor bindingDescriptor;

            // Without a caller converter, the descriptor's own converter has its editability
            // adjusted. A caller-supplied converter keeps whatever editability it already has.
            if (dataConverter == null)
            {
                bindingDescriptor = m_Adapter.BindingManager.Descriptors.Add(title,
                                                                                    columnOptions.PropertyNameSetting);
                EnsureIntendedEditability(bindingDescriptor, columnOptions);
            }
            else
            {
                bindingDescriptor = m_Adapter.BindingManager.Descriptors.Add(title,
                                                                                    columnOptions.PropertyNameSetting,
                                                                                    columnOptions.DataConverter);
            }

            return bindingDescriptor;
        }

        /// <summary>
        /// Cases: ReadOnlySetting true makes the converter ReadOnly; false leaves it as it is; null
        /// also makes it ReadOnly.
        /// </summary>
        private static void EnsureIntendedEditability(BindingDescriptor bindingDescriptor, GridColumnOptions columnOptions)
        {
            IDataConverter dataConverter = bindingDescriptor.DataConverter;

            if (columnOptions.ReadOnlySetting != null)
            {
                if (columnOptions.ReadOnlySetting.Value && dataConverter.Editability != Editability.ReadOnly)
                {
                    dataConverter.Editability = Editability.ReadOnly;
                    return;
                }
            }

            if (!columnOptions.ReadOnlySetting.HasValue &&
                    dataConverter.Editability != Editability.ReadOnly)
            {
                dataConverter.Editability = Editability.ReadOnly;
            }
        }

        private void CreateUnboundColumn(GridColumnOptions columnOptions)
        {
            // A column that already uses this field name is only traced, and creation then
            // continues.
            CheckUnboundColumnFieldName(columnOptions.PropertyNameSetting);
            GridColumn gridColumn = new GridColumn
            {
                FieldName = columnOptions.PropertyNameSetting,
                Caption = columnOptions.ColumnTitleSetting,
                UnboundType = columnOptions.UnboundColumnType
            };

            // A button column ignores any unbound converters that were also supplied.
            if (columnOptions.ButtonSetting)
            {
                SetButtonEdit(columnOptions, gridColumn);
            }
            else
            {
                SetUnboundColumn(columnOptions, gridColumn);
            }
            // The common properties are applied before the column joins the view's Columns
            // collection.
            SetCommonColumnProperties(columnOptions, gridColumn);
            m_Adapter.BindingManager.GridView.Columns.Add(gridColumn);
        }

        private void SetButtonEdit(GridColumnOptions columnOptions, GridColumn gridColumn)
        {
            // Unlike converter columns, which SetUnboundColumn makes read-only, a button column is
            // left not read-only.
            gridColumn.OptionsColumn.ReadOnly = false;
            RepositoryItemButtonEdit itemButtonEdit = new RepositoryItemButtonEdit
            {
                TextEditStyle = TextEditStyles.HideTextEditor
            };
            // The first button of the new editor is turned into an image button.
            itemButtonEdit.Buttons[0].Kind = ButtonPredefines.Glyph;
            itemButtonEdit.Buttons[0].Image = columnOptions.ButtonImage;
            // The Tag carries the field name back to ButtonEditClick, because a single handler
            // serves every button column.
            itemButtonEdit.Buttons[0].Tag = columnOptions.PropertyNameSetting;
            itemButtonEdit.ButtonClick += ButtonEditClick;
            // A second button column with the same field name overwrites the earlier command.
            m_ButtonCommands[columnOptions.PropertyNameSetting] = columnOptions.ButtonCommand;
            gridColumn.ColumnEdit = itemButtonEdit;
        }

        private void ButtonEditClick(object sender, ButtonPressedEventArgs args)
        {
            // A button without a string Tag, or with no registered command, does nothing. The
            // command receives a null parameter, so it is not told which row was clicked.
            string columnFieldName = args.Button.Tag as string;
            if (columnFieldName == null) return;
            if (!m_ButtonCommands.ContainsKey(columnFieldName)) return;
            ICommand command = m_ButtonCommands[columnFieldName];
            if (command != null && command.CanExecute(null))
            {
                command.Execute(null);
            }
        }

        private void SetUnboundColumn(GridColumnOptions columnOptions, GridColumn gridColumn)
        {
            // Converter columns are display-only, because their values come from
            // SetUnboundColumnData.
            gridColumn.OptionsColumn.ReadOnly = true;
            gridColumn.OptionsColumn.AllowEdit = false;
            if (columnOptions.UnboundImageConverterSetting != null)
            {
                gridColumn.ColumnEdit = new RepositoryItemPictureEdit();
                // When both converters are set, the image converter wins and the cell is shown as
                // a picture.
                m_ColumnDataConverters[columnOptions.PropertyNameSetting] = columnOptions.UnboundImageConverterSetting;
            }
            else
            {
                m_ColumnDataConverters[columnOptions.PropertyNameSetting] = columnOptions.UnboundConverterSetting;
            }
        }

        private void CheckUnboundColumnFieldName(string unboundFieldName)
        {
            if (m_Adapter.BindingManager.GridView.Columns.ColumnByFieldName(unboundFieldName) != null)
            {
                m_Logger.Trace(String.Format(Resources.GridViewColumnBindingError, unboundFieldName, Resources.GridViewColumnUnboundBindingError));
            }
        }

        private void SetCommonColumnProperties(GridColumnOptions columnOptions, GridColumn gridColumn)
        {
            // These properties are applied to both bound and unbound columns.
            gridColumn.Width = columnOptions.WidthSetting;
            gridColumn.Visible = columnOptions.VisibleSetting;
            SetColumnPosition(gridColumn, columnOptions);

            // When filtering is disallowed, the auto-filter row is turned off and the editor's
            // null text becomes a single space.
            if (!columnOptions.AllowFilterSetting)
            {
                if(gridColumn.ColumnEdit != null)
                {
                    gridColumn.ColumnEdit.NullText = " ";
                }
                gridColumn.OptionsFilter.AllowAutoFilter = false;
            }
            if (!columnOptions.AllowSortSetting)
            {
                gridColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
            }
            // A null or empty title hides the column caption.
            if (String.IsNullOrEmpty(columnOptions.ColumnTitleSetting))
            {
                gridColumn.OptionsColumn.ShowCaption = false;
            }
            if (columnOptions.SummarySetting)
            {
                gridColumn.SummaryItem.SummaryType = columnOptions.SummaryType;
                if (!String.IsNullOrEmpty(columnOptions.SummaryDisplayFormat))
                {
                    gridColumn.SummaryItem.DisplayFormat = columnOptions.SummaryDisplayFormat;
                }
            }

            // SortIndex is non-null only when it came from a saved user setting.
            if (columnOptions.SortIndex != null)
            {
                gridColumn.SortIndex = columnOptions.SortIndex.Value;
                gridColumn.SortOrder = columnOptions.IsSortDescending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            }

            if (columnOptions.FixedPosition != FixedPosition.None)
            {
                // Any value other than Left, such as Right, pins the column to the right.
                gridColumn.Fixed = (columnOptions.FixedPosition == FixedPosition.Left) ? FixedStyle.Left : FixedStyle.Right;
            }
            gridColumn.OptionsColumn.TabStop = columnOptions.AllowTabStop;
        }

        private void SetColumnPosition(GridColumn gridColumn, GridColumnOptions columnOptions)
        {
            // Saved positions are used only for visible columns, and only when settings exist and
            // both customisation flags are on.
            if (m_UserSettings.HasSettings && columnOptions.VisibleSetting && m_Adapter.AllowCustomisationSaving && m_Adapter.AllowColumnCustomisation)
            {
                SetColumnPositionFromUser(columnOptions, gridColumn);
            }
            else
            {
                SetColumnPositionFromDefault(columnOptions, gridColumn);
            }
        }

        private void SetColumnPositionFromUser(GridColumnOptions columnOptions, GridColumn gridColumn)
        {
            // The lookup uses the normalised FieldName. If it finds no setting for this column,
            // the position falls back to the options.
            UserGridColumnSetting columnUserSetting = m_UserSettings.GetColumnSetting(gridColumn.FieldName);

            if (columnUserSetting != null)
            {
                ColumnPosition[gridColumn.FieldName] = columnUserSetting.Position;
            }
            else
            {
                SetColumnPositionFromDefault(columnOptions, gridColumn);
            }
        }

        private void SetColumnPositionFromDefault(GridColumnOptions columnOptions, GridColumn gridColumn)
        {
            // Hidden columns, and columns without a PositionSetting, get no ColumnPosition entry.
            if (columnOptions.PositionSetting.HasValue && columnOptions.VisibleSetting)
            {
                ColumnPosition[gridColumn.FieldName] = columnOptions.PositionSetting.Value;
            }
        }

        /// <summary>
        /// Double underscores are removed first, then single ones become periods; for example
        /// "Customer_Address__Line" gives "Customer_AddressLine" and then "Customer.AddressLine".
        /// </summary>
        private static string ToPeriodDelimitedPropertyName(string underScoreLimitedName)
        {
            //Remove "__" from DevForce PropertyNames
            underScoreLimitedName = underScoreLimitedName.Replace("__", string.Empty);
            return underScoreLimitedName.Replace("_", ".");
        }

        /// <summary>
        /// Dispose clears and nulls the dictionaries, the adapter and ColumnPosition. The instance
        /// must not be used afterwards, because SetUnboundColumnData would then dereference a null
        /// dictionary.
        /// </summary>
        public void Dispose()
        {
            if (m_ColumnDataConverters != null)
            {
                m_ColumnDataConverters.Clear();
                m_ColumnDataConverters = null;
            }
            if (m_ButtonCommands != null)
            {
                m_ButtonCommands.Clear();
                m_ButtonCommands = null;
            }
            // The repositories gathered per column are disposed before the shared repository that
            // produced them. The list is cleared but kept, so a second Dispose call finds it
            // empty.
            foreach (IGetRepository repository in m_ColumnRepositories)
            {
                repository.Dispose();
            }
            m_ColumnRepositories.Clear();

            m_Adapter = null;
            if (m_ColumnRepository != null)
            {
                m_ColumnRepository.Dispose();
                m_ColumnRepository = null;
            }
            if (ColumnPosition != null)
            {
                ColumnPosition.Clear();
                ColumnPosition = null;
            }
            if (m_Repository != null)
            {
                // The data source is detached before the last lookup editor is disposed.
                m_Repository.DataSource = null;
                m_Repository.Dispose();
                m_Repository = null;
            }
        }
    }
}
