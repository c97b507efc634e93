/*
 * Asks the declaration which gateway its message should go to and, when the answer is null or
 * empty, shows an alert through the injected message box service. The empty result is still
 * returned, so callers must check it themselves.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationEditor
{
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Interface.Services;

    using Properties;

    /// <summary>
    /// GatewayResolver implementation
    /// </summary>
    public class DeclarationGatewayResolver : IDeclarationGatewayResolver
    {
        protected IMessageBoxService MessageBoxService
        {
            get;
            private set;
        }

        public DeclarationGatewayResolver(IMessageBoxService messageBoxService)
        {
            MessageBoxService = messageBoxService;
        }

        /// <summary>
        /// Gateway name resolver for the declaration passed in.
        /// </summary>
        /// <param name="declaration">The declaration to determine the gateway for.</param>
        public string GetGatewayName(Declaration declaration)
        {
            string gatewayName = declaration.DetermineGatewayForMessage();

            // Both null and empty count as failure. The alert only informs the user and does not
            // throw or retry.
            if (string.IsNullOrEmpty(gatewayName))
            {
                MessageBoxService.Alert(
                    Resources.DeclarationGatewayResolverUnabletoDetermineGatewayCaption,
                    Resources.DeclarationGatewayResolverUnabletoDetermineGatewayMessage,
                    Resources.DeclarationGatewayResolverUnabletoDetermineGatewayInstruction);
            }

            return gatewayName;
        }
    }
}
