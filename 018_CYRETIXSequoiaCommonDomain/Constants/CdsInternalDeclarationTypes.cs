/*
 * Gives a GUID string identifier to each internal CDS declaration kind: full, simplified,
 * clearance-request and supplementary forms for import and export, plus a few others. The values
 * are text, not Guid, so matching a Guid against them needs a conversion first. A case-sensitive
 * text comparison would also need the same uppercase hyphenated form used here.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public class CdsInternalDeclarationTypes
    {
        public const string ImportFullDeclaration   = "55810589-0E65-4DCD-912C-A89A00882BC0";
        public const string SimplifiedFrontierDeclaration = "53E23F3C-B7C8-494D-93EF-A89A0088406D";
        public const string ImportClearanceRequest = "1B004F1B-ACC9-400D-9A40-A89A00884F2F";
        public const string ImportSupplementaryDeclaration = "8178F155-2E18-4B3D-BA33-A89A00885D83";   
        public const string ExportFullDeclaration = "5694AB74-9076-4291-91D1-F9AFC3F88D65";
        public const string SimplifiedDeclaration = "1563293A-BDDD-4E6A-AE8F-901578C4EDC4";
        public const string ExportClearanceRequest = "3CAF18D7-577E-4196-B910-9B7244024C1F";
        public const string ExportSupplementaryDeclaration = "8D8FB9F9-A93C-409B-ACFB-B334860468AF";
        public const string ImportCustomsClearanceRequestEidr = "C1C67329-A098-4966-BC42-9F21A7ABBA20";
        public const string OfflineImportDeclaration = "3012F8BC-681B-4C09-913F-59560ADBC0F3";
        public const string FinalSupplementaryDeclaration = "4E85492A-C613-4333-8135-B040099E3F97";
    }
}
