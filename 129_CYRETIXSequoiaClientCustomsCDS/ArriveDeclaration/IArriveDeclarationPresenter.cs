/*
 * Presenter for the modal arrive dialog. It exposes the arrive action and three lookup commands:
 * goods location country, goods location, and border transport country.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;

using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.ArriveDeclaration
{
    public interface IArriveDeclarationPresenter : IBaseAsynchronousDataViewPresenter, IModalDialogPresenter
    {
        IArriveDeclarationView View { get; }

        ICommand ArriveDeclarationCommand { get; }
        ICommand LookupGoodsLocationCountry { get; }
        ICommand LookupGoodsLocationCommand { get; }
        ICommand BorderTransportCountryLookupCommand { get; }

        /// <summary>
        /// Takes the declaration to arrive. The matching view binds to
        /// ArriveNonInventoryLinkedDeclarationViewObject, which wraps such a declaration.
        /// </summary>
        void ShowDialog(ICdsDeclaration cdsDeclaration);
    }
}
