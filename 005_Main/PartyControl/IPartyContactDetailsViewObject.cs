/*
 * Contact person, phone number and email for a party, with change notification for data binding.
 */
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Interface.PartyControl
{
    public interface IPartyContactDetailsViewObject : INotifyPropertyChanged
    {
        string Contact { get; set; }

        string PhoneNumber { get; set; }

        string Email { get; set; }
    }
}
