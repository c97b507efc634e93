/*
 * Holds the list-converter service URIs used for declaration fields and type sub-divisions,
 * together with the bare declaration type codes. The class has no access modifier and its
 * constants are internal, so they are visible only inside this assembly. Each URI has to be used
 * exactly as written.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK
{
    static class ListConverterNames
    {
        /// <summary>
        /// Converters for individual declaration header fields such as transport mode,
        /// representation, deferment prefix and valuation.
        /// </summary>
        internal const string DeclarationTransportMode = "listConverterService://declarationTransportMode";
        internal const string DeclarationRepresentation = "listConverterService://declarationRepresentation";
        internal const string DeclarationDefermentPrefix = "listConverterService://declarationDefermentPrefix";
        internal const string DeclarationValuationMethod = "listConverterService://declarationValuationMethod";
        internal const string DeclarationValuationAdjust = "listConverterService://declarationValuationAdjust";

        /// <summary>
        /// Sub-division converters for the I-prefixed declaration types. The ICR and ECR entries
        /// end in mixed case, while the others end in upper case.
        /// </summary>
        internal const string DeclarationTypeSubDivisionIfd = "listConverterService://declarationTypeSubDivisionIFD";
        internal const string DeclarationTypeSubDivisionIfw = "listConverterService://declarationTypeSubDivisionIFW";
        internal const string DeclarationTypeSubDivisionIsd = "listConverterService://declarationTypeSubDivisionISD";
        internal const string DeclarationTypeSubDivisionIsw = "listConverterService://declarationTypeSubDivisionISW";
        internal const string DeclarationTypeSubDivisionIcr = "listConverterService://declarationTypeSubDivisionIcr";

        /// <summary>
        /// The only S-prefixed sub-division converter.
        /// </summary>
        internal const string DeclarationTypeSubDivisionSfd = "listConverterService://declarationTypeSubDivisionSFD";

        /// <summary>
        /// Sub-division converters for the E-prefixed declaration types.
        /// </summary>
        internal const string DeclarationTypeSubDivisionEfd = "listConverterService://declarationTypeSubDivisionEFD";
        internal const string DeclarationTypeSubDivisionElp = "listConverterService://declarationTypeSubDivisionELP";
        internal const string DeclarationTypeSubDivisionEsp = "listConverterService://declarationTypeSubDivisionESP";
        internal const string DeclarationTypeSubDivisionEsd = "listConverterService://declarationTypeSubDivisionESD";
        internal const string DeclarationTypeSubDivisionEcr = "listConverterService://declarationTypeSubDivisionEcr";

        /// <summary>
        /// The deferment-prefix entry here is the CRM-account variant, separate from
        /// DeclarationDefermentPrefix above.
        /// </summary>
        internal const string DeclarationSupervisingOffice = "listConverterService://declarationSupervisingOffice";
        internal const string CrmAccountDeclarationDefermentPrefix = "listConverterService://crmAccountDeclarationDefermentPrefix";
        internal const string DeclarationTransportMethodOfPayment = "listConverterService://declarationTransportMethodOfPayment";

        /// <summary>
        /// Bare declaration type codes. Each one matches the suffix of a sub-division URI above,
        /// allowing for the ICR and ECR casing difference.
        /// </summary>
        internal const string IfdDeclaration = "IFD";
        internal const string IfwDeclaration = "IFW";
        internal const string IsdDeclaration = "ISD";
        internal const string IswDeclaration = "ISW";
        internal const string IcrDeclaration = "ICR";
        internal const string SfdDeclaration = "SFD";
        internal const string EfdDeclaration = "EFD";
        internal const string ElpDeclaration = "ELP";
        internal const string EspDeclaration = "ESP";
        internal const string EsdDeclaration = "ESD";
        internal const string EcrDeclaration = "ECR";
        
    }
}
