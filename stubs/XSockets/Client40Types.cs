// Stand-in for XSockets.NET (XSockets.Client40): the types that the toolbox's own client stand-in (044's StubXSocketClient) names
// in the members it declares beside IXSocketClient's; nothing calls a member of them, so they have none.
using System;

namespace XSockets.Client40.Common.Event.Interface
{
    public interface IBinaryArgs
    {
    }
}

namespace XSockets.Client40.Common.Event.Arguments
{
    public class BinaryArgs : EventArgs, XSockets.Client40.Common.Event.Interface.IBinaryArgs
    {
    }
}

namespace XSockets.Client40.Common.Interfaces
{
    public interface ISubscription
    {
    }

    public interface IXSocketJsonSerializer
    {
    }

    public interface IClientInfo
    {
    }

    public interface ISocketWrapper
    {
    }
}
