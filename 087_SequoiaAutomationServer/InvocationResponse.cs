using System;

namespace CYRETIX.Sequoia.Interop.Http
{
    /// <summary>
    /// Invocation reponse
    /// </summary>
    /// <typeparam name="T">Type of response</typeparam>
    public class InvocationResponse<T>
    {
        /// <summary>
        /// Get or sets error message
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Get or sets invocation response
        /// </summary>
        public T Response { get; set; }
    }
}
