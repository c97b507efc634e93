/*
 * Loads shipment port records asynchronously through a persistence controller and hands them back
 * as a list of dynamic entities with extra typed properties attached. FetchData builds a
 * stored-procedure query from the filter text and starts the fetch. The success callback wraps the
 * results, adds one property descriptor per AdaptedProperties entry and raises DataRetrieved.
 * Failures are passed on through FailedDataFetch along with that fetch's sync id.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using FensaFen.Persistence;
using FensaFen.Util;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Adapters
{
    public class ShipmentPortDynamicEntityAdapter :IDynamicEntityAdapter
    {
        /// <summary>
        /// Subscribers receive the list only after the adapted property descriptors have been added
        /// to it.
        /// </summary>
        public delegate void DataRetrievedHandler(EntityList<DynamicEntity> returnedEntities);

        /// <summary>
        /// syncId is the Guid created for the FetchData call, so a handler can match a failure to
        /// its request.
        /// </summary>
        public delegate void FailedFetchHandler(Exception error, Guid syncId);

        public event DataRetrievedHandler DataRetrieved;
        public event FailedFetchHandler FailedDataFetch;

        private IPersistenceController m_PersistenceController;

        /// <summary>
        /// Each pair is a property name and its type. The array starts empty, so no descriptors are
        /// added until it is set.
        /// </summary>
        private KeyValuePair<string, Type>[] m_AdaptedProperties = new KeyValuePair<string, Type>[0];

     

        #region Implementation of IDynamicEntityAdapter

        public KeyValuePair<string, Type>[] AdaptedProperties
        {
            get { return m_AdaptedProperties; }
            set { m_AdaptedProperties = value; }
        }

        public void FetchData(string filterContent,IPersistenceController persistenceController)
        {
            // Only the first controller passed in is kept. Later calls ignore their argument and
            // reuse the stored one.
            if (m_PersistenceController == null)
            {
                m_PersistenceController = persistenceController;
            }

            var storedProcedureLibrary = new StoredProcedureLibrary();
            // Each call gets a fresh id, which is passed to the controller and comes back to
            // whichever callback runs.
            Guid syncId = Guid.NewGuid();

            IEntityQuery query = storedProcedureLibrary.GetListOfShipmentports(filterContent);

            // Returns before any data arrives. Results come back later through OnSucessfulFetch or
            // OnFailedFetch.
            m_PersistenceController.FetchEntitiesAsync(query, syncId,OnSucessfulFetch,OnFailedFetch);

        }

        protected virtual void OnSucessfulFetch(IList entities, Guid syncId)
        {
            // The raw IList is wrapped in an EntityList so that property descriptors can be
            // attached to it.
            var enumerableList = new EntityList<DynamicEntity>(entities as IEnumerable<DynamicEntity>);

            ApplyAdaptedProperties(enumerableList);

            if (DataRetrieved != null)
            {
                DataRetrieved(enumerableList);
            }
        }

        private void ApplyAdaptedProperties(EntityList<DynamicEntity> entities)
        {
            // For example, two entries add two descriptors, each using the getter and setter of a
            // PropertyHolder keyed by that name.
            foreach (KeyValuePair<string, Type> kvp in AdaptedProperties)
            {
                var propertyHolder = new PropertyHolder(kvp.Key);
                PropertyDescriptor pd = new AdaptedPropertyDescriptor(kvp.Key, 
                                                                      typeof (DynamicEntity), 
                                                                      kvp.Value,
                                                                      propertyHolder.Getter, 
                                                                      propertyHolder.Setter);

                entities.AddPropertyDescriptor(pd);
            }
        }

        public void ApplyAdaptedProperties(IList<DynamicEntity> entities)
        {
            var entityList = entities as EntityList<DynamicEntity>;
            // A list that is already an EntityList gets the descriptors directly. Any other list
            // is wrapped in a new EntityList, and the descriptors go on that wrapper.
            ApplyAdaptedProperties(entityList ?? new EntityList<DynamicEntity>(entities));
        }

      
        protected virtual void OnFailedFetch(Exception error, Guid syncId)
        {
            if (FailedDataFetch != null)
            {
                FailedDataFetch(error, syncId);
            }
        }

        #endregion
    }

   
}
