/*
 * Formats declaration list items for grid and display cells: one-line consignee or consignor
 * addresses, multi-line party summaries, and a badge wrapper that exposes its role as display
 * text. The address converters share a base that casts each row and calls a per-party override.
 * That override joins the non-empty street, city, post code and country parts with ", " using the
 * base's helper. The summary converters share a base that passes strings through and gives empty
 * text for other non-item values. For list items, it asks the override for short code, name and
 * identifier lines.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;

namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
    public class IsdBadgeDataConverter
    {
        #region Instance Properties

        #region Members

        /// <summary>
        /// The badge passed to the constructor, kept as given.
        /// </summary>
        public Badge WrappedBadge { get; private set; }

        #endregion

        #region Providers

        public string DisplayValue { get; private set; }

        #endregion

        #endregion
        
        #region Constructors

        /// <summary>
        /// The badge must not be null, since its Role is read here; a null Role formats to an empty
        /// DisplayValue.
        /// </summary>
        public IsdBadgeDataConverter(Badge badge)
        {
            WrappedBadge = badge;

            DisplayValue = string.Format("{0}", WrappedBadge.Role);
        }

        #endregion 
    }

    public class ConsigneeAddressDataConverter : DeclarationPartyAddressDataConverterBase
    {
        #region Implementation of DeclarationPartyAddressDataConverterBase

        /// <summary>
        /// Returns empty text for a non-item row, because the base passes null when its cast fails.
        /// </summary>
        protected override string GetAddressFromListViewObject(IDeclarationListItem declarationListItem)
        {
            if (declarationListItem == null)
                return string.Empty;
            
            var addressBuilder = new System.Text.StringBuilder();

            BuildAddressString(addressBuilder, declarationListItem.ConsigneeStreet);
            BuildAddressString(addressBuilder, declarationListItem.ConsigneeCity);
            BuildAddressString(addressBuilder, declarationListItem.ConsigneePostCode);
            BuildAddressString(addressBuilder, declarationListItem.ConsigneeCountryName);

            // Each non-empty part ends with ", ", so the last two characters are always that
            // separator and are cut off. Street "1 High St" and country "UK" alone give "1 High
            // St, UK". With no parts set the builder is empty, and the guard returns empty text
            // before the Substring.
            var result = addressBuilder.ToString();
            if (result.Length <= 0)
                return string.Empty;

            return result.Substring(0, result.Length - 2);
        }

        #endregion
    }

    public abstract class DeclarationPartyAddressDataConverterBase : CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.IGridDataConverter
    {
        #region Abstract Methods

        protected abstract string GetAddressFromListViewObject (IDeclarationListItem declarationListItem);

        #endregion

        #region Properties

        public DevExpress.Data.UnboundColumnType ConvertsTo
        {
            get { return DevExpress.Data.UnboundColumnType.String; }
        }

        #endregion

        #region Implementation of GridDataConverter

        /// <summary>
        /// A row that is not a list item reaches the override as null.
        /// </summary>
        public object Convert(object rowData)
        {
            return GetAddressFromListViewObject(rowData as IDeclarationListItem);
        }

        #endregion

        /// <summary>
        /// Appends the part followed by ", " when it has text and adds nothing otherwise. This lets
        /// callers strip exactly two trailing characters.
        /// </summary>
        protected void BuildAddressString(System.Text.StringBuilder builder, string addressComponent)
        {
            if (string.IsNullOrEmpty(addressComponent))
            {
                builder.Append(string.Empty);
            }
            else
            {
                builder.Append(addressComponent);
                builder.Append(", ");
            }
        }
    }

    public class ConsigneeSummaryDataConverter : DeclarationPartySummaryDataConverterbase
    {
        #region Implementation of DeclarationPartySummaryDataConverterbase

        /// <summary>
        /// The base guarantees a non-null item here. Short code and name each get their own line
        /// only when set, and the identifier always comes last with no trailing newline. Short code
        /// "ABC", no name and identifier "GB1" give "ABC", a newline, then "GB1".
        /// </summary>
        protected override string GetPartySummaryContent(IDeclarationListItem declarationListItem)
        {
            var summaryBuilder = new System.Text.StringBuilder();

            if(!string.IsNullOrEmpty(declarationListItem.ConsigneeShortCode))
                summaryBuilder.Append(declarationListItem.ConsigneeShortCode + System.Environment.NewLine);

            if(!string.IsNullOrEmpty(declarationListItem.ConsigneeName))
                summaryBuilder.Append(declarationListItem.ConsigneeName + System.Environment.NewLine);

            summaryBuilder.Append(declarationListItem.ConsigneeTid);
            
            return summaryBuilder.ToString();
        }

        #endregion
    }

    public abstract class DeclarationPartySummaryDataConverterbase : FensaFen.UI.DataConverter
    {
        #region Abstract Methods

        protected abstract string GetPartySummaryContent(IDeclarationListItem declarationViewObject);

        #endregion

        #region Overrides of DataConverter

        /// <summary>
        /// Formatting only; values are never parsed back.
        /// </summary>
        public override bool CanParse
        {
            get { return false; }
        }

        public override System.Type DataType
        {
            get { return typeof(IDeclarationListItem); }
        }

        /// <summary>
        /// String values pass straight through, so an already formatted value shows unchanged. Any
        /// other value that is not a list item, null included, gives empty text.
        /// </summary>
        protected override object FormatCore(System.Type pDesiredType, object pValue)
        {
            if (pValue is string)
                return pValue;

            var declarationViewObject = pValue as IDeclarationListItem;

            if (declarationViewObject == null)
                return string.Empty;

            return GetPartySummaryContent(declarationViewObject);
        }

        #endregion
    }

    public class ConsignorAddressDataConverter : DeclarationPartyAddressDataConverterBase
    {
        #region Overrides of DeclarationPartyAddressDataConverterBase

        /// <summary>
        /// Same join and trailing-separator cut as the consignee converter, applied to the
        /// consignor fields.
        /// </summary>
        protected override string GetAddressFromListViewObject(IDeclarationListItem declarationListItem)
        {
            if (declarationListItem == null)
                return string.Empty;

            var addressBuilder = new System.Text.StringBuilder();

            BuildAddressString(addressBuilder, declarationListItem.ConsignorStreet);
            BuildAddressString(addressBuilder, declarationListItem.ConsignorCity);
            BuildAddressString(addressBuilder, declarationListItem.ConsignorPostCode);
            BuildAddressString(addressBuilder, declarationListItem.ConsignorCountryName);

            var result = addressBuilder.ToString();
            if (result.Length <= 0)
                return string.Empty;

            return result.Substring(0, result.Length - 2);
        }

        #endregion
    }

    public class ConsignorSummaryDataConverter : DeclarationPartySummaryDataConverterbase
    {
        #region Implementation of DeclarationPartySummaryDataConverterbase

        /// <summary>
        /// Mirrors the consignee summary with consignor fields: an optional short code line, an
        /// optional name line, then the identifier.
        /// </summary>
        protected override string GetPartySummaryContent(IDeclarationListItem declarationListItem)
        {
            var summaryBuilder = new System.Text.StringBuilder();

            if (!string.IsNullOrEmpty(declarationListItem.ConsignorShortCode))
                summaryBuilder.Append(declarationListItem.ConsignorShortCode + System.Environment.NewLine);

            if (!string.IsNullOrEmpty(declarationListItem.ConsignorName))
                summaryBuilder.Append(declarationListItem.ConsignorName + System.Environment.NewLine);

            summaryBuilder.Append(declarationListItem.ConsignorTid);

            return summaryBuilder.ToString();
        }

        #endregion
    }
}
