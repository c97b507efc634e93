using PostSharp.Reflection;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.PerformanceCounters;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.NctsService.ServiceContracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using Microsoft.Practices.Unity;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.NctsService
{
    [WorkerThreadPoolBehavior]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    public partial class NctsService : INctsService
    {
        public NctsService(IUnityContainer unityContainer,
                           ISequoiaEntityLookupService lookupService,
                           IDomainEntitiesProvider domainEntitiesProvider,
                           IPersistenceManagerFactory persistenceManagerFactory,
                           IServiceClientFactory serviceClientFactory,
                           IClientIdentityService clientIdentityService,
                           INctsDataProvider dataProvider,
                           IXmlSerialization serializer,
                           IXmlSerialization xmlSerialization)
        {
            m_UnityContainer = unityContainer;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            m_PersistenceManagerFactory = persistenceManagerFactory;
            m_ServiceClientFactory = serviceClientFactory;
            m_DataProvider = dataProvider;
            m_Serializer = serializer;
            m_XmlSerialization = xmlSerialization;
            m_ClientIdentityService = clientIdentityService;
        }

        #region Private

        private IPublisherServiceClient PublisherService
        {
            get { return m_PublisherService ?? (m_PublisherService = new PublisherServiceClient()); }
        }

        private readonly ISequoiaEntityLookupService        m_LookupService;
        private readonly IUnityContainer                    m_UnityContainer;
        private readonly IDomainEntitiesProvider            m_DomainEntitiesProvider;
        private readonly IPersistenceManagerFactory         m_PersistenceManagerFactory;
        private readonly IServiceClientFactory              m_ServiceClientFactory;
        private readonly INctsDataProvider                  m_DataProvider;
        private readonly IXmlSerialization                  m_Serializer;
        private readonly IClientIdentityService             m_ClientIdentityService;

        private IPublisherServiceClient                     m_PublisherService;
        private INctsSpecialMentionData                     m_SpecialMentionOfInterest;
        private readonly IXmlSerialization                  m_XmlSerialization;

        #endregion
        #region INctsService Members

        #region Create Declaration

        // CreateDeclaration: another version of this operation (other request/response members); the one that builds is in NctsService.DeclarationCreation.cs
        #endregion

        #region Create Movement

        // CreateMovement: another version of this operation (other request/response members); the one that builds is in NctsService.DeclarationCreation.cs
        #endregion

        #region Movement lrn linking

        private void GuardAgainstDuplicateLrn(INctsMovement movementDomainObject, PersistenceManager persistenceManager)
        {
            var query = new RdbQuery(typeof(NctsMovement),
                                     NctsMovementDataRow.LocalReferenceEntityColumn,
                                     EntityQueryOp.EQ,
                                     movementDomainObject.LocalReferenceNumber);
            query.AddClause(NctsMovementDataRow.IsDeletedEntityColumn, EntityQueryOp.EQ, false);

            var existingMovementBusinessObject =
                persistenceManager.GetEntity<NctsMovement>(query, QueryStrategy.DataSourceOnly);

            if (BusinessObjectFunctions.IsBusinessObjectNull(existingMovementBusinessObject))
            {
                return;
            }
            throw new FaultException<DuplicateMovementLrnFault>
                (new DuplicateMovementLrnFault(),
                 new FaultReason(string.Format("NCTS Movement with LRN {0} already exists",
                                               movementDomainObject.LocalReferenceNumber)));
        }

        #endregion

        #region Link Declaration To Movement

        // LinkDeclarationToMovement: another version of this operation (other request/response members); the one that builds is in NctsService.DeclarationCreation.cs
        #endregion

        #region Get Declaration By ID

        // GetDeclarationById: another version of this operation (other request/response members); the one that builds is in NctsService.DeclarationCreation.cs
        #endregion

        #region Get Declaration

        // GetDeclaration: another version of this operation (other request/response members); the one that builds is in NctsService.DeclarationCreation.cs
        #endregion

        #region Get Declaration Status

        // GetDeclarationStatus: another version of this operation (other request/response members); the one that builds is in NctsService.AfterSaveHandling.cs
        #endregion

        #region Get NCTS Movement Associated Entities

        // GetNctsMovementAssociatedEntities: another version of this operation (other request/response members); the one that builds is in NctsService.AfterSaveHandling.cs
        #endregion

        #region After Declaration Saved

        // AfterDeclarationSaved: another version of this operation (other request/response members); the one that builds is in NctsService.AfterSaveHandling.cs

        #endregion

        #region After Arrival Saved

        // AfterArrivalSaved: another version of this operation (other request/response members); the one that builds is in NctsService.AfterSaveHandling.cs
        #endregion

        #region Get Transit Guarantees

        // GetTransitGuarantees: another version of this operation (other request/response members); the one that builds is in NctsService.TransitGuarantees.cs
        #endregion

        #region Get Transit Guarantee

        // GetTransitGuarantee: another version of this operation (other request/response members); the one that builds is in NctsService.TransitGuarantees.cs

        #endregion

        #region Save Transit Guarantee

        // SaveTransitGuarantee: another version of this operation (other request/response members); the one that builds is in NctsService.TransitGuarantees.cs
        #endregion

        #endregion
    }
}
