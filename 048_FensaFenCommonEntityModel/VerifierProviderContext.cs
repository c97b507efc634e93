using FensaFen.Verification;

namespace FensaFen.Common.EntityModel
{
    /// <summary>
    /// Provides VerifierEngine context information to a ValidationProvider
    /// </summary>
    public class VerifierProviderContext
    {
        private readonly VerifierEngine mVerifierEngine;

        /// <summary>
        /// Constructs a VerifierProviderContext
        /// </summary>
        /// <param name="pVerifierEngine">The VerifierEngine instance that should be supplied with the context</param>
        public VerifierProviderContext(VerifierEngine pVerifierEngine)
        {
            mVerifierEngine = pVerifierEngine;
        }

        /// <summary>
        /// The VerifierEngine that is being supplied with the context
        /// </summary>
        public VerifierEngine VerifierEngine
        {
            get
            {
                return mVerifierEngine;
            }
        }
    }
}
