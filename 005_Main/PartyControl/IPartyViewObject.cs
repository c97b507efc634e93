/*
 * Party identity and address fields for binding, plus an optional associated account id.
 * OnPropertyChanged is public, so code outside the object can raise a change notice for a named
 * property.
 */
using System;
using System.ComponentModel;
using System.Dynamic;

namespace CYRETIX.Sequoia.Client.Interface.PartyControl
{
    public interface IPartyViewObject : INotifyPropertyChanged
    {
        string IdentificationNumber { get; set; }

        string Name { get; set; }

        string Street { get; set; }

        string City { get; set; }

        string PostCode { get; set; }

        string Country { get; set; }

        Guid? AssociatedAccountId { get; set; }

        string ShortCode { get; set; }

        void OnPropertyChanged(string propertyName);
    }
}
