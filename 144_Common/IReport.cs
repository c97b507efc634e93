/*
 * Contract for a disposable report. It takes reference data and a template path, exposes
 * GenerateReport and UpdateDocumentStore, gives its output as strings, and says through three
 * properties whether an event is raised and what it carries.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Reporting.Common
{
    public interface IReport : IDisposable
    {
        string[] ReportOutput { get; }
        IReportReferenceData ReferenceData { get; set; }
        string ReportTemplateFilePath { get; set; }
        void GenerateReport();
        void UpdateDocumentStore(IDocumentStore documentStore);
        bool ShouldRaiseReportReceivedEvent { get; }
        ReportInformation ReportInformationToPublish { get; }
        string EventName { get; }
    }
}
