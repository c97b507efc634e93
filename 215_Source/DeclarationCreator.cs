namespace CYRETIX.Sequoia.NctsService
{
    using System;
    using System.Linq;
    using System.ServiceModel;
    using System.Transactions;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
    using CYRETIX.Sequoia.Common.Domain.Validation;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
    using CYRETIX.Sequoia.NctsService.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    /// <summary>
    /// Creates <see cref="NctsDeclaration"/> and its child objects for NCTS service.
    /// </summary>
    public class DeclarationCreator
    {
        private readonly PersistenceManager m_PersistenceManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="DeclarationCreator"/> class.
        /// </summary>
        /// <param name="persistenceManagerFactory">An instance of <see cref="IPersistenceManagerFactory"/> to be used to create the new <see cref="NctsDeclaration"/>.</param>
        public DeclarationCreator(IPersistenceManagerFactory persistenceManagerFactory)
        {
            m_PersistenceManager = persistenceManagerFactory.CreatePersistenceManager();

            // Enable transactions.
            const IsolationLevel IsolationLevel = IsolationLevel.ReadCommitted;
            TimeSpan timeOut = TimeSpan.FromMinutes(1);
            var transactionSettings = new TransactionSettings(UseDTCOption.UseDTCWhenNeeded, IsolationLevel, timeOut);
            m_PersistenceManager.DefaultSaveOptions.TransactionSettings = transactionSettings;
            m_PersistenceManager.DefaultSaveOptions.IsTransactional = true;
        }

        /// <summary>
        /// Creates a new <see cref="NctsDeclaration"/> from the specified <paramref name="declarationDomain"/>.
        /// </summary>
        /// <param name="declarationDomain">An instance of <see cref="INctsDeclaration"/> containing declaration data to populate the created <see cref="NctsDeclaration"/>.</param>
        /// <param name="localReferenceNumber">The Local Reference Number of the created declaration.</param>
        /// <param name="userId">The Id of the User that is creating the declaration.</param>
        /// <returns>Returns the specified <paramref name="declarationDomain"/> that the <see cref="NctsDeclaration"/> was created from if successful.</returns>
        /// <exception cref="FaultException{MandatoryMovementNotFoundFault}">Thrown when the supplied <paramref name="localReferenceNumber"/> is not found.</exception>
        /// <exception cref="FaultException{DeclarationValidationFault}">Thrown when <paramref name="declarationDomain"/> or the created <see cref="NctsDeclaration"/> is invalid.</exception>
        public INctsDeclaration CreateDeclaration(INctsDeclaration declarationDomain, string localReferenceNumber, Guid userId)
        {
            NctsMovement nctsMovement = GetNctsMovement(localReferenceNumber);

            if (nctsMovement.IsBusinessObjectNull())
            {
                throw new FaultException<MandatoryMovementNotFoundFault>(new MandatoryMovementNotFoundFault(), new FaultReason("NCTS Movement is mandatory when creating an NCTS Declaration"));
            }
            
            ValidateDomainObject(declarationDomain);

            ProcedureType procedureType = m_PersistenceManager.GetEntity<ProcedureType>(
                new PrimaryKey(typeof(ProcedureType), declarationDomain.ProcedureType.Id));

            // Create NCTS Declaration.
            NctsDeclaration declaration = NctsDeclaration.CreateDeclaration(
                nctsMovement: nctsMovement, 
                nctsProfile: m_PersistenceManager.GetNullEntity<NctsProfile>(), 
                nctsProcedureType: procedureType);

            var declarationMapper = new DeclarationMapper();
            declarationMapper.MapDeclaration(declaration, declarationDomain);

            var declarationItemMapper = new DeclarationItemMapper();
            declarationItemMapper.MapDeclarationItems(declaration, declarationDomain.Items);

            declaration.CreatedOn = DateTime.Now;
            declaration.CreatedBy = userId;

            ValidateDeclaration(declaration);

            m_PersistenceManager.SaveChanges();

            return declarationDomain;
        }

        /// <summary>
        /// Validates the specified <paramref name="declarationDomain"/> and gets a list of validation errors, throwing a <see cref="FaultException{DeclarationValidationFault}"/> if any errors are found.
        /// </summary>
        /// <param name="declarationDomain">An instance of <see cref="INctsDeclaration"/> to validate.</param>
        private static void ValidateDomainObject(INctsDeclaration declarationDomain)
        {
            var validationContext = new ValidationContext
            {
                ValidationType = ValidationType.Commit,
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel
            };

            var errors = declarationDomain.Validate(validationContext).ToList();

            if (!errors.Any())
            {
                return;
            }
            
            var validationFault = new DeclarationValidationFault
                                  {
                                      ValidationErrors = errors.Select(x => x.ErrorMessage).ToList()
                                  };

            throw new FaultException<DeclarationValidationFault>(validationFault, new FaultReason("NCTS Declaration is invalid"));
        }

        /// <summary>
        /// Validates the specified <paramref name="declaration"/> and gets a list of validation errors, throwing a <see cref="FaultException{DeclarationValidationFault}"/> if any errors are found.
        /// </summary>
        /// <param name="declaration">An instance of <see cref="NctsDeclaration"/> to validate.</param>
        private void ValidateDeclaration(NctsDeclaration declaration)
        {
            var errors = declaration.ValidateThis().ToList();

            if (!errors.Any())
            {
                return;
            }

            var validationFault = new DeclarationValidationFault
                                  {
                                      ValidationErrors = errors.Select(x => x.ErrorMessage).ToList()
                                  };

            throw new FaultException<DeclarationValidationFault>(validationFault, new FaultReason("NCTS Declaration is invalid"));
        }

        /// <summary>
        /// Gets the <see cref="NctsMovement"/> with a matching <paramref name="localReferenceNumber"/>.
        /// </summary>
        /// <param name="localReferenceNumber">Local Reference Number value.</param>
        /// <returns>Returns a matching <see cref="NctsMovement"/> if found, otherwise a null <see cref="NctsMovement"/>.</returns>
        private NctsMovement GetNctsMovement(string localReferenceNumber)
        {
            var nctsMovementQuery = new RdbQuery(typeof(NctsMovement), NctsMovementDataRow.LocalReferenceEntityColumn, EntityQueryOp.EQ, localReferenceNumber);
            return m_PersistenceManager.GetEntity<NctsMovement>(nctsMovementQuery);
        } 
    }
}
