/*
 * Format-only converter that shows an IDeclarationListItem's deferment prefix followed directly by
 * its deferment number. A string is passed through unchanged. Null and other types show as an
 * empty string.
 */
using System;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
    public class DefermentNumberDataConverter : DataConverter
    {
        public override bool CanParse
        {
            get
            {
                return false;
            }
        }

        public override Type DataType
        {
            get
            {
                return typeof(IDeclarationListItem);
            }
        }

        /// <summary>
        /// Any non-string value that is not an IDeclarationListItem becomes null through the as
        /// cast, and GetSummaryContent turns that null into an empty string.
        /// </summary>
        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if (pValue is string)
            {
                return pValue;
            }

            var declarationListItem = pValue as IDeclarationListItem;
            return GetSummaryContent(declarationListItem);
        }

        private static string GetSummaryContent(IDeclarationListItem declarationListItem)
        {
            if (declarationListItem == null)
            {
                return string.Empty;
            }

            // The two parts are joined with no separator, so prefix "A" and number "1234567"
            // become "A1234567".
            return declarationListItem.DefermentPrefix + declarationListItem.DefermentNumber;
        }
    }
}
