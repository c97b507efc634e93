namespace CYRETIX.Sequoia.BusinessObjectModel {

  using System;

  /// <summary>
  /// Each entity field that is returned in an automatic entity grid view gets turned into a grid column.
  /// This attribute allows the developer to control how specific fields are set up in the automatic
  /// grid view columns.
  /// </summary>
  [Serializable,AttributeUsage(AttributeTargets.Property, Inherited=true)]
  public sealed class EntityColumnFilterAttribute : Attribute {
    public EntityColumnFilterAttribute() {
    }
  }
}
