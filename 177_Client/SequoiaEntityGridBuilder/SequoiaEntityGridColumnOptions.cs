/*
 * Collects the settings for one grid column through a fluent interface. Each setter method stores
 * values and returns the same instance, so calls can be chained. CreateColumn hands the finished
 * options to the grid view adapter and returns that adapter for the next column. Several setters
 * interact. Assigning DataConverter rewrites ReadOnlySetting, and the two kinds of unbound
 * converter exclude each other. Button and both converter kinds all write UnboundColumnType, so
 * the last call wins.
 */
using System;
using System.Drawing;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder {
	public class SequoiaEntityGridColumnOptions : ISequoiaEntityGridColumnOptions {
		private readonly ISequoiaEntityGridViewAdapter m_GridViewAdapter;
		private IDataConverter m_DataConverter;

		public string ColumnTitleSetting { get; private set; }
		public string PropertyNameSetting { get; set; }
		public int WidthSetting { get; set; }
		public bool VisibleSetting { get; set; }
		public int? PositionSetting { get; set; }
		public bool? ReadOnlySetting { get; set; }
		public ISequoiaEntityGetRepository RepositoryHandlerSetting { get; private set; }
		public IGridDataConverter UnboundConverterSetting { get; private set; }

		public IGridDataConverter UnboundImageConverterSetting { get; private set; }
		public UnboundColumnType UnboundColumnType { get; private set; }

		public string MaskSetting { get; private set; }
		public MaskType MaskType { get; private set; }

		public bool AllowFilterSetting { get; private set; }
		public bool AllowSortSetting { get; private set; }
		public bool SummarySetting { get; private set; }
		public DevExpress.Data.SummaryItemType SummaryType { get; private set; }
		public string SummaryDisplayFormat { get; private set; }
		public bool SpinEditSetting { get; private set; }
		public bool SpinEditAllowFloatValue { get; private set; }
		public decimal SpinEditIncrement { get; private set; }
		public decimal SpinEditMinValue { get; private set; }
		public decimal SpinEditMaxValue { get; private set; }

		public bool ButtonSetting { get; private set; }
		public ICommand ButtonCommand { get; private set; }
		public Image ButtonImage { get; private set; }
		public ComboBoxColumnSettings ComboBoxColumnSettings { get; private set; }
		public string DisplayFormat { get; private set; }

		#region ISequoiaEntityGridColumnOptions Members

		/// <summary>
		/// Setting a converter overwrites ReadOnlySetting. It becomes true only for
		/// Editability.Never and false otherwise, including for null. Call ReadOnly afterwards to
		/// override it.
		/// </summary>
		public IDataConverter DataConverter {
			get { return m_DataConverter; }
			set {
				m_DataConverter = value;
				ReadOnlySetting = m_DataConverter != null && m_DataConverter.Editability == Editability.Never;
			}
		}

		public int? SortIndex { get; set; }
		public bool IsSortDescending { get; set; }
		public bool AllowTabStop { get; set; }
		public IGridLookupEditColumnSettings LookupEditColumnSettings { get; set; }
		public FixedPosition FixedPosition { get; set; }
		public bool SetDynamicBinding { get; set; }
		public bool DisableColumnRemoval { get; set; }
		public HorzAlignment HorizontAlignmentSetting { get; set; }
		public HorzAlignment CaptionAlignmentSetting { get; set; }
		#endregion

		/// <summary>
		/// This constructor stores the adapter used by CreateColumn. It sets these defaults:
		/// visible, filterable, sortable, tab stop on, no summary, no spin edit, no button and not
		/// fixed.
		/// </summary>
		public SequoiaEntityGridColumnOptions(ISequoiaEntityGridViewAdapter gridViewAdapter, string columnTitle, string propertyName, int defaultWidth) {
			m_GridViewAdapter = gridViewAdapter;
			ColumnTitleSetting = columnTitle;
			PropertyNameSetting = propertyName;
			WidthSetting = defaultWidth;
			VisibleSetting = true;
			AllowFilterSetting = true;
			SummarySetting = false;
			SpinEditSetting = false;
			ButtonSetting = false;
			AllowTabStop = true;
			AllowSortSetting = true;
			FixedPosition = FixedPosition.None;
		}

		/// <summary>
		/// The internal constructors store no grid view adapter. Fields they do not set keep their
		/// type defaults; for example, VisibleSetting and AllowFilterSetting stay false.
		/// </summary>
		internal SequoiaEntityGridColumnOptions(string pPropertyName, string pTitle, bool pIsReadOnly)
			: this(pPropertyName, pTitle, pIsReadOnly, null) {
		}

		internal SequoiaEntityGridColumnOptions(string pPropertyName, string pTitle, bool pIsReadOnly, int? pWidth)
			: this(pPropertyName, pTitle, null, pWidth) {
			// This runs after the chained constructor, which passes no converter, so
			// ReadOnlySetting comes only from this flag.
			ReadOnlySetting = pIsReadOnly;
		}

		internal SequoiaEntityGridColumnOptions(string pPropertyName, string pTitle, IDataConverter pDataConverter, int? pWidth) {
			PropertyNameSetting = pPropertyName;
			ColumnTitleSetting = pTitle;

			// A null converter skips the setter, leaving ReadOnlySetting null rather than false.
			if (pDataConverter != null) {
				DataConverter = pDataConverter;
			}

			// Without a width, WidthSetting stays 0.
			if (pWidth.HasValue) {
				WidthSetting = pWidth.Value;
			}
		}

		public ISequoiaEntityGridColumnOptions LockColumn(FixedPosition fixedPosition) {
			FixedPosition = fixedPosition;
			return this;
		}

		public ISequoiaEntityGridColumnOptions PreventColumnRemoval(bool fixColumn) {
			DisableColumnRemoval = fixColumn;
			return this;
		}

		public ISequoiaEntityGridColumnOptions DefaultVisible(bool defaultVisible) {
			VisibleSetting = defaultVisible;
			return this;
		}

		public ISequoiaEntityGridColumnOptions DefaultPosition(int defaultPostitionIndex) {
			PositionSetting = defaultPostitionIndex;
			return this;
		}

		public ISequoiaEntityGridColumnOptions ReadOnly(bool readOnly) {
			ReadOnlySetting = readOnly;
			return this;
		}

		public ISequoiaEntityGridColumnOptions SetHorizontalAlignment(HorzAlignment alignment) {
			HorizontAlignmentSetting = alignment;
			return this;
		}

		public ISequoiaEntityGridColumnOptions SetCaptionAlignment(HorzAlignment alignment) {
			CaptionAlignmentSetting = alignment;
			return this;
		}

		public ISequoiaEntityGridColumnOptions Repository(ISequoiaEntityGetRepository repositoryHandler) {
			RepositoryHandlerSetting = repositoryHandler;
			return this;
		}

		public ISequoiaEntityGridColumnOptions UnboundConverter(IGridDataConverter converter) {
			// A column takes either a value converter or an image converter, not both. Setting one
			// after the other throws InvalidOperationException.
			if (UnboundImageConverterSetting != null) {
				throw new InvalidOperationException("An unbound image converter has already been set.");
			}

			UnboundConverterSetting = converter;
			// The column type comes from the converter itself, so a null converter throws when
			// ConvertsTo is read.
			UnboundColumnType = converter.ConvertsTo;
			return this;
		}

		public ISequoiaEntityGridColumnOptions UnboundConverter(IGridDataConverter converter, UnboundColumnType columnType) {
			if (UnboundImageConverterSetting != null) {
				throw new InvalidOperationException("An unbound image converter has already been set.");
			}

			UnboundConverterSetting = converter;
			UnboundColumnType = columnType;
			return this;
		}

		public ISequoiaEntityGridColumnOptions UnboundImageConverter(IGridDataConverter converter) {
			if (UnboundConverterSetting != null) {
				throw new InvalidOperationException("An unbound converter has already been set.");
			}

			UnboundImageConverterSetting = converter;
			// Images are carried as objects, so the unbound type is fixed to Object.
			UnboundColumnType = UnboundColumnType.Object;
			return this;
		}

		public ISequoiaEntityGridColumnOptions Mask(CYRETIXMaskType maskType, string mask) {
			// default(CYRETIXMaskType) maps to Numeric. Values other than RegEx and DateTime leave
			// MaskType as it was.
			if (maskType == default(CYRETIXMaskType)) {
				MaskType = MaskType.Numeric;
			} else if (maskType == CYRETIXMaskType.RegEx) {
				MaskType = MaskType.RegEx;
			} else if (maskType == CYRETIXMaskType.DateTime) {
				MaskType = MaskType.DateTime;
			}

			// This checks the MaskType just chosen above. Only a non-empty RegEx mask is passed
			// through RegexLibrary.RemoveCaratAndDollars before being stored.
			if (MaskType == MaskType.RegEx && !string.IsNullOrEmpty(mask)) {
				mask = RegexLibrary.RemoveCaratAndDollars(mask);
			}

			MaskSetting = mask;
			return this;
		}

		public ISequoiaEntityGridColumnOptions AllowFilter(bool allowFilter) {
			AllowFilterSetting = allowFilter;
			return this;
		}

		public ISequoiaEntityGridColumnOptions Summary(DevExpress.Data.SummaryItemType summaryType) {
			// Both Summary overloads turn summaries on. This one leaves SummaryDisplayFormat at
			// whatever it held before.
			SummarySetting = true;
			SummaryType = summaryType;
			return this;
		}

		public ISequoiaEntityGridColumnOptions NumericDisplayFormat(string numericDisplayFormat) {
			DisplayFormat = numericDisplayFormat;
			return this;
		}

		public ISequoiaEntityGridColumnOptions Summary(DevExpress.Data.SummaryItemType summaryType, string displayFormat) {
			SummarySetting = true;
			SummaryType = summaryType;
			SummaryDisplayFormat = displayFormat;
			return this;
		}

		public ISequoiaEntityGridColumnOptions SpinEdit() {
			SpinEditSetting = true;
			// The defaults are integer steps of 1, from 0 up to int.MaxValue (2147483647).
			SpinEditIncrement = 1M;
			SpinEditAllowFloatValue = false;
			SpinEditMinValue = 0M;
			SpinEditMaxValue = int.MaxValue;
			return this;
		}

		public ISequoiaEntityGridColumnOptions SpinEdit(bool allowFloat, decimal increment, decimal minValue, decimal maxValue) {
			SpinEditSetting = true;
			SpinEditIncrement = increment;
			SpinEditAllowFloatValue = allowFloat;
			SpinEditMinValue = minValue;
			SpinEditMaxValue = maxValue;
			return this;
		}

		public ISequoiaEntityGridColumnOptions Button(ICommand command, Image image) {
			ButtonSetting = true;
			ButtonCommand = command;
			ButtonImage = image;
			// Button columns are unbound with the Object type, which overwrites any type set by an
			// earlier UnboundConverter call.
			UnboundColumnType = UnboundColumnType.Object;
			return this;
		}

		public ISequoiaEntityGridColumnOptions ComboBox(ComboBoxColumnSettings comboBoxColumnSettings) {
			ComboBoxColumnSettings = comboBoxColumnSettings;
			return this;
		}

		public ISequoiaEntityGridColumnOptions TabStop(bool tabStop) {
			AllowTabStop = tabStop;
			return this;
		}

		public ISequoiaEntityGridColumnOptions AllowSort(bool allowSort) {
			AllowSortSetting = allowSort;
			return this;
		}

		public ISequoiaEntityGridColumnOptions SetLookupEditColumnSettings(IGridLookupEditColumnSettings lookupEditColumnSettings) {
			LookupEditColumnSettings = lookupEditColumnSettings;
			return this;
		}

		public ISequoiaEntityGridColumnOptions SetDynamicRefreshForEditorControl(bool enableDynamicRefresh) {
			SetDynamicBinding = enableDynamicRefresh;
			return this;
		}

		/// <summary>
		/// Registers the column with the adapter given to the public constructor, then returns that
		/// adapter so the next column can be defined.
		/// </summary>
		public ISequoiaEntityGridViewAdapter CreateColumn() {
			m_GridViewAdapter.CreateColumn(this);
			return m_GridViewAdapter;
		}
	}
}
