/*
 * Fills a NameAndAddressSegment from an IFhlAddress and adds each of its contacts.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fhl;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.CargoImp.Cimfhl
{
    public class FhlNadPopulator
    {
        internal void PopulateMessage(NameAndAddressSegment segment, IFhlAddress fhlAddress)
        {
            // A null address leaves the segment unchanged.
            if (fhlAddress == null)
            {
                return; 
            }

            // Values are copied as they are, with no upper-casing, character removal or length
            // limits.
            segment.Name = fhlAddress.Name;
            segment.Street = fhlAddress.Street;
            segment.Place = fhlAddress.Place;
            segment.State = fhlAddress.State;
            segment.CountryCode = fhlAddress.Country;
            segment.PostCode = fhlAddress.PostCode;

            // Every contact is added in order, each one with its identifier and number.
            if (fhlAddress.FhlAddressContacts != null)
            {
                foreach (IFhlAddressContact fhlAddressContact in fhlAddress.FhlAddressContacts)
                {
                    segment.AddContactDetails(fhlAddressContact.ContactIdentifier, fhlAddressContact.Number);
                }
            }
        }
    }
}
