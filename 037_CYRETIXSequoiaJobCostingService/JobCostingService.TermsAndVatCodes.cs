/*
 * Exposes the job costing service operations for terms of payment, VAT codes, CRM job costing
 * defaults and the job costing header. Each operation maps the request DTO to a domain value
 * through a mapper and m_DomainEntitiesProvider. It then hands the work to the data provider, a
 * per-call implementation object or the header provider, and maps the result back into a response
 * DTO. The terms-of-payment and VAT-code writes then invalidate the matching lookup cache.
 * Updating a VAT code or saving CRM defaults also publishes a named pub/sub event carrying the
 * entity identifier.
 */
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.JobCostingService.CrmDataImplementation;
using CYRETIX.Sequoia.JobCostingService.JobCostingHeaderDefaulter.Interfaces;
using CYRETIX.Sequoia.JobCostingService.Model;
using CYRETIX.Sequoia.JobCostingService.TermsOfPaymentImplementation;
using CYRETIX.Sequoia.JobCostingService.VatCodeImplementation;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;

namespace CYRETIX.Sequoia.JobCostingService
{
    public partial class JobCostingService : IJobCostingService
    {
        #region IJobCostingService Members

        /// <summary>
        ///     Get all Terms of Payment
        /// </summary>
        /// <returns>GetAllTermsOfPaymentResponse</returns>
        public GetAllTermsOfPaymentResponse GetAllTermsOfPayment(GetAllTermsOfPaymentRequest request)
        {
            Logger.Debug("Received a request to GetAllTermsOfPayment, calling DataProvider to get terms of payment list");

            var ltop = m_JobCostingDataProvider.GetAllTermsOfPayment();

            // A null list from the data provider yields a response whose PaymentTerms is left
            // unset; otherwise each item is converted with ToDto.
            return ltop == null ? new GetAllTermsOfPaymentResponse() : 
                new GetAllTermsOfPaymentResponse { PaymentTerms = ltop.Select(x => x.ToDto()).ToList() };
        }

        /// <summary>
        /// Get Terms Of Payment
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public GetTermsOfPaymentResponse GetTermsOfPayment(GetTermsOfPaymentRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to Get TermsOfPayment with ID: [{0}]", request.PaymentTermIdentifier.EntityId));

            // The lookup uses only the EntityId of the identifier; a null result gives a response
            // with PaymentTerm left unset.
            var ltop = m_JobCostingDataProvider.GetTermsOfPayment(request.PaymentTermIdentifier.EntityId);
            return ltop == null ? new GetTermsOfPaymentResponse() : new GetTermsOfPaymentResponse {PaymentTerm = ltop.ToDto()};
        }

        /// <summary>
        /// Update terms of payment
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public UpdateTermsOfPaymentResponse UpdateTermsOfPayment(UpdateTermsOfPaymentRequest request)
        {
            // The DTO is turned into a domain terms-of-payment value first, because the
            // implementation object works on domain values rather than DTOs.
            var ltop = TermsOfPaymentMapper.ToDomain(request.PaymentTerm, m_DomainEntitiesProvider);
            // A new implementation object is built for each call around the shared data provider,
            // so it holds no state between requests.
            var impl = new TermsOfPaymentImpl(m_JobCostingDataProvider);
            impl.UpdateTermsOfPayment(ltop);

            var response = new UpdateTermsOfPaymentResponse();

            // The cache is cleared only after the update call returns. If UpdateTermsOfPayment
            // throws, the exception propagates and the cached lookup is left as it was.
            InvalidateLookupCache(typeof(IJobCostingTermsOfPaymentLookup));
            
            return response;
        }

        /// <summary>
        /// Add terms of payment
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public AddTermsOfPaymentResponse AddTermsOfPayment(AddTermsOfPaymentRequest request)
        {
            var ltop = TermsOfPaymentMapper.ToDomain(request.PaymentTerm, m_DomainEntitiesProvider);
            var impl = new TermsOfPaymentImpl(m_JobCostingDataProvider);
            // The returned value is the saved entity as reported by the implementation. It may be
            // null, in which case the response carries a null PaymentTerm.
            var result = impl.AddTermsOfPayment(ltop);

            var response = new AddTermsOfPaymentResponse
                {
                    PaymentTerm = result == null ? null : result.ToDto()
                };

            // The cache is cleared even when the add returned null.
            InvalidateLookupCache(typeof(IJobCostingTermsOfPaymentLookup));
           
            return response;
        }

        /// <summary>
        /// Retrieves all Vat codes
        /// </summary>
        /// <param name="request">The request message</param>
        /// <returns>The response containing all the Vat codes</returns>
        public GetVatCodesResponse GetVatCodes(GetVatCodesRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to GetVatCodes. Invoking Data Provider"));

            // Select is lazy, so the conversion from the data model to the domain runs only when
            // the ToList below enumerates it. Each item is thus mapped from data model to domain
            // to DTO in one pass.
            var vatCodes = m_JobCostingDataProvider.GetVatCodes().Select(x =>x.ToDomain(m_DomainEntitiesProvider));

            return new GetVatCodesResponse
            {
                VatCodes = vatCodes.Select(x => VatCodeDtoMapper.ToDto(x)).ToList()
            };
        }
        
        /// <summary>
        /// Retrieves a Vat code
        /// </summary>
        /// <param name="request">The request message</param>
        /// <returns>The response containing a specific Vat code</returns>
        public GetVatCodeResponse GetVatCode(GetVatCodeRequest request)
        {
            // The identifier DTO is mapped to a domain identifier so that its Id can be passed to
            // the data provider and written to the log.
            var vateCodeIdentifier = EntityIdentifierDtoMapper.ToDomain(request.VatCodeIdentifier, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message(string.Format("Processing request to retrieve Vat code with ID: [{0}]", vateCodeIdentifier.Id)));

            var vatCode = m_JobCostingDataProvider.GetVatCode(vateCodeIdentifier.Id);
            // A missing VAT code gives a response with VatCode null. Otherwise the record is
            // mapped to domain and then to DTO, the same two steps used in GetVatCodes.
            return new GetVatCodeResponse { VatCode = vatCode == null ? null : VatCodeDtoMapper.ToDto(vatCode.ToDomain(m_DomainEntitiesProvider)) };
        }

        /// <summary>
        /// This method updates a Vat Code
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public UpdateVatCodeResponse UpdateVatCode(UpdateVatCodeRequest request)
        {
            var vatCode = VatCodeDtoMapper.ToDomain(request.VatCode, m_DomainEntitiesProvider);
            // Unlike TermsOfPaymentImpl, the VAT code implementation also receives the
            // configuration service client alongside the data provider.
            var impl = new VatCodeImpl(m_JobCostingDataProvider, JobCostingConfigurationServiceClient);
            impl.UpdateVatCode(vatCode);

            var response = new UpdateVatCodeResponse();
            // The cache is invalidated before the event is published, so both happen only after
            // UpdateVatCode has returned without throwing.
            InvalidateLookupCache(typeof(IJobCostingVatCodeLookup));

            // The identifier for the event is built from the domain value taken from the request,
            // not from anything returned by the update.
            var identifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(vatCode);
            // Subscribers receive only the identifier DTO under the event name
            // "vatCodeUpdatedEvent", not the updated VAT code itself.
            PublishPubSubEvents(EntityIdentifierDtoMapper.ToDto(identifier), "vatCodeUpdatedEvent");

            return response;
        }

        /// <summary>
        /// This method adds a Vat Code
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public AddVatCodeResponse AddVatCode(AddVatCodeRequest request)
        {
            var vatCode = VatCodeDtoMapper.ToDomain(request.VatCode, m_DomainEntitiesProvider);
            var impl = new VatCodeImpl(m_JobCostingDataProvider, JobCostingConfigurationServiceClient);
            var result = impl.AddVatCode(vatCode);

            var response = new AddVatCodeResponse();
            // When the add returns null, VatCode stays unset, but the lookup cache below is still
            // invalidated.
            if (result != null)
            {
                response.VatCode = result.ToDto();
            }

            InvalidateLookupCache(typeof(IJobCostingVatCodeLookup));

            return response;
        }
        #endregion

        #region CRM JOB COSTING DEFAULT

        /// <summary>
        /// GetCrmJobCostingDefault
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public GetCrmJobCostingDefaultResponse GetCrmJobCostingDefault(GetCrmJobCostingDefaultRequest request)
        {
            var accountIdentifier  = EntityIdentifierDtoMapper.ToDomain(request.AccountIdentifier, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message(string.Format("Processing request to retrieve CrmJobCostingDefault with Account ID: [{0}]", accountIdentifier.Id)));

            // CrmDefaultDataImpl is given the lookup service as well as the data provider, and
            // ToDto below needs the same pair to build the DTO.
            var impl = new CrmDefaultDataImpl(m_JobCostingDataProvider, m_LookupService);
            // The defaults are looked up by the domain account identifier. A null result leaves
            // CrmJobCostingDefault unset in the response.
            var crmJobCostingDefault = impl.GetCrmDefaultData(accountIdentifier);

            var response = new GetCrmJobCostingDefaultResponse();
            if (crmJobCostingDefault != null)
            {
                response.CrmJobCostingDefault = crmJobCostingDefault.ToDto(m_JobCostingDataProvider, m_LookupService);
            }

            return response;
        }

        /// <summary>
        /// SaveCrmJobCostingDefault
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public SaveCrmJobCostingDefaultResponse SaveCrmJobCostingDefault(SaveCrmJobCostingDefaultRequest request)
        {
            // The mapped domain value's Parent carries the CRM account this default data belongs
            // to; its Id is used both for logging and for the event below.
            var dataToSave = CrmJobCostingDefaultDtoMapper.ToDomain(request.CrmJobCostingDefault, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message(string.Format("Processing request to save Job Costing default data for CRM Account ID {0}", dataToSave.Parent.Id)));

            var impl = new CrmDefaultDataImpl(m_JobCostingDataProvider, m_LookupService);
            // Upsert inserts or updates the default data for the account and returns the stored
            // result, which may be null.
            var savedCrmDefaultData = impl.UpsertCrmDefaultData(dataToSave);
            
            var response = new SaveCrmJobCostingDefaultResponse();
            if (savedCrmDefaultData != null)
            {
                response.CrmJobCostingDefault = savedCrmDefaultData.ToDto(m_JobCostingDataProvider, m_LookupService);
            }

            // The event identifier is made as an IAccount identifier from Parent.Id, so
            // subscribers are told which account's defaults changed rather than the id of the
            // defaults record.
            var accountIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(dataToSave.Parent.Id);

            // The event is published whether or not the upsert returned data.
            PublishPubSubEvents(EntityIdentifierDtoMapper.ToDto(accountIdentifier), "crmJobCostingDefaultsUpdatedEvent");
            
            return response;
        }
        #endregion

        #region Job Costing Header
        public GetJobCostingHeaderResponse GetJobCostingHeader(GetJobCostingHeaderRequest request)
        {
            // The parent identifier DTO is mapped to a domain identifier, which the header
            // provider takes directly.
            var parentIdentifier = EntityIdentifierDtoMapper.ToDomain(request.ParentIdentifier, m_DomainEntitiesProvider);
            Logger.Debug(
                x =>
                x.Message(
                    string.Format(
                        "Received a request to GetJobCostingHeader for parent [{0}]. Invoking JobCostingHeaderProvider to Retrieve a JobCostingHeader",
                        parentIdentifier.Id)));
            // Retrieval goes to m_JobCostingHeaderProvider rather than the data provider. The
            // result is handed to JobCostingHeaderDtoMapper.ToDto as returned, with no null check
            // in this method.
            IJobCostingHeader result = m_JobCostingHeaderProvider.GetJobCostingHeader(parentIdentifier);

            return new GetJobCostingHeaderResponse
                {
                    JobCostingHeader = JobCostingHeaderDtoMapper.ToDto(result)
                };
        }
        #endregion
    }
}
