/*
 * Builds a Declaration from submitted XML through SaveObjectFromXmlBase, choosing the schema file
 * and the mapping from the declaration category fixed at construction. The overrides add hooks
 * around the save: before it, the declaration type code is logged; after it, the data warehouse
 * service is asked to import the saved declaration by its ID. The value returned to the caller is
 * the declaration's identifier mapped back to XML. A unique-index violation on the declaration UCR
 * is reported as a specific duplicate-UCR error instead of the generic failure.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.XmlMapping;
using CYRETIX.Sequoia.BusinessObjectModel;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Server.Client.DataWarehouseService;
using CYRETIX.Sequoia.Service.Contracts.DataWarehouseService.DataContracts;

namespace CYRETIX.Sequoia.Api.Services.Requests
{
    internal class CreateDeclarationFromXmlRequest : SaveObjectFromXmlBase<Declaration>
    {
        /// <summary>
        /// Set once in the constructor and read by both GetXsdFileName and GetMappingClassName, so
        /// one instance always pairs one schema with one mapping.
        /// </summary>
        private readonly DeclarationCategory m_TypeOfDeclarationToCreate;

        public CreateDeclarationFromXmlRequest(ILoggingService logger, IUnityContainer injectionContainer, DeclarationCategory typeOfDeclarationToCreate)
            : base(logger, injectionContainer)
        {
            m_TypeOfDeclarationToCreate = typeOfDeclarationToCreate;
        }

        protected override string GetXsdFileName()
        {
            // Any category other than Import and Fsd falls to the export schema.
            switch (m_TypeOfDeclarationToCreate)
            {
                case DeclarationCategory.Import:
                    return "DeclarationGbImport.xsd";
                case DeclarationCategory.Fsd:
                    return "FsdDeclarationGbImport.xsd";
                default:
                    return "DeclarationGbExport.xsd";
            }
        }

        protected override string GetReturnValue(Declaration businessObject)
        {
            var mapDeclarationGBIdentifierToXml = new MapDeclarationGbIdentifierToXml();

            // The response carries only the declaration's identifier rendered as XML by the
            // identifier mapper, not the full declaration.
            return mapDeclarationGBIdentifierToXml.MapBusinessObjectToXml(businessObject, new List<string>());
        }

        protected override string GetMappingClassName()
        {
            switch (m_TypeOfDeclarationToCreate)
            {
                case DeclarationCategory.Import:
                // Fsd shares the import mapping while having its own schema, so an Fsd request is
                // validated against FsdDeclarationGbImport.xsd but mapped with the Gb Import
                // mapping.
                case DeclarationCategory.Fsd:
                    return "mapping:\\Declaration\\Gb\\Import";
                default:
                    return "mapping:\\Declaration\\Gb\\Export";
            }
        }

        protected override void BeforeSave(Declaration objectToSave)
        {
            // Reads DeclarationType.Code, so the mapped declaration must already have a
            // DeclarationType or this throws before the save.
            LogDeclarationCreation(objectToSave.DeclarationType.Code);
        }

        protected override void AfterSave(Declaration declaration)
        {
            Logger.Debug(fluentLoggingMessage => fluentLoggingMessage.Message("Invoking DataWarehouseServiceClient to import declaration with declaration ID matching: {0}", declaration.DeclarationID));



            // A new client is built on every save, using the endpoint name held in application
            // settings.
            var dataWarehouseClient = new DataWarehouseServiceClient(Properties.Settings.Default.DataWarehouseEndpointName);
            // The import is keyed by the saved DeclarationID with import type "DeclarationFind",
            // no forced update, and the local current time as the modified time.
            dataWarehouseClient.ImportData(
                new DataWarehouseImportRequest()
                    {
                        ImportType = "DeclarationFind",
                        ForceUpdate = false,
                        ModifiedDateTime = DateTime.Now,
                        RecordIdentifier = declaration.DeclarationID
                    });
        }

        private void LogDeclarationCreation(string code)
        {
            Logger.Trace(fluentLoggingMessage => fluentLoggingMessage.Message("Creating {0} declaration",code));
        }


        protected override void GenerateErrorResponseOnException(SequoiaApiResponse response, string header, string caption, string errorMessage, Exception exception)
        {
            // Matches on the index name inside the exception message text; every other exception,
            // and a message without that name, goes to the generic single-error response.
            if (exception.Message.Contains("IX_UniqueDeclarationUcr"))
            {
                var errorResponse = new ErrorResponse(header);
                errorResponse.AddError(ErrorDetails.CreateDeclaration.DuplicateUcr);
                response.Errors.Add(errorResponse);
            }
            else
            {
                GenerateSingleErrorResponse(response, header, caption, errorMessage);
            }
        }
    }
}
