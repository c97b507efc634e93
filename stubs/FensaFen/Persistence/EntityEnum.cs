// Stand-in for the FensaFen framework (FensaFen.Persistence): marker interfaces the generated entities and queries carry.
namespace FensaFen.Persistence
{
  /// <summary>Marks an entity type whose rows form a fixed list of values (a code table).</summary>
  public interface IEntityEnum
  {
  }

  /// <summary>A query for entities, whatever data source answers it.</summary>
  public interface IEntityQuery
  {
    /// <summary>The type of the entities the query fetches.</summary>
    System.Type EntityType { get; }
  }
}
