/*
 * Serves a lookup request whose natural key is an XML document. The key is deserialized into a
 * LookUpRequest, and its lookup type chooses both a mapping class and a query. Only the AirCarrier
 * type is supported, and it is queried by airwaybill prefix. GetMappingClassName both deserializes
 * the key and stores it, so it has to run before GetQueryFromRequest.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Unity;
using LookUpRequest = CYRETIX.Sequoia.Api.Common.Domain.LookUpRequest;

namespace CYRETIX.Sequoia.Api.Services.Requests
{
    public class GetLookupFromXmlRequest : GetRecordFromRdbQueryBase<CYRETIXBusinessObject>
    {
        /// <summary>
        /// Only GetMappingClassName sets this, and GetQueryFromRequest reads it; it stays null
        /// until GetMappingClassName has run.
        /// </summary>
        private LookUpRequest m_LookUpRequest;

        public GetLookupFromXmlRequest(ILoggingService logger, IUnityContainer injectionContainer)
            : base(logger, injectionContainer)
        {
        }

        protected override string GetXsdFileName()
        {
            return "LookUpRequest.xsd";
        }

        protected override string GetMappingClassName()
        {
            string mappingClassName = string.Empty;

            m_LookUpRequest = Utilities.DeserializeFromXml<LookUpRequest>(this.Request.NaturalKey);
            lookupRequestLookupType requestLookupType = m_LookUpRequest.lookupType;

            if (requestLookupType == lookupRequestLookupType.AirCarrier)
            {
                mappingClassName = "mapping:\\MapAirCarrierToXml";
            }
            else
            {
                // Any lookup type other than AirCarrier stops the request here, before a query is
                // built.
                throw new Exception(string.Format("No such lookup type [{0}]", m_LookUpRequest.lookupType));
            }

            return mappingClassName;
        }

        protected override RdbQuery GetQueryFromRequest(GetSpecificRecordRequest request)
        {
            RdbQuery result = null;
            lookupRequestLookupType requestLookupType = m_LookUpRequest.lookupType;

            if (requestLookupType == lookupRequestLookupType.AirCarrier)
            {
                result = AirCarrierQueries.GetAirCarriersFromAirwaybillPrefix(m_LookUpRequest.identifier);
            }

            // This stays null for types other than AirCarrier, though those types already throw in
            // GetMappingClassName.
            return result;
        }
    }
}
