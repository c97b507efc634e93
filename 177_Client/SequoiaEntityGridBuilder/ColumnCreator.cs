/*
 * Builds DevExpress grid columns for a grid view adapter from SequoiaEntityGridColumnOptions.
 * CreateColumn validates the options, then fills them from a saved user column setting or from
 * defaults. It then either adds a bound column through the adapter's binding manager or adds an
 * unbound column straight to the grid view. Unbound columns get their cell values through
 * SetUnboundColumnData, using converters registered by field name, and button columns send clicks
 * to commands stored by property name. Each visible column's position is recorded in
 * ColumnPosition, and Dispose empties this shared state and disposes the resolved repository.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Infrastructure.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository;
using CYRETIX.Sequoia.Client.Infrastructure.UserGridSettings;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using FensaFen.UI;
using FensaFen.UI.WinForms;
using FensaFen.UI.WinForms.DevExpressControls;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder
{
	public class ColumnCreator : IDisposable
	{
		/// <summary>
		/// The logger is created for the declaring type of the field initializer, so log entries
		/// are attributed to ColumnCreator.
		/// </summary>
		private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		private ISequoiaEntityGridViewAdapter m_Adapter;
		private ISequoiaEntityGridViewRepository m_ColumnRepository;
		/// <summary>
		/// Keyed by the period-delimited field name of each unbound, non-button column;
		/// SetUnboundColumnData looks up converters here.
		/// </summary>
		private Dictionary<string, IGridDataConverter> m_ColumnDataConverters = new Dictionary<string, IGridDataConverter>();
		/// <summary>
		/// Keyed by property name; the same name is stored in each button's Tag so ButtonEditClick
		/// can find the command again.
		/// </summary>
		private Dictionary<string, ICommand> m_ButtonCommands = new Dictionary<string, ICommand>();
		private readonly IGridUserSettings m_UserSettings;

		/// <summary>
		/// Maps a column's field name to the position taken from user settings or from the options;
		/// hidden columns and columns with no position get no entry.
		/// </summary>
		public Dictionary<string, int> ColumnPosition { get; private set; }

		public ColumnCreator(ISequoiaEntityGridViewAdapter gridViewAdapter, IUnityContainer container, IGridUserSettings userSettings)
		{
			this.m_Adapter = gridViewAdapter;
			// The repository is resolved once per creator and is owned by it; Dispose disposes it.
			this.m_ColumnRepository = container.Resolve<ISequoiaEntityGridViewRepository>();
			this.m_UserSettings = userSettings;
			this.ColumnPosition = new Dictionary<string, int>();
		}

		/// <summary>
		/// Columns with no registered converter, such as button columns, are left without a value
		/// rather than raising an error.
		/// </summary>
		public void SetUnboundColumnData(object rowData, CustomColumnDataEventArgs args)
		{
			if (!this.m_ColumnDataConverters.ContainsKey(args.Column.FieldName))
				return;

			args.Value = this.m_ColumnDataConverters[args.Column.FieldName].Convert(rowData);
		}

		public void CreateColumn(SequoiaEntityGridColumnOptions columnSettings)
		{
			// The order matters: the name must be validated and normalized before
			// GetColumnSettings uses it as the key for the saved user setting.
			CheckColumnSettings(columnSettings);

			GetColumnSettings(columnSettings);

			CreateAndConfigureColumn(columnSettings);
		}

		private static void CheckColumnSettings(SequoiaEntityGridColumnOptions columnSettings)
		{
			// The property name and width must both be present, otherwise Check rejects the
			// options before any column is built.
			Check.PropertyNotNullString(columnSettings.PropertyNameSetting, columnSettings.GetMemberName(c => c.PropertyNameSetting));
			Check.PropertyNotNull(columnSettings.WidthSetting, columnSettings.GetMemberName(c => c.WidthSetting));
			columnSettings.PropertyNameSetting = ToPeriodDelimitedPropertyName(columnSettings.PropertyNameSetting);
		}

		private void GetColumnSettings(SequoiaEntityGridColumnOptions columnSettings)
		{
			UserGridColumnSetting columnUserSetting = null;
			// A saved setting is read only when both saving and column customisation are allowed
			// on the adapter; otherwise the defaults path runs even if settings exist.
			if (this.m_Adapter.AllowCustomisationSaving && this.m_Adapter.AllowColumnCustomisation)
				columnUserSetting = this.m_UserSettings.GetColumnSetting(columnSettings.PropertyNameSetting);
			

			if (columnUserSetting != null)
			{
				ColumnSettingsFromUser(columnSettings, columnUserSetting);
			}
			else
			{
				
				ColumnSettingsFromDefault(columnSettings);
			}
		}

		private void ColumnSettingsFromUser(SequoiaEntityGridColumnOptions columnSettings, UserGridColumnSetting columnUserSetting)
		{
			// The saved width, visibility, sort and position replace whatever the options held,
			// but an explicit ReadOnlySetting on the options is kept.
			columnSettings.WidthSetting = columnUserSetting.Width;
			
			if (!columnSettings.ReadOnlySetting.HasValue)
			{
				columnSettings.ReadOnlySetting = this.m_Adapter.ReadOnly;
			}
			columnSettings.VisibleSetting = columnUserSetting.Visible;
			columnSettings.SortIndex = columnUserSetting.SortIndex;
			columnSettings.IsSortDescending = columnUserSetting.IsSortDescending;
			columnSettings.PositionSetting = columnUserSetting.Position;
		}

		private void ColumnSettingsFromDefault(SequoiaEntityGridColumnOptions columnSettings)
		{
			if (!columnSettings.ReadOnlySetting.HasValue)
			{
				columnSettings.ReadOnlySetting = this.m_Adapter.ReadOnly;
			}
            // Clearing SortIndex means a column with no saved setting is never sorted by
            // SetCommonColumnProperties.
            columnSettings.SortIndex = null;
		}

		private void CreateAndConfigureColumn(SequoiaEntityGridColumnOptions columnSettings)
		{
			// Any one of an unbound value converter, an image converter or a button flag makes the
			// column unbound; all other columns are bound through a descriptor.
			if (columnSettings.UnboundConverterSetting != null || columnSettings.UnboundImageConverterSetting != null || columnSettings.ButtonSetting)
			{
				CreateUnboundColumn(columnSettings);
			}
			else
			{
				CreateColumnBindingDescriptor(columnSettings);
			}
		}

		private void CreateColumnBindingDescriptor(SequoiaEntityGridColumnOptions columnOptions)
		{
			XtraGridBindingDescriptor bindingDescriptor;
			
			try
			{
				bindingDescriptor = CreateBindingDescriptor(columnOptions, columnOptions.ColumnTitleSetting);

				SetBoundColumnProperties(columnOptions, bindingDescriptor.Column);
			}
			catch (ArgumentException e)
			{
				// Only an ArgumentException whose message names this property is treated as a bad
				// binding: it is logged and the column is skipped. Any other ArgumentException is
				// rethrown.
				if (e.Message.Contains(columnOptions.PropertyNameSetting))
				{
					this.m_Logger.ErrorFormat(string.Format(Resources.GridViewColumnBindingError, columnOptions.PropertyNameSetting), e);
					return;
				}
				throw;
			}

			// The repository is applied after SetBoundColumnProperties, so when it yields an
			// editor it replaces any mask, spin or combo box editor set there.
			if (columnOptions.RepositoryHandlerSetting != null)
			{
				SetBoundColumnRepository(columnOptions, bindingDescriptor);
			}
		}

		private void SetBoundColumnProperties(SequoiaEntityGridColumnOptions columnOptions, GridColumn gridColumn)
		{
			// The field name created by the binding manager is normalized too, so the key used for
			// positions and user settings matches the normalized property name.
			gridColumn.FieldName = ToPeriodDelimitedPropertyName(gridColumn.FieldName);

			// These editors are set before SetCommonColumnProperties, so its blank NullText can
			// still apply to them, while the combo box set afterwards keeps its own NullText.
			if (columnOptions.MaskSetting != null || columnOptions.SpinEditSetting)
			{
				SetMaskAndSpin(columnOptions, gridColumn);

			}

			if (columnOptions.ReadOnlySetting.HasValue)
			{
				gridColumn.OptionsColumn.AllowEdit = !columnOptions.ReadOnlySetting.Value;
			}
			else
			{
				gridColumn.OptionsColumn.AllowEdit = !this.m_Adapter.ReadOnly;
			}

			if (!string.IsNullOrEmpty(columnOptions.DisplayFormat))
			{
				// Any non-empty display format is always applied as a numeric format.
				gridColumn.DisplayFormat.FormatType = FormatType.Numeric;
				gridColumn.DisplayFormat.FormatString = columnOptions.DisplayFormat;
				
			}

			SetCommonColumnProperties(columnOptions, gridColumn);

			if (columnOptions.ComboBoxColumnSettings != null)
			{ 
				SetupComboBoxRepository(columnOptions, gridColumn);
			}

		}
		
		/// <summary>
		/// Sets up the editor repository for a grid column is comboxboxColumnSetting has been configured.
		/// </summary>
		/// <param name="columnOptions">Column Settings</param>
		/// <param name="gridColumn">Grid Column</param>
		private void SetupComboBoxRepository(SequoiaEntityGridColumnOptions columnOptions, GridColumn gridColumn)
		{
			var repo = new RepositoryItemComboBox
			           	{
			           		TextEditStyle = columnOptions.ComboBoxColumnSettings.ShouldDisableDropDownValueEdit ? TextEditStyles.DisableTextEditor : TextEditStyles.Standard,
			           		AutoComplete = true
			           	};

			// A whitespace-only placeholder is ignored, leaving the editor's default null text.
			if (!string.IsNullOrWhiteSpace(columnOptions.ComboBoxColumnSettings.PlaceHolderItem))
				repo.NullText = columnOptions.ComboBoxColumnSettings.PlaceHolderItem;

			// The combo box mask is always a regular expression mask, without placeholders.
			if (!string.IsNullOrEmpty(columnOptions.ComboBoxColumnSettings.EditMask))
			{
				repo.Mask.MaskType = MaskType.RegEx;
				repo.Mask.ShowPlaceHolders = false;
				repo.Mask.EditMask = columnOptions.ComboBoxColumnSettings.EditMask;
			}

			// Have to add an event for every edit repo as I cannot access the repo for filtering
			// the submenu. Surely there is a more elegant way of doing this ?
			repo.KeyDown += (sender, e) =>
			{
				// Only the Up and Down keys open the list, and only when it is closed, so arrow
				// keys on an open popup move through the items as usual.
				if (e.KeyCode != Keys.Down && e.KeyCode != Keys.Up)
					return;

				var control = sender as ComboBoxEdit;
				if (control != null && !control.IsPopupOpen)
					control.ShowPopup();
			};

			// Items are added in the order the settings list them.
			foreach (var item in columnOptions.ComboBoxColumnSettings.ComboBoxItems)
				repo.Items.Add(item);

			if (columnOptions.ComboBoxColumnSettings.ParseEditValue != null)
			{
				repo.ParseEditValue += delegate(object sender, ConvertEditValueEventArgs e)
				{
					// The typed text goes through the configured parser, and setting Handled makes
					// the editor use that result instead of its own conversion.
					e.Value = columnOptions.ComboBoxColumnSettings.ParseEditValue(e.Value as string);
					e.Handled = true;
				};
			}

			gridColumn.ColumnEdit = repo;	
		}

		private void SetHorizontalAlignment(SequoiaEntityGridColumnOptions columnOptions, GridColumn gridColumn)
		{
			// Default means the grid's own alignment is kept.
			if (columnOptions.HorizontAlignmentSetting == HorzAlignment.Default)
				return; 

			gridColumn.AppearanceCell.TextOptions.HAlignment = columnOptions.HorizontAlignmentSetting;
		}

		private void SetCaptionAlignment(SequoiaEntityGridColumnOptions columnOptions, GridColumn gridColumn)
		{
			if (columnOptions.CaptionAlignmentSetting == HorzAlignment.Default)
				return;

			gridColumn.AppearanceHeader.TextOptions.HAlignment = columnOptions.CaptionAlignmentSetting;
		}

		private static void SetMaskAndSpin(SequoiaEntityGridColumnOptions columnOptions, GridColumn gridColumn)
		{
			// A mask alone gives a plain masked text editor; the spin flag always gives a spin
			// editor, which still takes the mask when one is set.
			if (columnOptions.MaskSetting != null && !columnOptions.SpinEditSetting)
			{
				SetEditMask(new RepositoryItemTextEdit(), columnOptions, gridColumn);
			}
			else
			{
				SetSpinControl(columnOptions, gridColumn);
			}
		}

		/// <summary>
		/// UseMaskAsDisplayFormat makes cells show values through the mask when they are not being
		/// edited.
		/// </summary>
		private static void SetEditMask(RepositoryItemTextEdit repositoryItem, SequoiaEntityGridColumnOptions columnOptions, GridColumn gridColumn)
		{
			repositoryItem.Mask.MaskType = columnOptions.MaskType;
			repositoryItem.Mask.EditMask = columnOptions.MaskSetting;
			repositoryItem.Mask.UseMaskAsDisplayFormat = true;
			gridColumn.ColumnEdit = repositoryItem;
		}

		private static void SetSpinControl(SequoiaEntityGridColumnOptions columnOptions, GridColumn gridColumn)
		{
			var repositoryItem = new RepositoryItemSpinEdit
			{
				MinValue = columnOptions.SpinEditMinValue,
				MaxValue = columnOptions.SpinEditMaxValue,
				Increment = columnOptions.SpinEditIncrement,
				IsFloatValue = columnOptions.SpinEditAllowFloatValue
			};

			if (columnOptions.MaskSetting != null)
			{
			   SetEditMask(repositoryItem, columnOptions, gridColumn);
			}

			gridColumn.ColumnEdit = repositoryItem;
		}

		private void SetBoundColumnRepository(SequoiaEntityGridColumnOptions columnOptions, XtraGridBindingDescriptor bindingDescriptor)
        {
            // where no repository setting is found, a default repo of the expected or viewed type is substituted.
            m_ColumnRepository.SetRepository(columnOptions.RepositoryHandlerSetting); 
			if (this.m_ColumnRepository.Repository != null)
				bindingDescriptor.Column.ColumnEdit = this.m_ColumnRepository.GetRepository();
		}

		private XtraGridBindingDescriptor CreateBindingDescriptor(SequoiaEntityGridColumnOptions columnOptions, string title)
		{
			// With no converter, the descriptor builds its own, and EnsureIntendedEditability then
			// adjusts that converter; a converter supplied by the caller is used as it is.
			var converter = columnOptions.DataConverter;

			// The name is already normalized by CheckColumnSettings, and a second pass changes
			// nothing because no underscores remain.
			columnOptions.PropertyNameSetting = ToPeriodDelimitedPropertyName(columnOptions.PropertyNameSetting);

			XtraGridBindingDescriptor columnBindingDescriptor;
			if (converter == null)
			{
				columnBindingDescriptor = this.m_Adapter.BindingManager.Descriptors.Add(title, columnOptions.PropertyNameSetting);
				EnsureIntendedEditability(columnBindingDescriptor, columnOptions);
			}
			else
			{
				columnBindingDescriptor = this.m_Adapter.BindingManager.Descriptors.Add(title, columnOptions.PropertyNameSetting, columnOptions.DataConverter);
			}

			return columnBindingDescriptor;
		}

		private static void EnsureIntendedEditability(BindingDescriptor bindingDescriptor, SequoiaEntityGridColumnOptions columnOptions)
		{
			var dataConverter = bindingDescriptor.DataConverter;
			if (columnOptions.ReadOnlySetting.HasValue)
			{
				// A true ReadOnlySetting forces the converter to read-only; a false one leaves the
				// converter's editability as it was.
				if (columnOptions.ReadOnlySetting.Value && dataConverter.Editability != Editability.ReadOnly)
				{
					dataConverter.Editability = Editability.ReadOnly;
				}
				return;
			}
			if (!columnOptions.ReadOnlySetting.HasValue)
			{
				if (dataConverter.Editability != Editability.ReadOnly)
				{
					dataConverter.Editability = Editability.ReadOnly;
				}
			}
		}

		private void CreateUnboundColumn(SequoiaEntityGridColumnOptions columnOptions)
		{
			// A duplicate field name is only traced; the column is still created and added.
			CheckUnboundColumnFieldName(columnOptions.PropertyNameSetting);

			var unboundColumn = new GridColumn
			                    	{
			                    		FieldName = columnOptions.PropertyNameSetting,
			                    		Caption = columnOptions.ColumnTitleSetting,
			                    		UnboundType = columnOptions.UnboundColumnType
			                    	};

			// Button columns register a command and no converter; other unbound columns register a
			// converter and are made read-only.
			if (columnOptions.ButtonSetting)
			{
				SetButtonEdit(columnOptions, unboundColumn);
			}
			else
			{
				SetUnboundColumn(columnOptions, unboundColumn);
			}
			
			SetCommonColumnProperties(columnOptions, unboundColumn);


			this.m_Adapter.BindingManager.GridView.Columns.Add(unboundColumn);
		}

		private void SetButtonEdit(SequoiaEntityGridColumnOptions columnOptions, GridColumn gridColumn)
		{
			// The column stays editable so the button inside the cell can be clicked.
			gridColumn.OptionsColumn.ReadOnly = false;
			var buttonEdit = new RepositoryItemButtonEdit
			                 	{
			                 		TextEditStyle = TextEditStyles.HideTextEditor
			                 	};
			// The editor is created with one default button, which is turned into an image button
			// whose Tag carries the property name.
			buttonEdit.Buttons[0].Kind = ButtonPredefines.Glyph;
			buttonEdit.Buttons[0].Image = columnOptions.ButtonImage;
			buttonEdit.Buttons[0].Tag = columnOptions.PropertyNameSetting;
			buttonEdit.ButtonClick += ButtonEditClick;
			// A second button column with the same property name replaces the earlier command.
			this.m_ButtonCommands[columnOptions.PropertyNameSetting] = columnOptions.ButtonCommand;
			gridColumn.ColumnEdit = buttonEdit;
		}

		private void ButtonEditClick(object sender, ButtonPressedEventArgs args)
		{
			var columnName = args.Button.Tag as string;
			if (columnName == null || !this.m_ButtonCommands.ContainsKey(columnName))
				return;

			var command = this.m_ButtonCommands[columnName];
			// A null command, or one that cannot execute, ignores the click; the editor that
			// raised the event is passed to Execute.
			if (command == null || !command.CanExecute(null))
				return;

			command.Execute(sender);
		}

		private void SetUnboundColumn(SequoiaEntityGridColumnOptions columnOptions, GridColumn gridColumn)
		{
			gridColumn.OptionsColumn.ReadOnly = true;
			gridColumn.OptionsColumn.AllowEdit = false;

			if (columnOptions.UnboundImageConverterSetting != null)
			{
				// Image columns are shown through a picture editor, and the image converter
				// supplies the cell value.
				gridColumn.ColumnEdit = new RepositoryItemPictureEdit();
				this.m_ColumnDataConverters[columnOptions.PropertyNameSetting] = columnOptions.UnboundImageConverterSetting;
			}
			else
			{
				// Assigning by key means a repeated field name replaces the earlier converter
				// instead of throwing.
				this.m_ColumnDataConverters[columnOptions.PropertyNameSetting] = columnOptions.UnboundConverterSetting;
			}
		}

		private void CheckUnboundColumnFieldName(string unboundFieldName)
		{
			if (this.m_Adapter.BindingManager.GridView.Columns.ColumnByFieldName(unboundFieldName) != null)
			{
				this.m_Logger.Trace(string.Format(Resources.GridViewColumnBindingError, unboundFieldName, Resources.GridViewColumnUnboundBindingError));
			}
		}

		private void SetCommonColumnProperties(SequoiaEntityGridColumnOptions columnOptions, GridColumn gridColumn)
		{
			// Width and visibility come from the options after GetColumnSettings has merged in any
			// saved user values.
			gridColumn.Width = columnOptions.WidthSetting;
			gridColumn.Visible = columnOptions.VisibleSetting;

			SetColumnPosition(gridColumn, columnOptions);
			
			if (!columnOptions.AllowFilterSetting)
			{
				if (gridColumn.ColumnEdit != null)
					gridColumn.ColumnEdit.NullText = " ";

				gridColumn.OptionsFilter.AllowAutoFilter = false;
			}

			if (!columnOptions.AllowSortSetting)
			{
				gridColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
				gridColumn.SortOrder = ColumnSortOrder.None;
			}

			// A null or empty title hides the header caption.
			if (String.IsNullOrEmpty(columnOptions.ColumnTitleSetting))
				gridColumn.OptionsColumn.ShowCaption = false;

			if (columnOptions.SummarySetting)
			{
				gridColumn.SummaryItem.SummaryType = columnOptions.SummaryType;
				if (!string.IsNullOrEmpty(columnOptions.SummaryDisplayFormat))
				{
					gridColumn.SummaryItem.DisplayFormat = columnOptions.SummaryDisplayFormat;
				}
			}

			if (columnOptions.SortIndex != null)
			{
				// For example, a saved SortIndex of 0 with IsSortDescending true makes this the
				// first sort column, sorted descending.
				gridColumn.SortIndex = columnOptions.SortIndex.Value;
				gridColumn.SortOrder = columnOptions.IsSortDescending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
			}

			if (columnOptions.FixedPosition != FixedPosition.None)
			{
				gridColumn.Fixed = columnOptions.FixedPosition == FixedPosition.Left ? FixedStyle.Left : FixedStyle.Right;
			}

			if (columnOptions.DisableColumnRemoval)
			{
				gridColumn.OptionsColumn.AllowMove = false;
				gridColumn.OptionsColumn.AllowShowHide = false;
			}

			gridColumn.OptionsColumn.TabStop = columnOptions.AllowTabStop;

			// The property name is passed to the adapter, which keeps a list of dynamically
			// updated columns.
			if (columnOptions.SetDynamicBinding)
				this.m_Adapter.DynamicUpdateableColumns.Add(columnOptions.PropertyNameSetting);

			SetHorizontalAlignment(columnOptions, gridColumn);
			SetCaptionAlignment(columnOptions, gridColumn);
		}

		private void SetColumnPosition(GridColumn gridColumn, SequoiaEntityGridColumnOptions columnOptions)
		{
			// Saved positions are used only for visible columns, when user settings exist and the
			// adapter allows saving and column customisation.
			if (this.m_UserSettings.HasSettings && columnOptions.VisibleSetting && this.m_Adapter.AllowCustomisationSaving && this.m_Adapter.AllowColumnCustomisation)
			{
				SetColumnPositionFromUser(columnOptions, gridColumn);
			}
			else
			{
				SetColumnPositionFromDefault(columnOptions, gridColumn);
			}
		}

		private void SetColumnPositionFromUser(SequoiaEntityGridColumnOptions columnOptions, GridColumn gridColumn)
		{
			var setting = this.m_UserSettings.GetColumnSetting(gridColumn.FieldName);
			if (setting != null)
			{
				// For example, a saved position of 3 for "Customer.Name" records
				// ColumnPosition["Customer.Name"] = 3.
				this.ColumnPosition[gridColumn.FieldName] = setting.Position;
			}
			else
			{
				SetColumnPositionFromDefault(columnOptions, gridColumn);
			}
		}

		private void SetColumnPositionFromDefault(SequoiaEntityGridColumnOptions columnOptions, GridColumn gridColumn)
		{
			// Without a position, or for a hidden column, nothing is recorded.
			if (columnOptions.PositionSetting != null && columnOptions.VisibleSetting)
			{
				this.ColumnPosition[gridColumn.FieldName] = columnOptions.PositionSetting.Value;
			}
		}

		private static string ToPeriodDelimitedPropertyName(string underScoreLimitedName)
		{
			// hack for type exclamation marks, below     
			underScoreLimitedName = underScoreLimitedName.Replace("__", string.Empty);
			// backward compatibility to be able to specify property name with underscores where you normally use period separator.
			return underScoreLimitedName.Replace("_", ".");
		}

		public void Dispose()
		{
			// After Dispose the creator can't be used again, because later calls reach these
			// nulled fields.
			if (this.m_ColumnDataConverters != null)
			{
				this.m_ColumnDataConverters.Clear();
				this.m_ColumnDataConverters = null;
			}
			if (this.m_ButtonCommands != null)
			{
				this.m_ButtonCommands.Clear();
				this.m_ButtonCommands = null;
			}

			this.m_Adapter = null;

			if (this.m_ColumnRepository != null)
			{
				this.m_ColumnRepository.Dispose();
				this.m_ColumnRepository = null;
			}

			if (this.ColumnPosition != null)
			{
				this.ColumnPosition.Clear();
				this.ColumnPosition = null;
			}
		}
	}
}
