// Written for 118 from its callers (QuanebexBusinessObjectBase implements it; Create<T> reads the key's name through it).
namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce {
  /// <summary>An entity of the Quanebex model that names its primary key column.</summary>
  public interface IQuanebexDataBusinessObject {
    string PrimaryKeyName { get; }
  }
}
