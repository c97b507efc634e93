/*
 * Looks up a display caption for a declaration type identifier in a fixed table of ten
 * GUID-to-resource-string pairs, covering import and export declaration kinds. Callers pass the
 * type's GUID to GetCaptionForDeclarationType and get back the matching localized string.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    public class CdsDeclarationCaptionFactory : ICdsDeclarationCaptionFactory
    {
        /// <summary>
        /// The resource strings are read once, when the instance is constructed, so the captions
        /// stay as they were at that moment for the instance's lifetime. GUID keys compare by
        /// value, so the letter case of the hex text in the constructors has no effect on lookups.
        /// </summary>
        private readonly IDictionary<Guid, string> m_DeclarationCaptions = new Dictionary<Guid, string>
                                                                         {
                                                                             {new Guid("55810589-0E65-4DCD-912C-A89A00882BC0"), Resources.ImportFullDeclarationCaption},
                                                                             {new Guid("8178F155-2E18-4B3D-BA33-A89A00885D83"), Resources.ImportSupplementaryDeclarationCaption},
                                                                             {new Guid("53E23F3C-B7C8-494D-93EF-A89A0088406D"), Resources.ImportSimplifiedDeclarationCaption},
                                                                             {new Guid("1B004F1B-ACC9-400D-9A40-A89A00884F2F"), Resources.CdsImportClearanceRequestCaption},
                                                                             {new Guid("5694AB74-9076-4291-91D1-F9AFC3F88D65"), Resources.CdsExportFullDeclarationCaption},
                                                                             {new Guid("8D8FB9F9-A93C-409B-ACFB-B334860468AF"), Resources.CdsExportSupplementaryDeclarationCaption},
                                                                             {new Guid("1563293A-BDDD-4E6A-AE8F-901578C4EDC4"), Resources.CdsExportSimplifiedDeclarationCaption},
                                                                             {new Guid("3CAF18D7-577E-4196-B910-9B7244024C1F"), Resources.CdsExportC21DeclarationCaption},
                                                                             {new Guid("C1C67329-A098-4966-BC42-9F21A7ABBA20"), Resources.ImportCustomsClearanceRequestEidrCaption},
                                                                             {new Guid("4E85492A-C613-4333-8135-B040099E3F97"), Resources.FinalSupplementaryDeclarationCaption}
                                                                         };

        public string GetCaptionForDeclarationType(Guid declarationTypeId)
        {
            // The dictionary indexer throws KeyNotFoundException for any GUID outside the ten
            // entries, and there is no default caption, so callers must pass only a known
            // declaration type.
            return m_DeclarationCaptions[declarationTypeId];
        }
    }
}
