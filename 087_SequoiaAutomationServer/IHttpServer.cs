namespace CYRETIX.Sequoia.Interop.Http
{ 
    /// <summary>
    /// The abstraction for the Service Stack HTTP Service running on the Client
    /// </summary>
    public interface IHttpServer
    {
        /// <summary>
        /// Start the Service
        /// </summary>
        void StartServer();

        /// <summary>
        /// Kills the Service Stack Service
        /// </summary>
        void StopServer();
    }
}
