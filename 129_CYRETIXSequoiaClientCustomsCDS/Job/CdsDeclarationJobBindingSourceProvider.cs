/*
 * Builds the WinForms data source for a CDS declaration job view. It fetches the full declaration
 * entity from the CDS declaration service using the business object's ID, then wraps it in a
 * CdsDeclarationJobTaskViewObject. For import declarations it also sets the view object's
 * safety-and-security licence flag from the user's module settings. The result is a BindingSource
 * over a one-row list.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Job
{
    public class CdsDeclarationJobBindingSourceProvider : ICdsDeclarationJobBindingSourceProvider
    {
        readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        readonly IUserInfoService m_UserInfoService;
        readonly ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;

        public CdsDeclarationJobBindingSourceProvider(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, IUserInfoService userInfoService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_UserInfoService = userInfoService;

            // The service client is resolved once here and then reused for every GetBindingSource
            // call.
            m_CdsDeclarationServiceClient = serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
        }

        public BindingSource GetBindingSource(CdsDeclaration cdsDeclarationBusinessObject)
        {
            // The business object supplies only the ID, and the displayed values come from this
            // newly fetched entity, so each call queries the service.
            var cdsDeclarationEntity = m_CdsDeclarationServiceClient.GetDeclaration(m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(cdsDeclarationBusinessObject.DeclarationID));

            var cdsDeclarationJobTaskViewObject = new CdsDeclarationJobTaskViewObject(cdsDeclarationEntity);

            // The null check guards only this flag. For a null entity or a non-import type, the
            // flag keeps its default of false.
            if(cdsDeclarationEntity != null && cdsDeclarationEntity.InternalDeclarationType.Id.IsDeclarationImportType())
            {
                cdsDeclarationJobTaskViewObject.SafetyAndSecurityLicenseEnabled = m_UserInfoService.IsSafetyAndSecurityDeclarationModuleEnabled();
            }

            // Wrapping the single view object in a list gives binding controls a list source with
            // exactly one row.
            return new BindingSource
                       {
                           DataSource = new List<CdsDeclarationJobTaskViewObject>
                                            {
                                                cdsDeclarationJobTaskViewObject
                                            }
                       };

        }

    }
}
