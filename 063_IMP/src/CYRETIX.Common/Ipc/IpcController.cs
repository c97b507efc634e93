/*
 * Exchanges one typed message per connection over a named pipe, with notifications streamed back.
 * The constructor fixes the role. With no handler, the instance is a sender: each SendMessageAsync
 * call creates a single-instance pipe server, waits briefly for a client, writes the message, and
 * then consumes the notifications and final status. With a handler, it starts a background loop
 * that repeatedly connects as a pipe client, reads one message, runs the handler (whose
 * notifications are written back), and repeats. Both roles share one cancellation source, which
 * Dispose cancels before waiting briefly for the loop to finish.
 */
using System.IO.Pipes;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text.Json;
using ADM.Common.Enums;
using ADM.Common.Extensions;
using ADM.Common.Http;
using ADM.Common.Interfaces;
using CYRETIX.Common.Ipc.Interfaces;
using Serilog;
using Serilog.Context;

namespace CYRETIX.Common.Ipc;

public sealed class IpcController<TMessage, TNotification>
    : IIpcController<TMessage, TNotification> where TMessage : IAdmStreamSerializable<TMessage> where TNotification : IAdmStreamSerializable<TNotification>
{
    /// <summary>
    /// Pushed into the log context of each operation so that entries from one controller can be
    /// correlated.
    /// </summary>
    private readonly Guid _instanceId = Guid.NewGuid();
    private readonly int _bufferSize = 16384;
    /// <summary>
    /// If no listener connects within this time, a send returns IpcClientTimedOut, so the receiving
    /// side must already be waiting in ConnectAsync.
    /// </summary>
    private readonly TimeSpan _connectTimeout = TimeSpan.FromMilliseconds(500);
    public readonly string PipeName;

    /// <summary>
    /// Cancelled by Dispose, which stops the listen loop and in-flight pipe I/O. The connection
    /// wait in SendMessageAsync uses its own timeout source.
    /// </summary>
    private readonly CancellationTokenSource _cts;
    private PipeSecurity? _pipeSecurity;
    private Func<TMessage, Func<TNotification, Task>, Task<AdmStatusCode>>? _messageHandler;
    private Task? _clientListenTask;
    private bool _disposed;
    private readonly JsonSerializerOptions _jsonOptions;

    public bool IsSender => _messageHandler == null;

    public IpcController(string pipeName, Func<TMessage, Func<TNotification, Task>, Task<AdmStatusCode>>? messageHandler = null)
    {
        PipeName = pipeName;
        _cts = new CancellationTokenSource();
        _messageHandler = messageHandler;
        _jsonOptions = new JsonSerializerOptions { WriteIndented = false };
        Log.Verbose("Initializing IpcController class. InstanceId: {InstanceId}, PipeName: {PipeName}, IsSender: {IsSender}, MessageType: {MessageType}, NotificationType: {NotificationType}, JsonSerializerOptions: {JsonSerializerOptions}",
            _instanceId, pipeName, IsSender, typeof(TMessage).FullName, typeof(TNotification).FullName, _jsonOptions);

        if (IsSender)
        {
            _pipeSecurity = new PipeSecurity();
            var sid = new SecurityIdentifier(WellKnownSidType.AuthenticatedUserSid, null);
            // Grants read and write to authenticated users so that processes running under other
            // accounts can connect. It is applied only when the sender creates its server.
            _pipeSecurity.SetAccessRule(new PipeAccessRule(sid, PipeAccessRights.ReadWrite, AccessControlType.Allow));
        }
        else
        {
            // The token passed here only stops the task from starting if it is already cancelled.
            // The loop checks the token itself.
            _clientListenTask = Task.Run(ListenForMessagesAsync, _cts.Token);
        }
    }

    public async Task<AdmStatusCode> SendMessageAsync(TMessage message, Action<TNotification> notificationCallback)
    {
        ObjectDisposedException.ThrowIf(_disposed, this);
        try
        {
            using var serverLogContext = LogContext.PushProperty("InstanceId", _instanceId);
            Log.Verbose("IpcController.SendMessageAsync was called. Message: {@Message}", message);

            if (!IsSender)
                return AdmStatusCode.TargetSocketInvalidPurpose;

            NamedPipeServerStream serverStream;
            try
            {
                // The maximum of one instance means a concurrent send, or another process holding
                // the same name, fails here and gets IpcsInUse.
                serverStream = NamedPipeServerStreamAcl.Create(PipeName,
                    PipeDirection.InOut,
                    1,
                    PipeTransmissionMode.Byte,
                    PipeOptions.None,
                    _bufferSize,
                    _bufferSize,
                    _pipeSecurity,
                    HandleInheritability.None,
                    0);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "The IPC server could not be created. It is likely still in use by another process.");
                return AdmStatusCode.IpcsInUse;
            }

            try
            {
                // A separate source bounds only the connection wait by the 500 ms timeout. Later
                // reads and writes stop only when _cts is cancelled.
                var timeoutCts = new CancellationTokenSource();
                try
                {
                    timeoutCts.CancelAfter(_connectTimeout);
                    await serverStream.WaitForConnectionAsync(timeoutCts.Token);
                }
                catch (OperationCanceledException)
                {
                    Log.Error("The connection attempt with the client timed out.");
                    return AdmStatusCode.IpcClientTimedOut;
                }

                if (!serverStream.IsConnected)
                {
                    Log.Error("The connection attempt with the client failed.");
                    return AdmStatusCode.IpcClientConnectionFailed;
                }

                // Write the message to the client stream
                await serverStream.WriteToAsync<TMessage>(async channel =>
                {
                    await channel.Writer.WriteAsync(message);
                    return AdmStatusCode.Ok;
                }, _cts.Token);

                // Read status and notifications from the client stream
                return await serverStream.ConsumeAsync(notificationCallback, _cts.Token);
            }
            finally
            {
                // Runs on every exit path, including the timeout and the failed connection, so the
                // pipe name is released for the next send.
                if (serverStream.IsConnected)
                    serverStream.Disconnect();
                serverStream.Dispose();
            }
        }
        catch (Exception ex)
        {
            Log.Error(ex, "An error occurred while attempting to send a message to the client");
            // All other failures become InternalServerError rather than propagating, so callers
            // must check the returned status.
            return AdmStatusCode.InternalServerError;
        }
    }

    private async Task ListenForMessagesAsync()
    {
        // This while loop will repeat until the controller is cancelled.
        // The goal of this is to keep an open instance always ready to receive commands from the UI.

        while (!_disposed && !_cts.IsCancellationRequested)
        {
            // This try/catch block is only for the current iteration of the loop.
            // If an exception is thrown, it will log the error and then repeat the loop as long as the outer conditions still hold.
            try
            {
                using var serverLogContext = LogContext.PushProperty("InstanceId", _instanceId);
                Log.Verbose("IpcController.ListenForMessagesAsync was called.");
                // The "." means the local machine. ConnectAsync has no timeout and waits until a
                // sender creates its server or the token is cancelled.
                using var clientStream = new NamedPipeClientStream(".", PipeName, PipeDirection.InOut);
                await clientStream.ConnectAsync(_cts.Token);

                TMessage? message = default;
                // The callback keeps the last item read, so message stays null if the sender wrote
                // nothing.
                var messageStatus = await clientStream.ConsumeAsync<TMessage>(item => message = item, _cts.Token);
                if (messageStatus.IsErrorCode() || message == null)
                {
                    // A failed read is answered with one default notification and a BadRequest
                    // status, and the loop then waits for the next connection.
                    await clientStream.WriteToAsync<TNotification>(async channel =>
                    {
                        await channel.Writer.WriteAsync(default!, _cts.Token);
                        return AdmStatusCode.BadRequest;
                    }, _cts.Token);
                    continue;
                }

                await clientStream.WriteToAsync<TNotification>(async channel =>
                {
                    // The handler is non-null in this role. Each notification it passes to the
                    // callback is written into the reply channel, and its returned status becomes
                    // the reply status.
                    return await _messageHandler!(message, async notification => await channel.Writer.WriteAsync(notification, _cts.Token));
                }, _cts.Token);
            }
            catch (OperationCanceledException ex)
            {
                Log.Verbose(ex, "The IPC Controller has recieved a cancel request and will stop listening.");
                // Only cancellation ends the loop. Other exceptions are logged at the catch below
                // and the loop reconnects.
                break;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "An error occurred while listening for messages from the server");
            }
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    private void Dispose(bool disposing)
    {
        // Repeated calls do nothing after the first.
        if (_disposed) return;

        if (disposing)
        {
            // Cancel any ongoing operations
            if (!_cts.IsCancellationRequested)
                _cts.Cancel();

            // Wait for listener task to complete
            if (_clientListenTask != null)
            {
                // Waits at most 250 ms. Exceptions from a faulted task, or a task that is still
                // running, do not stop disposal.
                try { _clientListenTask.Wait(TimeSpan.FromMilliseconds(250)); }
                catch (Exception) { /* ignore #yolo */ }

                // Task.Dispose throws on a task that has not completed, hence this check.
                if (_clientListenTask.IsCompleted) _clientListenTask.Dispose();
                _clientListenTask = null;
            }

            _pipeSecurity = null;
            _messageHandler = null;
        }

        // The listen loop also reads this flag as a stop condition.
        _disposed = true;
    }

    /// <summary>
    /// Passes false so the finalizer only sets the flag and leaves the other objects alone.
    /// </summary>
    ~IpcController() => Dispose(false);
}
