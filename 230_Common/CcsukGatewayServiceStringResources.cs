/*
 * Exposes CcsukGatewayServiceResources.MessageReceived as a static readonly field, read once when
 * the class is first initialized.
 */
namespace CYRETIX.Sequoia.Common.Resources
{
    using System;

    [Serializable]
    public static class CcsukGatewayServiceStringResources
    {
        public static readonly string MessageReceived = CcsukGatewayServiceResources.MessageReceived;
    }
}
