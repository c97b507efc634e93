using System;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.DevForce.Filtering
{
    /// <summary>
    /// Evalutates an entity to ensure it matches a specifed <see cref="EntityQuery"/>.
    /// </summary>
    public class EntityQueryComparer
    {
        #region Constructors

        /// <summary>
        /// Constructs a new <see cref="EntityQueryComparer"/> using the given <see cref="CriteriaOperator"/> 
        /// and <see cref="PropertyDescriptor"/>.
        /// </summary>
        /// <param name="criteriaOperator">Defines the filter query to be applied.</param>
        /// <param name="descriptor">Passes in the type of the data being filtered.</param>
        public EntityQueryComparer(CriteriaOperator criteriaOperator, PropertyDescriptor descriptor)
        {
            EntityFilter newFilter = new EntityFilter(GroupOperatorType.And);
            ConvertQueryCriteria(criteriaOperator, newFilter, descriptor, 0, 1);
            m_Filter = criteriaOperator == null ? null : newFilter;
        }

        #endregion

        /// <summary>
        /// Determines whether the given entity matches the filter expression.
        /// </summary>
        /// <param name="entityToMatchToFilterExpression">The <see cref="Entity"/> to evaluate.</param>
        /// <returns>True if the entity matches the filter, false if not.</returns>
        public bool MatchesEntity(Entity entityToMatchToFilterExpression)
        {
            return m_Filter == null || m_Filter.Match(entityToMatchToFilterExpression);
        }

        // Private methods

        /// <summary>
        /// Determines whether a query <paramref name="criteriaOperator"/> is a group, binary, between, or unary operator, and
        /// invokes the relevant filter update method to generate the appropriate filter.
        /// </summary>
        /// <param name="criteriaOperator"><see cref="CriteriaOperator"/> containing the filtering query.</param>
        /// <param name="filterToUpdate">The <see cref="EntityFilter"/> to append the new filtering predicate onto.</param>
        /// <param name="descriptor">A <see cref="PropertyDescriptor"/> representing the type to which this instance refers.</param>
        /// <param name="index">The index of the filtering predicate.</param>
        /// <param name="maxArraySize">Used with grouped filter predicates when streamlining the query during translation.</param>
        private static void ConvertQueryCriteria(CriteriaOperator criteriaOperator, EntityFilter filterToUpdate, PropertyDescriptor descriptor, int index, int maxArraySize)
        {
            if (criteriaOperator == null)
            {
                return;
            }

            if (criteriaOperator is GroupOperator)
            {
                AddGroupOperator(criteriaOperator, filterToUpdate, descriptor, index, maxArraySize);
            }

            else if (criteriaOperator is BinaryOperator)
            {
                AddBinaryOperator(criteriaOperator, filterToUpdate, descriptor, index, maxArraySize);
            }

            else if (criteriaOperator is BetweenOperator)
            {
                AddBetweenOperator(criteriaOperator, filterToUpdate, index, maxArraySize);
            }
            else if (criteriaOperator is UnaryOperator)
            {
                AddUnaryOperator(criteriaOperator, filterToUpdate, descriptor, index, maxArraySize);
            }
        }

        /// <summary>
        /// Updates the <paramref name="filterToUpdate"/> for queries contained in a <see cref="UnaryOperator"/>.
        /// </summary>
        /// <param name="criteriaOperator">Criteria containing the query info.</param>
        /// <param name="filterToUpdate">The filter to be updated for the unary query.</param>
        /// <param name="descriptor">The type of the object to which this query refers.</param>
        /// <param name="index">The index of the query.</param>
        /// <param name="maxArraySize">Used when streamlining query parsing.</param>
        private static void AddUnaryOperator(CriteriaOperator criteriaOperator, EntityFilter filterToUpdate, PropertyDescriptor descriptor, int index, int maxArraySize)
        {
            var unaryOperator = (UnaryOperator)criteriaOperator;
            if (unaryOperator.Operand is GroupOperator && unaryOperator.OperatorType != UnaryOperatorType.Not)
            {
                AddGroupOperator(unaryOperator.Operand, filterToUpdate, descriptor, index, maxArraySize);
                return;
            }

            if (unaryOperator.OperatorType == UnaryOperatorType.Not)
            {
                EntityFilter entityFilter = new EntityFilter(UnaryOperatorType.Not);
                filterToUpdate.AddFilter(entityFilter, index, maxArraySize);
                ConvertQueryCriteria(unaryOperator.Operand, entityFilter, descriptor, 0, 1);
            }
            else
            {
                string unaryPropertyName = ((OperandProperty)unaryOperator.Operand).PropertyName;
                filterToUpdate.AddFilter(unaryPropertyName, unaryOperator.OperatorType, index, maxArraySize);
            }
        }

        /// <summary>
        /// Updates <paramref name="filterToUpdate"/> for <see cref="CriteriaOperator"/> containing
        /// a <see cref="BetweenOperator"/> query.
        /// </summary>
        /// <param name="criteriaOperator">A between operator query.</param>
        /// <param name="filterToUpdate">The <see cref="EntityFilter"/> to append the query to.</param>
        /// <param name="index">The query index.</param>
        /// <param name="maxArraySize">Used when streamlining the query parsing.</param>
        private static void AddBetweenOperator(CriteriaOperator criteriaOperator, EntityFilter filterToUpdate, int index, int maxArraySize)
        {
            var queryOperator = (BetweenOperator)criteriaOperator;
            string betweenOperatorPropName = ((OperandProperty)queryOperator.TestExpression).PropertyName;
            object firstPropValue = ((OperandValue)queryOperator.BeginExpression).Value;
            object secondPropValue = ((OperandValue)queryOperator.EndExpression).Value;

            // create sub filter
            EntityFilter subFilter = new EntityFilter(GroupOperatorType.And);
            subFilter.AddFilter(betweenOperatorPropName, BinaryOperatorType.GreaterOrEqual, firstPropValue, 0, 2);
            subFilter.AddFilter(betweenOperatorPropName, BinaryOperatorType.LessOrEqual, secondPropValue, 1, 2);

            filterToUpdate.AddFilter(subFilter, index, maxArraySize);
        }

        /// <summary>
        /// Update <paramref name="filterToUpdate"/> for a <see cref="BinaryOperator"/>-type query.
        /// </summary>
        /// <param name="criteriaOperator"><see cref="CriteriaOperator"/> containing <see cref="BinaryOperator"/>.</param>
        /// <param name="filterToUpdate">The <see cref="EntityFilter"/> containing the filter statement.</param>
        /// <param name="descriptor">The object type to which this query refers.</param>
        /// <param name="index">Identifies query in query collection.</param>
        /// <param name="maxArraySize">Used when streamling query parsing.</param>
        private static void AddBinaryOperator(CriteriaOperator criteriaOperator, EntityFilter filterToUpdate, PropertyDescriptor descriptor, int index, int maxArraySize)
        {
            var queryOperator = (BinaryOperator)criteriaOperator;
            if (queryOperator == null) return;

            string propertyName = ((OperandProperty)queryOperator.LeftOperand).PropertyName;
            object valueToCompare = ((OperandValue)queryOperator.RightOperand).Value;

            Type propertyType = GetPropertyTypeFromDescriptor(descriptor, propertyName);

            if (propertyType == typeof(DateTime) || propertyType == typeof(DateTime?))
            {
                valueToCompare = ParameterisedDateParser.Parse(valueToCompare);
            }
            else if (propertyType == typeof(Guid))
            {
                valueToCompare = new Guid(valueToCompare.ToString());
            }

            filterToUpdate.AddFilter(propertyName, queryOperator.OperatorType, valueToCompare, index, maxArraySize);
        }

        private static Type GetPropertyTypeFromDescriptor(PropertyDescriptor propertyDescriptor, string propertyName)
        {
            Type returnType = propertyDescriptor.PropertyType.GetProperty(propertyName).GetGetMethod().ReturnType;

            // if the type passed in is a Nullable Guid convert it to a new Guid
            if (returnType.Name.ToUpper().Contains(FilteringConstants.NullableText) && returnType.FullName.ToUpper().Contains(FilteringConstants.SystemGuid))
            {
                returnType = typeof(Guid);
            }
            return returnType;
        }

        /// <summary>
        /// Update <paramref name="filterToUpdate"/> for a <see cref="CriteriaOperator"/> that contains
        /// <see cref="GroupOperator"/>s.
        /// </summary>
        /// <param name="criteriaOperator"><see cref="CriteriaOperator"/> containing a <see cref="GroupOperator"/>.</param>
        /// <param name="filterToUpdate">The <see cref="EntityFilter"/> containing the grouped operator.</param>
        /// <param name="descriptor">The type of the object to which this query refers.</param>
        /// <param name="index">Identifies query within the collection.</param>
        /// <param name="maxArraySize">Used when streamling query parsing.</param>
        private static void AddGroupOperator(CriteriaOperator criteriaOperator, EntityFilter filterToUpdate, PropertyDescriptor descriptor, int index, int maxArraySize)
        {
            var queryOperator = (GroupOperator)criteriaOperator;
            if (queryOperator == null) return;

            var entityFilter = new EntityFilter(queryOperator.OperatorType);
            filterToUpdate.AddFilter(entityFilter, index, maxArraySize);
            for (int i = 0; i < queryOperator.Operands.Count; i++)
            {
                var operand = queryOperator.Operands[i];
                ConvertQueryCriteria(operand, entityFilter, descriptor, i, queryOperator.Operands.Count);
            }
        }

        /// <summary>
        /// The <see cref="EntityFilter"/> containing the filtering criteria.
        /// </summary>
        private EntityFilter m_Filter;
    }
}
