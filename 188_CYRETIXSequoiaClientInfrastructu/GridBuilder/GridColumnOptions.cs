/*
 * Holds the settings for one grid column and lets a caller set them by chaining calls, since each
 * setter method returns this same object. The public constructor keeps the grid view adapter, and
 * CreateColumn hands the finished options to that adapter and returns the adapter, so a chain can
 * go on to the next column. Some settings depend on each other: the data converter decides the
 * read-only flag, the two unbound converters exclude each other, and the converters and Button all
 * write the shared UnboundColumnType.
 */
using System;
using DevExpress.Data;
using DevExpress.XtraEditors.Mask;
using FensaFen.UI;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using ICommand = CYRETIX.Sequoia.Composite.WinForms.Events.ICommand;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder
{
    public class GridColumnOptions : IGridColumnOptions
    {
        #region Private Members

        /// <summary>
        /// Set only by the public constructor; CreateColumn passes this object to this adapter.
        /// </summary>
        private readonly IGridViewAdapter m_GridViewAdapter;
        private IDataConverter m_DataConverter;

        #endregion

        #region IGridColumnOptions Members...

        /// <summary>
        /// The private setters mean only the constructors and the fluent methods below can change
        /// these values.
        /// </summary>
        public string ColumnTitleSetting { get; private set; }

        public string PropertyNameSetting { get; set; }

        public int WidthSetting { get; set; }

        public bool VisibleSetting { get; set; }

        public int? PositionSetting { get; set; }

        public bool? ReadOnlySetting { get; set; }

        public IGetRepository RepositoryHandlerSetting { get; private set; }

        public IGridDataConverter UnboundConverterSetting { get; private set; }

        public IGridDataConverter UnboundImageConverterSetting { get; private set; }

        public UnboundColumnType UnboundColumnType { get; private set; }

        public string MaskSetting { get; private set; }

        public MaskType MaskType { get; private set; }

        public bool AllowFilterSetting { get; private set; }

        public bool AllowSortSetting { get; private set; }

        public bool SummarySetting { get; private set; }

        public SummaryItemType SummaryType { get; private set; }

        public string SummaryDisplayFormat { get; private set; }

        public bool SpinEditSetting { get; private set; }

        public bool SpinEditAllowFloatValue { get; private set; }

        public decimal SpinEditIncrement { get; private set; }

        public decimal SpinEditMinValue { get; private set; }

        public decimal SpinEditMaxValue { get; private set; }

        public bool ButtonSetting { get; private set; }

        public ICommand ButtonCommand { get; private set; }

        public System.Drawing.Image ButtonImage { get; private set; }

        /// <summary>
        /// Setting a converter also resets ReadOnlySetting, so an earlier ReadOnly call is
        /// overwritten by a later converter assignment.
        /// </summary>
        public IDataConverter DataConverter
        {
            get
            {
                return m_DataConverter;
            }
            set
            {
                m_DataConverter = value;

                // A null converter gives false, and a converter whose Editability is Read gives
                // true; any other Editability gives false, never null.
                ReadOnlySetting = ((m_DataConverter != null)
                    && (m_DataConverter.Editability == Editability.Read));
            }
        }

        public int? SortIndex { get; set; }

        public bool IsSortDescending { get; set; }

        public bool AllowTabStop { get; set; }

        public IGridLookupEditColumnSettings LookupEditColumnSettings { get; set; }

        public FixedPosition FixedPosition { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// The only constructor that sets defaults: the column is visible, filterable, sortable and
        /// a tab stop, and has no summary, spin edit, button or fixed position.
        /// </summary>
        public GridColumnOptions(IGridViewAdapter gridViewAdapter, string columnTitle,
            string propertyName, int defaultWidth)
        {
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
            AllowSortSetting= true;
            this.FixedPosition = GridBuilder.FixedPosition.None;
        }

        /// <summary>
        /// Chains to the width overload with no width, so WidthSetting stays 0.
        /// </summary>
        internal GridColumnOptions(string pPropertyName, string pTitle, bool pIsReadOnly)
            :this(pPropertyName, pTitle, pIsReadOnly, null)
        {
        }

        /// <summary>
        /// ReadOnlySetting is assigned after the chained constructor runs, so the explicit flag
        /// wins; with no converter the chained call leaves it null.
        /// </summary>
        internal GridColumnOptions(string pPropertyName, string pTitle, bool pIsReadOnly, int? pWidth) :
            this(pPropertyName, pTitle, (IDataConverter)null, pWidth)
        {
            ReadOnlySetting = pIsReadOnly;
        }

        /// <summary>
        /// Unlike the public constructor, this one keeps no adapter and sets only the name, title,
        /// converter and width; every other setting keeps its type default, for example
        /// VisibleSetting stays false.
        /// </summary>
        internal GridColumnOptions(string pPropertyName, string pTitle, IDataConverter pDataConverter, int? pWidth)
        {
            PropertyNameSetting = pPropertyName;
            ColumnTitleSetting = pTitle;
            if (pDataConverter != null)
            {
                // Goes through the property so ReadOnlySetting follows the converter's
                // Editability.
                DataConverter = pDataConverter;
            }
            if (pWidth != null)
            {
                WidthSetting = pWidth.Value;
            }
        }

        #endregion

        #region Member Functions

        public IGridColumnOptions LockColumn(FixedPosition fixedPosition)
        {
            this.FixedPosition = fixedPosition;
            return this;
        }

        public IGridColumnOptions DefaultVisible(bool defaultVisible)
        {
            VisibleSetting = defaultVisible;
            return this;
        }

        public IGridColumnOptions DefaultPosition(int defaultPostitionIndex)
        {
            PositionSetting = defaultPostitionIndex;
            return this;
        }

        public IGridColumnOptions ReadOnly(bool readOnly)
        {
            ReadOnlySetting = readOnly;
            return this;
        }

        public IGridColumnOptions Repository(IGetRepository repositoryHandler)
        {
            RepositoryHandlerSetting = repositoryHandler;
            return this;
        }

        /// <summary>
        /// The converter must not be null, because its ConvertsTo is read to pick the column type.
        /// </summary>
        public IGridColumnOptions UnboundConverter(IGridDataConverter converter)
        {
            // A column takes either a plain or an image unbound converter, not both; the second
            // one set throws.
            if (UnboundImageConverterSetting != null)
            {
                throw new InvalidOperationException("An unbound image converter has already been set.");
            }
            UnboundConverterSetting = converter;
            UnboundColumnType = converter.ConvertsTo;
            return this;
        }

        /// <summary>
        /// Same exclusion as the overload above, but the caller picks the column type, so here a
        /// null converter does not throw.
        /// </summary>
        public IGridColumnOptions UnboundConverter(IGridDataConverter converter, UnboundColumnType columnType)
        {
            if (UnboundImageConverterSetting != null)
            {
                throw new InvalidOperationException("An unbound image converter has already been set.");
                
            }
            UnboundConverterSetting = converter;
            UnboundColumnType = columnType;
            return this;
        }

        public IGridColumnOptions UnboundImageConverter(IGridDataConverter converter)
        {
            if (UnboundConverterSetting != null)
            {
                throw new InvalidOperationException("An unbound converter has already been set.");
            }
            UnboundImageConverterSetting = converter;
            // Image converters always use an Object column, whatever the converter says it
            // converts to.
            UnboundColumnType = UnboundColumnType.Object;
            return this;
        }

        /// <summary>
        /// Only None, RegEx and DateTime are mapped; any other value leaves MaskType as it was,
        /// while the mask text is still stored.
        /// </summary>
        public IGridColumnOptions Mask(CYRETIXMaskType maskType, string mask)
        {
            if (maskType == CYRETIXMaskType.None)
            {
                MaskType = MaskType.None;
            }
            else if (maskType == CYRETIXMaskType.RegEx)
            {
                MaskType = MaskType.RegEx;
            }
            else if (maskType == CYRETIXMaskType.DateTime)
            {
                MaskType = MaskType.DateTime;
            }

            // Only a RegEx mask is passed through RegexLibrary.RemoveCaratAndDollars before it is
            // stored; null or empty masks and masks of other types are stored as given.
            if ((MaskType == MaskType.RegEx) &&
                !string.IsNullOrEmpty(mask))
            {
                mask = RegexLibrary.RemoveCaratAndDollars(mask);
            }

            MaskSetting = mask;
            return this;
        }

        public IGridColumnOptions AllowFilter(bool allowFilter)
        {
            AllowFilterSetting = allowFilter;
            return this;
        }

        /// <summary>
        /// Leaves any display format set by an earlier call in place.
        /// </summary>
        public IGridColumnOptions Summary(SummaryItemType summaryType)
        {
            SummarySetting = true;
            SummaryType = summaryType;
            return this;
        }

        public IGridColumnOptions Summary(SummaryItemType summaryType, string displayFormat)
        {
            SummarySetting = true;
            SummaryType = summaryType;
            SummaryDisplayFormat = displayFormat;
            return this;
        }

        /// <summary>
        /// Defaults: whole-number steps of 1 from 0 up to Int32.MaxValue, which is 2147483647.
        /// </summary>
        public IGridColumnOptions SpinEdit()
        {
            SpinEditSetting = true;
            SpinEditIncrement = 1.00M;
            SpinEditAllowFloatValue = false;
            SpinEditMinValue = 0.00M;
            SpinEditMaxValue = Int32.MaxValue;
            return this;
        }

        /// <summary>
        /// Values are stored as given; nothing checks that minValue is below maxValue or that the
        /// increment is positive.
        /// </summary>
        public IGridColumnOptions SpinEdit(bool allowFloat, decimal increment, 
            decimal minValue, decimal maxValue)
        {
            SpinEditSetting = true;
            SpinEditIncrement = increment;
            SpinEditAllowFloatValue = allowFloat;
            SpinEditMinValue = minValue;
            SpinEditMaxValue = maxValue;
            return this;
        }

        public IGridColumnOptions Button(ICommand command, System.Drawing.Image image)
        {
            ButtonSetting = true;
            ButtonCommand = command;
            ButtonImage = image;
            // Overwrites any column type chosen by an unbound converter; the last of these calls
            // decides the type.
            UnboundColumnType = UnboundColumnType.Object;
            return this;
        }

        public IGridColumnOptions TabStop(bool tabStop)
        {
            AllowTabStop = tabStop;
            return this;
        }

        public IGridColumnOptions AllowSort(bool allowSort)
        {
            AllowSortSetting = allowSort;
            return this;
        }

        public IGridColumnOptions SetLookupEditColumnSettings(IGridLookupEditColumnSettings lookupEditColumnSettings)
        {
            LookupEditColumnSettings = lookupEditColumnSettings;
            return this;
        }

        /// <summary>
        /// Registers this column with the adapter and returns the adapter, so the fluent chain
        /// moves from column options back to the grid.
        /// </summary>
        public IGridViewAdapter CreateColumn()
        {
            m_GridViewAdapter.CreateColumn(this);
            return m_GridViewAdapter;
        }

        #endregion
    }
}
