/*
 * For each ItemResponse on the source, appends one itemResponses wrapper to detail.itemResponses.
 * The item number and any present monetary values are filled in, and then the item's tax lines,
 * amended tax lines and amendments are added through the other mappers. The code calls Add on
 * detail.itemResponses and on each new item's taxDetails, amendedTaxDetails and amendments without
 * creating them, so those collections must already be non-null. Items keep the order of the source
 * list.
 */
using System;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Api.XmlMapping.FullDeclarationResponse
{
    class MapItemDetailsToXml
    {
        internal static void MapItemsToXml(declarationGbAcceptanceResponse detail,SadAcceptanceResponse sadAcceptanceResponse)
        {
            foreach (ItemResponse itemResponse in sadAcceptanceResponse.ItemResponses)
            {
                var itemResponses = new declarationGbAcceptanceResponseItemResponses();
                var itemResponseItem = new declarationGbItemResponse();

                itemResponses.itemResponse = itemResponseItem;
                // The item number is written as a string.
                itemResponseItem.itemNumber = itemResponse.ItemNumber.ToString();
                // Only the item price is rounded, to two places with ties away from zero. For
                // example, 10.125 becomes 10.13 and -10.125 becomes -10.13, and the rounded value
                // is then converted to double.
                if (itemResponse.ItemPrice.HasValue)
                {
                    itemResponseItem.itemPrice = new monetaryType
                    {
                        value = (double)Math.Round(itemResponse.ItemPrice.Value, 2, MidpointRounding.AwayFromZero)
                    };
                }
                // This and the other monetary fields below are converted to double without
                // rounding. An absent value leaves the monetaryType null.
                if (itemResponse.LicenseValue.HasValue)
                {
                    itemResponseItem.licenseValue = new monetaryType
                    {
                        value = (double)itemResponse.LicenseValue.Value
                    };
                }
                if (itemResponse.CustomsDuty.HasValue)
                {
                    itemResponseItem.customsDuty = new monetaryType
                    {
                        value = (double) itemResponse.CustomsDuty.Value
                    };
                }

                if (itemResponse.CustomsValue.HasValue)
                {
                    itemResponseItem.customsValue = new monetaryType
                    {
                        value = (double)itemResponse.CustomsValue.Value
                    };
                }

                if (itemResponse.ValueForVat.HasValue)
                {
                    itemResponseItem.valueForVat = new monetaryType
                    {
                        value = (double) itemResponse.ValueForVat.Value
                    };
                }
                if (itemResponse.VatPayable.HasValue)
                {
                    itemResponseItem.vatPayable = new monetaryType
                    {
                        value = (double) itemResponse.VatPayable.Value
                    };
                }
                if (itemResponse.TaxRevenue.HasValue)
                {
                    itemResponseItem.taxRevenue = new monetaryType
                    {
                        value = (double) itemResponse.TaxRevenue.Value
                    };
                }
                if (itemResponse.StatisticalValue.HasValue)
                {
                    itemResponseItem.statisticalValue = new monetaryType
                    {
                        value = (double) itemResponse.StatisticalValue.Value
                    };
                }
                // The wrapper is added before its nested lists are filled. This works because the
                // list holds the same itemResponseItem object that the loops below add to.
                detail.itemResponses.Add(itemResponses);

                // Item tax lines use the item-level wrapper from MapTaxDetailsToXml. The
                // summary-level variant is not used here.
                foreach (var taxlineResponse in itemResponse.TaxlineResponses)
                {
                    itemResponseItem.taxDetails.Add(MapTaxDetailsToXml.MapItemTaxlineResponseToXml(taxlineResponse));
                }
                foreach (ItemAmendmentTaxlineResponse itemAmendmentTaxline in itemResponse.ItemAmendmentTaxlineResponses)
                {
                    itemResponseItem.amendedTaxDetails.Add(MapAmendedTaxLineToXml.MapAmendedTaxLine(itemAmendmentTaxline));
                }

                // Each amendment uses the item-level amendment shape, not the header one.
                foreach (AmendmentResponse amendmentResponse in itemResponse.AmendmentResponses)
                {
                    itemResponseItem.amendments.Add(MapAmendmentToXml.MapItemAmendments(amendmentResponse));
                }
            }
        }

    }
}
