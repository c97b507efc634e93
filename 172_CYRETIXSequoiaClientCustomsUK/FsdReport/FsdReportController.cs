/*
 * Opens a preview dialog for an FSD declaration report. ShowFsdReport records the declaration id,
 * then hands the preview presenter a callback plus display options (caption, 800x600 size, view
 * name, file name prefix and grid builder). When the presenter invokes the callback, it asks the
 * declaration service client for the report of the stored id. The service client and entities
 * provider are resolved once from the Unity container in the constructor, while the preview
 * presenter is resolved anew on each call.
 */
using System;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.FsdReport
{
    /// <summary>
    ///     Clerk controller for displaying import declaration FSD reports
    /// </summary>
    public class FsdReportController : IFsdReportController
    {
        private readonly IUnityContainer m_UnityContainer;
        private readonly IDeclarationServiceClient m_DeclarationServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Set by ShowFsdReport and read by the data source callback, so it carries the id from the
        /// request to the later data fetch.
        /// </summary>
        private Guid m_FsdDeclarationId;

        public FsdReportController(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
            m_DeclarationServiceClient = m_UnityContainer.Resolve<IDeclarationServiceClient>();
            m_DomainEntitiesProvider = m_UnityContainer.Resolve<IDomainEntitiesProvider>();
        }

        /// <summary>
        ///     Displays the FSD Report based on a declaration reference
        /// </summary>
        /// <param name="fsdDeclarationId"></param>
        public void ShowFsdReport(Guid fsdDeclarationId)
        {
            // Stored before the preview opens because the callback passed below takes no arguments
            // and reads the id from this field when invoked.
            m_FsdDeclarationId = fsdDeclarationId;
            var previewService = m_UnityContainer.Resolve<IExportableTabularReportPreviewPresenter>();
            previewService.PreviewReportDialog<IFsdDeclarationReportRow>(GetFsdDeclarationReportDataSource, new ExportableTabularReportPreviewServiceOptions
                                                                                                                {
                                                                                                                    ViewCaption = Resources.FsdDeclarationReportCaption,
                                                                                                                    DialogSize = new System.Drawing.Size(800, 600),
                                                                                                                    ViewName = "fsddeclarationreport",
                                                                                                                    ViewDescription = Resources.FsdDeclarationReportDescription,
                                                                                                                    DefaultFileName = "FsdDeclarationReport_",
                                                                                                                    GridBuilderName = "grid://FsdDeclarationReportGrid"
                                                                                                                });
        }

        /// <summary>
        ///     Gets the data table format to use in displaying the FSD report
        /// </summary>
        /// <returns></returns>
        private object GetFsdDeclarationReportDataSource()
        {
            // Passes the entities provider through to the service client along with the id
            // captured by ShowFsdReport.
            return m_DeclarationServiceClient.GetFsdDeclarationReport(m_FsdDeclarationId, m_DomainEntitiesProvider);
        }

    }
}
