/*
 * Turns a consolidation list row into origin-port text for display, and only formats, since
 * CanParse is false. FormatCore builds "code [name]" from the row's origin fields. It uses the
 * IATA port code when the uppercased type description equals the air-export resource text, and the
 * UN location code otherwise. Convert, used for unbound grid string columns, instead reshuffles a
 * five-character UN location code. Both paths give an empty string rather than a partial label
 * when a needed value is missing.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using CYRETIX.Sequoia.Client.Core.ConsolidationMainPage;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using DevExpress.Data;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Core.DataConverters
{
    [SuppressMessage("Microsoft.Design", "CA1063:ProvideCorrectArgumentValidationForDisposableMethodArguments")]
    public class ConsolidationListOriginPortDataConverter : DataConverter, IGridDataConverter
    {
        public override bool CanParse
        {
            get { return false; }
        }

        public override Type DataType
        {
            get { return typeof(ConsolidationListViewObject); }
        }

        public UnboundColumnType ConvertsTo
        {
            get { return UnboundColumnType.String; }
        }

        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            var consolidationListItem = pValue as ConsolidationListViewObject;
            // A null value or one of another type gives empty text instead of failing later on
            // property reads.
            if (consolidationListItem == null)
            {
                return string.Empty;
            }

            return GetOriginName(consolidationListItem);
        }

        private static object GetOriginName(ConsolidationListViewObject consolidationListItem)
        {
            // The description is uppercased before being compared with the air-export resource
            // string, so the row's own casing does not decide the match.
            if(consolidationListItem.ConsolidationTypeDescription.ToUpper() == Resources.ConsolidationTypeAirExport)
            {
                // The name and the IATA code must both be present. For example, code "ABC" with
                // name "N" gives "ABC [N]", but either one missing gives empty text rather than
                // "ABC []".
                if (string.IsNullOrEmpty(consolidationListItem.OriginUnLocationName)
                    || string.IsNullOrEmpty(consolidationListItem.OriginUnLocationIataPortCode))
                {
                    return string.Empty;
                }

                return consolidationListItem.OriginUnLocationIataPortCode + " [" + consolidationListItem.OriginUnLocationName + "]";
            }

            // Rows of every other type use the UN location code under the same both-or-nothing
            // rule.
            if (string.IsNullOrEmpty(consolidationListItem.OriginUnLocationCode)
                || string.IsNullOrEmpty(consolidationListItem.OriginUnLocationName))
            {
                return string.Empty;
            }

            return consolidationListItem.OriginUnLocationCode + " [" + consolidationListItem.OriginUnLocationName +
                   "]";
        }

        public object Convert(object rowData)
        {
            return GetShortUnLocationDescription(rowData as ConsolidationListViewObject);
        }

        /// <summary>
        /// Only codes of exactly five characters are split. Null rows, empty codes and other
        /// lengths return empty text, which also keeps the Substring calls below in range.
        /// </summary>
        private static object GetShortUnLocationDescription(ConsolidationListViewObject consolidationListItem)
        {
            if(consolidationListItem == null
               || string.IsNullOrEmpty(consolidationListItem.OriginUnLocationCode)
               || consolidationListItem.OriginUnLocationCode.Length != 5)
            {
                return string.Empty;
            }

            // The part after the first two characters comes first, then those two in brackets. For
            // example, "ABCDE" becomes "CDE [AB]".
            return string.Format("{0} [{1}]",
                consolidationListItem.OriginUnLocationCode.Substring(2),
                consolidationListItem.OriginUnLocationCode.Substring(0, 2));
        }
    }
}
