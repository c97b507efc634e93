/*
 * Party details a user can edit (account, short code, name, trader ID, street, city, postcode,
 * country), with change notification, an emptiness check and Clear to reset them.
 */
using System.ComponentModel;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public interface IEditablePartyDetails : INotifyPropertyChanged
    {
        Account Account { get; set; }
        string ShortCode { get; set; }
        string Name { get; set; }
        string TraderIdentityNumber { get; set; }
        string Street { get; set; }
        string City { get; set; }
        string PostCode { get; set; }
        Country Country { get; set; }
        bool IsEmpty { get; }

        void Clear();
    }
}
