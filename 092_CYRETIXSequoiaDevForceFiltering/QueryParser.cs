using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using CYRETIX.Sequoia.DevForce.Filtering.Properties;
using DevExpress.Data.Filtering;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DevForce.Filtering
{
	/// <summary>
	/// Class that can parse a DevExpress filter query string and populates an <see cref="EntityQuery"/>.
	/// </summary>
	public class QueryParser
	{
		/// <summary>
		/// The query to which filter clauses are added.
		/// </summary>
		private EntityQuery m_QueryToUpdate;

		/// <summary>
		/// Initializes a new <see cref="QueryParser"/>.
		/// </summary>
		public QueryParser()
		{
		}

		/// <summary>
		/// Initializes a new <see cref="QueryParser"/> with a pre-existing <see cref="EntityQuery"/>.
		/// </summary>
		/// <param name="queryToUpdate">A detached <see cref="EntityQuery"/> representing a query to which filters may be applied.</param>
		public QueryParser(EntityQuery queryToUpdate)
		{
			m_QueryToUpdate = queryToUpdate;
		}

		/// <summary>
		/// Adds filtering clauses to the query based on the <paramref name="filterString"/> passed in. 
		/// Does not check for existing clauses, so use the overload which passes in a query specifically for that reason.
		/// </summary>
		/// <param name="filterString">The filtering query string to be parsed.</param>
		public void AddFilterClausesToQuery(string filterString)
		{
			CriteriaOperator criteriaOperator = CriteriaOperator.Parse(filterString);

			AddFilterClausesFromCriteriaOperator(criteriaOperator, false);
		}

		/// <summary>
		/// Parses a DevExpress query filter into a valid <see cref="CriteriaOperator"/> object, then
		/// attempts to add the filtering query criteria to the predefined <paramref name="queryToUpdate"/>.
		/// </summary>
		/// <param name="queryToUpdate">A query object which can be updated with filters.</param>
		/// <param name="filterString">The DevExpress filter sring.</param>
		public void AddFilterClausesToQuery(ref RdbQuery queryToUpdate, string filterString)
		{
		    m_QueryToUpdate = queryToUpdate;

			CriteriaOperator criteriaOperator = CriteriaOperator.Parse(filterString);
            AddFilterClausesFromCriteriaOperator(criteriaOperator, true);
		}

		/// <summary>
		/// Recursively translate a criteria operator into <see cref="EntityQuery"/>.
		/// </summary>
		/// <param name="criteriaOperator">Object to add to the query.</param>
		/// <param name="checkQueryExpression">True to add an AND statement to the existing query, false to not add one.</param>
		private void AddFilterClausesFromCriteriaOperator(CriteriaOperator criteriaOperator, bool checkQueryExpression)
		{
			if (criteriaOperator == null)
			{
				return;
			}

			bool addAndOperator = checkQueryExpression && m_QueryToUpdate.QueryExpressions.Count > 0;

			if (criteriaOperator is GroupOperator)
			{
				HandleGroupOperator(criteriaOperator);
			}
			else if (criteriaOperator is BinaryOperator)
			{
				HandleBinaryOperator(criteriaOperator);
			}
			else if(criteriaOperator is BetweenOperator)
			{
				HandleBetweenOperator(criteriaOperator);
			}
			else if(criteriaOperator is UnaryOperator)
			{
				HandleUnaryOperator(criteriaOperator);
			}
			else if(criteriaOperator is InOperator)
			{
			    HandleInOperator(criteriaOperator);
			}
			else
			{
			    throw new UnsupportedFilterQueryOperationException(criteriaOperator);
			}

			if (addAndOperator)
			{
				m_QueryToUpdate.AddOperator(EntityBooleanOp.And);
			}
		}

		/// <summary>
		/// Handles a criteria operator of type <see cref="InOperator"/> (e.g., IN(Name, 'A', 'B')).
		/// </summary>
		/// <param name="criteriaOperator">The criteria operator that contains the In expression.</param>
		private void HandleInOperator(CriteriaOperator criteriaOperator)
		{
		    var inOperator = (InOperator)criteriaOperator;
		    var binaryOperatorList = new List<BinaryOperator>();

            foreach (CriteriaOperator op in inOperator.Operands)
            {
                binaryOperatorList.Add(new BinaryOperator(inOperator.LeftOperand, op, DevExpress.Data.Filtering.BinaryOperatorType.Equal));
            }

            HandleGroupOperator(new GroupOperator(GroupOperatorType.Or, binaryOperatorList.ToArray()));
		}

		/// <summary>
		/// Handles a criteria operator containing a <see cref="GroupOperator"/>.
		/// </summary>
		/// <param name="criteriaOperator">The criteria operator that contains the group operator.</param>
		private void HandleGroupOperator(CriteriaOperator criteriaOperator)
		{
			bool bIsQuery = false;

			var queryOperator = (GroupOperator)criteriaOperator;
			if (queryOperator.Operands.Count > 1 && queryOperator.OperatorType == GroupOperatorType.Or)
			{
				bIsQuery = true;
			}

			for (int i = 0; i < queryOperator.Operands.Count; i++)
			{
				CriteriaOperator operand = queryOperator.Operands[i];
				AddFilterClausesFromCriteriaOperator(operand, false);

				if (i > 0)
				{
					if (!bIsQuery)
					{
						m_QueryToUpdate.AddOperator(EntityBooleanOp.And);
					}
					else
					{
						m_QueryToUpdate.AddOperator(EntityBooleanOp.Or);
					}
				}
			}
		}

		/// <summary>
		/// Handles a criteria operator of a <see cref="UnaryOperator"/> type.
		/// </summary>
		/// <param name="criteriaOperator">The criteria operator that contains the <see cref="UnaryOperator"/>.</param>
		private void HandleUnaryOperator(CriteriaOperator criteriaOperator)
		{
			var unaryOperator = (UnaryOperator)criteriaOperator;

            if (unaryOperator.OperatorType == UnaryOperatorType.Not)
            {
                if (unaryOperator.Operand is BinaryOperator && unaryOperator.Operand.ToString().Contains("Like"))
                {
                    var binaryOperator = unaryOperator.Operand as BinaryOperator;

                    HandleBinaryOperator(binaryOperator);
                    m_QueryToUpdate.AddOperator(EntityBooleanOp.Not);
                }
                else
                {
                    AddFilterClausesFromCriteriaOperator(unaryOperator.Operand, false);
                    m_QueryToUpdate.AddOperator(EntityBooleanOp.Not);
                }
            }
            else if (unaryOperator.Operand is GroupOperator)
            {
                HandleGroupOperator(unaryOperator.Operand);
            }
            else if(unaryOperator.OperatorType == UnaryOperatorType.IsNull)
            {
                string unaryPropertyName = ((OperandProperty)unaryOperator.Operand).PropertyName;
                m_QueryToUpdate.AddClause(unaryPropertyName, EntityQueryOp.IsNull);

            }
            
		}

		/// <summary>
		/// Handles a criteria operator of type <see cref="BetweenOperator"/>.
		/// </summary>
		/// <param name="criteriaOperator">The criteria operator containing a between operator.</param>
		private void HandleBetweenOperator(CriteriaOperator criteriaOperator)
		{
			var queryOperator = (BetweenOperator)criteriaOperator;
			string betweenOperatorPropName = ((OperandProperty)(queryOperator.TestExpression)).PropertyName;
			object firstPropValue = ((OperandValue)(queryOperator.BeginExpression)).Value;
			object secondPropValue = ((OperandValue)(queryOperator.EndExpression)).Value;

            if (CheckStringContainDateTime(firstPropValue as string))
            {
                var firstDate = DateTime.ParseExact((string) firstPropValue, "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                var endDate = DateTime.ParseExact((string)secondPropValue, "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);

                m_QueryToUpdate.AddClause(betweenOperatorPropName, EntityQueryOp.Between, firstDate, endDate);
            }
            else
            {
                m_QueryToUpdate.AddClause(betweenOperatorPropName, EntityQueryOp.Between, firstPropValue, secondPropValue);
            }
           
		}

        /// <summary>
        /// The Dev Ex grid control uses the following string format for date time values when performing a query on a 
        /// <see cref="DateTime"/> value:
        /// 15/09/2010 15:00:00
        /// </summary>
        /// <param name="value">String to check.</param>
        /// <returns>True if the string contains a date time value, false if not.</returns>
        private bool CheckStringContainDateTime(string value)
	    {
            var formats = new string[1] { "dd/MM/yyyy HH:mm:ss" };
            DateTime dt;
            return DateTime.TryParseExact(value, formats, CultureInfo.InvariantCulture, DateTimeStyles.NoCurrentDateDefault, out dt);
	    }

		/// <summary>
		/// Handles a criteria operator of type <see cref="BinaryOperator"/>.
		/// </summary>
		/// <param name="criteriaOperator">The criteria operator containing a binary operator.</param>
		private void HandleBinaryOperator(CriteriaOperator criteriaOperator)
		{
			var queryOperator = (BinaryOperator)criteriaOperator;
			string propertyName = ((OperandProperty)(queryOperator.LeftOperand)).PropertyName;
			object valueToCompare;

            bool valueIsColumn = false;

		    if (queryOperator.RightOperand.ToString().StartsWith("["))
		    {
                valueToCompare = ((OperandProperty)(queryOperator.RightOperand)).PropertyName;
                valueIsColumn = true;
		    }
		    else
		    {
                valueToCompare = ((OperandValue)(queryOperator.RightOperand)).Value;
		    }
			
			Type fieldType = GetEntityPropertyType(propertyName);

		    if (fieldType.IsSubclassOf(typeof(Entity)))
		    {
                AddSubEntityQuery(propertyName, queryOperator, valueToCompare, fieldType);
		    }
            else if (!valueIsColumn)
            {
                AddFilterClauseToQuery(propertyName, queryOperator, valueToCompare, fieldType);
            }
		    else
		    {
                AddFieldFilterToQuery(propertyName, queryOperator, valueToCompare as string);
		    }
			
		}

        /// <summary>
        /// Add a filter clause to the query based on the two field names, comparing them.
        /// </summary>
        /// <param name="firstFieldName">The name of the first field.</param>
        /// <param name="binaryOperator">The binary operator used to compare the two fields.</param>
        /// <param name="secondFieldName">The name of the second field.</param>
        private void AddFieldFilterToQuery(string firstFieldName, BinaryOperator binaryOperator, string secondFieldName)
        {
            EntityQueryOp clause = GetDevforceOperator(binaryOperator);

            m_QueryToUpdate.AddClause(GetColumn(firstFieldName), clause, GetColumn(secondFieldName));
        }

        /// <summary>
        /// Gets an <see cref="EntityColumn"/> based on the field name.
        /// </summary>
        /// <param name="fieldName">The field to get an <see cref="EntityColumn"/> object representation.</param>
        /// <returns><see cref="EntityColumn"/> based on the field name.</returns>
        private EntityColumn GetColumn(string fieldName)
        {
            Type propertyType = (m_QueryToUpdate.EntityType.GetProperty(fieldName) ?? GetEntityPropertyTypeInfo(fieldName)).PropertyType;

            Type t = GetEntityPropertyType(fieldName);

            bool isNullableType = false;
            if (propertyType.Name.ToUpper().Contains("NULLABLE"))
            {
                isNullableType = true;
            }

            return new EntityColumn(m_QueryToUpdate.EntityType, fieldName, t, isNullableType);
        }

        /// <summary>
        /// Handle the child type inside a parent - i.e. CourseEvent is the child of Course, where Course has a CourseEventId field.
        /// DevExpress will perform a query like CourseEvent = X.  We need instead to query on CourseEventId instead of CourseEvent.
        /// </summary>
        /// <param name="propertyName">The child type propery name, i.e. CourseEvent.</param>
        /// <param name="binaryOperator">The binary operator.</param>
        /// <param name="valueToCompare">The value to compare on.</param>
        /// <param name="fieldType">The type of the object.</param>
        private void AddSubEntityQuery(string propertyName, BinaryOperator binaryOperator, object valueToCompare, Type fieldType)
        {
            string joinedProperty = propertyName + "Id";

            AddFilterClauseToQuery(joinedProperty, binaryOperator, valueToCompare, fieldType);
        }

		/// <summary>
		/// Adds filtering clause to the <see cref="m_QueryToUpdate"/> object.
		/// </summary>
		/// <param name="propertyName">The name of the property that is to be filtered.</param>
		/// <param name="binaryOperator">Defines the type of filter (i.e. Greater than, less than etc).</param>
		/// <param name="valueToCompare">The value to use in the filter.</param>
		/// <param name="fieldType">The type of the property being filtered.</param>
		private void AddFilterClauseToQuery(string propertyName, BinaryOperator binaryOperator, object valueToCompare, Type fieldType)
		{
			EntityQueryOp clause = GetDevforceOperator(binaryOperator);

			if (fieldType == typeof (DateTime) || fieldType == typeof (DateTime?))
			{
                valueToCompare = valueToCompare.ToString() == "" ? (DateTime?)null : ParameterisedDateParser.Parse(valueToCompare);
			}
            else if (fieldType == typeof(Guid))
            {
                valueToCompare = new Guid(valueToCompare.ToString());
            }

			if (propertyName.IndexOf('.') > -1)
			{
				// add subquery
				var queryClause = new EntityQueryClause(GetFieldName(propertyName), clause, valueToCompare);
				AddSubqueryToQuery(propertyName, queryClause);
			}
			else
			{
				m_QueryToUpdate.AddClause(propertyName, clause, valueToCompare);
			}
		}

		/// <summary>
		/// Adds a subquery to DevForce query object.
		/// </summary>
		/// <param name="propertyName">The property parameters for the subquery, delimited by '.'.</param>
		/// <param name="entityQueryClause">The clause to add to the query.</param>
		private void AddSubqueryToQuery(string propertyName, EntityQueryClause entityQueryClause)
		{
			var subqueryBuilder = new SubqueryBuilder((RdbQuery)m_QueryToUpdate, propertyName, EntityRelationsCache.Instance);
			subqueryBuilder.AddQueryClause(entityQueryClause);
			m_QueryToUpdate = subqueryBuilder.Query;
		}

		/// <summary>
		/// Returns the name of the field being queried.
		/// Assumes the query is structured like 
		/// EntityType.Property - for i.e. Course.CourseEvent.Name.
		/// </summary>
		/// <param name="propertyName">The name of the property to be queried.</param>
		/// <returns>The name of the type of the field being queried.</returns>
		private string GetFieldName(string propertyName)
		{
			var queryNameList = SubqueryBuilder.GetEntityTypesList(propertyName);

            return queryNameList.Count > 0 ? queryNameList.Last() : string.Empty;
		}

		/// <summary>
		/// Gets the type of the passed-in <paramref name="propertyName"/>.
		/// </summary>
		/// <param name="propertyName">Name of the Property.</param>
		/// <returns>The <see cref="Type"/> of the property.</returns>
		private Type GetEntityPropertyType(string propertyName)
		{
			PropertyInfo propertyTypeInfo = m_QueryToUpdate.EntityType.GetProperty(propertyName);
            if (propertyTypeInfo == null && propertyName.IndexOf('.') > 0)
            {
                propertyTypeInfo = GetEntityPropertyTypeInfo(propertyName);
            }

			if (propertyTypeInfo == null)
			{
				throw new ArgumentException(string.Format("Property name '{0}' does not exist on object '{1}'", propertyName, m_QueryToUpdate.EntityType));
			}

			Type type = propertyTypeInfo.PropertyType;

            // if the type passed in is a Nullable Guid convert it to a new Guid
            if (type.Name.ToUpper().Contains(FilteringConstants.NullableText) && type.FullName.ToUpper().Contains(FilteringConstants.SystemGuid))
            {
                type = typeof(Guid);
            }

			return type;
		}

		/// <summary>
		/// Gets the <see cref="PropertyInfo"/> object for a specific property.
		/// </summary>
		/// <param name="propertyNames">The full name of the property, delimited by '.'.</param>
		/// <returns>The <see cref="PropertyInfo"/> instance.</returns>
		private PropertyInfo GetEntityPropertyTypeInfo(string propertyNames)
		{
			var queryNameList = SubqueryBuilder.GetEntityTypesList(propertyNames);
            if (queryNameList == null)
            {
                return null;
            }

			var typeSearched = Type.GetType(m_QueryToUpdate.EntityType.AssemblyQualifiedName.Replace(m_QueryToUpdate.EntityType.Name, queryNameList[queryNameList.Count - 2]));

			if (typeSearched == null)
			{
				throw new ArgumentException(string.Format("[{0}] {1}", propertyNames, Resources.PropertyNameIsInvalidType), MethodBase.GetCurrentMethod().GetParameters()[0].Name);
			}

			return typeSearched.GetProperty(queryNameList.Last());
		}

		/// <summary>
		/// Converts DevExpress binary operators to those applicable in DevForce for an <see cref="EntityQueryClause"/>.
		/// </summary>
		/// <param name="binaryOperator">The binary operator to be converted to a DevForce operator.</param>
		/// <returns>An <see cref="EntityQueryOp"/> object containing the operator for the query.</returns>
		private static EntityQueryOp GetDevforceOperator(BinaryOperator binaryOperator)
		{
			switch (binaryOperator.OperatorType)
			{
				case BinaryOperatorType.Equal:
					return EntityQueryOp.EQ;
				case BinaryOperatorType.Greater:
					return EntityQueryOp.GT;
				case BinaryOperatorType.GreaterOrEqual:
					return EntityQueryOp.GE;
				case BinaryOperatorType.Less:
					return EntityQueryOp.LT;
				case BinaryOperatorType.LessOrEqual:
					return EntityQueryOp.LE;
				case BinaryOperatorType.NotEqual:
					return EntityQueryOp.NE;
                case BinaryOperatorType.Like:
                    return EntityQueryOp.Like;
				default:
                    throw new UnsupportedFilterQueryOperationException(binaryOperator);
			}
		}
	}
}
