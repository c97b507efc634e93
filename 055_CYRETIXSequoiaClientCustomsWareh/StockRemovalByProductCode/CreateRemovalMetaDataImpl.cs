/*
 * Turns the remove-by-product-code form into an ICreateRemovals request. Header fields are copied
 * from the RemoveByProductCodeViewObject, and each selected stock row with a positive removal
 * quantity becomes one ICreateRemoval line. CreateRemovalsMetaData is the only entry point. The
 * nested CreateRemovals and CreateRemoval classes just carry values for the two interfaces. The
 * domain entities provider is used only to wrap the owner id as an entity identifier.
 */
namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemovalByProductCode
{
    using System.Collections.Generic;
    using System.Linq;

    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Server.Client.CustomsWarehousingService;

    internal class CreateRemovalMetaDataImpl
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        internal CreateRemovalMetaDataImpl( IDomainEntitiesProvider domainEntitiesProvider )
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        internal ICreateRemovals CreateRemovalsMetaData( RemoveByProductCodeViewObject viewObject )
        {
            IEntityIdentifier ownerEntity = null;
            // The customer is left null when there is no owner or its id is Guid.Empty, so no
            // identifier is made for an unset owner.
            if(viewObject.Owner != null && viewObject.Owner.Id != default(System.Guid))
            {
                ownerEntity = m_DomainEntitiesProvider.MakeEntityIdentifier<IEntityIdentifier>(viewObject.Owner.Id);
            }
            CreateRemovals removalsToCreate = new CreateRemovals()
                                                  {
                                                      Customer = ownerEntity,
                                                      DestinationCountry = viewObject.DestinationCountryLookup,
                                                      RemovalCpcCode = viewObject.SelectedCpcCode == null ? null : viewObject.SelectedCpcCode.Code, 
                                                      RemovalDate = viewObject.RemovalDate,
                                                      RemovalReference = viewObject.RemovalReference,
                                                      WarehouseValueCurrency = viewObject.WarehouseValueCurrencyLookup, 
                                                      WarehouseValue = viewObject.Value,
                                                      Epu = viewObject.Epu,
                                                      EntryNumber = viewObject.EntryNumber,
                                                      EntryDate = viewObject.EntryDate,
                                                      MovementReferenceNumber = viewObject.MovementReferenceNumber
                                                  };

            // With no stock list, the request keeps the empty line list created by the
            // CreateRemovals constructor instead of a null list.
            if (viewObject.AvailableStock == null)
            {
                return removalsToCreate;
            }

            // A row is included only if it is ticked, has a quantity, and that quantity is above
            // zero. A ticked row with 0 or a blank quantity is dropped with no message, and an
            // unticked row with 5 is ignored too. If no row qualifies, the result is an empty
            // list.
            IList<ICreateRemoval> createRemovals = viewObject.AvailableStock
                .Where( x => x.IsSelectedForRemoval && x.RemovalQuantity != null && x.RemovalQuantity.Value > 0 )
                .Select( x => new CreateRemoval() {StockItemNumber = x.StockItemNumber, QuantityToRemove = x.RemovalQuantity.Value} )
                .Cast<ICreateRemoval>()
                .ToList();
            removalsToCreate.RemovalsToCreate = createRemovals;
            return removalsToCreate;
        }

        private class CreateRemovals : ICreateRemovals
        {
            public IEntityIdentifier Customer { get; set; }
            public ICountryLookup DestinationCountry { get; set; }
            public string RemovalCpcCode { get; set; }
            public System.DateTime RemovalDate { get; set; }
            public string RemovalReference { get; set; }
            public ICurrencyLookup WarehouseValueCurrency { get; set; }
            public decimal? WarehouseValue { get; set; }
            public string Epu { get; set; }
            public string EntryNumber { get; set; }
            public System.DateTime? EntryDate { get; set; }
            public string MovementReferenceNumber { get; set; }
            public IList<ICreateRemoval> RemovalsToCreate { get; set; }

            /// <summary>
            /// Starts with an empty list so callers can enumerate RemovalsToCreate even when no
            /// lines are added.
            /// </summary>
            public CreateRemovals()
            {
                RemovalsToCreate = new List<ICreateRemoval>();
            }
        }

        private class CreateRemoval : ICreateRemoval
        {
            public int StockItemNumber { get; set; }
            public decimal QuantityToRemove { get; set; }
        }
    }
}
