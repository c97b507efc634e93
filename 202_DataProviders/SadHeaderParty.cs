// Written for 202: the creation of the link between a SAD header and one of its parties, which SadHeader's party setters
// (ConsigneeParty, ConsignorParty, DeclarantParty, PremisesParty, QuasalixSupervisingOffice) call when the header has none yet.
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    public partial class SadHeaderParty
    {
        internal static SadHeaderParty Create(ConsigneeParty party, SadHeader sadHeader)
        {
            var link = Create(sadHeader);
            link.ConsigneeParty = party;
            return link;
        }

        internal static SadHeaderParty Create(ConsignorParty party, SadHeader sadHeader)
        {
            var link = Create(sadHeader);
            link.ConsignorParty = party;
            return link;
        }

        internal static SadHeaderParty Create(DeclarantParty party, SadHeader sadHeader)
        {
            var link = Create(sadHeader);
            link.DeclarantParty = party;
            return link;
        }

        internal static SadHeaderParty Create(PremisesParty party, SadHeader sadHeader)
        {
            var link = Create(sadHeader);
            link.PremisesParty = party;
            return link;
        }

        internal static SadHeaderParty Create(QuasalixSupervisingOfficeParty party, SadHeader sadHeader)
        {
            var link = Create(sadHeader);
            link.QuasalixSupervisingOfficeParty = party;
            return link;
        }

        static SadHeaderParty Create(SadHeader sadHeader)
        {
            var link = Create<SadHeaderParty>(sadHeader.PersistenceManager);
            link.SadHeader = sadHeader;
            return link;
        }
    }
}
