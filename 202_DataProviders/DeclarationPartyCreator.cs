/*
 * Builds a new declaration party entity, gives it a comb GUID key and its party type, then links
 * it to either a SAD header or an item through a join entity. Both public entry points follow the
 * same order: create and register the entity, set PartyType, then relate it. Relating to one kind
 * of owner first detaches the party from the other kind of join. The join property to fill is
 * found by reflection from the party's type name.
 */
using System;
using System.Linq;
using FensaFen.Persistence;
using CYRETIX.Sequoia.Common;
using CYRETIX.Common;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    /// <summary>
    /// Holds no state; every method works only on the entities and persistence manager it is given.
    /// </summary>
    internal class DeclarationPartyCreator
    {
        /// <summary>
        /// Handles only the five party types that GetPartyType maps. Any other T is still created
        /// and added to the manager before GetPartyType throws ArgumentException.
        /// </summary>
        internal T CreateHeaderParty<T>(SadHeader headerToRelateTo) where T : Entity, IDeclarationDataBusinessObject, IPartyInfo
        {
            var declarationParty = Create<T>(headerToRelateTo.PersistenceManager);
            declarationParty.PartyType = GetPartyType<T>(headerToRelateTo.PersistenceManager);
            RelateToSadHeader<T>(declarationParty, headerToRelateTo);
            return declarationParty;
        }

        /// <summary>
        /// Same sequence as CreateHeaderParty, but the party is attached to an item instead of a
        /// header.
        /// </summary>
        internal T CreateItemParty<T>(Item itemToRelateTo) where T : Entity, IDeclarationDataBusinessObject, IPartyInfo
        {
            var declarationItemParty = Create<T>(itemToRelateTo.PersistenceManager);
            declarationItemParty.PartyType = GetPartyType<T>(itemToRelateTo.PersistenceManager);
            RelateToItem<T>(declarationItemParty, itemToRelateTo);
            return declarationItemParty;
        }

        private void RelateToItem<T>(IPartyInfo declarationItemParty, Item item) where T : Entity,IDeclarationDataBusinessObject,IPartyInfo
        {
            // If the declaration share a many to one relation with a sadHeader then break that relation.
            if (!declarationItemParty.SadHeaderParty.IsNullEntity)
            {
                declarationItemParty.SadHeaderParty.SadHeader = item.PersistenceManager.GetNullEntity<SadHeader>();
                // Clears the join's property named after T. For example, with T = DeclarantParty
                // the SadHeaderParty's DeclarantParty property is set to the null entity.
                SetPropertyValue(declarationItemParty.SadHeaderParty, typeof(T), item.PersistenceManager.GetNullEntity<T>());
            }

            // If not already present in item parties relationship then create it
            if (declarationItemParty.ItemParty.IsNullEntity)
            {
                var itemParty = Create<ItemParty>(item.PersistenceManager);
                // Links the new join to the party through its T-named property. The assignment
                // after this block then reaches the join through declarationItemParty.ItemParty,
                // so it depends on that link being in place first.
                SetPropertyValue(itemParty, typeof(T), declarationItemParty);
            }

            declarationItemParty.ItemParty.Item = item;
        }

        private void RelateToSadHeader<T>(IPartyInfo declarationParty, SadHeader sadHeader) where T : Entity, IDeclarationDataBusinessObject, IPartyInfo
        {
            // If the declaration share a many to one relation with an item then break that relation.
            if (!declarationParty.ItemParty.IsNullEntity)
            {
                declarationParty.ItemParty.Item = sadHeader.PersistenceManager.GetNullEntity<Item>();
                // Mirror of the item-side detach: the ItemParty join loses both its Item and its
                // T-named party reference.
                SetPropertyValue(declarationParty.ItemParty, typeof(T), sadHeader.PersistenceManager.GetNullEntity<T>());
            }

            // If not already present in sad header parties relationship then create it
            if (declarationParty.SadHeaderParty.IsNullEntity)
            {
                var sadHeaderParty = Create<SadHeaderParty>(sadHeader.PersistenceManager);
                SetPropertyValue(sadHeaderParty, typeof(T), declarationParty);
            }

            declarationParty.SadHeaderParty.SadHeader = sadHeader;
        }

        /// <summary>
        /// Looks up a public instance property whose name equals the type's short name; for
        /// example, typeof(ConsigneeParty) gives "ConsigneeParty". If the parent has no such
        /// property, GetProperty returns null and the call throws NullReferenceException.
        /// </summary>
        private void SetPropertyValue(object parent, Type propertyType, object valueToSet)
        {
            string propertyName = propertyType.Name;

            parent.GetType()
                  .GetProperty(propertyName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public)
                  .SetValue(parent, valueToSet, null);
        }

        // Must have PartyType set before returning from this method since storage layer will try and insert a null value into db field
        private PartyType GetPartyType<T>(PersistenceManager persistenceManager)
        {
      			if (typeof(T) == typeof(ConsignorParty))
                return PartyTypeDataRow.Consignor(persistenceManager);
      			if (typeof(T) == typeof(DeclarantParty))
                return PartyTypeDataRow.Declarant(persistenceManager);
      			if (typeof(T) == typeof(PremisesParty))
                return PartyTypeDataRow.Premises(persistenceManager);
      			if (typeof(T) == typeof(QuasalixSupervisingOfficeParty))
                return PartyTypeDataRow.SupervisingOffice(persistenceManager);
      			if (typeof(T) == typeof(ConsigneeParty))
                return PartyTypeDataRow.Consignee(persistenceManager);
            
            // Reached for any T other than the five types checked above.
            throw new ArgumentException(string.Format("Did not expect type of {0}",typeof(T)));
        }

        static T Create<T>(PersistenceManager pManager)where T:Entity,IDeclarationDataBusinessObject
        {
            var declarationParty = pManager.CreateEntity<T>();
            // Writes the new key through the entity indexer under its primary key column name,
            // before the entity is added to the manager.
            declarationParty[declarationParty.PrimaryKeyName] = GuidComb.NewComb();
            declarationParty.AddToManager();
            return declarationParty;
        }
    }
}
