/*
 * Builds a query that selects one Declaration by its identifier and attaches a list of relation
 * paths (spans), where a short declaration-type code chooses which paths are attached.
 * GetDeclarationQuery upper-cases the code and asks GetQuerySpans for the matching list. Each
 * per-type builder first fills a new list through GetBaseSpans with the spans that every type
 * shares, then appends its own. The four Make*Span helpers turn short relation arrays into full
 * paths rooted at Declaration: header, item and response paths get fixed leading steps through the
 * header. No state is kept between calls, because every call builds new lists and arrays.
 */
using System;
using System.Collections.Generic;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    /// <summary>
    /// There are no fields, so one instance can serve any number of calls in any order. The only
    /// output that leaves the class is the RdbQuery returned by GetDeclarationQuery.
    /// </summary>
    public class DeclarationQueries
    {
        /// <summary>
        /// Returns a query for the Declaration whose DeclarationID equals declarationId, with every
        /// span for the given type attached. declarationType must not be null. An unmatched code
        /// raises InvalidOperationException from GetQuerySpans before any query object is made.
        /// </summary>
        public RdbQuery GetDeclarationQuery(string declarationType, Guid declarationId)
        {
            // Upper-casing makes the match case-insensitive, so "ifd", "Ifd" and "IFD" all select
            // the IFD list. A null type fails here on ToUpper, before the switch is reached.
            var spans = GetQuerySpans(declarationType.ToUpper());

            // The filter tests the DeclarationID column for equality with the given Guid. The
            // spans added below do not change which Declaration is selected.
            var query = new RdbQuery(typeof (Declaration), DeclarationDataRow.DeclarationIDEntityColumn.ColumnName,
                                     EntityQueryOp.EQ, declarationId);

            // Spans are added in the order the builder produced them: declaration spans, default
            // header spans, response spans, default item spans, and last the type-specific spans.
            foreach (var span in spans)
            {
                query.AddSpan(span);
            }

            return query;
        }

        /// <summary>
        /// Maps an upper-cased type code to its span list. Thirteen codes are recognised. Any other
        /// value, including an empty string or a code in the wrong case, leaves spans null and ends
        /// in the exception below.
        /// </summary>
        private IEnumerable<EntitySpan> GetQuerySpans(string declarationType)
        {
            // Null doubles as the "no case matched" marker. Every builder returns a non-empty list
            // because each starts with the 63 base spans, so null after the switch can only mean
            // an unknown code.
            IEnumerable<EntitySpan> spans = null;

            switch (declarationType)
            {
                case "IFD": spans = GetIfdDeclarationSpans();
                    break;
                case "IFW": spans = GetIfwDeclarationSpans();
                    break;
                case "ISD": spans = GetIsdDeclarationSpans();
                    break;
                // The code "EID" is served by GetEidrDeclarationSpans. The code and the method
                // name differ, so look cases up by code, not by method name, when adding or
                // changing one.
                case "EID": spans = GetEidrDeclarationSpans();
                    break;
                case "ISW": spans = GetIswDeclarationSpans();
                    break;
                // ICR and FSD have separate builders that each add the same single
                // valuation-method span, so the two codes yield equal lists (64 spans) while
                // remaining independent of each other.
                case "ICR": spans = GetIcrDeclarationSpans();
                    break;
                case "SFD": spans = GetSfdDeclarationSpans();
                    break;
                case "EFD": spans = GetEfdDeclarationSpans();
                    break;
                case "ELP": spans = GetElpDeclarationSpans();
                    break;
                case "ESD": spans = GetEsdDeclarationSpans();
                    break;
                case "ESP": spans = GetEspDeclarationSpans();
                    break;
                case "ECR": spans = GetEcrDeclarationSpans();
                    break;
                case "FSD": spans = GetFsdDeclarationSpans();
                    break;
            }

            // Reached for any code not listed above. The message does not include the code that
            // failed to match.
            if (spans == null)
            {
                throw new InvalidOperationException("Unknown declaration type");
            }

            return spans;
        }

        /// <summary>
        /// Builds the span list for "SFD": the 63 base spans plus 8 more, 71 in total. It adds
        /// invoice currency on the header, origin country and valuation method on each item, and
        /// the five-path tax-line group.
        /// </summary>
        private IEnumerable<EntitySpan> GetSfdDeclarationSpans()
        {
            var entitySpans = new List<EntitySpan>();

            // This call must come first so that the shared spans lead the list. The builders only
            // append after it and never remove anything.
            GetBaseSpans(entitySpans);

            // MakeHeaderSpan turns this one-element array into the two-step path
            // [Declaration_SadHeader, InvoiceCurrency_SadHeader].
            entitySpans.Add(MakeHeaderSpan(new[]{EntityRelations.InvoiceCurrency_SadHeader}));
            entitySpans.Add(MakeItemSpan(new[]{EntityRelations.OriginCountry_Item}));
            entitySpans.Add(MakeItemSpan(new[]{EntityRelations.ValuationMethod_Item}));
            // This starts the tax-line group that recurs in eight builders: the bare Item_Taxline
            // path, then four paths that each extend it to one lookup. Each extension repeats
            // Item_Taxline because a span is a full path from Declaration, not a step relative to
            // the previous span.
            entitySpans.Add(MakeItemSpan(new[]{EntityRelations.Item_Taxline}));
            // MakeItemSpan gives this one the four-step path Declaration_SadHeader,
            // SadHeader_Item, Item_Taxline, TaxOverrideCode_Taxline.
            entitySpans.Add(MakeItemSpan(new[]{EntityRelations.Item_Taxline, EntityRelations.TaxOverrideCode_Taxline}));
            entitySpans.Add(MakeItemSpan(new[]{EntityRelations.Item_Taxline, EntityRelations.TaxPaymentMethod_Taxline}));
            entitySpans.Add(MakeItemSpan(new[]{EntityRelations.Item_Taxline, EntityRelations.TaxRate_Taxline}));
            entitySpans.Add(MakeItemSpan(new[]{EntityRelations.Item_Taxline, EntityRelations.TaxType_Taxline}));

            return entitySpans;
        }

        /// <summary>
        /// Builds the span list for "EFD": 63 base spans plus 19, 82 in total. It adds payment
        /// method, destination, goods location, both transport modes, invoice currency, shed,
        /// seals, customs office and itinerary on the header. On items it adds destination,
        /// dispatch and origin countries and the tax-line group.
        /// </summary>
        private IEnumerable<EntitySpan> GetEfdDeclarationSpans()
        {
            var entitySpans = new List<EntitySpan>();

            GetBaseSpans(entitySpans);

            entitySpans.Add(MakeHeaderSpan(new[]{EntityRelations.MethodOfPayment_SadHeader}));
            entitySpans.Add(MakeHeaderSpan(new[]{EntityRelations.DestinationCountry_SadHeader}));
            entitySpans.Add(MakeHeaderSpan(new[]{EntityRelations.SadHeader_GoodsLocation}));
            entitySpans.Add(MakeHeaderSpan(new[]{EntityRelations.InlandTransportMode_SadHeader}));
            entitySpans.Add(MakeHeaderSpan(new[]{EntityRelations.BorderTransportMode_SadHeader}));
            entitySpans.Add(MakeHeaderSpan(new[]{EntityRelations.InvoiceCurrency_SadHeader}));
            entitySpans.Add(MakeHeaderSpan(new[]{EntityRelations.Shed_SadHeader}));
            entitySpans.Add(MakeHeaderSpan(new[]{EntityRelations.SadHeader_Seal}));
            entitySpans.Add(MakeHeaderSpan(new[]{EntityRelations.EuCustomsOffice_SadHeader}));
            // The itinerary is added on its own and then again with Country_Itinerary appended.
            // The second entry becomes [Declaration_SadHeader, SadHeader_Itinerary,
            // Country_Itinerary].
            entitySpans.Add(MakeHeaderSpan(new[]{EntityRelations.SadHeader_Itinerary}));
            entitySpans.Add(MakeHeaderSpan(new[]{EntityRelations.SadHeader_Itinerary, EntityRelations.Country_Itinerary}));
            // From here on the spans hang off the items rather than the header, so each path gains
            // SadHeader_Item as its second step.
            entitySpans.Add(MakeItemSpan(new[]{EntityRelations.DestinationCountry_Item}));
            entitySpans.Add(MakeItemSpan(new[]{EntityRelations.DispatchCountry_Item}));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.OriginCountry_Item }));
            entitySpans.Add(MakeItemSpan(new[]{EntityRelations.Item_Taxline}));
            entitySpans.Add(MakeItemSpan(new[]{EntityRelations.Item_Taxline, EntityRelations.TaxOverrideCode_Taxline}));
            entitySpans.Add(MakeItemSpan(new[]{EntityRelations.Item_Taxline, EntityRelations.TaxPaymentMethod_Taxline}));
            entitySpans.Add(MakeItemSpan(new[]{EntityRelations.Item_Taxline, EntityRelations.TaxRate_Taxline}));
            entitySpans.Add(MakeItemSpan(new[]{EntityRelations.Item_Taxline, EntityRelations.TaxType_Taxline}));

            return entitySpans;
        }

        /// <summary>
        /// Builds the span list for "ELP": 63 base spans plus 8, 71 in total. This is the ECR list
        /// with payment method and seals added on the header. Unlike EFD and ESD, it adds no
        /// tax-line spans.
        /// </summary>
        private IEnumerable<EntitySpan> GetElpDeclarationSpans()
        {
            var entitySpans = new List<EntitySpan>();

            GetBaseSpans(entitySpans);

            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.MethodOfPayment_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.DestinationCountry_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_Seal }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.EuCustomsOffice_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_Itinerary }));
            // Itinerary country again needs its own two-step child array; listing only
            // Country_Itinerary would produce a path that skips SadHeader_Itinerary.
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_Itinerary, EntityRelations.Country_Itinerary }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.DestinationCountry_Item }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.DispatchCountry_Item }));

            return entitySpans;
        }

        /// <summary>
        /// Builds the span list for "ESD": 63 base spans plus 13, 76 in total. It matches ELP
        /// except that it has invoice currency in place of payment method and adds the tax-line
        /// group on items.
        /// </summary>
        private IEnumerable<EntitySpan> GetEsdDeclarationSpans()
        {
            var entitySpans = new List<EntitySpan>();

            GetBaseSpans(entitySpans);

            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.DestinationCountry_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.InvoiceCurrency_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_Seal }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.EuCustomsOffice_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_Itinerary }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_Itinerary, EntityRelations.Country_Itinerary }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.DestinationCountry_Item }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.DispatchCountry_Item }));
            // This is the same five-path tax-line group as in SFD and EFD, in the same order.
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_Taxline }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_Taxline, EntityRelations.TaxOverrideCode_Taxline }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_Taxline, EntityRelations.TaxPaymentMethod_Taxline }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_Taxline, EntityRelations.TaxRate_Taxline }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_Taxline, EntityRelations.TaxType_Taxline }));

            return entitySpans;
        }

        /// <summary>
        /// Builds the span list for "FSD": 63 base spans plus one, 64 in total. Apart from the
        /// shared spans, only the item valuation method is added.
        /// </summary>
        private IEnumerable<EntitySpan> GetFsdDeclarationSpans()
        {
            var entitySpans = new List<EntitySpan>();

            GetBaseSpans(entitySpans);

            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.ValuationMethod_Item }));

            return entitySpans;
        }

        /// <summary>
        /// Builds the span list for "ECR": 63 base spans plus 6, 69 in total. It adds destination,
        /// customs office and itinerary on the header, and destination and dispatch countries on
        /// items. It adds no tax lines and no currencies beyond the base declaration currency.
        /// </summary>
        private IEnumerable<EntitySpan> GetEcrDeclarationSpans()
        {
            var entitySpans = new List<EntitySpan>();

            GetBaseSpans(entitySpans);

            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.DestinationCountry_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.EuCustomsOffice_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_Itinerary }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_Itinerary, EntityRelations.Country_Itinerary }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.DestinationCountry_Item }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.DispatchCountry_Item }));

            return entitySpans;
        }

        /// <summary>
        /// Builds the span list for "ICR": 64 spans, with the same content and order as FSD. The
        /// two methods are independent, so changing one leaves the other code's list as it is.
        /// </summary>
        private IEnumerable<EntitySpan> GetIcrDeclarationSpans()
        {
            var entitySpans = new List<EntitySpan>();

            GetBaseSpans(entitySpans);

            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.ValuationMethod_Item }));

            return entitySpans;
        }

        /// <summary>
        /// Builds the span list for "ESP": 63 base spans plus 7, 70 in total. It differs from ECR
        /// by adding payment method and goods location and by leaving out the customs office.
        /// </summary>
        private IEnumerable<EntitySpan> GetEspDeclarationSpans()
        {
            var entitySpans = new List<EntitySpan>();

            GetBaseSpans(entitySpans);

            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.MethodOfPayment_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.DestinationCountry_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_GoodsLocation }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_Itinerary }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_Itinerary, EntityRelations.Country_Itinerary }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.DestinationCountry_Item }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.DispatchCountry_Item }));

            return entitySpans;
        }

        /// <summary>
        /// Builds the span list for "IFD": 63 base spans plus 23, 86 in total. ISD and EID add the
        /// same 23 spans in the same order: goods location, both transport modes, invoice currency,
        /// FirstDanPrefix, SecondDanPrefix and shed; the value build-up with six lookups; four item
        /// lookups; and the tax-line group.
        /// </summary>
        private IEnumerable<EntitySpan> GetIfdDeclarationSpans()
        {
            var entitySpans = new List<EntitySpan>();

            GetBaseSpans(entitySpans);

            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_GoodsLocation }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.InlandTransportMode_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.BorderTransportMode_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.InvoiceCurrency_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.FirstDanPrefix_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SecondDanPrefix_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.Shed_SadHeader }));
            // This starts the value build-up group: the bare SadHeader_ValueBuildup path, then six
            // paths that each reach one lookup through it. Each path repeats
            // SadHeader_ValueBuildup after the Declaration_SadHeader prefix.
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_ValueBuildup }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_ValueBuildup, EntityRelations.UnLocation_ValueBuildup }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_ValueBuildup, EntityRelations.DiscountCurrency_ValueBuildup }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_ValueBuildup, EntityRelations.FreightChargeCurrency_ValueBuildup }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_ValueBuildup, EntityRelations.InsuranceCurrency_ValueBuildup }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_ValueBuildup, EntityRelations.OtherChargesDeductionsCurrency_ValueBuildup }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_ValueBuildup, EntityRelations.VatValueAdjustmentCurrency_ValueBuildup }));
            // These are the item-level extras, each expanded by MakeItemSpan to a three-step path
            // such as [Declaration_SadHeader, SadHeader_Item, PreferenceCode_Item].
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.OriginCountry_Item }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.PreferenceCode_Item }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.ValuationAdjustment_Item }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.ValuationMethod_Item }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_Taxline }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_Taxline, EntityRelations.TaxOverrideCode_Taxline }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_Taxline, EntityRelations.TaxPaymentMethod_Taxline }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_Taxline, EntityRelations.TaxRate_Taxline }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_Taxline, EntityRelations.TaxType_Taxline }));

            return entitySpans;
        }

        /// <summary>
        /// Builds the span list for "IFW": 63 base spans plus 20, 83 in total. This is IFD's list
        /// without goods location, border transport mode and shed; it keeps the inland transport
        /// mode.
        /// </summary>
        private IEnumerable<EntitySpan> GetIfwDeclarationSpans()
        {
            var entitySpans = new List<EntitySpan>();

            GetBaseSpans(entitySpans);

            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.InlandTransportMode_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.InvoiceCurrency_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.FirstDanPrefix_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SecondDanPrefix_SadHeader }));
            // The value build-up group here is identical to IFD's: seven paths, the first on its
            // own and six extending it.
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_ValueBuildup }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_ValueBuildup, EntityRelations.UnLocation_ValueBuildup }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_ValueBuildup, EntityRelations.DiscountCurrency_ValueBuildup }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_ValueBuildup, EntityRelations.FreightChargeCurrency_ValueBuildup }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_ValueBuildup, EntityRelations.InsuranceCurrency_ValueBuildup }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_ValueBuildup, EntityRelations.OtherChargesDeductionsCurrency_ValueBuildup }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_ValueBuildup, EntityRelations.VatValueAdjustmentCurrency_ValueBuildup }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.OriginCountry_Item }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.PreferenceCode_Item }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.ValuationAdjustment_Item }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.ValuationMethod_Item }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_Taxline }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_Taxline, EntityRelations.TaxOverrideCode_Taxline }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_Taxline, EntityRelations.TaxPaymentMethod_Taxline }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_Taxline, EntityRelations.TaxRate_Taxline }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_Taxline, EntityRelations.TaxType_Taxline }));

            return entitySpans;
        }

        /// <summary>
        /// Builds the span list for "ISD": 86 spans, identical in content and order to IFD and EID.
        /// </summary>
        private IEnumerable<EntitySpan> GetIsdDeclarationSpans()
        {
            var entitySpans = new List<EntitySpan>();

            GetBaseSpans(entitySpans);

            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_GoodsLocation }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.InlandTransportMode_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.BorderTransportMode_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.InvoiceCurrency_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.FirstDanPrefix_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SecondDanPrefix_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.Shed_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_ValueBuildup }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_ValueBuildup, EntityRelations.UnLocation_ValueBuildup }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_ValueBuildup, EntityRelations.DiscountCurrency_ValueBuildup }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_ValueBuildup, EntityRelations.FreightChargeCurrency_ValueBuildup }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_ValueBuildup, EntityRelations.InsuranceCurrency_ValueBuildup }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_ValueBuildup, EntityRelations.OtherChargesDeductionsCurrency_ValueBuildup }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_ValueBuildup, EntityRelations.VatValueAdjustmentCurrency_ValueBuildup }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.OriginCountry_Item }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.PreferenceCode_Item }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.ValuationAdjustment_Item }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.ValuationMethod_Item }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_Taxline }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_Taxline, EntityRelations.TaxOverrideCode_Taxline }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_Taxline, EntityRelations.TaxPaymentMethod_Taxline }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_Taxline, EntityRelations.TaxRate_Taxline }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_Taxline, EntityRelations.TaxType_Taxline }));

            return entitySpans;
        }

        /// <summary>
        /// Builds the list for the code "EID": 86 spans, identical in content and order to IFD and
        /// ISD.
        /// </summary>
        private IEnumerable<EntitySpan> GetEidrDeclarationSpans()
        {
            var entitySpans = new List<EntitySpan>();

            GetBaseSpans(entitySpans);

            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_GoodsLocation }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.InlandTransportMode_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.BorderTransportMode_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.InvoiceCurrency_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.FirstDanPrefix_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SecondDanPrefix_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.Shed_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_ValueBuildup }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_ValueBuildup, EntityRelations.UnLocation_ValueBuildup }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_ValueBuildup, EntityRelations.DiscountCurrency_ValueBuildup }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_ValueBuildup, EntityRelations.FreightChargeCurrency_ValueBuildup }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_ValueBuildup, EntityRelations.InsuranceCurrency_ValueBuildup }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_ValueBuildup, EntityRelations.OtherChargesDeductionsCurrency_ValueBuildup }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_ValueBuildup, EntityRelations.VatValueAdjustmentCurrency_ValueBuildup }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.OriginCountry_Item }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.PreferenceCode_Item }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.ValuationAdjustment_Item }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.ValuationMethod_Item }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_Taxline }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_Taxline, EntityRelations.TaxOverrideCode_Taxline }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_Taxline, EntityRelations.TaxPaymentMethod_Taxline }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_Taxline, EntityRelations.TaxRate_Taxline }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_Taxline, EntityRelations.TaxType_Taxline }));

            return entitySpans;
        }

        /// <summary>
        /// Builds the span list for "ISW": 83 spans. This is IFD's list without goods location,
        /// inland transport mode and shed; it keeps the border transport mode, the reverse of what
        /// IFW keeps.
        /// </summary>
        private IEnumerable<EntitySpan> GetIswDeclarationSpans()
        {
            var entitySpans = new List<EntitySpan>();

            GetBaseSpans(entitySpans);

            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.BorderTransportMode_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.InvoiceCurrency_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.FirstDanPrefix_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SecondDanPrefix_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_ValueBuildup }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_ValueBuildup, EntityRelations.UnLocation_ValueBuildup }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_ValueBuildup, EntityRelations.DiscountCurrency_ValueBuildup }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_ValueBuildup, EntityRelations.FreightChargeCurrency_ValueBuildup }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_ValueBuildup, EntityRelations.InsuranceCurrency_ValueBuildup }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_ValueBuildup, EntityRelations.OtherChargesDeductionsCurrency_ValueBuildup }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_ValueBuildup, EntityRelations.VatValueAdjustmentCurrency_ValueBuildup }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.OriginCountry_Item }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.PreferenceCode_Item }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.ValuationAdjustment_Item }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.ValuationMethod_Item }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_Taxline }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_Taxline, EntityRelations.TaxOverrideCode_Taxline }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_Taxline, EntityRelations.TaxPaymentMethod_Taxline }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_Taxline, EntityRelations.TaxRate_Taxline }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_Taxline, EntityRelations.TaxType_Taxline }));

            return entitySpans;
        }

        /// <summary>
        /// Fills the caller's list in place with the 63 spans that every type shares: 6
        /// declaration, 33 header, 2 response and 22 item spans. The caller owns the list. Nothing
        /// is returned or cleared, so calling this twice on one list would add every entry twice.
        /// </summary>
        private void GetBaseSpans(List<EntitySpan> entitySpans)
        {
            // The four groups go in a fixed order (declaration, header, response, item), and that
            // order is the order they reach AddSpan.
            PopulateDeclarationSpans(entitySpans);

            PopulateDefaultHeaderSpans(entitySpans);

            PopulateResponseSpans(entitySpans);

            PopulateDefaultItemSpans(entitySpans);
        }

        /// <summary>
        /// Adds six paths built with MakeBaseSpan, which adds no prefix, so each path starts
        /// exactly with the relations given here.
        /// </summary>
        private void PopulateDeclarationSpans(List<EntitySpan> entitySpans)
        {
            // This single relation is also the first step of every header, item and response span,
            // and it appears here once as a path of its own.
            entitySpans.Add(MakeBaseSpan(new[] { EntityRelations.Declaration_SadHeader }));
            entitySpans.Add(MakeBaseSpan(new[] { EntityRelations.DeclarationType_Declaration }));
            // Each of the next paths starts at DeclarationType_Declaration and then follows one
            // relation of the declaration type.
            entitySpans.Add(MakeBaseSpan(new[] { EntityRelations.DeclarationType_Declaration, EntityRelations.DeclarationType_AllowedSubDivision }));
            entitySpans.Add(MakeBaseSpan(new[] { EntityRelations.DeclarationType_Declaration, EntityRelations.DeclarationType_AllowedCpc }));
            entitySpans.Add(MakeBaseSpan(new[] { EntityRelations.DeclarationType_Declaration, EntityRelations.DeclarationType_FecInstructionDeclarationType }));
            // This is the deepest base path, at three steps: the declaration type, the link
            // relation DeclarationType_FecInstructionDeclarationType, then
            // FecInstruction_FecInstructionDeclarationType.
            entitySpans.Add(MakeBaseSpan(new[] { EntityRelations.DeclarationType_Declaration, EntityRelations.DeclarationType_FecInstructionDeclarationType, EntityRelations.FecInstruction_FecInstructionDeclarationType }));
        }

        /// <summary>
        /// Adds 22 item-level paths. MakeItemSpan prepends Declaration_SadHeader and SadHeader_Item
        /// to every one, so even the shortest here, Item_Package, becomes a three-step path.
        /// </summary>
        private void PopulateDefaultItemSpans(List<EntitySpan> entitySpans)
        {
            // Several item relations run through a link relation first:
            // Item_DeclarationItemAiStatement, Item_ItemParty, Item_ItemFecFailure and
            // Item_ItemDocument. None of these link relations is added as a path on its own; each
            // appears only as the first child step.
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_DeclarationItemAiStatement, EntityRelations.AIStatement_DeclarationItemAiStatement }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_DeclarationItemAiStatement, EntityRelations.AIStatement_DeclarationItemAiStatement, EntityRelations.AIStatementCode_AIStatement }));
            // Each party kind gets three paths: the party itself, its country, and its party type.
            // The same pattern repeats for the consignor and QuasalixSupervisingOffice parties,
            // giving nine paths.
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_ItemParty, EntityRelations.ConsigneeParty_ItemParty }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_ItemParty, EntityRelations.ConsigneeParty_ItemParty, EntityRelations.Country_ConsigneeParty }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_ItemParty, EntityRelations.ConsigneeParty_ItemParty, EntityRelations.PartyType_ConsigneeParty }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_ItemParty, EntityRelations.ConsignorParty_ItemParty }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_ItemParty, EntityRelations.ConsignorParty_ItemParty, EntityRelations.Country_ConsignorParty }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_ItemParty, EntityRelations.ConsignorParty_ItemParty, EntityRelations.PartyType_ConsignorParty }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_ItemParty, EntityRelations.QuasalixSupervisingOfficeParty_ItemParty }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_ItemParty, EntityRelations.QuasalixSupervisingOfficeParty_ItemParty, EntityRelations.Country_QuasalixSupervisingOfficeParty }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_ItemParty, EntityRelations.QuasalixSupervisingOfficeParty_ItemParty, EntityRelations.PartyType_QuasalixSupervisingOfficeParty }));
            // Package, container and previous document are reached straight from the item. Package
            // and previous document are listed bare first and then extended to their lookups.
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_Package }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_Package, EntityRelations.PackageKind_Package }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_Container }));
            // The FEC failure paths mirror the header ones at 440 and 441, but they start from the
            // item, so they end up two steps longer after the prefix.
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_ItemFecFailure, EntityRelations.FecFailure_ItemFecFailure }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_ItemFecFailure, EntityRelations.FecFailure_ItemFecFailure, EntityRelations.FecInstruction_FecFailure }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_PreviousDocument }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_PreviousDocument, EntityRelations.PreviousDocumentClass_PreviousDocument }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_PreviousDocument, EntityRelations.PreviousDocumentType_PreviousDocument }));
            // Document code and status are reached through the same two-step prefix as the
            // document itself, so each becomes a five-step path after MakeItemSpan.
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_ItemDocument, EntityRelations.Document_ItemDocument }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_ItemDocument, EntityRelations.Document_ItemDocument, EntityRelations.DocumentCode_Document }));
            entitySpans.Add(MakeItemSpan(new[] { EntityRelations.Item_ItemDocument, EntityRelations.Document_ItemDocument, EntityRelations.DocumentStatus_Document }));
        }

        /// <summary>
        /// Adds 33 header-level paths, each with Declaration_SadHeader prepended by MakeHeaderSpan.
        /// </summary>
        private void PopulateDefaultHeaderSpans(List<EntitySpan> entitySpans)
        {
            // The AI statement and document paths follow the same link-first pattern as the item
            // paths, with SadHeaderAiStatement and SadHeaderDocument as the link relations.
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_SadHeaderAiStatement, EntityRelations.AIStatement_SadHeaderAiStatement }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_SadHeaderAiStatement, EntityRelations.AIStatement_SadHeaderAiStatement, EntityRelations.AIStatementCode_AIStatement }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_SadHeaderDocument, EntityRelations.Document_SadHeaderDocument }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_SadHeaderDocument, EntityRelations.Document_SadHeaderDocument, EntityRelations.DocumentCode_Document }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_SadHeaderDocument, EntityRelations.Document_SadHeaderDocument, EntityRelations.DocumentStatus_Document }));
            // Header parties come in five kinds, each with three paths (the party, its country and
            // its party type), 15 paths in all: consignee, consignor, declarant, premises and
            // QuasalixSupervisingOffice.
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_SadHeaderParty, EntityRelations.ConsigneeParty_SadHeaderParty }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_SadHeaderParty, EntityRelations.ConsigneeParty_SadHeaderParty, EntityRelations.Country_ConsigneeParty }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_SadHeaderParty, EntityRelations.ConsigneeParty_SadHeaderParty, EntityRelations.PartyType_ConsigneeParty }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_SadHeaderParty, EntityRelations.ConsignorParty_SadHeaderParty }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_SadHeaderParty, EntityRelations.ConsignorParty_SadHeaderParty, EntityRelations.Country_ConsignorParty }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_SadHeaderParty, EntityRelations.ConsignorParty_SadHeaderParty, EntityRelations.PartyType_ConsignorParty }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_SadHeaderParty, EntityRelations.DeclarantParty_SadHeaderParty }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_SadHeaderParty, EntityRelations.DeclarantParty_SadHeaderParty, EntityRelations.Country_DeclarantParty }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_SadHeaderParty, EntityRelations.DeclarantParty_SadHeaderParty, EntityRelations.PartyType_DeclarantParty }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_SadHeaderParty, EntityRelations.PremisesParty_SadHeaderParty }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_SadHeaderParty, EntityRelations.PremisesParty_SadHeaderParty, EntityRelations.Country_PremisesParty }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_SadHeaderParty, EntityRelations.PremisesParty_SadHeaderParty, EntityRelations.PartyType_PremisesParty }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_SadHeaderParty, EntityRelations.QuasalixSupervisingOfficeParty_SadHeaderParty }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_SadHeaderParty, EntityRelations.QuasalixSupervisingOfficeParty_SadHeaderParty, EntityRelations.Country_QuasalixSupervisingOfficeParty }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_SadHeaderParty, EntityRelations.QuasalixSupervisingOfficeParty_SadHeaderParty, EntityRelations.PartyType_QuasalixSupervisingOfficeParty }));
            // These are single-step header relations. SadHeader_Item and SadHeader_SadResponse
            // below are the same relations that MakeItemSpan and MakeResponseSpan place second in
            // their paths.
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_Amendment }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_SadHeaderFecFailure, EntityRelations.FecFailure_SadHeaderFecFailure }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_SadHeaderFecFailure, EntityRelations.FecFailure_SadHeaderFecFailure, EntityRelations.FecInstruction_FecFailure }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.Representation_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.Badge_SadHeader }));
            // Dispatch country appears here bare and is extended at 450 and 451. Several per-type
            // builders add DispatchCountry_Item, which is a different relation.
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.DispatchCountry_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.TransportCountry_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.DeclarationCurrency_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SubDivision_SadHeader }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_Item }));
            // This bare response relation is added with the header spans, so it precedes the
            // longer response paths that PopulateResponseSpans adds next.
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.SadHeader_SadResponse }));
            // This path has three steps after the prefix: Declaration_SadHeader,
            // DispatchCountry_SadHeader, Country_CountryGroupMembership. The next line extends it
            // to CountryGroup_CountryGroupMembership.
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.DispatchCountry_SadHeader, EntityRelations.Country_CountryGroupMembership }));
            entitySpans.Add(MakeHeaderSpan(new[] { EntityRelations.DispatchCountry_SadHeader, EntityRelations.Country_CountryGroupMembership, EntityRelations.CountryGroup_CountryGroupMembership }));
        }

        /// <summary>
        /// Adds two response paths. Each is three steps long once MakeResponseSpan adds
        /// Declaration_SadHeader and SadHeader_SadResponse.
        /// </summary>
        private void PopulateResponseSpans(List<EntitySpan> entitySpans)
        {
            entitySpans.Add(MakeResponseSpan(new[] { EntityRelations.SadResponse_SadAcceptanceResponse }));
            entitySpans.Add(MakeResponseSpan(new[] { EntityRelations.SadResponse_SadErrorResponse }));
        }

        /// <summary>
        /// Convenience method for base entity span creation.
        /// </summary>
        protected EntitySpan MakeBaseSpan(EntityRelation[] children)
        {
            // Copies into a new array of the same length, so the span never receives the caller's
            // array. An empty children array gives an empty path; a null array throws on Length.
            var relations = new EntityRelation[children.Length];
            for (var x = 0; x < children.Length; x++)
            {
                relations[x] = children[x];
            }
            // Every helper roots its span at the Declaration type, the same entity type the query
            // in GetDeclarationQuery is built for.
            return new EntitySpan(typeof(Declaration), relations);
        }

        /// <summary>
        /// Convenience method for full header entity span creation.
        /// </summary>
        protected EntitySpan MakeHeaderSpan(EntityRelation[] children)
        {
            // Adds one extra slot for the fixed first step. For example, children of length 2 give
            // an array of 3 entries.
            var relations = new EntityRelation[children.Length + 1];
            // Every header path begins at the declaration's header relation, so callers pass only
            // the steps below the header.
            relations[0] = EntityRelations.Declaration_SadHeader;
            for (var x = 0; x < children.Length; x++)
            {
                // Children shift right by one: children[0] lands at index 1 and children[1] at
                // index 2.
                relations[x + 1] = children[x];
            }
            return new EntitySpan(typeof(Declaration), relations);
        }

        /// <summary>
        /// Convenience method for item entity span creation, which always includes the base relations.
        /// </summary>
        protected EntitySpan MakeItemSpan(EntityRelation[] children)
        {
            // Adds two extra slots for the fixed steps. For [ValuationMethod_Item] the result is
            // [Declaration_SadHeader, SadHeader_Item, ValuationMethod_Item], three entries.
            var relations = new EntityRelation[children.Length + 2];
            relations[0] = EntityRelations.Declaration_SadHeader;
            // This second fixed step lets item paths fan out from the header's items without the
            // callers repeating it.
            relations[1] = EntityRelations.SadHeader_Item;
            for (var x = 0; x < children.Length; x++)
            {
                // Children shift right by two: children[x] lands at index x + 2.
                relations[x + 2] = children[x];
            }
            return new EntitySpan(typeof(Declaration), relations);
        }

        /// <summary>
        /// Convenience method for response entity span creation, which always includes the base relations.
        /// </summary>
        protected EntitySpan MakeResponseSpan(EntityRelation[] children)
        {
            // Uses the same layout as MakeItemSpan, but the second fixed step leads to the
            // header's responses instead of its items.
            var relations = new EntityRelation[children.Length + 2];
            relations[0] = EntityRelations.Declaration_SadHeader;
            // For [SadResponse_SadErrorResponse], the path becomes Declaration_SadHeader,
            // SadHeader_SadResponse, SadResponse_SadErrorResponse.
            relations[1] = EntityRelations.SadHeader_SadResponse;
            for (var x = 0; x < children.Length; x++)
            {
                relations[x + 2] = children[x];
            }
            // As with the other helpers, an empty children array still yields a valid path holding
            // only the two fixed steps.
            return new EntitySpan(typeof(Declaration), relations);
        }
    }
}
