/*
 * Presenter contract for the main declaration editor host. A declaration is either created from a
 * type plus source objects or opened by identifier or from an entity already loaded. Most of the
 * editor's actions are exposed as commands: save, send, delete, validation, messages, reports,
 * regime, templates, dress rehearsal, arrival and ICS/ENS. Closing goes through HostClosing and
 * then HostClosed.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsDeclarationEditorHostPresenter : IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// Creation takes a list of source entity identifiers rather than a single one, together
        /// with the internal declaration type and a trader dress rehearsal flag.
        /// </summary>
        void Create(ICdsInternalDeclarationTypeLookup typeOfDeclaration, IList<IEntityIdentifier> objectsToCreateFrom, bool isTraderDressRehearsal);
        /// <summary>
        /// This overload needs the declaration type and dress rehearsal flag along with the
        /// identifier. The overload below takes only an entity that is already loaded.
        /// </summary>
        void Open(IEntityIdentifier cdsDeclarationIdentifier, ICdsInternalDeclarationTypeLookup typeOfDeclaration, bool isTraderDressRehearsal);
        void Open(ICdsDeclaration cdsDeclaration);

        ICommand SaveCommand { get; }
        ICommand ShowErrorsCommand { get; }
        ICommand SendCommand { get; }
        ICommand DeleteCommand { get; }
        ICommand CopyToLiveCommand { get; }
        ICommand ViewMessagesCommand { get; }

        ICommand ShowDeclarationDataElementsCommand { get; }

        ICommand ShowDeclarationRegimeInformationCommand { get; }
        ICommand SetDeclarationRegimeCommand { get; }
        /// <summary>
        /// Many commands have setters and others are read-only. Only the settable ones can be
        /// replaced by outside code.
        /// </summary>
        ICommand UnlockDeclarationCommand { get; set; }

        ICommand ImportWorksheetIntoDeclarationCommand { get; }
        ICommand ViewTransitionalDataCommand { get; }
        ICommand KeyCombinationPressedCommand { get; }

        ICdsDeclarationEditorHostView View { get; }

        ICommand DisplayReportsCommand { get; set; }
        ICommand DisplayRevenueDetailsCommand { get; set; }
        ICommand CopyDeclarationToTemplateCommand { get; }

        ICommand ShowDeclarationStateCommand { get; }

        ICommand ValidateCommand { get; set; }
        ICommand ValidateDeclarationCommand { get; set; }

        ICommand CopyToTraderDressRehearsalCommand { get; }

        ICommand ShowCdsDeclarationDocumentsUploadCommand { get; set; }

        ICommand ArriveCdsDeclarationCommand { get; set; }

        ICommand ShowListAssociatedRemovalsCommand { get; set; }

        ICommand ToggleLabelsCommand { get; set; }

        ICommand RevertDeclarationToPreviouslyAcceptedCommand { get; }

        ICommand EnsDeclarationCommand { get; set; }

        ICommand NewIcsDeclarationCommand { get; set; }
        ICommand NewIcsDeclarationFromTemplateCommand { get; set; }
        ICommand OpenIcsDeclarationCommand { get; set; }

        /// <summary>
        /// The cancel flag is passed by reference, so the presenter can change it before the host
        /// closes. HostClosed follows once closing goes ahead.
        /// </summary>
        void HostClosing(ref bool cancel);
        void HostClosed();
    }
}
