/*
 * Declares an empty, memberless class in the Ens namespace.
 */
namespace CYRETIX.Sequoia.Api.Common.Domain.Ens {
    using System.Xml.Serialization;

    /// <summary>
    /// C# names are case-sensitive, so this type is separate from ensPartyType.
    /// </summary>
    public class EnsPartyType {
    }
}
