/*
 * Carries the party type that changed and the declaration defaults dictionary from which the
 * party-changed behaviour reads each party account's defaults.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.Enum;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    public class PartyChangedMetadata : IPartyChangedMetaData
    {
        public CdsDeclarationPartyType PartyTypeChanged { get; set; }

        public IDictionary<string, object> DeclarationDefaults { get; set; }
    }
}
