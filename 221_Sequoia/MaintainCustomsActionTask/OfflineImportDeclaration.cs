// Written for the build: the offline import (OLI) declaration of a customs action task. ImportCustomsActionPresenter asks
// IOfflineImportDeclarationBindingSourceProvider for the binding source of an OLI declaration, whose rows are the
// ImportOliViewObject that ImportOliCustomsActionSummaryView binds (entry, acceptance, DUCR, type); the task opens the
// declaration through the provider ImportModule registers under "OLI", which hands it to the UK customs module.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Constants;
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.Job.MaintainCustomsActionTask
{
    /// <summary>The fields of an OLI declaration that the task's summary shows.</summary>
    public class ImportOliViewObject
    {
        public ImportOliViewObject(Declaration declaration)
        {
            Declaration = declaration;
        }

        public Declaration Declaration { get; private set; }

        private OfflineImport OfflineImport
        {
            get { return Declaration.OfflineImport; }
        }

        /// <summary>EPU, entry number and entry date (as the job declaration summary shows an OLI entry).</summary>
        public string EntryDetails
        {
            get { return string.Format("{0}-{1}-{2}", OfflineImport.EntryEpuNumber, OfflineImport.EntryNumber, OfflineImport.EntryTime.ToString("dd/MM/yyyy")); }
        }

        public DateTime AcceptanceTime
        {
            get { return OfflineImport.AcceptanceTime; }
        }

        public string DeclarationUcrDisplay
        {
            get
            {
                return string.IsNullOrEmpty(OfflineImport.DeclarationUcrPartNumber)
                    ? OfflineImport.DeclarationUcr
                    : OfflineImport.DeclarationUcr + "-" + OfflineImport.DeclarationUcrPartNumber;
            }
        }

        public string DeclarationTypeDisplay
        {
            get { return ((DeclarationTypeDataRow)Declaration.DeclarationType).Code; }
        }
    }
}

namespace CYRETIX.Sequoia.Client.Job.MaintainCustomsActionTask.Providers
{
    public class OfflineImportDeclarationBindingSourceProvider : IOfflineImportDeclarationBindingSourceProvider
    {
        public BindingSource GetBindingSource(Declaration declaration)
        {
            return new BindingSource { DataSource = new List<ImportOliViewObject> { new ImportOliViewObject(declaration) } };
        }
    }

    /// <summary>Opens an OLI declaration in the UK customs declaration editor.</summary>
    public class OpenOfflineImportDeclarationProvider : IOpenDeclarationProvider
    {
        private readonly IEventPublicationService m_EventPublicationService;

        public OpenOfflineImportDeclarationProvider(IEventPublicationService eventPublicationService)
        {
            m_EventPublicationService = eventPublicationService;
        }

        public void OpenDeclaration(Declaration declaration)
        {
            m_EventPublicationService.PublishEvent(EventPublicationConstants.UkCustomsOpenDeclarationEventName, declaration);
        }
    }
}
