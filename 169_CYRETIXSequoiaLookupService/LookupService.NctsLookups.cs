using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;

namespace CYRETIX.Sequoia.LookupService
{
    using System.ServiceModel;

    public partial class LookupService : ILookupService
    {
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetNctsControlResultCodeLookupsResponse GetNctsControlResultCodeLookups(GetNctsControlResultCodeLookupsRequest request)
        {
            Logger.Debug("Querying for Regulated Entity Category(s)");

            // this check is needed to support mixed instances of older and new UI (the older ones don't sent the query parameter)
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
                return new GetNctsControlResultCodeLookupsResponse()
                    {
                        NctsControlResultCodes = m_LookupsDataProvider.GetNctsControlResultCodeLookups()
                    };
            
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetNctsControlResultCodeLookupsResponse()
                {
                    NctsControlResultCodes = m_LookupsDataProvider.GetNctsControlResultCodeLookups(request.Query.QueryValue)
                };
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetNctsDeclarationTypeLookupsResponse GetNctsDeclarationTypeLookups(GetNctsDeclarationTypeLookupsRequest request)
        {
            Logger.Debug("Querying for Regulated Entity Category(s)");

            // this check is needed to support mixed instances of older and new UI (the older ones don't sent the query parameter)
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
                return new GetNctsDeclarationTypeLookupsResponse()
                    {
                        NctsDeclarationTypes = m_LookupsDataProvider.GetNctsDeclarationTypeLookups()
                    };
            
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetNctsDeclarationTypeLookupsResponse()
                {
                    NctsDeclarationTypes = m_LookupsDataProvider.GetNctsDeclarationTypeLookups(request.Query.QueryValue)
                };
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetNctsGuaranteeTypeLookupsResponse GetNctsGuaranteeTypeLookups(GetNctsGuaranteeTypeLookupsRequest request)
        {
            Logger.Debug("Querying for Regulated Entity Category(s)");

            // this check is needed to support mixed instances of older and new UI (the older ones don't sent the query parameter)
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
                return new GetNctsGuaranteeTypeLookupsResponse()
                    {
                        NctsGuaranteeTypes = m_LookupsDataProvider.GetNctsGuaranteeTypeLookups()
                    };
            
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetNctsGuaranteeTypeLookupsResponse()
                {
                    NctsGuaranteeTypes = m_LookupsDataProvider.GetNctsGuaranteeTypeLookups(request.Query.QueryValue)
                };
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetNctsPreviousDocumentTypeLookupsResponse GetNctsPreviousDocumentTypeLookups(GetNctsPreviousDocumentTypeLookupsRequest request)
        {
            Logger.Debug("Querying for Regulated Entity Category(s)");

            // this check is needed to support mixed instances of older and new UI (the older ones don't sent the query parameter)
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
                return new GetNctsPreviousDocumentTypeLookupsResponse()
                    {
                        NctsPreviousDocumentTypes = m_LookupsDataProvider.GetNctsPreviousDocumentTypeLookups()
                    };

            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetNctsPreviousDocumentTypeLookupsResponse()
                {
                    NctsPreviousDocumentTypes = m_LookupsDataProvider.GetNctsPreviousDocumentTypeLookups(request.Query.QueryValue)
                };
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetNctsProcedureTypeLookupsResponse GetNctsProcedureTypeLookups(GetNctsProcedureTypeLookupsRequest request)
        {
            Logger.Debug("Querying for Regulated Entity Category(s)");

            // this check is needed to support mixed instances of older and new UI (the older ones don't sent the query parameter)
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
                return new GetNctsProcedureTypeLookupsResponse()
                    {
                        NctsProcedureTypes = m_LookupsDataProvider.GetNctsProcedureTypeLookups()
                    };
            
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetNctsProcedureTypeLookupsResponse()
                {
                    NctsProcedureTypes = m_LookupsDataProvider.GetNctsProcedureTypeLookups(request.Query.QueryValue)
                };
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetNctsProducedDocumentCodeLookupsResponse GetNctsProducedDocumentCodeLookups(GetNctsProducedDocumentCodeLookupsRequest request)
        {
            Logger.Debug("Querying for Regulated Entity Category(s)");

            // this check is needed to support mixed instances of older and new UI (the older ones don't sent the query parameter)
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
                return new GetNctsProducedDocumentCodeLookupsResponse()
                    {
                        NctsProducedDocumentCodes = m_LookupsDataProvider.GetNctsProducedDocumentCodeLookups()
                    };
            
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetNctsProducedDocumentCodeLookupsResponse()
                {
                    NctsProducedDocumentCodes = m_LookupsDataProvider.GetNctsProducedDocumentCodeLookups(request.Query.QueryValue)
                };
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetNctsSpecialMentionCodeLookupsResponse GetNctsSpecialMentionCodeLookups(GetNctsSpecialMentionCodeLookupsRequest request)
        {
            Logger.Debug("Querying for Regulated Entity Category(s)");

            // this check is needed to support mixed instances of older and new UI (the older ones don't sent the query parameter)
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
                return new GetNctsSpecialMentionCodeLookupsResponse()
                    {
                        NctsSpecialMentionCodes = m_LookupsDataProvider.GetNctsSpecialMentionCodeLookups()
                    };
            
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetNctsSpecialMentionCodeLookupsResponse()
                {
                    NctsSpecialMentionCodes = m_LookupsDataProvider.GetNctsSpecialMentionCodeLookups(request.Query.QueryValue)
                };
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetNctsSpecificCircumstanceIndicatorLookupsResponse GetNctsSpecificCircumstanceIndicatorLookups(GetNctsSpecificCircumstanceIndicatorLookupsRequest request)
        {
            Logger.Debug("Querying for Regulated Entity Category(s)");

            // this check is needed to support mixed instances of older and new UI (the older ones don't sent the query parameter)
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
                return new GetNctsSpecificCircumstanceIndicatorLookupsResponse()
                    {
                        NctsSpecificCircumstanceIndicators = m_LookupsDataProvider.GetNctsSpecificCircumstanceIndicatorLookups()
                    };
            
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetNctsSpecificCircumstanceIndicatorLookupsResponse()
                {
                    NctsSpecificCircumstanceIndicators = m_LookupsDataProvider.GetNctsSpecificCircumstanceIndicatorLookups(request.Query.QueryValue)
                };
        }
    }
}
