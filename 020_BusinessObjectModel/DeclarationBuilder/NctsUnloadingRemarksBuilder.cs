/*
 * Builds unloading remarks for an NCTS movement from its first non-deleted declaration and first
 * non-deleted arrival. It marks the remarks as conforming with seals in order. It then copies the
 * arrival's destination trader, one remarks item per declaration item, one seal per declaration
 * seal, the departure transport details and the arrival's presentation office. A missing
 * declaration, arrival or destination trader each raises InvalidOperationException.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder
{
    internal class NctsUnloadingRemarksBuilder
    {
        internal void BuildUnloadingRemarks(NctsUnloadingRemarksHeader unloadingRemarksHeader)
        {
            // First follows the collection order, so when several undeleted declarations or
            // arrivals exist, the later ones are ignored.
            var declaration = unloadingRemarksHeader.NctsMovement.NctsDeclarations.FirstOrDefault(x => !x.IsDeleted);
            var matchingArrival = unloadingRemarksHeader.NctsMovement.NctsArrivals.FirstOrDefault(x => !x.IsDeleted);

            // Both checks run before any change, so a missing declaration or arrival leaves the
            // header untouched.
            if (declaration.IsBusinessObjectNull())
            {
                throw new InvalidOperationException(Resources.UnloadingRemarksMissingDeclarationErrorMessage);
            }

            if (matchingArrival.IsBusinessObjectNull())
            {
                throw new InvalidOperationException(Resources.UnloadingRemarksMissingArrivalErrorMessage);
            }

            unloadingRemarksHeader.Conform = true;
            unloadingRemarksHeader.StateOfSeals = true;

            // The trader is copied first. If its party is empty, the exception is thrown after
            // Conform and StateOfSeals are already set but before anything else is copied.
            CopyDestinationTrader(unloadingRemarksHeader, matchingArrival);
            CopyItems(unloadingRemarksHeader, declaration.NctsDeclarationHeader.NctsDeclarationItems);
            CopySeals(unloadingRemarksHeader, declaration.NctsDeclarationHeader.NctsDeclarationSeals);

            unloadingRemarksHeader.IdentityOfMeansOfTransportAtDeparture = declaration.NctsDeclarationHeader.DepartureTransportIdentity;
            unloadingRemarksHeader.NationalityOfMeansOfTransport = declaration.NctsDeclarationHeader.DepartureTransportCountry;

            unloadingRemarksHeader.PresentationCustomsOffice = matchingArrival.PresentationCustomsOffice;
        }

        private void CopySeals(NctsUnloadingRemarksHeader unloadingRemarksHeader, ReadOnlyEntityList<NctsDeclarationSeal> nctsDeclarationSeals)
        {
            foreach (var seal in nctsDeclarationSeals)
            {
                // Only seal numbers are copied, and each seal gets its own remarks entry.
                var newSeal = unloadingRemarksHeader.AddUnloadingRemarksSeal();
                newSeal.SealNumber = seal.SealNumber;
            }
        }

        private void CopyItems(NctsUnloadingRemarksHeader unloadingRemarksHeader, ReadOnlyEntityList<NctsDeclarationItem> nctsDeclarationItems)
        {
            foreach (var declarationItem in nctsDeclarationItems)
            {
                var discrepancy = unloadingRemarksHeader.AddUnloadingRemarksItem();

                discrepancy.ItemNumber = declarationItem.ItemNumber;
                discrepancy.GoodsDescription = declarationItem.GoodsDescription;
                discrepancy.ReportedCommodityCode = declarationItem.CommodityCode;
                // Masses are converted from double to decimal, and null stays null.
                discrepancy.ReportedNetMass = (decimal?)declarationItem.NetMass;
                discrepancy.ReportedGrossMass = (decimal?)declarationItem.GrossMass;
                // The declaration item ID links each remarks item back to the item it reports on.
                discrepancy.NctsDeclarationItemID = declarationItem.NctsDeclarationItemID;

                discrepancy.NctsUnloadingRemarksHeader = unloadingRemarksHeader;
            }
        }

        private static void CopyDestinationTrader(NctsUnloadingRemarksHeader unloadingRemarksHeader, NctsArrival declaration)
        {
            var declarant = declaration.DestinationParty;

            // An empty destination party raises an error instead of producing a blank trader.
            if (declarant.IsEmpty)
            {
                throw new InvalidOperationException(Resources.UnloadingRemarksDestinationTraderErrorMessage);
            }

            var newParty = unloadingRemarksHeader.AddDestinationTrader();
            newParty.TradersIdentityNumber = declarant.TraderIdentityNumber;
            newParty.Name = declarant.Name;
            newParty.Street = declarant.Street;
            newParty.City = declarant.City;
            newParty.PostCode = declarant.PostCode;
            newParty.Country = declarant.Country;
        }
    }
}
