using System;

namespace CYRETIX.Sequoia.Client.Customs.UK.Constants
{
    /// <summary>
    /// This static class defines constants that are used by our grids.
    /// </summary>
    static class GridConstants
    {
        /// <summary>
        /// Specialised Options for Entry Unbound Column.
        /// </summary>
        internal const string DeclarationListGridUnboundSoeColumnName = "UnboundDeclarationListGridSoeColumn";

        internal const string DeclarationListGridUnboundIcsColumnName = "UnboundDeclarationListGridIcsColumn";

        /// <summary>
        /// String to differentiate Acceptance Date and Import Date.
        /// </summary>
        internal const string DeclarationListGridUnboundAcceptanceTimeColumnName = "UnboundDeclarationListGridAcceptanceTimeColumn";

        internal const string DeclarationListGridUnboundEntryNumberColumnName = "UnboundDeclarationListGridEntryNumberColumn";

        /// <summary>
        /// String for unbound entry route column.
        /// </summary>
        internal const string DeclarationListGridUnboundEntryRouteColumnName = "UnboundDeclarationListGridEntryRouteColumn";

        internal const string DeclarationListGridUnboundTotalRevenuePaidColumnName = "UnboundDeclarationListGridTotalRevenuePaidColumn";

        internal const string OleDeclarationListGridUnboundConsignmentReferenceColumnName = "UnboundConsignmentReferenceColumn";

        internal const string OleDeclarationListGridUnboundLocationColumnName = "UnboundGoodsLocationColumn";

        internal const string OleDeclarationListGridUnboundCreationDateColumnName = "UnboundCreationDateTimeColumn";

        /// <summary>
        /// Specialised Options for Representation Unbound Column.
        /// </summary>
        internal const string DeclarationListGridUnboundRepresentationColumnName = "UnboundDeclarationListGridRepresentationColumn";

        internal const string DeclarationListGridUnboundConsigneeAddressColumnName = "UnboundDeclarationListGridConsigneeAddressColumn";

        internal const string DeclarationListGridUnboundConsignorAddressColumnName = "UnboundDeclarationListGridConsignorAddressColumn";

        internal const string DeclarationListGridUnboundPremisesAddressColumnName = "UnboundDeclarationListGridPremisesAddressColumn";

        /// <summary>
        /// National Special Column for CSL.
        /// </summary>
        internal const string DeclarationListGridUnboundBorderModeOfTransportColumnName = "UnboundDeclarationListGridPBorderModeOfTransportColumn";

        /// <summary>
        /// Unbound column specifically for Inland Mode of Transport for CSL.
        /// </summary>
        internal const string DeclarationListGridUnboundInlandModeOfTransportColumnName = "UnboundDeclarationListGridInlandModeOfTransportColumn";

        /// <summary>
        /// Unbound column specifically for grid of result documents dialog
        /// </summary>
        internal const string DeclarationListGridUnboundGoodsLocationColumnName = "UnboundDeclarationListGridGoodsLocationColumn";

        /// <summary>
        /// Column that holds the Declaration UCR
        /// </summary>
        internal const string DeclarationListGridUnboundDeclarationUcrColumnName = "UnboundDeclarationListGridDeclarationUcrColumn";

        internal const string DeclarationListGridUnboundTestDeclarationColumnName = "UnboundDeclarationListGridTestDeclarationColumn";

        /// <summary>
        /// Column specifically for entry number on the document report grid.
        /// </summary>
        internal const string FsdDeclarationReportGridUnboundEntryNumberColumnName = "UnboundDeclarationFsdDeclarationReportGridEntryNumberColumn";

        internal const string FsdDeclarationReportGridUnboundAcceptanceDateColumnName = "FsdDeclarationReportGridUnboundAcceptanceDateColumnName";

        /// <summary>
        /// String for unbound Consignment reference.
        /// </summary>
        internal const string OisdDeclarationListGridUnboundConsignmentReferenceColumnName = "UnboundDeclarationTypeColumn";
        internal const string DayMonthYear = "dd/MM/yyyy";
        internal const string EntryReferenceWithDateFormat = "{0}-{1}-{2}";
        internal const string CpcCodeLookupSettingsName = "CustomsProcedureCode";
        internal const string PreferenceCodeSettingsName = "PreferenceCode";
        internal const string AiStatementCodeSettingsName = "AiStatementCode";
        internal const string DocumentCodeSettingsName = "DocumentCode";
        internal const string TaxTypeCodeSettingsName = "TaxTypeCode";
        internal const string UnboundInvoiceExchangeRateColumn = "UnboundInvoiceExchangeRateColumn";
        internal const string UnboundFreightChargesExchangeRateColumn = "UnboundFreightChargesExchangeRateColumn";
        internal const string UnboundDiscountExchangeRateColumn = "UnboundDiscountExchangeRateColumn";
        internal const string UnboundInsuranceExchangeRateColumn = "UnboundInsuranceExchangeRateColumn";
        internal const string UnboundOtherExchangeRateColumn = "UnboundOtherExchangeRateColumn";
        internal const string UnboundVatAdjustmentExchangeRateColumn = "UnboundVatAdjustmentExchangeRateColumn";
        internal const string UnboundNetMassColumn = "UnboundNetMassColumn";
        internal const string UnboundItemCustomsDutyRateColumn = "UnboundItemCustomsDutyRateColumn";
        internal const string UnboundItemVatRateColumn = "UnboundItemVatRateColumn";
    }
}
