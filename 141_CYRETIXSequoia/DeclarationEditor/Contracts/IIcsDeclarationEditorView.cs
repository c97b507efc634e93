/*
 * Contract for the ICS declaration editor host presenter, building on the asynchronous data view
 * presenter contract. Create loads a declaration from source entity identifiers, a template name
 * and a house-consignment creation choice. Open loads one either by local reference number or from
 * a declaration object. Editor actions are exposed as commands, and HostClosing can cancel closing
 * through its ref flag before HostClosed runs.
 */
using System;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Client.Interface.Declaration;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Contracts
{
    public interface IIcsDeclarationEditorHostPresenter : IBaseAsynchronousDataViewPresenter
    {
        void Create(IList<IEntityIdentifier> objectsToCreateFrom, string templateName, Common.Domain.Enum.IcsHouseConsignmentCreationEnum houseConsignmentCreationType);
        void Open(string localReferenceNumber);
        void Open(Common.Domain.Entities.Ics.IIcsDeclaration icsDeclaration);

        IIcsDeclarationEditorHostView View { get; }

        ICommand SaveCommand { get; }
        ICommand SendCommand { get; }
        ICommand DeleteCommand { get; }
        ICommand ShowErrorsCommand { get; }
        ICommand ViewInformationRequestCommand { get; }
        ICommand ViewMessagesCommand { get; }
        ICommand ValidateDeclarationCommand { get;  }
        ICommand CopyToTemplateCommand { get;  }
        ICommand CopyDeclarationCommand { get; }
        ICommand DisplayReportsCommand { get; set; }

        void HostClosing(ref bool cancel);
        void HostClosed();
    }
}
