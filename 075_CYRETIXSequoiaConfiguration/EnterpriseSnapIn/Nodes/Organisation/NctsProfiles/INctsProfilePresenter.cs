/*
 * Contract for a presenter around one NctsProfile. It can add or delete guarantees and save
 * changes, and SaveChanges and AddGuarantee report success as a bool.
 */
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.SecurityObjectModel;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.NctsProfiles
{
    public interface INctsProfilePresenter
    {
        NctsProfile NctsProfile { get; }

        bool SaveChanges();

        void DeleteGuarantee(object guaranteeObject);

        bool AddGuarantee(string type, string referenceNumber, string accessCode, string validityLimitationEc, string validityLimitationNonEc);
    }
}
