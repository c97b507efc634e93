/*
 * Declares the host presenter for the declaration template editor, built on the asynchronous data
 * view presenter. A template comes from Create, given a declaration type and an account, or from
 * one of the two Open overloads. Alongside the view it exposes save, save-as, delete, regime,
 * key-combination and create-declaration commands, and it takes part in closing through
 * HostClosing and HostClosed.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.TemplateEditor
{
    public interface ICdsDeclarationTemplateEditorHostPresenter : IBaseAsynchronousDataViewPresenter
    {
        void Create(ICdsInternalDeclarationTypeLookup typeOfDeclaration, IAccountLookup accountLookup);
        ICommand SaveAsCommand { get; }
        ICommand SaveCommand { get; }
        ICommand DeleteCommand { get; }
        ICdsDeclarationTemplateEditorHostView View { get; }
        ICommand ShowDeclarationDataElementsCommand { get; }
        ICommand ShowDeclarationRegimeInformationCommand { get; }
        ICommand SetDeclarationRegimeCommand { get; }
        ICommand KeyCombinationPressedCommand { get; }
        ICommand CreateDeclarationCommand { get; }
        /// <summary>
        /// This overload takes an entity identifier plus a declaration type; the other Open
        /// overload takes a template object directly.
        /// </summary>
        void Open(IEntityIdentifier cdsDeclarationTemplateEntityIdentifier, ICdsInternalDeclarationTypeLookup declarationType);
        /// <summary>
        /// cancel is passed by reference, so a value the implementation writes is seen by the
        /// caller.
        /// </summary>
        void HostClosing(ref bool cancel);
        void HostClosed();
        void Open(ICdsDeclarationTemplate declarationTemplate);
    }
}
