/*
 * Pairs a call's list of error messages with its typed result.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.SequoiaContracts
{
    using System.Collections.Generic;

    public interface IHeliosResult<TResultType>
    {
        IList<string> Errors { get; }

        TResultType Result { get; }
    }
}
