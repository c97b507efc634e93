using System;
using System.ComponentModel;
using System.Linq.Expressions;
using FensaFen.Persistence;
using FensaFen.Util;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    /// <summary>
    /// Provides functionality for creating a <see cref="IListBuilder"/> from a <c>PropertyDescriptor</c>
    /// for a list property, taking into account converter attributes that might be attached to the property.
    /// </summary>
    public interface IListConverterService
    {
        /// <summary>
        /// Registers the specified converter with the list converter service so that it can be used when constructing list builders.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="listFilter">The list filter.</param>
        /// <param name="sortProperty">The sort property.</param>
        /// <param name="sortOrder">The sort order.</param>
        void Register(string name, IEntityQuery listFilter, PropertyDescriptor sortProperty, ListSortDirection sortOrder);

        /// <summary>
        /// Registers the specified converter with the list converter service so that it can be used when constructing list builders.
        /// </summary>
        /// <param name="name">The converter name, as indicated in the <see cref="PropertyConverterAttribute"/>.</param>
        /// <param name="expression">The expression that will be created when lazy expression is invoked.</param>
        /// <param name="sortProperty">The property to sort by.</param>
        /// <param name="sortOrder">The sort order.</param>
        void Register(string name, Expression<Func<IPersistenceController, IEntityQuery>> expression, PropertyDescriptor sortProperty, ListSortDirection sortOrder);

        /// <summary>
        /// Gets the builder for the specified property, taking attributes into account.

        /// </summary>
        /// <remarks>
        /// The lazy expression must return a list filter that is a
        /// an <see cref="FensaFen.EntityModel.EntityQuery{T}"/> where T can be cast to the type of the
        /// entity that the collection is attached to.
        /// </remarks>
        /// <param name="persistenceController">The persistence controller.</param>
        /// <param name="propertyDescriptor">The property descriptor.</param>
        /// <param name="converterName">The converter name.</param>
        IListBuilder GetBuilder(IPersistenceController persistenceController, AdaptedPropertyDescriptor propertyDescriptor, string converterName);

        /// <summary>
        /// Gets the name of the PropertyConverter applied to this property.
        /// </summary>
        IListBuilder GetBuilder(IPersistenceController persistenceController, string propertyPath, string converterName);
    }
}
