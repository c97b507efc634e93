/*
 * Turns an XML request string into a saved business object of type TBusinessObject and reports the
 * outcome on a SequoiaApiResponse, either as a return value or as error entries. SaveRecord
 * resolves a persistence controller for the transaction id and sets impersonation and a fixed save
 * order on it. DoSave then runs schema validation, custom validation, mapping, BeforeSave,
 * SaveChanges and AfterSave in that order, stopping at the first step that fails. Errors are
 * collected on the response rather than rethrown, and each logged exception gets a fresh Guid code
 * that also appears in the error text. Subclasses supply the XSD file name, the mapping class name
 * and the return value.
 */
using System;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.CallBacks;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Service.Common.Session.FensaFen;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests
{
    internal abstract partial class SaveObjectFromXmlBase<TBusinessObject>
        where TBusinessObject : CYRETIXBusinessObject
    {
        /// <summary>
        /// Used in debug and error texts; it starts as the save description resource, and
        /// subclasses may set another one.
        /// </summary>
        protected string ProcessDescription { get; set; }
        protected ILoggingService Logger { get; set; }
        protected IUnityContainer InjectionContainer { get; set; }

        protected SaveObjectFromXmlBase(ILoggingService logger, IUnityContainer injectionContainer)
        {
            Logger = logger;
            InjectionContainer = injectionContainer;
            ProcessDescription = Resources.SaveProcessDescription;
        }

        /// <summary>
        /// Returns the response on every path; a null or empty request gets one error entry without
        /// a persistence controller being resolved, and empty transaction or impersonation ids are
        /// passed on as they are.
        /// </summary>
        public SequoiaApiResponse SaveRecord(string request, string transactionId = "", string impersonationContextId = "")
        {
            var response = MakeApiResponse();
            // Both names come from the subclass and are read up front, even when the request turns
            // out to be empty.
            var xsdFileName = GetXsdFileName();
            var mapperClass = GetMappingClassName();

            Logger.Debug(string.Format("Starting process to {0} a {1}", ProcessDescription, typeof (TBusinessObject)));

            if (!string.IsNullOrEmpty(request))
            {
                // Declared outside the try so the finally block can reach it; it stays null if
                // resolving the provider throws, which is why the finally checks it.
                IPersistenceController persistenceController = null;
                try
                {
                    persistenceController = InjectionContainer.Resolve<IPersistenceControllerProvider>().GetPersistenceController(transactionId);

                    // These settings go on the controller before DoSave so that the mapping and
                    // SaveChanges run with the impersonated user and the fixed entity order.
                    SetImpersonationContextOnPersistenceController(impersonationContextId, persistenceController);
                    SetPersistenceSaveOrder(persistenceController);
                    SetPersistenceManagerBehaviour(persistenceController);

                    DoSave(request, xsdFileName, mapperClass, response, persistenceController);
                }
                catch (System.Security.Authentication.AuthenticationException authEx)
                {
                    // This catch comes before the general Exception catch because
                    // AuthenticationException derives from Exception and would otherwise be
                    // handled as an unexpected failure.
                    var code = LogError(Logger, authEx);
                    GenerateSingleErrorResponse(response, Resources.SessionInvalidErrorMessage, string.Format(Resources.AuthenticationFailedWithErrorCode, code), Resources.SessionIsNotAuthenticatedErrorMessage);
                }
                catch (Exception ex)
                {
                    var code = LogError(Logger, ex);
                    GenerateErrorResponseOnException(response, string.Format(Resources.ProcessFailedUnexpectedlyErrorMessage, ProcessDescription),
                        string.Format(Resources.ProcessFailedWithCodeMessage, ProcessDescription, code), string.Format(Resources.ProcessExceptionOccuredMessage, ProcessDescription), ex);
                }
                finally
                {
                    // Runs on success and on failure, so a controller obtained for the transaction
                    // is always cleared once this request ends.
                    if (persistenceController != null) persistenceController.Clear();
                }
            }
            else
            {
                GenerateSingleErrorResponse(response, Resources.RequestInvalidMessage, Resources.SaveJobRequestErrorTitle, Resources.NoJobDetailsToProcessMessage);
            }

            return response;
        }

        /// <summary>
        /// The default ignores the exception and adds a single error entry; overrides can use the
        /// exception to add more detail.
        /// </summary>
        protected virtual void GenerateErrorResponseOnException(SequoiaApiResponse response, string header, string caption, string errorMessage, Exception exception)
        {
            GenerateSingleErrorResponse(response, header, caption, errorMessage);
        }

        void SetImpersonationContextOnPersistenceController(string impersonationContextId, IPersistenceController persistenceController)
        {
            // Does nothing when no id is given or the controller already has an impersonation
            // context, so an existing context is never overwritten.
            if (String.IsNullOrEmpty(impersonationContextId) || persistenceController.ImpersonationContext != null) return;
            Logger.DebugFormat(@"Instruction to impersonate user with external ID '{0}'", impersonationContextId);

            // Matches only users whose AllowImpersonation column is true and whose ExternalId
            // equals the given id; both clauses must hold.
            var userEntities = new RdbQuery(typeof(User), UserDataRow.AllowImpersonationEntityColumn, EntityQueryOp.EQ, true);
            userEntities.AddClause(UserDataRow.ExternalIdEntityColumn, EntityQueryOp.EQ, impersonationContextId);

            User user = persistenceController.GetEntity<User>(userEntities);
            // When no user matches, the failure is only logged and the save goes on under the
            // caller's own identity instead of being rejected.
            if (!user.IsBusinessObjectNull())
            {Logger.DebugFormat(@"Impersonating user with external ID '{0}' with user {1} ({2})", impersonationContextId, user.UserID, user.FullName);
                persistenceController.ImpersonationContext = user.UserID;
            }
            else
                Logger.DebugFormat(@"Unable to impersonate user with external ID '{0}' as matching user not found", impersonationContextId);
        }

        private void SetPersistenceManagerBehaviour(IPersistenceController persistenceController)
        {
        }

        /// <summary>
        /// Virtual so a subclass can return a response it has built or extended itself.
        /// </summary>
        protected virtual SequoiaApiResponse MakeApiResponse()
        {
            return new SequoiaApiResponse();
        }

        protected abstract string GetMappingClassName();

        protected abstract string GetXsdFileName();

        /// <summary>
        /// The assignment replaces the PersistenceOrder on the controller's default save options;
        /// SaveRecord calls it once per request before DoSave.
        /// </summary>
        protected void SetPersistenceSaveOrder(IPersistenceController persistenceController)
        {
            // Note: Order of entities is important for the persistence layer
            //       save routine as otherwise it does a deep save based on
            //       relationship traversal that can be memory intensive.
            persistenceController.DefaultSaveOptions.PersistenceOrder = new Type[]
            {
                typeof (Account),
                typeof (AccountAddress),
                typeof (AirCarrier),
                typeof (OceanCarrier),
                typeof (Shipment),
                typeof (JobHeader),
                typeof (JobTaskStatus),
                typeof (JobReference),
                typeof (QuasalixSupervisingOffice),
                typeof (WarehousePremises),
                typeof (Declaration),
                typeof (ExternalDeclarationReference),
                typeof (SadHeader),
                typeof (ConsigneeParty),
                typeof (ConsignorParty),
                typeof (DeclarantParty),
                typeof (PremisesParty),
                typeof (QuasalixSupervisingOfficeParty),
                typeof (FecFailure),
                typeof (Document),
                typeof (AIStatement),
                typeof (DeclarationItem),
                typeof (JobDeclaration),
                typeof (JobAgentInventory),
                typeof(AgentInventoryDeclaration),
                typeof (JobTaskStatusAgentInventory),
                typeof (JobTaskStatusDepHeader),
                typeof (JobTaskStatusDeclaration),
                typeof (JobTaskStatusShipment)
            };
        }
        /// <summary>
        /// Each validation step adds its own error entries to the response and returns false, and
        /// the save is then skipped without throwing; a null-object result from mapping also ends
        /// the method before BeforeSave.
        /// </summary>
        private void DoSave(string request, string xsdFileName, string mappingClass, SequoiaApiResponse response, IPersistenceController persistenceController)
        {
            if (!ValidateXmlInput(request, xsdFileName, response))
                return;

            if (!CustomValidation(request, response))
                return;

            var businessObject = DoMapping(request, mappingClass, response, persistenceController);
            if (businessObject.IsBusinessObjectNull())
                return;

            Logger.Debug("Business object has been created/updated.");
            BeforeSave(businessObject);
            SaveMappedBusinessObject(response, persistenceController, businessObject);

            // Only call after save if we have no errors
            if (!response.Errors.Any())
            {
                // The check covers the whole error list, so an error added by any earlier step,
                // not only by the save itself, also suppresses AfterSave.
                AfterSave(businessObject);
            }
            
        }

        protected virtual void BeforeSave(TBusinessObject objectToSave)
        {}

        protected virtual void AfterSave(TBusinessObject objectToSave)
        {}

        /// <summary>
        /// The default accepts every request; an override should add its errors to the response and
        /// return false to stop the save.
        /// </summary>
        protected virtual bool CustomValidation(string request, SequoiaApiResponse response)
        {
            return true;
        }

        protected void GenerateSingleErrorResponse(SequoiaApiResponse response, string header, string caption, string errorMessage)
        {
            var errorResponse = new ErrorResponse(header);
            errorResponse.AddError(errorMessage);
            response.Errors.Add(errorResponse);
        }

        /// <summary>
        /// Save exceptions are caught here and turned into error entries, so they never reach
        /// SaveRecord's general catch; ReturnValue is set only after SaveChanges completes.
        /// </summary>
        private void SaveMappedBusinessObject(SequoiaApiResponse response, IPersistenceController persistenceController, TBusinessObject businessObject)
        {
            try
            {
                persistenceController.SaveChanges();
                response.ReturnValue = GetReturnValue(businessObject);
            }
            catch (Exception ex)
            {
                var code = LogError(Logger, ex);
                GenerateErrorResponseOnException(response, string.Format(Resources.ProcessFailedCaption, ProcessDescription),
                    string.Format(Resources.ProcessFailedWithCodeMessage, ProcessDescription, code), string.Format(Resources.ProcessExceptionOccuredMessage, ProcessDescription), ex);
            }
        }

        protected abstract string GetReturnValue(TBusinessObject businessObject);

        /// <summary>
        /// The Guid is written into the logged message and returned, so the error text shown to the
        /// caller carries the same code and can be matched to this log entry.
        /// </summary>
        protected Guid LogError(ILoggingService logger, Exception ex)
        {
            var code = Guid.NewGuid();
            var message = string.Format(Resources.ExceptionOccured, code, ex.Message);

            logger.Error(x => x.Message(message).Exception(ex));
            return code;
        }

        /// <summary>
        /// The validator is resolved from the container on each call; any message at all counts as
        /// failure, and every message goes into one ErrorResponse under the schema-failure title.
        /// </summary>
        private bool ValidateXmlInput(string xmlInput, string xsdDocumentFileName, SequoiaApiResponse response)
        {
            var xmlValidatorService = InjectionContainer.Resolve<IXmlDocumentValidator>();
            var validationMessages = xmlValidatorService.ValidateXml(xmlInput, xsdDocumentFileName);
            
            bool isXmlInputInvalid = validationMessages.Count > 0;

            if (isXmlInputInvalid)
            {
                var errorResponse = new ErrorResponse(Resources.XmlSchemaValidationFailedTitle);
                foreach (var message in validationMessages)
                {
                    errorResponse.AddError(message);
                }

                response.Errors.Add(errorResponse);
            }

            return !isXmlInputInvalid;
        }
    }
}
