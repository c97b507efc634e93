/*
 * Fills in a new NCTS arrival notification. The notification date is stamped with the local
 * current time, the notification place is taken from the logged-in user's site city, and the
 * destination trader comes from the movement principal account. A profile, when present, then adds
 * to or overrides these values. Because PopulateFromProfile runs last, the profile's declaration
 * place replaces the site city even when the profile's value is empty.
 */
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder
{
    internal class NctsArrivalBuilder
    {
        internal void BuildArrival(NctsArrival nctsArrival, NctsProfile profileToBuildFrom)
        {
            nctsArrival.NotificationDate = System.DateTime.Now;

            SetNotificationPlace(nctsArrival);
            SetDestinationTrader(nctsArrival);

            // A null profile is not an error; the arrival keeps only the date, place and trader
            // set above.
            if (profileToBuildFrom.IsBusinessObjectNull())
            {
                return;
            }

            PopulateFromProfile(nctsArrival, profileToBuildFrom);
        }

        private static void SetNotificationPlace(NctsArrival nctsArrival)
        {
            // The city is upper-cased. Nothing is set when there is no logged-in user, no site
            // address or no city, so the place keeps whatever value it already had.
            var loggedInUser = nctsArrival.PersistenceManager.GetLoggedInUser();

            if (!loggedInUser.IsBusinessObjectNull())
            {
                var siteAddress = nctsArrival.PersistenceManager.GetEntity<Address>(AddressQueries.GetUserSiteAddress(loggedInUser));

                if (!siteAddress.IsBusinessObjectNull() && !string.IsNullOrEmpty(siteAddress.City))
                {
                    nctsArrival.ArrivalNotificationPlace = siteAddress.City.ToUpper();
                }
            }
        }

        private void SetDestinationTrader(NctsArrival nctsArrival)
        {
            var movementPrincipalAccount =
                nctsArrival.PersistenceManager.GetEntity<Account>(AccountQueries.GetMovementPrincipalAccount());

            if (!movementPrincipalAccount.IsBusinessObjectNull())
            {
                NctsPartyBuilder.BuildParty(nctsArrival.DestinationParty, movementPrincipalAccount);
            }
        }

        private void PopulateFromProfile(NctsArrival nctsArrival, NctsProfile profileToBuildFrom)
        {
            // When IsSimplifiedProcedure is null, neither location branch runs, and only the
            // customs office, sender identity and place below are copied.
            if (nctsArrival.IsSimplifiedProcedure.HasValue)
            {
                if (nctsArrival.IsSimplifiedProcedure.Value)
                {
                    PopulateForSimplifiedProcedures(nctsArrival, profileToBuildFrom);
                }
                else
                {
                    PopulateForNormalProcedures(nctsArrival, profileToBuildFrom);
                }
            }

            // The presentation office is looked up by the profile's office code, and the result of
            // the lookup is assigned as returned.
            nctsArrival.PresentationCustomsOffice = nctsArrival.PersistenceManager.GetEntity<EuCustomsOffice>(EuCustomsOfficeQueries.GetEuCustomsOfficeByOfficeReference(profileToBuildFrom.CustomsOfficeCode));
            nctsArrival.DeclarantTradersIdentity = profileToBuildFrom.SenderTin;
            nctsArrival.ArrivalNotificationPlace = profileToBuildFrom.DeclarationPlace;
        }

        private void PopulateForSimplifiedProcedures(NctsArrival nctsArrival, NctsProfile profileToBuildFrom)
        {
            nctsArrival.AuthorisedLocationOfGoods = profileToBuildFrom.AuthorisedGoodsLocationCode;
        }

        private void PopulateForNormalProcedures(NctsArrival nctsArrival, NctsProfile profileToBuildFrom)
        {
            nctsArrival.AgreedLocationCode = profileToBuildFrom.AgreedLocationOfGoodsCode;
            nctsArrival.AgreedLocationOfGoods = profileToBuildFrom.AgreedLocationOfGoods;
            nctsArrival.CustomsSubPlace = profileToBuildFrom.CustomsSubPlace;
        }
    }
}
