/*
 * Declares the host presenter of the safety and security declaration editor. It creates a
 * declaration from entity identifiers or opens one by local reference number. It has save, delete,
 * send, validate, show errors, debug load and reports commands, and close handling.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor
{
    public interface ISafetyAndSecurityDeclarationEditorHostPresenter : IBaseAsynchronousDataViewPresenter 
    {
        /// <summary>
        /// Create takes a list of identifiers to build from, whereas Open takes a single local
        /// reference number.
        /// </summary>
        void Create(IList<IEntityIdentifier> objectsToCreateFrom);
        void Open(String localReferenceNumber);
        ICommand SaveCommand { get; }
        ICommand DeleteCommand { get; }
        ICommand SendCommand { get; }
        ICommand ShowErrorsCommand { get; }
        ICommand DebugLoadCommand { get; }
        ISafetyAndSecurityDeclarationEditorHostView View { get; }
        ICommand ValidateDeclarationCommand { get; }
        /// <summary>
        /// Passing cancel by reference lets the presenter stop the host from closing.
        /// </summary>
        void HostClosing(ref bool cancel);
        void HostClosed();
        ICommand DisplayReportsCommand { get; set; }
    }
}
