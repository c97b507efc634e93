/*
 * Translates the item segments held in a parsed response message's Items into item responses on a
 * SadAcceptanceResponse, or into "item" XML elements. For the business-object overloads, each
 * segment adds one item response keyed by its item number, and the tax translator fills that
 * item's monetary values. The CUSRES and report overloads choose import or export handling from
 * the declaration type already on the response. The UKCRES overload also translates each item's
 * ERP segments. Both XML overloads share AddItemDetails.
 */
namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory04A.Cusres
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Linq;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Ukcres;

    internal static class CstSegmentTranslator
    {
        /// <summary>
        /// Each item number goes through Convert.ToByte, so a value above 255 throws
        /// OverflowException before any item is added for that segment.
        /// </summary>
        internal static void HandleCstSegments(SadAcceptanceResponse sadAcceptanceResponse, CusresMessage message)
        {
            foreach(var cstSegment in message.Items)
            {
                var item = sadAcceptanceResponse.AddNewItemResponse(Convert.ToByte(cstSegment.ItemNumber));

                // The declaration type is read from the response's own header, so the header and
                // its declaration must be populated before this runs.
                if (sadAcceptanceResponse.SadResponse.SadHeader.Declaration.DeclarationType.IsImport)
                {
                    TaxSegmentTranslator.HandleItemMonetaryValues(item, cstSegment);
                }
                else
                {
                    TaxSegmentTranslator.HandleExportItemMonetaryValues(item, cstSegment);
                }
            }
        }

        /// <summary>
        /// Same flow as the CUSRES overload, applied to the item segments of a report message.
        /// </summary>
        internal static void HandleCstSegments(SadAcceptanceResponse sadAcceptanceResponse, CusresReportMessage message)
        {
            foreach (var cstSegment in message.Items)
            {
                var item = sadAcceptanceResponse.AddNewItemResponse(Convert.ToByte(cstSegment.ItemNumber));

                if (sadAcceptanceResponse.SadResponse.SadHeader.Declaration.DeclarationType.IsImport)
                {
                    TaxSegmentTranslator.HandleItemMonetaryValues(item, cstSegment);
                }
                else
                {
                    TaxSegmentTranslator.HandleExportItemMonetaryValues(item, cstSegment);
                }
            }
        }

        internal static void HandleCstSegments(XElement parentElement, CusresReportMessage message)
        {
            AddItemDetails(parentElement, message.Items);
        }

        /// <summary>
        /// There is no import/export choice here. Tax values are translated only when the segment
        /// carries item tax amounts, while ERP segments are translated for every item.
        /// </summary>
        internal static void HandleCstSegments(SadAcceptanceResponse sadAcceptanceResponse, UkcresMessage message)
        {
            foreach (var cstSegment in message.Items)
            {
                var item = sadAcceptanceResponse.AddNewItemResponse(Convert.ToByte(cstSegment.ItemNumber));

                if (cstSegment.ItemTaxAmountsCollection.Count > 0)
                {
                    TaxSegmentTranslator.HandleItemMonetaryValues(item, cstSegment);
                }

                ErpSegmentTranslator.TranslateItemErpSegments(item, cstSegment);
            }
        }

        internal static void HandleCstSegments(XElement parentElement, CusresMessage message)
        {
            AddItemDetails(parentElement, message.Items);
        }

        /// <summary>
        /// Builds one &lt;item number="..."&gt; element per segment and fills it through the tax
        /// translator before appending it. Items therefore appear in the same order as the
        /// segments.
        /// </summary>
        private static void AddItemDetails(XContainer parent, IEnumerable<CusresCstSegment> itemSegments)
        {
            foreach (var segment in itemSegments)
            {
                var item = new XElement("item", new XAttribute("number", segment.ItemNumber));
                TaxSegmentTranslator.HandleItemMonetaryValues(item, segment);
                parent.Add(item);
            }
        }
    }
}
