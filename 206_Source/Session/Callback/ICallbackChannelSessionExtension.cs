/*
 * WCF instance-context extension that stores a callback channel of a caller-chosen
 * communication-object type and returns it by type. It declares CallbackClosing and
 * CallbackFaulted events and has a Clean method.
 */
using System;
using System.ServiceModel;

namespace CYRETIX.Sequoia.Service.Common.Session.Callback
{
    public interface ICallbackChannelSessionExtension : IExtension<InstanceContext>
    {
        void SetCallbackChannel<T>(T callbackChannel) where T : ICommunicationObject;
        T GetCallbackChannel<T>();
        event EventHandler CallbackClosing;
        event EventHandler CallbackFaulted;
        void Clean();
    }
}
