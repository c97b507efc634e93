using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationEditor
{
    /// <summary>
    /// Defines a service that is able to determine the gateway name to use given a supplied declaration type.
    /// This is an abstraction because the declaration type to gateway name mapping is different between Fast Trade
    /// and Parcel systems.
    /// </summary>
    public interface IDeclarationGatewayResolver
    {
        /// <summary>
        /// Gets the name of the gateway to use for the given declaration.
        /// </summary>
        /// <returns>
        /// <code>Null</code> if the resolver does not support the declaration type.
        /// </returns>
        string GetGatewayName(Declaration declaration);
    }
}
