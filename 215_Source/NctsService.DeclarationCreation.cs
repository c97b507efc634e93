/*
 * Creates, links and reads NCTS declarations and movements, and holds helpers for the guarantee
 * and EU customs office operations. Request DTOs are mapped to domain objects through
 * m_DomainEntitiesProvider. They are then passed to a DeclarationCreator, persisted through a
 * per-call persistence manager, or read through GetDeclarationImpl, and the results are mapped
 * back to DTOs. The caller's user id comes from the current WCF operation context and is stamped
 * on created records. The static Logger declared here is shared by the other partial files of
 * NctsService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Channels;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.AopAspects.Critical;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.NctsService.Domain.DataImplementationClasses;
using CYRETIX.Sequoia.NctsService.Impl;
using CYRETIX.Sequoia.NctsService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.NctsService.ServiceContracts;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Unity;
using Omu.ValueInjecter;
using IsolationLevel = System.Transactions.IsolationLevel;
using TransactionSettings = FensaFen.Persistence.TransactionSettings;

namespace CYRETIX.Sequoia.NctsService
{
    public partial class NctsService 
    {
        /// <summary>
        /// Created once, keyed to the declaring type found by reflection; the other partial files
        /// of NctsService log through this same static instance.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        // AddDeclarationError: duplicate of the copy in NctsService.StatusAndArrivals.cs, which builds

        // AddArrivalError: duplicate of the copy in NctsService.StatusAndArrivals.cs, which builds

        // AddUnloadingRemarksError: duplicate of the copy in NctsService.StatusAndArrivals.cs, which builds
        
        // GetDefaultPrinciple: duplicate of the copy in NctsService.StatusAndArrivals.cs, which builds

        // GetNctsFallbackProfilesAssociatedToUser: duplicate of the copy in NctsService.FallbackProfiles.cs, which builds
        
        private GetAvailableGuaranteeReferencesResponse MapAvailableProfileGuaranteeReferences(IList<IProfileGuaranteeData> allConfiguredGuaranteeNumbers,
                                                                                               IList<INctsTransitGuaranteeData> existingGuarantees)
        {
            // Returns the configured profile guarantee references that no existing transit
            // guarantee already uses. For example, configured A, B and C against existing B gives
            // A and C, each with its profile description. Each configured entry scans
            // existingGuarantees linearly, so cost grows with the product of both sizes. A
            // reference configured twice is returned twice, and an empty configuration gives an
            // empty list.
            var response = new GetAvailableGuaranteeReferencesResponse();

            foreach (var allConfiguredGuaranteeNumber in allConfiguredGuaranteeNumbers)
            {
                if (!existingGuarantees.Any(x=>x.GuaranteeReference == allConfiguredGuaranteeNumber.GuaranteeReference))
                {
                    response.GuaranteeReferenceNumbers.Add( new ProfileGuaranteeReferenceDto()
                    {
                       GuaranteeReference = allConfiguredGuaranteeNumber.GuaranteeReference,
                       ProfileDescription = allConfiguredGuaranteeNumber.ProfileDescription
                    });
                }
            }
         
            return response;
        }

        /// <summary>
        /// Defect 368 - Add a check to see if the office is in the DataBase
        /// </summary>
        private bool DoesEuCustomsOfficeExist(string euCustomsOfficeReference)
        {
            // Looks the office up by reference; any non-null record counts as existing, which is
            // how CreateEuCustomsOffice rejects duplicates.
            var existingOffice = m_DataProvider.GetEuCustomsOfficeData(euCustomsOfficeReference);
            return existingOffice != null;
        }

        /// <summary>
        /// Builds a new record for insertion. ValueInjecter first copies properties with matching
        /// names and types, then the audit and version fields are set explicitly. CountryId is null
        /// when the office has no country lookup. ValidFrom and CreatedOn come from two separate
        /// DateTime.Now reads, so they may differ slightly. RowVersion 0 is the starting version of
        /// the new row.
        /// </summary>
        private static IEuCustomsOfficeData CreateEuOfficeDataFromDomain(IEuCustomsOffice euCustomsOffice, ICredential credential)
        {
            var euCustomsOfficeData = new EuCustomsOfficeData();
            euCustomsOfficeData.InjectFrom(euCustomsOffice);

            euCustomsOfficeData.ValidFrom = DateTime.Now;
            euCustomsOfficeData.CountryId = euCustomsOffice.CountryLookup?.Id;
            euCustomsOfficeData.CreatedOn = DateTime.Now;
            euCustomsOfficeData.CreatedBy = credential.UserId;
            euCustomsOfficeData.RowVersion = 0;
            SetDataObjectValuesToEmptyString(euCustomsOfficeData, euCustomsOffice);

            return euCustomsOfficeData;
        }

        /// <summary>
        /// Normalises the two optional references: when the domain value is null or empty the data
        /// field becomes an empty string, otherwise the value already injected is kept. Create and
        /// update both call it, so both store missing references the same way.
        /// </summary>
        private static void SetDataObjectValuesToEmptyString(IEuCustomsOfficeData customsOfficeData, IEuCustomsOffice euCustomsOffice)
        {
            if (string.IsNullOrEmpty(euCustomsOffice.MainOfficeReference))
            {
                customsOfficeData.MainOfficeReference = string.Empty;
            }

            if (string.IsNullOrEmpty(euCustomsOffice.HigherAuthorityReference))
            {
                customsOfficeData.HigherAuthorityReference = string.Empty;
            }
        }

        #region Private Methods

        /// <summary>
        /// Wraps the guarantee item mapper with this service's entity provider, in a form that can
        /// be passed directly as a Select projection.
        /// </summary>
        private IMovementGuaranteeItem MapGuaranteeItemDto(MovementGuaranteeItemDto x)
        {
            return MovementGuaranteeItemDtoMapper.ToDomain(x, m_DomainEntitiesProvider);
        }

        /// <summary>
        /// Same pattern for fallback profile data, mapping with both the entity provider and the
        /// lookup service.
        /// </summary>
        private INctsProfileFallback MapFallbackToDomain(INctsProfileFallbackData x)
        {
            return x.ToDomain(m_DomainEntitiesProvider, m_LookupService);
        }

        /// <summary>
        /// Maps the request to a domain declaration and hands it to a DeclarationCreator resolved
        /// from the Unity container on every call. The creator also receives the request's local
        /// reference number and the caller's user id, and the created declaration is mapped back to
        /// a DTO.
        /// </summary>
        [MeasurePerformanceNcts]
        public CreateDeclarationResponse CreateDeclaration(CreateDeclarationRequest request)
        {
            Logger.Debug("Call made to CreateDeclaration: About to convert DTO to domain object.");
            var declaration = NctsDeclarationDtoMapper.ToDomain(request.Declaration, m_DomainEntitiesProvider);
            Logger.Debug("Converted DTO object to domain... now getting a class to create the declaration");

            //Create the declaration
            var declarationCreator = m_UnityContainer.Resolve<DeclarationCreator>();
            var currentCredentials = GetCredentialFromOperationContext(OperationContext.Current);

            Logger.Debug("Resolved a class to create a declaration... now invoking to create the declaration");

            var createdDeclaration = declarationCreator.CreateDeclaration(declaration, request.LocalReferenceNumber, currentCredentials.UserId);

            Logger.Debug("Created a declaration. Mapping the domain object to a DTO");
            //Send the object back to the client
            var createdDeclarationDto = NctsDeclarationDtoMapper.ToDto(createdDeclaration);

            Logger.Debug("Mapped the object to a DTO - now returning the created declaration.");

            return new CreateDeclarationResponse { CreatedDeclaration = createdDeclarationDto };
        }

        /// <summary>
        /// Persists a new movement in one transaction: DTO to domain, duplicate-LRN guard, mapping
        /// onto a new business object, audit stamping, error-level validation, then save. When
        /// validation reports errors a fault is thrown before saving. On success, the request's own
        /// movement DTO is returned with the generated id filled in.
        /// </summary>
        [MeasurePerformanceNcts]
        public CreateMovementResponse CreateMovement(CreateMovementRequest request)
        {
            var movementDto = request.Movement;

            if (request.Movement?.MovementType == Common.Domain.Enum.NctsMovementType.None)
            {
                movementDto.MovementType = Common.Domain.Enum.NctsMovementType.None;
            }
           
            // A fresh persistence manager per call. Its save options make SaveChanges
            // transactional, allow DTC escalation, use ReadCommitted isolation and time out after
            // one minute.
            var entityManager = m_PersistenceManagerFactory.CreatePersistenceManager();
            entityManager.DefaultSaveOptions.TransactionSettings = new TransactionSettings(UseDTCOption.Enabled, IsolationLevel.ReadCommitted, TimeSpan.FromMinutes(1));
            entityManager.DefaultSaveOptions.IsTransactional = true;

            Logger.Debug("Call made to CreateMovement. ABout to convert Dto to DomainObject");
            var movement = NctsMovementDtoMapper.ToDomain(movementDto, m_DomainEntitiesProvider);

            Logger.Debug("Object converted to domain object. About to map to BusinessObject");
            // The LRN guard runs against the same manager, before the new business object is
            // created in it.
            GuardAgainstDuplicateLrn(movement, entityManager);

            // The business object is created against entityManager, the same manager whose
            // SaveChanges later persists it.
            var movementBusinessObject = BusinessObjectModel.NctsMovement.Create(entityManager);
            var movementMapper =  new MovementMapper();
            movementMapper.MapToBusinessObject(movement, movementBusinessObject);

            movementBusinessObject.CreatedOn = DateTime.Now;
            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            movementBusinessObject.CreatedBy = credential.UserId;

            movementBusinessObject.ModifiedBy = credential.UserId;
            // ModifiedOn copies CreatedOn instead of reading the clock again, so a new movement
            // starts with identical created and modified timestamps.
            movementBusinessObject.ModifiedOn = movementBusinessObject.CreatedOn;

            Logger.Debug("Object mapped to BusinessObject. About to validate");
            //Do some more validation here - once the object exists in a state which can be validated.
            var errors = movementBusinessObject.ValidateThis(FailedValidationType.Error ).ToList();
            // Only error-level failures block the save. Each message is used twice: once in the
            // fault's ValidationErrors list and once as its own FaultReasonText. Throwing here
            // means SaveChanges is never reached.
            if (errors.Any())
            {
                var translatedListOfErrors = errors.Select(x => x.ErrorMessage).ToList();
                var reasons = translatedListOfErrors.Select(x => new FaultReasonText(x)).ToArray();
                var fault = new InvalidMovementFault()
                {
                    ValidationErrors = translatedListOfErrors
                };

                var faultReason = new FaultReason(reasons);
                throw new FaultException<InvalidMovementFault>(fault, faultReason);
            }
            
            Logger.Debug("Object validated. About to save");
            //Save the object
            entityManager.SaveChanges();

            Logger.Debug("Object saved, returning the dto.");
            //Return the created object
            movementDto.NctsMovementId = movementBusinessObject.NctsMovementID;
            
            return new CreateMovementResponse{CreatedMovement = movementDto};
        }
       
        /// <summary>
        /// Loads the declaration and the movement through equality queries on their id columns,
        /// sets the movement as the declaration's NctsMovement and saves. It uses the manager's
        /// default save options, whereas CreateMovement sets transactional ones.
        /// </summary>
        [MeasurePerformanceNcts]
        public void LinkDeclarationToMovement(LinkDeclarationToMovementRequest request)
        {
            var entityManager = m_PersistenceManagerFactory.CreatePersistenceManager();

            Logger.Debug("Call made to LinkDeclarationToMovement: About to convert declaration DTO to domain object.");
            var declarationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.DeclarationIdentifier, m_DomainEntitiesProvider);
            Logger.Debug("About to convert movement DTO to domain object.");
            var movementIdentifier = EntityIdentifierDtoMapper.ToDomain(request.MovementIdentifier, m_DomainEntitiesProvider);

            var query = new RdbQuery(typeof(BusinessObjectModel.NctsDeclaration),
                                        NctsDeclarationDataRow.NctsDeclarationIDEntityColumn, EntityQueryOp.EQ, declarationIdentifier.Id);

            var nctsDeclaration = entityManager.GetEntity<BusinessObjectModel.NctsDeclaration>(query);
            Logger.Debug("GetEntity called to get the Declaration");

            var movementQuery = new RdbQuery(typeof(BusinessObjectModel.NctsMovement),
                                       NctsMovementDataRow.NctsMovementIDEntityColumn, EntityQueryOp.EQ, movementIdentifier.Id);

            var nctsMovement = entityManager.GetEntity<BusinessObjectModel.NctsMovement>(movementQuery);
            Logger.Debug("GetEntity called to get the Movement");
            
            nctsDeclaration.NctsMovement = nctsMovement;
            entityManager.SaveChanges();
            Logger.Debug("SaveChanges called to save objects");
        }

        /// <summary>
        /// Reads one declaration by entity identifier through a new GetDeclarationImpl per call;
        /// movementIdentifier holds the converted declaration identifier.
        /// </summary>
        [MeasurePerformanceNcts]
        public GetDeclarationByIdResponse GetDeclarationById(GetDeclarationByIdRequest request)
        {
            var movementIdentifier = EntityIdentifierDtoMapper.ToDomain(request.DeclarationIdentifier, m_DomainEntitiesProvider);

            var getDeclarationImplementation = new GetDeclarationImpl(m_DomainEntitiesProvider, m_LookupService, m_PersistenceManagerFactory);
            var declaration = getDeclarationImplementation.GetDeclaration(movementIdentifier);

            return new GetDeclarationByIdResponse { DeclarationRecord = NctsDeclarationDtoMapper.ToDto(declaration) };
        }

        /// <summary>
        /// Same as GetDeclarationById, but keyed by the local reference number as given.
        /// </summary>
        [MeasurePerformanceNcts]
        public GetDeclarationResponse GetDeclaration(GetDeclarationRequest request)
        {
            var lrn = request.LocalReferenceNumber;

            var getDeclarationImplementation = new GetDeclarationImpl(m_DomainEntitiesProvider, m_LookupService, m_PersistenceManagerFactory);
            var declaration = getDeclarationImplementation.GetDeclaration(lrn);

            return new GetDeclarationResponse { DeclarationRecord = NctsDeclarationDtoMapper.ToDto(declaration) };
        }

        #endregion
    }
}
