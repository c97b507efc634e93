/*
 * Decides whether a persistence Entity satisfies a filter built as a tree of EntityFilter nodes,
 * using DevExpress operator enums. A node is a group (And/Or over child nodes), a unary node (Not
 * over one child, or IsNull on a field), or a leaf that compares one field with a match value. The
 * kind is fixed by which property setter ran, so group and unary nodes must be created through the
 * matching constructor or setter before Match is called. Callers first fill the child array by
 * index with AddFilter, then call Match on the root, which recurses down the tree.
 */
using System;
using DevExpress.Data.Filtering;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.DevForce.Filtering
{
    class EntityFilter
    {
        string m_Field = null;
        object m_MatchValue = null;
        BinaryOperatorType m_BinaryOperatorType = BinaryOperatorType.Equal;
        /// <summary>
        /// Child nodes for group and Not nodes, allocated once at the size passed to the first
        /// AddFilter call.
        /// </summary>
        EntityFilter[] m_Filters = null;
        GroupOperatorType m_GroupType = GroupOperatorType.And;
        UnaryOperatorType m_UnaryType = UnaryOperatorType.BitwiseNot;
        /// <summary>
        /// Set only by the GroupType and UnaryOperatorType setters; a node with neither flag set is
        /// matched as a binary leaf.
        /// </summary>
        bool m_IsGroupFilter = false;
        bool m_IsUnaryFilter = false;

        internal string Field
        {
            set
            {
                m_Field = value;
            }
            get
            {
                return m_Field;
            }
        }

        internal object MatchValue
        {
            set
            {
                m_MatchValue = value;
            }
            get
            {
                return m_MatchValue;
            }
        }

        /// <summary>
        /// Assigning this property, even to the default And, turns the node into a group node.
        /// </summary>
        internal GroupOperatorType GroupType
        {
            set
            {
                m_GroupType = value;
                m_IsGroupFilter = true;
            }
            get
            {
                return m_GroupType;
            }
        }

        /// <summary>
        /// Assigning this property turns the node into a unary node; the BitwiseNot default is
        /// never used unless it is assigned.
        /// </summary>
        internal UnaryOperatorType UnaryOperatorType
        {
            set
            {
                m_UnaryType = value;
                m_IsUnaryFilter = true;
            }
            get
            {
                return m_UnaryType;
            }
        }

        internal BinaryOperatorType BinaryOperatorType
        {
            set
            {
                m_BinaryOperatorType = value;
            }
            get
            {
                return m_BinaryOperatorType;
            }
        }

        /// <summary>
        /// Creates a binary leaf until GroupType or UnaryOperatorType is assigned.
        /// </summary>
        internal EntityFilter()
        {
        }

        internal EntityFilter(GroupOperatorType operatorType)
        {
            GroupType = operatorType;
        }

        internal EntityFilter(UnaryOperatorType operatorType)
        {
            UnaryOperatorType = operatorType;
        }

        /// <summary>
        /// Later calls with a different maxArraySize do not resize the array, so every index passed
        /// to AddFilter must be below the first size given.
        /// </summary>
        void CheckArrayExists(int maxArraySize)
        {
            if (m_Filters == null)
            {
                m_Filters = new EntityFilter[maxArraySize];
            }
        }

        /// <summary>
        /// Stores a new unary leaf such as IsNull on a field at the given slot. Group and Not
        /// matching visit every slot, so indexes 0 to maxArraySize-1 are all expected to be filled.
        /// </summary>
        internal void AddFilter(string field, UnaryOperatorType op, int index, int maxArraySize)
        {
            CheckArrayExists(maxArraySize);
            m_Filters[index] = new EntityFilter { Field = field, UnaryOperatorType = op };
        }

        /// <summary>
        /// Stores a new binary leaf at the given slot; the match value is converted to the field's
        /// type only when Match runs.
        /// </summary>
        internal void AddFilter(string field, BinaryOperatorType op, object matchValue, int index, int maxArraySize)
        {
            CheckArrayExists(maxArraySize);
            m_Filters[index] = new EntityFilter { Field = field, BinaryOperatorType = op, MatchValue = matchValue };
        }

        // add a filter from a filter
        internal void AddFilter(EntityFilter filter, int index, int maxArraySize)
        {
            // Stores an existing node, so whole subtrees can be nested as children.
            CheckArrayExists(maxArraySize);
            m_Filters[index] = filter;
        }

        /// <summary>
        /// Group is checked before unary, so a node with both flags set is matched as a group.
        /// </summary>
        internal bool Match(Entity entityToMatch)
        {            
            if (m_IsGroupFilter)
                return MatchGroups(entityToMatch);

            if (m_IsUnaryFilter)
                return MatchUnary(entityToMatch);

            return MatchFilters(entityToMatch);
        }
        
        /* handle unary filter */
        private bool MatchUnary(Entity entityToMatch)
        {
            switch (m_UnaryType)
            {
                case UnaryOperatorType.Not:
                    return MatchUnaryNot(entityToMatch);
                    
                case UnaryOperatorType.IsNull:
                    return MatchUnaryIsNull(entityToMatch);
                    
                case UnaryOperatorType.Minus:
                    // Arithmetic unary operators have no boolean meaning here and throw instead of
                    // returning false.
                    throw new NotSupportedException();
                    
                case UnaryOperatorType.Plus:
                    throw new NotSupportedException();
                    
                // BitwiseNot and any other operator never match.
                default:
                    return false;
            }
        }

        private bool MatchUnaryIsNull(Entity entityToMatch)
        {
            // True only when the entity stores DBNull.Value; a field that reads as plain null
            // gives false.
            return GetValueFromEntity(entityToMatch, m_Field) == System.DBNull.Value;
        }

        private bool MatchUnaryNot(Entity entityToMatch)
        {
            // Not inverts exactly one child; with any other child count it returns false rather
            // than throwing.
            if (m_Filters.Length != 1)
                return false;

            // "Not" shall have only one operand and shall return its opposite.
            return !(m_Filters[0].Match(entityToMatch));
        }
        /* end of handling unary filter */

        #region Match Groups
        private bool MatchGroups(Entity entityToMatch)
        {
            bool result = false;
            // Only And and Or are handled; any other group operator leaves the result false.
            switch (GroupType)
            {
                case GroupOperatorType.And:
                    result = MatchAndGroup(entityToMatch);
                    break;
                case GroupOperatorType.Or:
                    result = MatchOrGroup(entityToMatch);
                    break;
            }
            return result;
        }

        private bool MatchOrGroup(Entity entityToMatch)
        {
            // Stops at the first matching child, so an Or group with no children is false.
            foreach (EntityFilter filter in m_Filters)
            {
                if (filter.Match(entityToMatch))
                {
                    return true;
                }
            }
            return false;
        }

        private bool MatchAndGroup(Entity entityToMatch)
        {
            // Stops at the first failing child, so an And group with no children is true.
            foreach (EntityFilter filter in m_Filters)
            {
                if (!filter.Match(entityToMatch))
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region Match Filters
        private bool MatchFilters(Entity entityToMatch)
        {
            object value = GetValueFromEntity(entityToMatch, m_Field);
            IComparable testValue = value as IComparable;
            // The match value is converted to the runtime type of the entity value, e.g. entity
            // value 5 (int) and match value "5" give Convert.ToInt32("5") = 5, so Equal matches.
            IComparable matchValue = ConvertToCorrectDataType(value, m_MatchValue);

            // A null field, or a field type that ConvertToCorrectDataType does not handle, never
            // matches, whatever the operator.
            if (testValue == null || matchValue == null)
                return false;

            bool result = MatchField(testValue, matchValue);
            return result;
        }

        /// <summary>
        /// Chooses the conversion from the entity value's runtime type; a conversion that cannot
        /// parse the match value throws from Convert or the Guid constructor.
        /// </summary>
        static IComparable ConvertToCorrectDataType(object value, object MatchValue)
        {
            if (value is int)
                return Convert.ToInt32(MatchValue);

            if (value is string)
                return Convert.ToString(MatchValue);

            if (value is bool)
                return Convert.ToBoolean(MatchValue);

            if (value is DateTime)
                return Convert.ToDateTime(MatchValue);

            if (value is double)
                return Convert.ToDouble(MatchValue);

            if(value is decimal)
                return Convert.ToDecimal(MatchValue);

            if (value is Guid)
                return new Guid(Convert.ToString(MatchValue));

            // Unsupported types yield null, which MatchFilters turns into no match.
            return null;
        }

        private bool MatchField(IComparable testValue, IComparable matchValue)
        {
            switch (BinaryOperatorType)
            {
                case BinaryOperatorType.Equal:
                    // The entity value is on the left, so Greater means the entity value is larger
                    // than the match value.
                    return testValue.CompareTo(matchValue) == 0;
                case BinaryOperatorType.NotEqual:
                    return testValue.CompareTo(matchValue) != 0;
                case BinaryOperatorType.Greater:
                    return testValue.CompareTo(matchValue) > 0;
                case BinaryOperatorType.GreaterOrEqual:
                    return testValue.CompareTo(matchValue) >= 0;
                case BinaryOperatorType.Less:
                    return testValue.CompareTo(matchValue) < 0;
                case BinaryOperatorType.LessOrEqual:
                    return testValue.CompareTo(matchValue) <= 0;
                default:
                    return false;
            }
        }

        static object GetValueFromEntity(Entity entityToMatch, string field)
        {
            object value = entityToMatch[field];
            if (value != null)
            {
                Entity e = value as Entity;
                if (e != null)
                {
                    // A related Entity is replaced by its ToString text, so the match value is
                    // then converted to string and compared with that text.
                    return e.ToString();
                }
                else
                {
                    return value;
                }
            }
            else
                return null;
        }
        #endregion
    }
}
