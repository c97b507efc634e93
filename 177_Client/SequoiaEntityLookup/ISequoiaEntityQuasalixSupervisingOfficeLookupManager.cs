/*
 * Contract for a supervising office lookup manager. Setup takes a change-notifying object and the
 * spoff, spoff name and spoff identifier property names.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookupDialog;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup
{
    public interface ISequoiaEntityQuasalixSupervisingOfficeLookupManager
    {
        void Setup(INotifyPropertyChanged objectToManage, string spoffPropertyName, string spoffNamePropertyName,
            string spoffIdentifierPropertyName);

        void LookupQuasalixSupervisingOfficeCommandHandler(object obj);

        void TearDown();
    }
}
