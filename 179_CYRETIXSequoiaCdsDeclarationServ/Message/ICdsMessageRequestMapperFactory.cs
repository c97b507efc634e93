/*
 * Declares a lookup that returns the message request mapper for a given message type string.
 */
using System;

namespace CYRETIX.Sequoia.CdsDeclarationService.Message
{
    public interface ICdsMessageRequestMapperFactory
    {
        ICdsMessageRequestMapper GetMapper(String messageType);
    }
}
