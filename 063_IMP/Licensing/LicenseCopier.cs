using System;
using System.IO;
using System.Threading;

namespace CYRETIX.Common.Licensing
{
    /// <summary>
    /// Makes the shadow copy of the licence archive that <see cref="LicenseReader"/> evaluates, so that the original
    /// may be replaced meanwhile. The archive can arrive in several chunks, so the copy is tried a number of times.
    /// </summary>
    public class LicenseCopier
    {
        private const int RetryIntervalMilliseconds = 500;

        private readonly int m_MaximumAttempts;
        private readonly string m_SourceFileName;

        public LicenseCopier(int maximumAttempts, string sourceFileName)
        {
            m_MaximumAttempts = maximumAttempts;
            m_SourceFileName = sourceFileName;
        }

        /// <summary>The shadow copy, once <see cref="CopyFile"/> has succeeded.</summary>
        public string FileName { get; private set; }

        public bool CopyFile()
        {
            var shadowCopy = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + Path.GetExtension(m_SourceFileName));
            for (var attempt = 1; attempt <= m_MaximumAttempts; attempt++)
            {
                try
                {
                    File.Copy(m_SourceFileName, shadowCopy, true);
                    FileName = shadowCopy;
                    return true;
                }
                catch (IOException)
                {
                    Thread.Sleep(RetryIntervalMilliseconds);
                }
            }
            return false;
        }

        public void DeleteShadowCopy()
        {
            if (FileName != null && File.Exists(FileName))
            {
                File.Delete(FileName);
            }
            FileName = null;
        }
    }

    public class LicenseCopierFactory
    {
        public LicenseCopier GetLicenseCopier(int maximumAttempts, string sourceFileName)
        {
            return new LicenseCopier(maximumAttempts, sourceFileName);
        }
    }
}
