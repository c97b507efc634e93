/*
 * Describes one dress rehearsal declaration option: group, subgroup and order values for display,
 * its type, an authorisation key, and a Create call returning a boolean.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.TraderDressRehearsal.Contracts
{
    public interface ICdsDeclarationTraderDressRehearsalCreationInfo
    {
        string GroupName { get; }
        string SubGroupName { get; }
        int SubGroupOrder { get; }
        string DisplayText { get; }
        string DeclarationType { get; }

        bool Create();
        string DeclarationCreationAuthorisationKey { get; }
    }
}
