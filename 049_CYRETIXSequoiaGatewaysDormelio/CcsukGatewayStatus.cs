namespace CYRETIX.Sequoia.Gateways.Dormelio
{
    /// <summary>
    /// Enumeration specifying the service status.
    /// </summary>
    public enum CcsukGatewayStatus
    {
        /// <summary>
        /// Service is not running.
        /// </summary>
        NotRunning, 
        
        /// <summary>
        /// Service has started and is running.
        /// </summary>
        NotFaulted, 
        
        /// <summary>
        /// Service cant be started.
        /// </summary>
        CannotRun, 

        /// <summary>
        /// Service was running but has faulted.
        /// </summary>
        Faulted  
    }
}
