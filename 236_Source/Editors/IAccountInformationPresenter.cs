/*
 * Declares the account information presenter, which exposes its editor view and commands for
 * country and default currency lookups and for opening the primary address or contact; only the
 * currency command also has a setter.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Crm.Editors
{
    public interface IAccountInformationPresenter
    {
        #region Properties

        IAccountInformationEditor View { get; }

        #endregion

        #region Get Only Properties

        ICommand LookupCountryCommand { get; }
        ICommand OpenPrimaryAddressCommand { get; }
        ICommand OpenPrimaryContactCommand{ get;}
        ICommand LookupDefaultCurrencyCommand { get; set; }

        #endregion
    }
}
