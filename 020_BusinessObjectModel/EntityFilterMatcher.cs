/*
 * Translates a DevExpress CriteriaOperator tree into an EntityFilter tree once, at construction;
 * MatchEntity then tests entities against it. Group, binary, between and unary criteria are
 * converted recursively, and each child is written into its parent's array at its own index. The
 * PropertyDescriptor supplies the entity type, whose property types decide whether a compared
 * value is first parsed as a DateTime or a Guid.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.ComponentModel;
  using CYRETIX.Sequoia.Common;
  using DevExpress.Data.Filtering;
  using FensaFen.Persistence;

  public class EntityFilterMatcher {

    private EntityFilter m_Filter;

    /// <summary>
    /// The root is an And node with one slot that holds the converted criteria. A null criteria
    /// leaves m_Filter null, so MatchEntity accepts every entity.
    /// </summary>
    public EntityFilterMatcher(CriteriaOperator criteriaOperator, PropertyDescriptor descriptor) {

      var filter = new EntityFilter(GroupOperatorType.And);
      ConvertQueryCriteria(criteriaOperator, filter, descriptor, 0, 1);
      m_Filter = criteriaOperator == null ? null : filter;
    }

    public bool MatchEntity(Entity entityToMatchToFilterExpression) {
      return m_Filter == null || m_Filter.Match(entityToMatchToFilterExpression);
    }

    /// <summary>
    /// Criteria of any other type add nothing to filterToUpdate.
    /// </summary>
    private static void ConvertQueryCriteria(CriteriaOperator criteriaOperator, EntityFilter filterToUpdate, PropertyDescriptor descriptor, int index, int maxArraySize ) {

      if( criteriaOperator == null )
        return;

      if( criteriaOperator is GroupOperator ) {
        AddGroupOperator(criteriaOperator, filterToUpdate, descriptor, index, maxArraySize );
        return;
      }

      if( criteriaOperator is BinaryOperator ) {
        AddBinaryOperator(criteriaOperator, filterToUpdate, descriptor, index, maxArraySize );
        return;
      }

      if( criteriaOperator is BetweenOperator ) {
        AddBetweenOperator(criteriaOperator, filterToUpdate, index, maxArraySize );
        return;
      }

      if (criteriaOperator is UnaryOperator)
        AddUnaryOperator(criteriaOperator, filterToUpdate, descriptor, index, maxArraySize );
    }

    private static void AddUnaryOperator(CriteriaOperator criteriaOperator, EntityFilter filterToUpdate, PropertyDescriptor descriptor, int index, int maxArraySize) {

      var op = (UnaryOperator) criteriaOperator;

      // A unary other than Not that wraps a group is replaced by the group itself, dropping the
      // unary operator.
      if( op.Operand is GroupOperator && op.OperatorType != UnaryOperatorType.Not ) {
        AddGroupOperator(op.Operand, filterToUpdate, descriptor, index, maxArraySize);
        return;
      }

      // Not becomes a one-slot node whose operand is converted into slot 0, matching the single
      // child that MatchUnaryNot expects.
      if( op.OperatorType == UnaryOperatorType.Not ) {
        var newUnaryFilter = new EntityFilter(UnaryOperatorType.Not);
        filterToUpdate.AddFilter(newUnaryFilter, index, maxArraySize);
        ConvertQueryCriteria(op.Operand, newUnaryFilter, descriptor, 0, 1);
        return;
      }

      // Remaining unaries such as IsNull expect a property operand; the cast throws otherwise.
      string field = ((OperandProperty) op.Operand).PropertyName;
      filterToUpdate.AddFilter(field, op.OperatorType, index, maxArraySize);
    }

    /// <summary>
    /// Example: Age Between 18 And 65 becomes an And node holding Age &gt;= 18 and Age &lt;= 65,
    /// inclusive at both ends. The bounds must be constant values and are not type-parsed.
    /// </summary>
    private static void AddBetweenOperator(CriteriaOperator criteriaOperator, EntityFilter filterToUpdate, int index, int maxArraySize) {
      var op = (BetweenOperator) criteriaOperator;

      string propertyName = ((OperandProperty) op.TestExpression).PropertyName;
      object beginValue = ((OperandValue) op.BeginExpression).Value;
      object endValue = ((OperandValue) op.EndExpression).Value;

      var filter = new EntityFilter(GroupOperatorType.And);
      filter.AddFilter( propertyName, BinaryOperatorType.GreaterOrEqual, beginValue, 0, 2 );
      filter.AddFilter( propertyName, BinaryOperatorType.LessOrEqual, endValue, 1, 2 );
      filterToUpdate.AddFilter( filter, index, maxArraySize );

    }

    /// <summary>
    /// The left operand must be a property and the right a constant value. Before the binary node
    /// is stored, a value for a DateTime or DateTime? property goes through
    /// FilterFunctions.ParseDateTime, and a value for a Guid property is rebuilt from its string
    /// form.
    /// </summary>
    private static void AddBinaryOperator(CriteriaOperator criteriaOperator, EntityFilter filterToUpdate, PropertyDescriptor descriptor, int index, int maxArraySize) {

      var op = (BinaryOperator) criteriaOperator;
      if( op == null )
        return;

      string propertyName = ((OperandProperty) op.LeftOperand).PropertyName;
      object valueToCompare = ((OperandValue) op.RightOperand).Value;
      var propertyType = GetPropertyTypeFromDescriptor(descriptor,propertyName);
      if( propertyType == typeof(DateTime) || propertyType == typeof(DateTime?) )
        valueToCompare = ParseDateTimeFilter(valueToCompare);
      else if( propertyType == typeof(Guid) )
        valueToCompare = new Guid(valueToCompare.ToString());
      filterToUpdate.AddFilter(propertyName, op.OperatorType, valueToCompare, index, maxArraySize);
    }

    private static Type GetPropertyTypeFromDescriptor(PropertyDescriptor propertyDescriptor, string propertyName)
    {
      // Reads the getter's return type from the descriptor's PropertyType by reflection, so an
      // unknown property name throws. A nullable Guid is reported as Guid so that the Guid branch
      // in AddBinaryOperator handles it.
      var returnType = propertyDescriptor.PropertyType.GetProperty(propertyName).GetGetMethod().ReturnType;
      if (returnType.Name.ToUpper().Contains("NULLABLE") && returnType.FullName.ToUpper().Contains("SYSTEM.GUID"))
        returnType = typeof(Guid);
      return returnType;
    }

    private static object ParseDateTimeFilter(object valueToCompare) {
      return FilterFunctions.ParseDateTime(valueToCompare);
    }

    private static void AddGroupOperator(CriteriaOperator criteriaOperator, EntityFilter filterToUpdate, PropertyDescriptor descriptor, int index, int maxArraySize) {
      var op = (GroupOperator) criteriaOperator;
      if( op == null )
        return;
      // The group's child array is sized to its operand count, and each operand is converted into
      // the slot matching its position.
      var newFilter = new EntityFilter(op.OperatorType);
      filterToUpdate.AddFilter(newFilter, index, maxArraySize);
      for( int i = 0; i < op.Operands.Count; i++ )
        ConvertQueryCriteria(op.Operands[i], newFilter, descriptor, i, op.Operands.Count);
    }
  }
}
