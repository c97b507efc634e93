namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.AdditionalInformation
{
    using Common.Domain.Entities.Crm;

    using Interface.Services;
    using Interface.Views;

    using Common.Domain.Entities.Cds;

    using Infrastructure.DevForce.Navigation;

    using Composite.WinForms.Events;

    public interface IAdditionalInformationPresenter : IAccountPagePresenter, IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// Gets a reference to the NewItemCommand.
        /// </summary>
        ICommand NewItemCommand { get; }

        /// <summary>
        /// Gets a reference to the OpenItemCommand.
        /// </summary>
        ICommand OpenItemCommand { get; }
        
        /// <summary>
        /// Gets a reference to the DeleteItemCommand.
        /// </summary>
        ICommand DeleteItemCommand { get; }
    }
}
