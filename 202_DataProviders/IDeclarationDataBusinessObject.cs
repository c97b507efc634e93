/*
 * Exposes the name of a declaration business object's primary key.
 */
namespace  CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    public interface IDeclarationDataBusinessObject {
        string PrimaryKeyName { get; }
    }
}
