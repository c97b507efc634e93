/*
 * Serves the NCTS transit guarantee operations: listing all guarantees, fetching one, saving one,
 * listing available guarantee references and listing the guarantees valid today. Every operation
 * reads or writes through m_DataProvider. Several operations also add a profile description to
 * each record with a separate provider lookup keyed by the guarantee reference. Single reads and
 * saves convert stored data records into domain entities built with m_DomainEntitiesProvider, then
 * into DTOs through the mapper classes. The three list operations never read their request object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers;
using CYRETIX.Sequoia.NctsService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.NctsService.ServiceContracts;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Common.Domain;
using System.ServiceModel;

namespace CYRETIX.Sequoia.NctsService
{
    public partial class NctsService : INctsService
    {
        /// <summary>
        /// Builds one summary per stored guarantee with no filtering. If the provider returns
        /// nothing, the response still holds an empty list rather than null.
        /// </summary>
        public GetTransitGuaranteesResponse GetTransitGuarantees(GetTransitGuaranteesRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to GetTransitGuarantees"));

            var response = new GetTransitGuaranteesResponse
                               {
                                   TransitGuarantees = new List<TransitGuaranteeSummaryDto>()
                               };

            foreach (var data in m_DataProvider.GetNctsTransitGuarantees())
            {
                var summaryDto = new TransitGuaranteeSummaryDto
                                     {
                                         GuaranteeReference = data.GuaranteeReference,
                                         TransitGuaranteeId = data.TransitGuaranteeId,
                                         ValidFrom = data.ValidFrom,
                                         ValidTo = data.ValidTo
                                     };

                Logger.Debug(x => x.Message("About to invoke data provider to GetProfileDescriptionAssociatedWithGuaranteeReference for Guarantee Reference: [{0}]", data.GuaranteeReference));
                // This makes one extra provider call per guarantee, so the cost grows with the
                // number of stored records.
                summaryDto.ProfileDescription = m_DataProvider.GetProfileDescriptionAssociatedWithGuaranteeReference(data.GuaranteeReference);

                response.TransitGuarantees.Add(summaryDto);
            }

            Logger.Info(x => x.Message("Returning [{0}] Transit Guarantee Summary records", response.TransitGuarantees.Count));

            return response;
        }

        public GetTransitGuaranteeResponse GetTransitGuarantee(GetTransitGuaranteeRequest request)
        {
            // The request identifier is converted to its domain form first, and only its Id is
            // used for the lookup.
            var transitGuaranteeIdentifier = EntityIdentifierDtoMapper.ToDomain(request.TransitGuaranteeIdentifier, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message(String.Format("Processing request to GetTransitGuarantee for TransitGuaranteeID: [{0}]", transitGuaranteeIdentifier.Id)));
            var transitGuaranteeData = m_DataProvider.GetNctsTransitGuarantee(transitGuaranteeIdentifier.Id);

            // A missing guarantee is not a fault. The response comes back with TransitGuarantee
            // unset, so callers must check for that.
            if (transitGuaranteeData == null)
            {
                Logger.Debug(x => x.Message(String.Format("Database did not return a transit guarantee for TransitGuaranteeID: [{0}] ", transitGuaranteeIdentifier.Id)));
                return new GetTransitGuaranteeResponse();
            }

            var transitGuarantee = transitGuaranteeData.ToDomain(m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message(String.Format("Setting Profile Description for Transit Guarantee: [{0}] ", transitGuaranteeData.GuaranteeReference)));
            // The description comes from a separate lookup on the stored reference and is set on
            // the entity before the DTO mapping, so the DTO carries it.
            transitGuarantee.ProfileDescription = m_DataProvider.GetProfileDescriptionAssociatedWithGuaranteeReference(transitGuaranteeData.GuaranteeReference);

            var response = new GetTransitGuaranteeResponse
            {
                TransitGuarantee = TransitGuaranteeDtoMapper.ToDto(transitGuarantee)
            };

            return response;
        }

        public SaveTransitGuaranteeResponse SaveTransitGuarantee(SaveTransitGuaranteeRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to save a transit guarantee"));
            
            ITransitGuarantee transitGuarantee = TransitGuaranteeDtoMapper.ToDomain(request.TransitGuaranteeToSave, m_DomainEntitiesProvider);

            // If validation throws, none of the steps below run: no id is assigned and the
            // provider is never called.
            ValidateSaveTransitGuarantee(transitGuarantee);

            var transitGuaranteeData = transitGuarantee.ToData();
            INctsTransitGuaranteeData result;
            // Guid.Empty marks a new guarantee to insert. Any other id is treated as an existing
            // guarantee and sent as an update.
            if (transitGuaranteeData.TransitGuaranteeId == Guid.Empty)
            {
                // The new id is generated here and copied onto every amount, so each child amount
                // refers to its parent before the add call.
                var guaranteeId = GuidComb.NewComb();
                transitGuaranteeData.TransitGuaranteeId = guaranteeId;

                if (transitGuaranteeData.TransitGuaranteeAmounts.Any())
                {
                    foreach (INctsTransitGuaranteeAmountData amountData in transitGuaranteeData.TransitGuaranteeAmounts)
                    {
                        amountData.TransitGuaranteeId = guaranteeId;
                    }
                }
                Logger.Debug(x => x.Message("About to call data provider to add a new TransitGuarantee"));

                result = m_DataProvider.AddTransitGuarantee(transitGuaranteeData);                
            }
            else
            {
                Logger.Debug(x => x.Message("About to call data provider to update an existing TransitGuarantee"));
                result = m_DataProvider.UpdateTransitGuarantee(transitGuaranteeData);
            }



            // The response is mapped from the record the provider returns rather than from the
            // input, so it reflects whatever storage sends back.
            var response = new SaveTransitGuaranteeResponse
            {
                TransitGuarantee = TransitGuaranteeDtoMapper.ToDto(result.ToDomain(m_DomainEntitiesProvider))
            };

            return response;
        }

        public GetAvailableGuaranteeReferencesResponse GetAvailableGuaranteeReferences(GetAvailableGuaranteeReferencesRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get all available Guarantee Reference numbers"));


            IList<INctsTransitGuaranteeData> nctsGuaranteeReferences = m_DataProvider.GetNctsTransitGuarantees();
            // Both lists are loaded in full. Matching the configured profile references against
            // the existing guarantees is left to MapAvailableProfileGuaranteeReferences.
            IList<IProfileGuaranteeData> profileGuaranteeReferences = m_DataProvider.GetConfiguredGuaranteeReferences();
        
            return MapAvailableProfileGuaranteeReferences(profileGuaranteeReferences, nctsGuaranteeReferences);
        }

        /// <summary>
        /// Returns only guarantees whose validity window includes today, comparing date parts only,
        /// so the time of day on either bound is ignored.
        /// </summary>
        public GetValidTransitGuaranteesResponse GetValidTransitGuarantees(GetValidTransitGuaranteesRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to GetValidTransitGuarantees"));

            var response = new GetValidTransitGuaranteesResponse
            {
                TransitGuarantees = new List<TransitGuaranteeDto>()
            };

            foreach (var data in m_DataProvider.GetNctsTransitGuarantees())
            {
                //If the from date is after today then not valid to return
                //If the to date is before today then not valid to return
                if(data.ValidFrom.Date > DateTime.Now.Date)
                    continue;

                //If a to date is provided then confirm that date not before today
                if (data.ValidTo.HasValue)
                {
                    // Both bounds are inclusive. Example: if today is day 10, a guarantee valid
                    // from day 11 is skipped, one valid to day 9 is skipped, and one valid to day
                    // 10 is kept. A null ValidTo means no end date.
                    if (data.ValidTo.Value.Date < DateTime.Now.Date)
                        continue;
                }

                // Unlike the summaries, these DTOs also carry AddGuaranteeToNctsDeclaration and
                // the amount rows. An empty reference skips the description lookup and leaves
                // ProfileDescription null. A null amounts collection stays null instead of
                // becoming an empty list.
                var transitGuaranteeDto = new TransitGuaranteeDto
                {
                    GuaranteeReference = data.GuaranteeReference,
                    TransitGuaranteeId = data.TransitGuaranteeId,
                    ValidFrom = data.ValidFrom,
                    ValidTo = data.ValidTo,
                    AddGuaranteeToNctsDeclaration = data.AddGuaranteeToNctsDeclaration,
                    ProfileDescription = string.IsNullOrEmpty(data.GuaranteeReference) ? null : m_DataProvider.GetProfileDescriptionAssociatedWithGuaranteeReference(data.GuaranteeReference),
                    Amounts = data.TransitGuaranteeAmounts == null ? null : data.TransitGuaranteeAmounts.Select(x => new TransitGuaranteeAmountDto
                    {
                        TransitGuaranteeAmountId = x.TransitGuaranteeAmountId,
                        ValidTo = x.ValidTo,
                        ValidFrom = x.ValidFrom,
                        Amount = x.Amount

                    }).ToList()
                };

                response.TransitGuarantees.Add(transitGuaranteeDto);
            }

            // The count logged is taken after the date filtering, so it can be lower than the
            // number of stored guarantees.
            Logger.Info(x => x.Message("Returning [{0}] Valid Transit Guarantee records", response.TransitGuarantees.Count));

           

            return response;
        }
    }
}
