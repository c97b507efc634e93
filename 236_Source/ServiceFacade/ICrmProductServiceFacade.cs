/*
 * Declares the client facade for CRM product service calls. GetProductList takes a query and the
 * key of the last item retrieved. Create and update work on lists of products, and delete works on
 * a list of ids. The single product lookup and the account lookup by short code take request
 * objects.
 */
namespace CYRETIX.Sequoia.Client.Crm.ServiceFacade
{
    using System;
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
    using CYRETIX.Sequoia.Common.Domain.Entities.Query;
    using CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts;

    public interface ICrmProductServiceFacade
    {
        IList<ICrmProductSummary> GetProductList(ISequoiaQuery query, string lastRetrievedKey);

        void CreateProducts(IList<ICrmProduct> products);

        void UpdateProducts(IList<ICrmProduct> products);

        void DeleteProducts(IList<Guid> products);

        ICrmProduct GetProduct(GetProductRequest request);
        IAccount GetAccountMatchingShortCode(GetAccountMatchingShortcodeRequest request);
    }
}
