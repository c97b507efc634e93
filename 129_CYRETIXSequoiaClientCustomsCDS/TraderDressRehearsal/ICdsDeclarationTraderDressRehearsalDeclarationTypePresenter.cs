/*
 * Declares the dress rehearsal declaration type page and its view. The presenter extends the
 * creation page contract with a settable command for a blank test declaration, and the view holds
 * that presenter as a settable property.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Customs.CDS.TraderDressRehearsal.Contracts;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.TraderDressRehearsal
{
    public interface ICdsDeclarationTraderDressRehearsalDeclarationTypePresenter 
        : ICdsDeclarationTraderDressRehearsalCreationPagePresenter
    {
        ICommand CreateNewBlankTestDeclarationCommand { get; set; }
    }

    /// <summary>
    /// The view receives the creation infos to list. IsNodeSelected and GetSelectedNodeData report
    /// the current selection, and the selected data comes back untyped as object.
    /// </summary>
    public interface ICdsDeclarationTraderDressRehearsalDeclarationTypeView
    {
        void SetAvailableDeclarations(IList<ICdsDeclarationTraderDressRehearsalCreationInfo> availableDeclarations);
        ICdsDeclarationTraderDressRehearsalDeclarationTypePresenter Presenter { get; set; }

        bool IsNodeSelected();
        object GetSelectedNodeData();
    }
}
