/*
 * Presenter contract, extending the asynchronous data view presenter, that shows the data elements
 * for a given internal declaration type lookup and exposes its view.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

    public interface IDeclarationDataElementPresenter : IBaseAsynchronousDataViewPresenter
    {
        void ShowDataElements(ICdsInternalDeclarationTypeLookup declarationType);

        /// <summary>
        /// Gets a reference to the view.
        /// </summary>
        IDeclarationDataElementView View { get; }
    }
}
