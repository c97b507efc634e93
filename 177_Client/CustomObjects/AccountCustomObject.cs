// Written for the build: the account and address pair that the multiple-address lookup (046 MultipleAddressesLookupPresenter)
// hands back as its IAccountCustomObject when the user picks an address.
using CYRETIX.Sequoia.Client.Infrastructure.ViewObjects;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;

namespace CYRETIX.Sequoia.Client.Infrastructure.CustomObjects
{
    public class AccountCustomObject : IAccountCustomObject
    {
        public IAccount Account { get; set; }
        public AccountAddressViewObject AccountAddressViewObject { get; set; }
    }
}
