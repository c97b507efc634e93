// Stand-in for FensaFen.Persistence (DevForce-style persistence): the base of the entity types that DynamicEntityTypeBuilder
// makes at run time for the rows of a stored procedure, so that callers can hold them as DynamicEntity.
using System.Data;

namespace FensaFen.Persistence {
  public abstract class DynamicEntity : Entity {
    protected DynamicEntity(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }
}
