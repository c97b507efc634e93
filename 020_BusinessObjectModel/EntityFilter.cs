/*
 * Evaluates a tree of filter nodes against an Entity in memory. Each node is one of three kinds: a
 * group (And/Or over child nodes), a unary (Not over one child, or IsNull on a field), or a binary
 * comparison of a field with a match value. Children sit in a fixed-size array that AddFilter
 * fills by index. Match recurses down the tree and converts the match value to the entity value's
 * runtime type before comparing.
 */
using System;
using DevExpress.Data.Filtering;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  internal class EntityFilter {

    /// <summary>
    /// Child nodes. The array is allocated by the first AddFilter call at that call's maxArraySize;
    /// later calls reuse it and ignore their size argument.
    /// </summary>
    private EntityFilter[] m_Filters;
    private GroupOperatorType m_GroupType;
    private UnaryOperatorType m_UnaryType;
    /// <summary>
    /// Set by the GroupType and UnaryOperatorType setters. These flags pick the evaluation path in
    /// Match, and a node with neither flag is a binary field comparison.
    /// </summary>
    private bool m_IsGroupFilter;
    private bool m_IsUnaryFilter;

    internal string Field { get; set; }
    internal object MatchValue { get; set; }

    internal GroupOperatorType GroupType {
      get { return m_GroupType; }
      set {
        m_GroupType = value;
        m_IsGroupFilter = true;
      }
    }

    internal UnaryOperatorType UnaryOperatorType {
      get { return m_UnaryType; }
      set {
        m_UnaryType = value;
        m_IsUnaryFilter = true;
      }
    }

    internal BinaryOperatorType BinaryOperatorType { get; set; }

    internal EntityFilter() { }
    internal EntityFilter(GroupOperatorType operatorType) {
      GroupType = operatorType;
    }

    internal EntityFilter(UnaryOperatorType operatorType) {
      UnaryOperatorType = operatorType;
    }

    private void CheckArrayExists(int maxArraySize)
    {
      if( m_Filters == null ) {
        m_Filters = new EntityFilter[maxArraySize];
      }
    }

    internal void AddFilter(string field, UnaryOperatorType op, int index, int maxArraySize) {
      CheckArrayExists(maxArraySize);
      m_Filters[index] = new EntityFilter { Field = field, UnaryOperatorType = op };
    }

    internal void AddFilter(string field, BinaryOperatorType op, object matchValue, int index, int maxArraySize) {
      CheckArrayExists(maxArraySize);
      m_Filters[index] = new EntityFilter { Field = field, BinaryOperatorType = op, MatchValue = matchValue };
    }

    internal void AddFilter(EntityFilter filter, int index, int maxArraySize) {
      CheckArrayExists(maxArraySize);
      m_Filters[index] = filter;
    }

    /// <summary>
    /// Group takes precedence over unary, so a node given both operator kinds is evaluated as a
    /// group.
    /// </summary>
    internal bool Match(Entity entityToMatch) {
      if( m_IsGroupFilter )
        return MatchGroups(entityToMatch);
      if( m_IsUnaryFilter )
        return MatchUnary(entityToMatch);
      return MatchFilters(entityToMatch);
    }

    private bool MatchUnary(Entity entityToMatch) {
      // Only Not and IsNull are evaluated here; any operator outside the listed cases yields
      // false.
      switch( m_UnaryType ) {
        case UnaryOperatorType.Not:
          return MatchUnaryNot(entityToMatch);
        case UnaryOperatorType.IsNull:
          return MatchUnaryIsNull(entityToMatch);
        case UnaryOperatorType.Plus:
          throw new NotImplementedException();
        case UnaryOperatorType.Minus:
          throw new NotImplementedException();
        default:
          return false;
      }
    }

    private bool MatchUnaryIsNull(Entity entityToMatch) {
      // True only when the entity's indexer yields DBNull.Value; a plain null result gives false.
      return GetValueFromEntity(entityToMatch, Field) == DBNull.Value;
    }

    private bool MatchUnaryNot(Entity entityToMatch) {
      // A Not node must hold exactly one child; with any other count it never matches.
      if( m_Filters.Length != 1 )
        return false;
      return !m_Filters[0].Match(entityToMatch);
    }

    private bool MatchGroups(Entity entityToMatch) {
      var matched = false;
      // Group types other than And and Or leave matched false.
      switch( GroupType ) {
        case GroupOperatorType.And:
          matched = MatchAndGroup(entityToMatch);
          break;
        case GroupOperatorType.Or:
          matched = MatchOrGroup(entityToMatch);
          break;
      }

      return matched;
    }

    /// <summary>
    /// An empty Or never matches; the loop stops at the first matching child.
    /// </summary>
    private bool MatchOrGroup(Entity entityToMatch) {
      foreach( var filter in m_Filters ) {
        if( filter.Match(entityToMatch) )
          return true;
      }
      return false;
    }

    /// <summary>
    /// An empty And matches; the loop stops at the first failing child.
    /// </summary>
    private bool MatchAndGroup(Entity entityToMatch) {
      foreach( var filter in m_Filters ) {
        if( !filter.Match(entityToMatch) )
          return false;
      }
      return true;
    }

    private bool MatchFilters(Entity entityToMatch) {
      // Example: the entity value is int 5, MatchValue is the string "7" and the operator is Less.
      // "7" converts to 7, and 5.CompareTo(7) < 0 gives true. A null field value or an unsupported
      // type never matches.
      var returnValue = GetValueFromEntity(entityToMatch, Field);
      var comparableValue = returnValue as IComparable;
      var correctedMatchValue = ConvertToCorrectDataType(returnValue, MatchValue);
      if( comparableValue == null || correctedMatchValue == null )
        return false;
      return MatchField(comparableValue, correctedMatchValue);
    }

    private static IComparable ConvertToCorrectDataType(object value, object MatchValue) {
      // The entity value's runtime type decides the conversion. Convert throws when MatchValue
      // cannot become that type, and a Guid match value is parsed from its string form.
      if( value is int )
        return Convert.ToInt32(MatchValue);
      if( value is string )
        return Convert.ToString(MatchValue);
      if( value is bool )
        return Convert.ToBoolean(MatchValue);
      if( value is DateTime )
        return Convert.ToDateTime(MatchValue);
      if( value is double )
        return Convert.ToDouble(MatchValue);
      if( value is decimal )
        return Convert.ToDecimal(MatchValue);
      if( value is Guid )
        return new Guid(Convert.ToString(MatchValue));
      return null;
    }

    private bool MatchField(IComparable testValue, IComparable matchValue) {
      // Comparisons use IComparable.CompareTo on the converted values; an operator not listed
      // never matches.
      switch( BinaryOperatorType ) {
        case BinaryOperatorType.Equal:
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

    private static object GetValueFromEntity(Entity entityToMatch, string field) {
      // A referenced Entity is replaced by its ToString text, so comparisons on reference fields
      // run against that text; a null value stays null.
      var returnValue = entityToMatch[field];
      if( returnValue != null ) {
        var entityReturned = returnValue as Entity;
        if( entityReturned == null )
          return returnValue;
        return entityReturned.ToString();
      }

      return null;
    }
  }
}
