using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Properties;
using FensaFen.Persistence;
using FensaFen.UI;
using FensaFen.Util;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    public class ListConverterService : IListConverterService
    {
        #region Private Fields

        private readonly List<ListConverterServiceInfo> m_RegisteredConverters;
        private MethodInfo m_GenerateGetListConverterInfo;

        #endregion

        #region Private Properties

        private MethodInfo GetMakeListConverterInfo
        {
            get
            {
                return m_GenerateGetListConverterInfo ??
                    (m_GenerateGetListConverterInfo = GetType().GetMethod("MakeListConverterGeneric", BindingFlags.Instance | BindingFlags.NonPublic));
            }
        }

        #endregion



        /// <summary>
        /// CTOR
        /// </summary>
        public ListConverterService()
        {
            m_RegisteredConverters = new List<ListConverterServiceInfo>();
        }

        #region Public Methods

        /// <summary>
        /// Register a list converter definition with the service
        /// </summary>
        /// <param name="name">
        /// The friendly name for the converter definition - requests to produce a list converter must provide this name
        /// </param>
        /// <param name="listFilter">
        /// The IEntityQuery used to create the list.
        /// </param>
        /// <param name="sortProperty">
        /// The property to sort on.  This definition must exist on the entity to be created from the list.
        /// </param>
        /// <param name="sortOrder">
        /// The sort order.
        /// </param>
        public void Register(string name, IEntityQuery listFilter, PropertyDescriptor sortProperty, ListSortDirection sortOrder)
        {
            if (m_RegisteredConverters.Find(listConverterInfo => listConverterInfo.Name == name) != null)
                throw new InvalidOperationException(Resources.ListConverterMustBeRegisteredWithUniqueName);

            var listConverterInfo = new ListConverterServiceInfo(name, listFilter, sortProperty, sortOrder);
            m_RegisteredConverters.Add(listConverterInfo);
        }

        /// <summary>
        /// Register a list converter definition with the service
        /// </summary>
        /// <param name="name">
        /// The friendly name for the converter definition - requests to produce a list converter must provide this name
        /// </param>
        /// <param name="expression">
        /// A lambda expression to retrieve the appropriate IEntityQuery from the supplied FensaFen.DataObjectLibrary.  This allows
        /// service methods to accept the controller in it's current state, and therefore exclude uncommitted changes from the query
        /// response. e.g. (dataObjectLibrary) => dataObjectLibrary.QueryForNewPatientOrder()
        /// </param>
        /// <param name="sortProperty">
        /// The property to sort on.  This definition must exist on the entity to be created from the list.
        /// </param>
        /// <param name="sortOrder">
        /// The sort order.
        /// </param>
        public void Register(string name, Expression<Func<IPersistenceController, IEntityQuery>> expression, PropertyDescriptor sortProperty, ListSortDirection sortOrder)
        {
            if (m_RegisteredConverters.Find(listConverterInfo => listConverterInfo.Name == name) != null)
                throw new InvalidOperationException(Resources.ListConverterMustBeRegisteredWithUniqueName);

            var listConverterInfo = new ListConverterServiceInfo(name, expression, sortProperty, sortOrder);
            m_RegisteredConverters.Add(listConverterInfo);
        }

        /// <summary>
        /// Return an IListBuilder providing configuration of a list created from the supplied converter and filter parameters
        /// </summary>
        /// <param name="persistenceController">
        /// The persistence controller from which entities are to be queried
        /// </param>
        /// <param name="propertyDescriptor">
        /// The property from which to create the list
        /// </param>
        /// <param name="converterName">
        /// The name of the converter definition previously registered via Register
        /// </param>
        /// <returns>
        /// An IListBuilder enabling further configuration of the FensaFen UI ListConverter 
        /// </returns>
        public IListBuilder GetBuilder(IPersistenceController persistenceController, AdaptedPropertyDescriptor propertyDescriptor, string converterName)
        {
            return GetBuilder(persistenceController, propertyDescriptor.PropertyPath, converterName);
        }

        /// <summary>
        /// Return an IListBuilder providing configuration of a list created from the supplied converter and filter parameters
        /// </summary>
        /// <param name="persistenceController">
        /// The persistence controller from which entities are to be queried
        /// </param>
        /// <param name="propertyPath">
        /// The name of the property from whch to create the list
        /// </param>
        /// <param name="converterName">
        /// The name of the converter definition previously registered via Register
        /// </param>
        /// <returns>
        /// An IListBuilder enabling further configuration of the FensaFen UI ListConverter 
        /// </returns>
        public IListBuilder GetBuilder(IPersistenceController persistenceController, string propertyPath, string converterName)
        {
            var listConverter = MakeListConverter(converterName, persistenceController);
            var listBuilder = new ListBuilder(propertyPath, listConverter);
            return listBuilder;
        }

        #endregion

        #region Private Methods

        private ListConverter MakeListConverter(string converterName, IPersistenceController persistenceController)
        {
            var converterDefinition = m_RegisteredConverters.Find(listConverterInfo => listConverterInfo.Name == converterName);
            return converterDefinition != null
                ? InvokeMakeListConverter(converterDefinition, persistenceController)
                : null;
        }

        private ListConverter InvokeMakeListConverter(ListConverterServiceInfo info, IPersistenceController persistenceController)
        {
            var resolvedInfo = info;
            if (info.ListFilter == null)
            {
                // Resolve the filter from the expression lambda
                var resolvedListFilter = info.Expression.Compile()(persistenceController);
                // and update the ListFilterResolution
                resolvedInfo = new ListConverterServiceInfo(info.Name, resolvedListFilter, info.SortProperty,
                                                      info.SortOrder);
            }
            return GetMakeListConverterInfo
                .MakeGenericMethod(new[] { resolvedInfo.ListFilter.EntityType })
                .Invoke(this, new object[] { resolvedInfo, persistenceController }) as ListConverter;
        }

        private ListConverter MakeListConverterGeneric<TEntityType>(ListConverterServiceInfo info, IPersistenceController persistenceController)
            where TEntityType : Entity
        {
            var listConverter = new ListConverter(info.ListFilter.EntityType);
            listConverter.ListSource = new BindingSource(GetEntityList<TEntityType>(info, persistenceController), string.Empty);
            listConverter.DisplayMember = string.Empty;
            if (info.SortProperty != null)
                listConverter.Sort(info.SortProperty, info.SortOrder);
            return listConverter;
        }

        internal virtual EntityList<TEntityType> GetEntityList<TEntityType>(ListConverterServiceInfo info, IPersistenceController persistenceController)
            where TEntityType : Entity
        {
            var result = persistenceController.FetchEntities<TEntityType>(info.ListFilter) as EntityList<TEntityType>;
            if (result == null)
                throw new InvalidOperationException("Only a list of type 'EntityList' can be used with a list converter");
            return result;
        }

        #endregion


    }

    public class ListConverterServiceInfo
    {
        internal ListConverterServiceInfo(string name, IEntityQuery listFilter, PropertyDescriptor sortProperty, ListSortDirection sortOrder)
            : this(name, listFilter)
        {
            SortProperty = sortProperty;
            SortOrder = sortOrder;
        }

        internal ListConverterServiceInfo(string name, IEntityQuery listFilter)
        {
            Name = name;
            ListFilter = listFilter;
        }

        internal ListConverterServiceInfo(string name, Expression<Func<IPersistenceController, IEntityQuery>> expression, PropertyDescriptor sortProperty, ListSortDirection sortOrder)
            : this(name, expression)
        {
            SortProperty = sortProperty;
            SortOrder = sortOrder;
        }

        internal ListConverterServiceInfo(string name, Expression<Func<IPersistenceController, IEntityQuery>> expression)
        {
            Name = name;
            Expression = expression;
        }

        public string Name { get; private set; }

        public IEntityQuery ListFilter { get; private set; }

        public PropertyDescriptor SortProperty { get; private set; }

        public ListSortDirection SortOrder { get; private set; }

        public Expression<Func<IPersistenceController, IEntityQuery>> Expression { get; private set; }
    }
}
