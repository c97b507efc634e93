/*
 * Declares the presenter for an asynchronous product list shown on an account page. Add puts a new
 * product into the list, and Update applies a changed product together with its existing summary.
 */
namespace CYRETIX.Sequoia.Client.Crm.Editors
{
    using CYRETIX.Sequoia.Client.Crm.DataModel;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

    public interface IProductListPresenter : IBaseAsynchronousDataViewPresenter, IAccountPagePresenter
    {
        void Add(Product product);
        void Update(Product product, ICrmProductSummary productSummary);
    }
}
