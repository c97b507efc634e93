/*
 * Holds the registration names under which the declaration smarts handlers are stored in, and
 * resolved from, the Unity container: eight for C88 and three for C21. Each name is built from a
 * common prefix, then the declaration form, then an optional cpc segment, then the field handled.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationSmarts
{
    /// <summary>
    /// Internal constants, so only this assembly sees them. Registration and resolution must use
    /// the identical string, and a mismatch surfaces only when a provider's handlers are
    /// enumerated.
    /// </summary>
    internal class DeclarationSmartsConstants
    {
        /// <summary>
        /// In C# source each doubled backslash is one character. The value therefore has two
        /// backslashes after the colon and one between the later segments.
        /// </summary>
        internal const string C88DeclarationCpcAiStatementsPropertyChangedHandler = "declaration:\\\\smarts\\propertyChangedHandlerProvider\\c88\\cpc\\aiStatements";
        internal const string C88DeclarationCpcDocumentsPropertyChangedHandler = "declaration:\\\\smarts\\propertyChangedHandlerProvider\\c88\\cpc\\documents";
        internal const string C88DeclarationCpcQuasalixSupervisorOfficePropertyChangedHandler = "declaration:\\\\smarts\\propertyChangedHandlerProvider\\c88\\cpc\\quasalixSupervisorOffice";
        internal const string C88DeclarationCpcWarehousePremisesPropertyChangedHandler = "declaration:\\\\smarts\\propertyChangedHandlerProvider\\c88\\cpc\\warehousePremises";
        internal const string C88DeclarationInvoiceCurrencyCodePropertyChangedHandler = "declaration:\\\\smarts\\propertyChangedHandlerProvider\\c88\\invoiceCurrencyCode";
        internal const string C88DeclarationInvoiceAmountPropertyChangedHandler = "declaration:\\\\smarts\\propertyChangedHandlerProvider\\c88\\invoiceAmount";
        internal const string C88DeclarationValuationAdjustmentCodePropertyChangedHandler = "declaration:\\\\smarts\\propertyChangedHandlerProvider\\c88\\valuationAdjustmentCode";
        internal const string C88DeclarationConsigneePartyPropertyChangedHandler = "declaration:\\\\smarts\\propertyChangedHandlerProvider\\c88\\consigneeParty";
        /// <summary>
        /// C21 reuses the C88 cpc keys for AI statements, documents and warehouse premises under
        /// its own c21 segment. The two forms therefore resolve separate registrations.
        /// </summary>
        internal const string C21DeclarationCpcAiStatementsPropertyChangedHandler = "declaration:\\\\smarts\\propertyChangedHandlerProvider\\c21\\cpc\\aiStatements";
        internal const string C21DeclarationCpcDocumentsPropertyChangedHandler = "declaration:\\\\smarts\\propertyChangedHandlerProvider\\c21\\cpc\\documents";
        internal const string C21DeclarationCpcWarehousePremisesPropertyChangedHandler = "declaration:\\\\smarts\\propertyChangedHandlerProvider\\c21\\cpc\\warehousePremises";
    }
}
