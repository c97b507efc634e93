/*
 * Fills detail.warehouseDetails from the source's WarehousingResponse, and does nothing when that
 * response is null. The flat premises and Spoff fields are split into two party-detail blocks,
 * premises and supervisingOffice, under a single warehouse element.
 */
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Api.XmlMapping.FullDeclarationResponse
{
    class MapWarehouseDetailsToXml
    {
        internal static void MapWarehouseToXml(declarationGbAcceptanceResponse detail,SadAcceptanceResponse sadAcceptanceResponse)
        {
            // When the check reports the response as null, detail.warehouseDetails is left exactly
            // as it was.
            if (BusinessObjectFunctions.IsBusinessObjectNull(sadAcceptanceResponse.WarehousingResponse))
            {
                return;
            }
            detail.warehouseDetails = new declarationGbAcceptanceResponseWarehouseDetails();
           var warehouse = new declarationGbWarehouseResponse();
            // The first premises street goes to partyStreet1 and Street2 to Street4 follow in
            // order. The premises code becomes the party identity.
            warehouse.premises = new declarationGbResponsePartyDetails
            {
                partyIdentity = sadAcceptanceResponse.WarehousingResponse.PremisesCode,
                partyName = sadAcceptanceResponse.WarehousingResponse.PremisesName,
                partyStreet1 = sadAcceptanceResponse.WarehousingResponse.PremisesStreet,
                partyStreet2 = sadAcceptanceResponse.WarehousingResponse.PremisesStreet2,
                partyStreet3 = sadAcceptanceResponse.WarehousingResponse.PremisesStreet3,
                partyStreet4 = sadAcceptanceResponse.WarehousingResponse.PremisesStreet4,
                partyCity = sadAcceptanceResponse.WarehousingResponse.PremisesCity,
                partyPostCode = sadAcceptanceResponse.WarehousingResponse.PremisesPostCode,
                partyCountry = sadAcceptanceResponse.WarehousingResponse.PremisesCountryCode
            };
            
            // The Spoff fields fill the supervising office block in the same layout as the
            // premises block.
            warehouse.supervisingOffice = new declarationGbResponsePartyDetails
            {
                partyIdentity = sadAcceptanceResponse.WarehousingResponse.SpoffCode,
                partyName = sadAcceptanceResponse.WarehousingResponse.SpoffName,
                partyStreet1 = sadAcceptanceResponse.WarehousingResponse.SpoffStreet,
                partyStreet2 = sadAcceptanceResponse.WarehousingResponse.SpoffStreet2,
                partyStreet3 = sadAcceptanceResponse.WarehousingResponse.SpoffStreet3,
                partyStreet4 = sadAcceptanceResponse.WarehousingResponse.SpoffStreet4,
                partyCity = sadAcceptanceResponse.WarehousingResponse.SpoffCity,
                partyPostCode = sadAcceptanceResponse.WarehousingResponse.SpoffPostCode,
                partyCountry = sadAcceptanceResponse.WarehousingResponse.SpoffCountryCode
            };
            // The warehouse is attached to the wrapper that was created above, after both party
            // blocks are built.
            detail.warehouseDetails.warehouse = warehouse;
        }
    }
}
