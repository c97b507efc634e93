/*
 * Links one correlation id to a Completed event. The base class's wait subscribes to that event,
 * and RaiseCompleted hands the client's reply DTO to the subscriber.
 */
using System;
using CYRETIX.Sequoia.Service.Contracts.Interop.Dto;

namespace CYRETIX.Sequoia.Interop.Http
{
    public class InvocationSynchronizer : IInvocationSynchronizer
    {
        public Guid CorrelationId { get; set; }

        public InvocationSynchronizer( Guid correlationId )
        {
            CorrelationId = correlationId;
        }
        
        public void RaiseCompleted( InteropDto dto )
        {
            // With no subscriber, the reply is dropped.
            if( Completed != null )
            {
                Completed( dto );
            }
        }

        public event Action<InteropDto> Completed;
    }
}
