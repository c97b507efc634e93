/*
 * Serves reference data over WCF, creating a new instance for each call. Air carriers are read
 * through a five-minute cache, which the provider fills on a miss together with two address-book
 * entries. Air-carrier writes map the request DTO to a domain entity and validate it first. They
 * then write the provider, the address book and the cache inside one TransactionScope, and
 * afterwards publish a lookup-cache invalidation message. Supervising-office operations run in
 * WCF-managed transactions and copy values between DTO, domain and data objects by matching
 * property names. One static lock serializes serial-number reads and resets.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Transactions;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.CommonCaching;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.ReferenceData;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.Service.Common.PerformanceCounters;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.Dto;
using CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.ServiceContracts;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.ReferenceDataService
{
    /// <summary>
    /// Each call gets a fresh instance, so instance fields live for one request only; Logger and
    /// SerialNumberLock are static and shared by all calls.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [WorkerThreadPoolBehavior]
    public class ReferenceDataService : IReferenceDataService
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);     
        /// <summary>
        /// Name handed to the cache factory to pick the cache this service reads and writes.
        /// </summary>
        private const string CacheManager = "ReferenceDataServiceManager";

        /// <summary>
        /// Must be static: with per-call instances an instance lock would never be shared, so only
        /// a static object serializes GetNextNumberByKey and ResetSerialNumber within this process.
        /// </summary>
        private static readonly object SerialNumberLock = new object();
        /// <summary>
        /// Holds IAirCarrier entries keyed by carrier code; the factory creates it with a
        /// five-minute timespan.
        /// </summary>
        private readonly IDataCache m_Cache;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IReferenceDataProvider m_ReferenceDataProvider;
        private readonly ICcsukAddressBookProvider m_CcsukAddressBookProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// Not readonly because the PublisherService property creates it on first use.
        /// </summary>
        private IPublisherServiceClient m_PublisherService;
        private readonly IXmlSerialization m_XmlSerialization;                  

        protected IReferenceDataProvider ReferenceDataProvider
        {
            get { return m_ReferenceDataProvider; }
        }

        protected ICcsukAddressBookProvider CcsukAddressBookProvider
        {
            get { return m_CcsukAddressBookProvider; }
        }

        protected IDomainEntitiesProvider DomainEntitiesProvider
        {
            get { return m_DomainEntitiesProvider; }
        }

        private IPublisherServiceClient PublisherService
        {
            // Creates the client on first access only; since the instance is per call, at most one
            // client is made per request.
            get { return m_PublisherService ?? (m_PublisherService = new PublisherServiceClient()); }
        }
    
        public ReferenceDataService(IDomainEntitiesProvider domainEntitiesProvider,
                                    IReferenceDataProvider referenceDataProvider,
                                    ICcsukAddressBookProvider ccsukAddressBookProvider,
                                    IDataCacheFactory dataCacheFactory,
                                    ISequoiaEntityLookupService lookupService,
                                    IXmlSerialization xmlSerialization)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ReferenceDataProvider = referenceDataProvider;
            m_CcsukAddressBookProvider = ccsukAddressBookProvider;
            // Resolves the named cache once per instance from the injected factory.
            m_Cache = dataCacheFactory.GetDataCache(CacheManager, TimeSpan.FromMinutes(5));
            m_LookupService = lookupService;
            m_XmlSerialization = xmlSerialization;
        }

        [SequoiaPerformanceCounters]
        public GetAirCarrierResponse GetAirCarrier(GetAirCarrierRequest request)
        {
            try
            {
                IAirCarrier airCarrier = m_Cache.Get<IAirCarrier>(request.CarrierCode);
                // Cache miss: load from the provider, and cache the result only if a carrier was
                // found, so unknown codes reach the provider on every request.
                if (airCarrier == null)
                {
                    airCarrier = ReferenceDataProvider.GetAirCarrier(request.CarrierCode);
                    if(airCarrier != null)
                    {
                        // The address book is a separate store; a missing address becomes an empty
                        // string instead of null.
                        airCarrier.FhlPimaAddress = CcsukAddressBookProvider.GetFhlAddress(request.CarrierCode.Trim()) ?? string.Empty;
                        airCarrier.FwbPimaAddress = CcsukAddressBookProvider.GetFwbAddress(request.CarrierCode.Trim()) ?? string.Empty;
                        m_Cache.Add(request.CarrierCode.Trim(), airCarrier);
                    }
                }
                // An unknown carrier produces a response whose AirCarrier is null, not a fault.
                AirCarrierDto airCarrierDto = null;
                if(airCarrier != null)
                {
                    airCarrierDto = AirCarrierDtoMapper.ToDto(airCarrier);                    
                }
                return new GetAirCarrierResponse{AirCarrier = airCarrierDto};
            }
            catch(Exception ex)
            {
                
                // Every exception becomes a generic FaultException carrying a reference id; the
                // details go only to the server log.
                throw GetFaultException(MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        [SequoiaPerformanceCounters]
        public UpdateAirCarrierResponse UpdateAirCarrier(UpdateAirCarrierRequest request)
        {
            try
            {
                // Collects validation messages; if any are added, nothing is written and the list
                // is returned to the caller.
                var errors = new List<string>();
                var airCarrier = AirCarrierDtoMapper.ToDomain(request.AirCarrier, DomainEntitiesProvider);
                // If no credential is found this returns null, the next line throws, and the catch
                // turns that into a generic fault.
                var credential = GetCredentialFromOperationContext(OperationContext.Current);
                airCarrier.ModifiedBy = credential.UserId;
                airCarrier.ModifiedOn =  DateTime.Now;
                // Validation runs before the transaction is opened, so invalid input never reaches
                // the provider or the address book.
                if(!AirCarrierHasCriticalErrors(airCarrier, errors))
                {   
                    // The provider update, both address changes and the cache add share one scope;
                    // an exception before Complete disposes the scope uncompleted, so the
                    // transaction is not committed.
                    using(var transacationScope = new TransactionScope())
                    {
                        ReferenceDataProvider.UpdateAirCarrier(airCarrier);
                        UpdateFhlAddress(airCarrier);
                        UpdateFwbAddress(airCarrier);
                        // The cache is refreshed with the updated entity, reached only after the
                        // writes above succeed.
                        m_Cache.Add(airCarrier.Code.Trim(), airCarrier);
                        transacationScope.Complete();
                    }                    
                    // Published after the scope is disposed, that is after the commit, so the
                    // invalidation is only sent for committed changes.
                    InvalidacteLookupCache(typeof (IAirCarrierLookup));
                }
                return new UpdateAirCarrierResponse { Errors = errors};
            }
            catch(Exception ex)
            {
                throw GetFaultException(MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Syncs the stored address with the entity. An empty address deletes the entry; no stored
        /// address means add; otherwise update. For example, code "AB " with a stored address and a
        /// new non-empty one calls UpdateFwbAddress("AB", address).
        /// </summary>
        private void UpdateFwbAddress(IAirCarrier airCarrier)
        {
            if(string.IsNullOrEmpty(airCarrier.FwbPimaAddress))
            {
                CcsukAddressBookProvider.DeleteFwbAddress(airCarrier.Code.Trim());
                return;
            }

            if(string.IsNullOrEmpty(CcsukAddressBookProvider.GetFwbAddress(airCarrier.Code.Trim())))
            {
                CcsukAddressBookProvider.AddFwbAddress(airCarrier.Code.Trim(), airCarrier.FwbPimaAddress);
                return;
            }

            CcsukAddressBookProvider.UpdateFwbAddress(airCarrier.Code.Trim(), airCarrier.FwbPimaAddress);
        }

        /// <summary>
        /// Same three-way sync as UpdateFwbAddress, applied to the Fhl address entries.
        /// </summary>
        private void UpdateFhlAddress(IAirCarrier airCarrier)
        {
            if(string.IsNullOrEmpty(airCarrier.FhlPimaAddress))
            {                
                CcsukAddressBookProvider.DeleteFhlAddress(airCarrier.Code.Trim());
                return;
            }

            if(string.IsNullOrEmpty(CcsukAddressBookProvider.GetFhlAddress(airCarrier.Code.Trim())))
            {
                CcsukAddressBookProvider.AddFhlAddress(
                        airCarrier.Code.Trim(), 
                        airCarrier.FhlPimaAddress);
                return;
            }

            CcsukAddressBookProvider.UpdateFhlAddress(
                        airCarrier.Code.Trim(), 
                        airCarrier.FhlPimaAddress);
        }

        [SequoiaPerformanceCounters]
        public CreateAirCarrierResponse CreateAirCarrier(CreateAirCarrierRequest request)
        {
            try
            {
                var errors = new List<string>();
                var airCarrier = AirCarrierDtoMapper.ToDomain(request.AirCarrier, DomainEntitiesProvider);
                // Computed now but assigned to Code only after the duplicate check passes.
                var upperCaseCode = airCarrier.Code.ToUpper();
                AirCarrierDto airCarrierDto = null;
                // Checks for a duplicate using the trimmed, upper-cased code; an empty code skips
                // the check and is left to validation.
                if (!DoesAirCarrierAlreadyExist(
                    (string.IsNullOrEmpty(airCarrier.Code)) ? string.Empty : airCarrier.Code.Trim().ToUpper(),
                    errors,
                    ReferenceDataProvider))
                {
                    var credential = GetCredentialFromOperationContext(OperationContext.Current);
                    // New carriers start active, with creator and modifier both set to the caller
                    // and the same local time.
                    airCarrier.IsActive = true;
                    airCarrier.CreatedBy = credential.UserId;
                    airCarrier.CreatedOn = DateTime.Now;
                    airCarrier.ModifiedBy = credential.UserId;
                    airCarrier.ModifiedOn = DateTime.Now;                    
                    // Code is stored upper-cased but not trimmed; trimming is applied only to
                    // address-book and cache keys.
                    airCarrier.Code = upperCaseCode;                    
                    if (!AirCarrierHasCriticalErrors(airCarrier, errors))
                    {
                        using(var transacationScope = new TransactionScope())
                        {
                            // The provider returns the created entity, which replaces the local
                            // one; the addresses and the cache entry are then taken from it.
                            airCarrier = ReferenceDataProvider.CreateAirCarrier(airCarrier);
                            // A new carrier has no stored addresses, so only non-empty ones are
                            // added and nothing is deleted.
                            if(!string.IsNullOrEmpty(airCarrier.FhlPimaAddress))
                            {
                                CcsukAddressBookProvider.AddFhlAddress(
                                    airCarrier.Code.Trim(), 
                                    airCarrier.FhlPimaAddress);
                            }
                            if(!string.IsNullOrEmpty(airCarrier.FwbPimaAddress))
                            {
                                CcsukAddressBookProvider.AddFwbAddress(
                                    airCarrier.Code.Trim(),
                                    airCarrier.FwbPimaAddress);                                
                            }
                            m_Cache.Add(airCarrier.Code.Trim(), airCarrier);
                            transacationScope.Complete();
                        }
                        // The DTO is built only on success; a duplicate or a validation error
                        // leaves it null and fills Errors.
                        airCarrierDto = AirCarrierDtoMapper.ToDto(airCarrier);
                        InvalidacteLookupCache(typeof(IAirCarrierLookup));
                    }
                }
                return new CreateAirCarrierResponse { Errors = errors, AirCarrier = airCarrierDto };
            }
            catch (Exception ex)
            {
                throw GetFaultException(MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        [SequoiaPerformanceCounters]
        public DeleteAirCarrierResponse DeleteAirCarrier(DeleteAirCarrierRequest request)
        {
            try
            {
                // The carrier row and both address entries are deleted together, so a failure in
                // any of them leaves the scope uncompleted.
                using(var transacationScope = new TransactionScope())
                {
                    ReferenceDataProvider.DeleteAirCarrier(request.CarrierCode.Trim());
                    CcsukAddressBookProvider.DeleteFhlAddress(request.CarrierCode.Trim());
                    CcsukAddressBookProvider.DeleteFwbAddress(request.CarrierCode.Trim());
                    m_Cache.Remove(request.CarrierCode);
                    transacationScope.Complete();
                }                
                // Sent after the scope is disposed, as in UpdateAirCarrier.
                InvalidacteLookupCache(typeof(IAirCarrierLookup));
                return new DeleteAirCarrierResponse();
            }
            catch (Exception ex)
            {
                throw GetFaultException(MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        [SequoiaPerformanceCounters]
        public GetNextNumberByKeyResponse GetNextNumberByKey(GetNextNumberByKeyRequest request)
        {
            // Unlike the air-carrier operations, this one does not wrap exceptions in a generic
            // fault.
            lock(SerialNumberLock)
            {
                return new GetNextNumberByKeyResponse { NextNumber = m_ReferenceDataProvider.GetNextNumberByKey(request.Key) };
            }
        }

        /// <summary>
        /// TransactionScopeRequired makes WCF run the operation inside a transaction scope, which
        /// by default completes when the method returns normally.
        /// </summary>
        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetQuasalixSupervisingOfficeResponse GetQuasalixSupervisingOffice(GetQuasalixSupervisingOfficeRequest request)
        {
            Logger.Debug(x => x.Message("Getting QUASALIX Supervising Office record with ID [{0}]", request.QuasalixSupervisingOfficeId));
            
            // A missing record returns a response with a null office rather than a fault.
            var quasalixSupervisingOfficeData = m_ReferenceDataProvider.GetQuasalixSupervisingOffice(request.QuasalixSupervisingOfficeId);
            if(quasalixSupervisingOfficeData == null)
            {
                return new GetQuasalixSupervisingOfficeResponse { QuasalixSupervisingOffice = null };
            }

            var quasalixSupervisingOfficeDto = new QuasalixSupervisingOfficeDto();
            // InjectFrom copies properties with matching names; Country is not in the data object,
            // only CountryId, so it is resolved separately.
            quasalixSupervisingOfficeDto.InjectFrom(quasalixSupervisingOfficeData);
            if(quasalixSupervisingOfficeData.CountryId.HasValue)
            {
                // Resolves the country through the lookup service, passing a filter string and the
                // stored id.
                quasalixSupervisingOfficeDto.Country 
                                                = m_LookupService.GetSingleLookup<ICountryLookup>("Id = '{0}'", quasalixSupervisingOfficeData.CountryId.Value).ToDto();
            }

            return new GetQuasalixSupervisingOfficeResponse { QuasalixSupervisingOffice = quasalixSupervisingOfficeDto };
        }

        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetQuasalixSupervisingOfficesBySearchHashResponse GetQuasalixSupervisingOfficesBySearchHash(GetQuasalixSupervisingOfficesBySearchHashRequest request)
        {
            Logger.Debug(x => x.Message("Getting all QUASALIX Supervising Office records matching a search hash"));

            var results = m_ReferenceDataProvider.GetQuasalixSupervisingOfficesBySearchHash(request.SearchHash);

            // Logs 0 when the provider returns null.
            Logger.Debug(x => x.Message("[{0}] QUASALIX Supervising Office records found with matching search hash", results == null ? 0 : results.Count));

            // The list is always created, so callers get an empty list rather than null when
            // nothing matches.
            var response = new GetQuasalixSupervisingOfficesBySearchHashResponse { QuasalixSupervisingOffices = new List<QuasalixSupervisingOfficeDto>() };
            
            if(results == null)
            {
                return response;
            }

            // One country lookup is made for each result that has a CountryId, so N matches can
            // cost up to N lookups.
            foreach(var result in results)
            {
                var item = new QuasalixSupervisingOfficeDto();
                item.InjectFrom(result);
                if(result.CountryId.HasValue)
                {
                    item.Country 
                                    = m_LookupService.GetSingleLookup<ICountryLookup>("Id = '{0}'", result.CountryId.Value).ToDto();
                }

                response.QuasalixSupervisingOffices.Add(item);
            }

            return response;
        }

        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public CreateQuasalixSupervisingOfficeResponse CreateQuasalixSupervisingOffice(CreateQuasalixSupervisingOfficeRequest request)
        {
            var credential = GetCredentialFromOperationContext(OperationContext.Current);                

            // The audit fields are set on the request DTO, which is returned as the response, so
            // the caller sees them.
            request.QuasalixSupervisingOffice.CreatedBy = credential.UserId;
            request.QuasalixSupervisingOffice.CreatedOn = DateTime.Now;

            // An id supplied by the client is kept; only Guid.Empty gets a new comb GUID.
            if(request.QuasalixSupervisingOffice.QuasalixSupervisingOfficeId == Guid.Empty)
            {
                request.QuasalixSupervisingOffice.QuasalixSupervisingOfficeId = GuidComb.NewComb();
            }

            // Mapped to the domain entity so the search hash is generated from domain values
            // before the record is stored.
            var quasalixSupervisingOffice                   = QuasalixSupervisingOfficeDtoMapper.ToDomain(request.QuasalixSupervisingOffice, m_DomainEntitiesProvider);
            quasalixSupervisingOffice.SearchHash            = quasalixSupervisingOffice.GenerateSearchHash();

            var quasalixSupervisingOfficeData               = new QuasalixSupervisingOfficeData();
            quasalixSupervisingOfficeData.InjectFrom(quasalixSupervisingOffice);
            // Set by hand because the domain Id and the data QuasalixSupervisingOfficeId have
            // different names, so InjectFrom does not copy it; the same holds for Country and
            // CountryId.
            quasalixSupervisingOfficeData.QuasalixSupervisingOfficeId   = quasalixSupervisingOffice.Id;
            if(quasalixSupervisingOffice.Country != null)
            {
                quasalixSupervisingOfficeData.CountryId     = quasalixSupervisingOffice.Country.Id;
            }
            // New records are always stored as non-default, whatever the request says.
            quasalixSupervisingOfficeData.IsDefault         = false;
            m_ReferenceDataProvider.CreateQuasalixSupervisingOffice(quasalixSupervisingOfficeData);

            Logger.Debug(x => x.Message("Created new QUASALIX Supervising Office record with ID [{0}]", quasalixSupervisingOfficeData.QuasalixSupervisingOfficeId));

            // Returns the request DTO with the id and creation fields filled here, not a record
            // read back from the store.
            return new CreateQuasalixSupervisingOfficeResponse { QuasalixSupervisingOffice = request.QuasalixSupervisingOffice };
        }

        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public UpdateQuasalixSupervisingOfficeResponse UpdateQuasalixSupervisingOffice(UpdateQuasalixSupervisingOfficeRequest request)
        {
            // A default record cannot be changed. The request is rejected if it sets IsDefault or
            // if the stored record is default; a record not found in the store passes this check.
            var storedQuasalixSupervisingOffice = m_ReferenceDataProvider.GetQuasalixSupervisingOffice(request.QuasalixSupervisingOffice.QuasalixSupervisingOfficeId);
            if(request.QuasalixSupervisingOffice.IsDefault
                || (storedQuasalixSupervisingOffice != null && storedQuasalixSupervisingOffice.IsDefault))
            {
                // A typed fault lets clients catch this case apart from generic errors.
                throw new FaultException<CannotUpdateDefaultQuasalixSupervisingOfficeFault>(
                    new CannotUpdateDefaultQuasalixSupervisingOfficeFault { Message = "Cannot modify default record" },
                    new FaultReason("IsDefault should be false")
                    );
            }

            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            request.QuasalixSupervisingOffice.ModifiedBy    = credential.UserId;
            request.QuasalixSupervisingOffice.ModifiedOn    = DateTime.Now;

            var quasalixSupervisingOffice                   = QuasalixSupervisingOfficeDtoMapper.ToDomain(request.QuasalixSupervisingOffice, m_DomainEntitiesProvider);
            // The hash is regenerated so searches match the updated field values.
            quasalixSupervisingOffice.SearchHash            = quasalixSupervisingOffice.GenerateSearchHash();

            var quasalixSupervisingOfficeData               = new QuasalixSupervisingOfficeData();
            quasalixSupervisingOfficeData.InjectFrom(quasalixSupervisingOffice);
            quasalixSupervisingOfficeData.QuasalixSupervisingOfficeId   = quasalixSupervisingOffice.Id;
            // Without a country, CountryId is not set here.
            if(quasalixSupervisingOffice.Country != null)
            {
                quasalixSupervisingOfficeData.CountryId     = quasalixSupervisingOffice.Country.Id;
            }
            
            m_ReferenceDataProvider.UpdateQuasalixSupervisingOffice(quasalixSupervisingOfficeData);

            return new UpdateQuasalixSupervisingOfficeResponse();
        }

        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public DeleteQuasalixSupervisingOfficeResponse DeleteQuasalixSupervisingOffice(DeleteQuasalixSupervisingOfficeRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to delete QUASALIX Supervising Office with ID [{0}]", request.QuasalixSupervisingOffice.QuasalixSupervisingOfficeId));

            // Deletes by the id taken from the request DTO; the rest of the DTO is not used.
            m_ReferenceDataProvider.DeleteQuasalixSupervisingOffice(request.QuasalixSupervisingOffice.QuasalixSupervisingOfficeId);

            return new DeleteQuasalixSupervisingOfficeResponse();
        }

        [SequoiaPerformanceCounters]
        public ResetSerialNumberResponse ResetSerialNumber(ResetSerialNumberRequest request)
        {
            Logger.Debug(x => x.Message("Invoking data provider to set serial number to zero for key {0}", request.Key));
            // Uses the same lock as GetNextNumberByKey, so within this process a reset is never
            // interleaved with a number read.
            lock(SerialNumberLock)
            {
                m_ReferenceDataProvider.SetSerialNumber(request.Key, 0);
            }
            return new ResetSerialNumberResponse();
        }

        /// <summary>
        /// Returns true and adds a message only when the provider finds a carrier; a null or empty
        /// code returns false without asking the provider.
        /// </summary>
        private static bool DoesAirCarrierAlreadyExist(
            string carrierCode, List<string> errors, IReferenceDataProvider provider)
        {
            if (string.IsNullOrEmpty(carrierCode))
            {
                return false;
            }
            if (provider.GetAirCarrier(carrierCode) != null)
            {
                errors.Add(string.Format(
                           "Air Carrier with carrier code [{0}] already exists",
                           carrierCode));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Appends every message at or below Error level for a commit to the caller's list and
        /// returns true if there was at least one.
        /// </summary>
        private bool AirCarrierHasCriticalErrors(IAirCarrier airCarrier, List<string> errors)
        {
            var validationContext = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit
            };

            // ToArray makes Validate run once, so the messages and the Any check use the same
            // results.
            var validationErrors = airCarrier.Validate(validationContext).ToArray();
            errors.AddRange(
                validationErrors.Select(validationError => validationError.ErrorMessage));

            return validationErrors.Any();
        }

        /// <summary>
        /// Logs when no credential is in the request headers but still returns null, leaving
        /// callers to handle it.
        /// </summary>
        private ICredential GetCredentialFromOperationContext(OperationContext context)
        {
            var credential = context.GetCredential(m_DomainEntitiesProvider);
            if (credential == null)
            {
                Logger.Error("Credentials could not be found in the request headers. The request can not be processed");
            }

            return credential;
        }

        private FaultException GetFaultException(string methodName, Exception exception)
        {
            // The new GUID appears both in the log entry and in the fault text, so a client report
            // can be matched to the logged exception.
            var referenceId = Guid.NewGuid();
            Logger.Error(_ =>_.Message("Error while executing [{0}]. Reference id:[{1}]", methodName, referenceId).Exception(exception));
            return new FaultException(
                string.Format(CultureInfo.InvariantCulture, "Error while performing [{0}]. Check the server error log for details or enable diagnostics. Reference id:[{1}]", methodName, referenceId)
                );
        }

        /// <summary>
        /// Serializes InvalidateCacheArgs for the given lookup type to XML and publishes it
        /// synchronously under the InvalidateLookupCache message type, so a publish failure
        /// surfaces in the calling operation.
        /// </summary>
        private void InvalidacteLookupCache(Type type)
        {
            var args = new InvalidateCacheArgs(type);
            string request = m_XmlSerialization.SerializeObjectToXml(args);
            PublisherService.PublishMessageSync("ReferenceDataService", "multicast", request, "InvalidateLookupCache");
        }

        /// <summary>
        /// Plain data object passed to the provider; it is filled mostly by InjectFrom, which
        /// matches property names.
        /// </summary>
        internal class QuasalixSupervisingOfficeData : IQuasalixSupervisingOfficeData
        {
            public Guid QuasalixSupervisingOfficeId {get; set;}
            public Guid? CountryId {get; set;}
            public string Name {get; set;}
            public string Street {get; set;}
            public string City {get; set;}
            public string PostCode {get; set;}
            public bool IsDefault {get; set;}
            public string SearchHash {get;set;}
            public Guid? CreatedBy {get;set;}
            public DateTime? CreatedOn {get;set;}
            public Guid? ModifiedBy {get;set;}
            public DateTime? ModifiedOn {get;set;}
        }
    }
}
