/*
 * Pairs a settable party type with item and header party records.
 */
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    internal interface IPartyInfo {
        PartyType PartyType { get; set; }

        ItemParty ItemParty { get; }
        SadHeaderParty SadHeaderParty { get; }
    }
}
