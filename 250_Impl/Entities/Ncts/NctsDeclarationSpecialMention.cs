/*
 * Stores a special mention code, free text and an export country lookup as auto-properties
 * implementing INctsDeclarationSpecialMention.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ncts
{
    public class NctsDeclarationSpecialMention : INctsDeclarationSpecialMention
    {
        public System.Guid Id { get; set; }
        public CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public CYRETIX.Sequoia.Common.Domain.Entities.Lookup.ICountryLookup ExportFromCountry { get; set; }
        public string SpecialMentionCode { get; set; }
        public string AdditionalInformation { get; set; }
        /// <summary>
        /// Nullable, so null is kept apart from false; nothing here ties the flag to
        /// ExportFromCountry.
        /// </summary>
        public bool? IsExportFromEc { get; set; }
    }
}
