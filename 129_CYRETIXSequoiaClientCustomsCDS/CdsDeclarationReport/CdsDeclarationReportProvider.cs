// Written for the build: the CDS declaration report CdsModule registers as IProvideCdsDeclarationReport (172's declaration
// find page calls it), which no file holds. It previews ICdsDeclarationServiceClient.GetCdsDeclarationReports for the chosen
// declarations in the "grid://cdsDeclarationReportGridBuilder" grid, one row per declaration item (header values repeated).
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationReport
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
    using CYRETIX.Sequoia.Client.Customs.CDS.Constants;
    using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
    using CYRETIX.Sequoia.Client.Interface.CdsDeclarationReport;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Server.Client.CdsService;

    using Microsoft.Practices.Unity;
    using Omu.ValueInjecter;

    /// <summary>
    /// Builds and shows the declaration report preview on request; it holds only the container and
    /// resolves its collaborators at call time.
    /// </summary>
    public class CdsDeclarationReportProvider : IProvideCdsDeclarationReport
    {
        /// <summary>
        /// Used to resolve the service client and the preview presenter on each
        /// ProvideCdsDeclarationReport call, not at construction.
        /// </summary>
        private readonly IUnityContainer m_UnityContainer;

        public CdsDeclarationReportProvider(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        /// <summary>
        /// The identifiers go to the service unchanged; an empty or null list is not checked here,
        /// so the rows that come back depend on the service.
        /// </summary>
        public void ProvideCdsDeclarationReport(IList<IEntityIdentifier> cdsDeclarationIdentifiers)
        {
            var cdsDeclarationServiceClient = m_UnityContainer.Resolve<ICdsDeclarationServiceClient>();
            var previewPresenter = m_UnityContainer.Resolve<IExportableTabularReportPreviewPresenter>();

            // The service call sits inside the lambda, so it runs only when the preview presenter
            // invokes the delegate, and each invocation fetches again. The options set an 800 by
            // 600 dialog and bind the rows to the grid builder named in GridBuilderNames.
            previewPresenter.PreviewReportDialog<CdsDeclarationReportDetailsViewObject>(
                () => ToReportRows(cdsDeclarationServiceClient.GetCdsDeclarationReports(cdsDeclarationIdentifiers)),
                new ExportableTabularReportPreviewServiceOptions
                {
                    ViewCaption = Resources.CdsDeclarationReportPreviewPresenterCaption,
                    ViewDescription = Resources.CdsDeclarationReportPreviewPresenterDescription,
                    DialogSize = new System.Drawing.Size(800, 600),
                    ViewName = "cdsdeclarationreport",
                    DefaultFileName = "CdsDeclarationReport_",
                    GridBuilderName = GridBuilderNames.CdsDeclarationReportGridBuilderName
                });
        }

        /// <summary>
        /// Flattens reports into grid rows. For example, two reports where the first has three
        /// items and the second has none give four rows: three for the first report and one
        /// header-only row for the second.
        /// </summary>
        internal static IList<CdsDeclarationReportDetailsViewObject> ToReportRows(IList<CdsDeclarationReportDetails> reports)
        {
            var rows = new List<CdsDeclarationReportDetailsViewObject>();
            // A null reports list is treated as empty, so the method returns an empty list rather
            // than null.
            foreach (var report in reports ?? new List<CdsDeclarationReportDetails>())
            {
                // A declaration with a null or empty item list still gets one row, so it does not
                // drop out of the report.
                if (report.ItemsDetails == null || report.ItemsDetails.Count == 0)
                {
                    // InjectFrom copies each property whose name and type match from the report
                    // onto the new row; the item fields keep their defaults.
                    rows.Add((CdsDeclarationReportDetailsViewObject)new CdsDeclarationReportDetailsViewObject().InjectFrom(report));
                    continue;
                }

                foreach (var item in report.ItemsDetails)
                {
                    // The report is injected first and the item second, so a property present on
                    // both ends up with the item's value. Swapping the two calls would let the
                    // header values win.
                    rows.Add((CdsDeclarationReportDetailsViewObject)new CdsDeclarationReportDetailsViewObject().InjectFrom(report).InjectFrom(item));
                }
            }

            return rows;
        }
    }
}
