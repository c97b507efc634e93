namespace CYRETIX.Sequoia.Interop.Http
{
    using System;

    using CYRETIX.Sequoia.Service.Contracts.Interop.Dto;

    /// <summary>
    /// This is required because we actually have a 2-step process to complete.
    /// Step 1) Message goes to correct msg processor via MassTransit Subscription Service -> wait on response
    /// Step 2) Thick Client handles message, sends response -> Response is send to us via MsgProcessor
    /// </summary>
    public interface IInvocationSynchronizer
    {
        Guid CorrelationId { get; set; }

        /// <summary>
        /// Signal to waiting thread that Interop DTO is ready
        /// </summary>
        void RaiseCompleted(InteropDto dto);

        event Action<InteropDto> Completed;
    }
}
