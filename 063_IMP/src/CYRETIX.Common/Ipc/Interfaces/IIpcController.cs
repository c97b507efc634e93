/*
 * Declares sending one IPC message with an optional callback for notifications.
 */
using ADM.Common.Enums;

namespace CYRETIX.Common.Ipc.Interfaces;

public interface IIpcController<TMessage, TNotification>
{
    public Task<AdmStatusCode> SendMessageAsync(TMessage message, Action<TNotification>? notificationCallback);
}
