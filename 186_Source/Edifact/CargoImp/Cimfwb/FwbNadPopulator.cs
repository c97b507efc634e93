/*
 * Copies a name-and-address record into an air waybill name and address segment, including its
 * primary contact and any further contacts.
 */
namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.CargoImp.Cimfwb
{
    using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
    using CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb;

    public class FwbNadPopulator
    {
        internal void PopulateMessage(AirWayBillNameAndAddressSegment segment, IFwbAddress fwbAddress)
        {
            segment.Name = fwbAddress.Name;
            segment.StreetAddress = fwbAddress.Street;
            segment.Place = fwbAddress.Place;
            segment.StateProvince = fwbAddress.State;
            segment.IsoCountryCode = fwbAddress.Country;
            segment.PostCode = fwbAddress.PostCode;
            // The primary contact is added only when both its identifier and its number are
            // non-empty. Contacts from FwbAddressContacts are then added after it, in list order,
            // without that check.
            if (!string.IsNullOrEmpty(fwbAddress.Contact) && !string.IsNullOrEmpty(fwbAddress.Number))
            {
                segment.AddContactDetails(fwbAddress.Contact, fwbAddress.Number);
            }

            if (fwbAddress.FwbAddressContacts == null)
            {
                return;
            }

            foreach (var addressContact in fwbAddress.FwbAddressContacts)
            {
                segment.AddContactDetails(addressContact.ContactIdentifier, addressContact.Number);
            }
        }
    }
}
