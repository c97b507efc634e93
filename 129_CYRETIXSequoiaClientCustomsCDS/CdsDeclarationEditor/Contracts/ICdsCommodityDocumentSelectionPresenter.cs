/*
 * Modal presenter that lets the user choose documents for commodity measures. It is set up with
 * the measures to show and the measure conditions to leave out, and offers OK and cancel commands.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsCommodityDocumentSelectionPresenter : IModalDialogPresenter
    {
        void Setup(IList<ICommodityMeasure> measureDetailCodesToDisplay, IList<ICommodityMeasureCondition> measureConditionsToIgnore);

        ICommand OkCommand { get; }
        /// <summary>
        /// The cancel command is settable, while OK is read-only.
        /// </summary>
        ICommand InitiateCancelCommand { get; set; }
    }
}
