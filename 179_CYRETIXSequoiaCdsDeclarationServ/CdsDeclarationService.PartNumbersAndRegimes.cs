/*
 * Handles three CDS operations: deleting goods locations, working out the next DUCR part number,
 * and listing declaration regimes. Deleting a goods location is refused for the default location,
 * and after a successful delete the goods-location lookup cache is cleared. The part number takes
 * the largest numeric part already used by CDS declarations, from the data provider, and by
 * declarations from the declaration service, then adds one. The result is zero-padded to three
 * digits. Regimes are read as data rows and converted to domain entities and then to DTOs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
using Omu.ValueInjecter;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.CdsDeclarationService
{
    public partial class CdsDeclarationService : CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts.ICdsDeclarationService
    {
        public CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.DeleteGoodsLocationResponse DeleteGoodsLocation(CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.DeleteGoodsLocationRequest request)
        {
            var goodsLocationIdentifier = CYRETIX.Sequoia.Service.Contracts.Events.Mappers.EntityIdentifierDtoMapper.ToDomain(request.GoodsLocationIdentifier, m_DomainEntitiesProvider);
            
            Logger.Debug(x => x.Message(string.Format("Invoking Data Provider to Get Goods Location with ID: [{0}]", goodsLocationIdentifier.Id)));
            var existingGoodsLocation = m_DataProvider.GetGoodsLocation(goodsLocationIdentifier.Id);
            // A default goods location can never be deleted; the caller gets an
            // UnableToAmendDefaultGoodsLocationFault instead.
            if (existingGoodsLocation.IsDefault)
            {
                Logger.Debug(x => x.Message("Unable to delete a GoodsLocation which IsDefault. About to throw a fault exception"));
                throw new System.ServiceModel.FaultException<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.UnableToAmendDefaultGoodsLocationFault>(new CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.UnableToAmendDefaultGoodsLocationFault(), "Default goods locations cannot be deleted");
            }

            Logger.Debug(x => x.Message(string.Format("Invoking Data Provider to Delete Goods Location with ID: [{0}]", goodsLocationIdentifier.Id)));
            m_DataProvider.DeleteGoodsLocation(goodsLocationIdentifier.Id);
            
            // The goods-location lookup cache is cleared after the delete, so lookups do not go on
            // serving the removed location.
            InvalidateLookupCache(typeof(ICdsGoodsLocationLookup));
            
            return new DeleteGoodsLocationResponse();
        }

        
        public CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetNextDeclarationUcrPartNumberResponse GetNextDeclarationUcrPartNumber(CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetNextDeclarationUcrPartNumberRequest request)
        {
            Logger.Debug(
                x =>
                x.Message(string.Format("Received a request to GetNextDeclarationUcrPartNumber for DUCR: {0} ",
                                        request.DeclarationUcr)));
            Logger.Debug(
                x =>
                x.Message(string.Format("Invoking Data Provider to get part numbers associated to CDS Declarations for DUCR: {0}",
                                        request.DeclarationUcr)));
            // This gathers part numbers from two sources, the local CDS declarations here and the
            // declaration service below, so that a new part number does not collide with either.
            var part = m_DataProvider.GetPartNumbersAssociatedToDeclarationUcr(request.DeclarationUcr);
            Logger.Debug(
                x =>
                x.Message(string.Format("Invoking Declaration service to get part numbers associated to chief declarations with DUCR: {0}",
                                        request.DeclarationUcr)));
            var parts = DeclarationServiceClient.GetDeclarationUcrPartNumbersAssociatedToDeclaration(request.DeclarationUcr);
            var allParts = new List<string>();
            allParts.AddRange(part);
            allParts.AddRange(parts);

            // When neither source has parts for the DUCR, the response is returned with
            // DeclarationUcrPartNumber unset.
            if (!allParts.Any())
            {
                Logger.Debug(
                    x =>
                    x.Message(string.Format("No Declarations found with DUCR [{0}]. Returning empty response",
                                            request.DeclarationUcr)));
                return new GetNextDeclarationUcrPartNumberResponse();
            }

            var numbersAssociatedToExistingDeclarations = new List<int>();
            foreach (var existingPart in allParts)
            {
                int partAsInteger;
                // Parts that cannot be parsed are skipped. For example, from "001", "A2" and "010"
                // only 1 and 10 are kept.
                if (int.TryParse(existingPart, out partAsInteger))
                {
                    numbersAssociatedToExistingDeclarations.Add(partAsInteger);
                }
            }

            // The next number is the highest parsed part plus one: from 1 and 10 it is 11. If no
            // part parsed, DefaultIfEmpty supplies 0, so the result is 1.
            int? numberToReturn = numbersAssociatedToExistingDeclarations.DefaultIfEmpty().Max() + 1;
            // Part numbers are three digits, so once the next number would be 1000 or more,
            // TryToFindUnusedPartNumber is used instead to find a free value.
            if (numberToReturn > 999)
            {
                numberToReturn = TryToFindUnusedPartNumber(numbersAssociatedToExistingDeclarations);
            }

            // The number is zero-padded to three characters, so 11 becomes "011". A null result
            // yields a null part number.
            var partNumberToReturn = numberToReturn == null ? null : numberToReturn.Value.ToString().PadLeft(3, '0');

            Logger.Debug(
                x =>
                x.Message(
                    string.Format(
                        "Determined that next available part number to use for DUCR: [{0}] is [{1}]",
                        request.DeclarationUcr,
                        partNumberToReturn)));

            return new GetNextDeclarationUcrPartNumberResponse
            {
                DeclarationUcrPartNumber = partNumberToReturn
            };
        }


        public CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetDeclarationRegimesResponse GetDeclarationRegimes(CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetDeclarationRegimesRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to get declaration regimes for declaration"));

            Logger.Debug(x => x.Message("Invoking Data Provider to get declarations regime available for CDS Declarations"));
            var cdsDeclarationRegimeData = m_DataProvider.GetCdsDeclarationRegimes();

            // The count is logged before mapping. If the data provider returns null, this line
            // would throw.
            Logger.Debug(x => x.Message(string.Format("Data Provider Returned {0} returned", cdsDeclarationRegimeData.Count)));
            return new GetDeclarationRegimesResponse
            {
                DeclarationRegimes = cdsDeclarationRegimeData
                    .Select(x =>
                    {
                        var toReturn = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationRegime>();
                        // InjectFrom copies properties whose names match from the data row. The Id
                        // has to be set separately because the row's key is named
                        // DeclarationRegimeId.
                        toReturn.InjectFrom(x);
                        toReturn.Id = x.DeclarationRegimeId;
                        return toReturn;
                    })
                    .Select(domain => domain.ToDto())
                    .ToList()
            };
        }
    }
}
