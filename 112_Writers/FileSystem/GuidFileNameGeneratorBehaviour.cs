using System;
using System.IO;

using CYRETIX.Common;
using CYRETIX.Common.Extensions;
using CYRETIX.Common.Logging;

using CYRETIX.Sequoia.EP.Common.Configuration.StandardWriter.FileSystem;
using CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardWriter.FileSystem;

namespace CYRETIX.Sequoia.EP.StandardOutputWriters.FileSystem
{
    /// <summary>
    /// <para>This class provides a GUID-based file name.</para>
    /// <para>The GUID generated using this behaviour is a sequential GUID.</para>
    /// </summary>
    public class GuidFileNameGeneratorBehaviour : IFileSystemWriterBehaviour
    {
        #region Class-level member variable(s).
        /// <summary>
        /// The configuration for this file name generator.
        /// </summary>
        private GuidFileNameGeneratorBehaviourCfg m_Configuration;
        #endregion

        #region Instance member(s).
        /// <summary>
        /// The identifier of this file-system writer behaviour.
        /// </summary>
        public string Identifier
        {
            get { return @"writerBehaviour:\\fileSystem\guid"; }
        }
        #endregion

        #region Implementation of IFileSystemWriterBehaviour
        /// <summary>
        /// Indicates if this writer behaviour can provide a file name.
        /// </summary>
        public bool CanProvideFileName
        {
            get { return true; }
        }

        /// <summary>
        /// Indicates if this writer behaviour can format output.
        /// </summary>
        public bool CanFormatOutput
        {
            get { return false; }
        }

        /// <summary>
        /// Provides a file name made of a sequential GUID and the configured file extension.
        /// </summary>
        /// <param name="outputPayload">This parameter is ignored.</param>
        /// <returns>A sequential GUID followed by the configured file extension.</returns>
        public string ProvideFileName(object outputPayload)
        {
            return string.Format("{0}.{1}", GuidComb.NewComb(), m_Configuration.FileExtension);
        }

        /// <summary>
        /// Not supported; this behaviour does not format output.
        /// </summary>
        /// <param name="outputPayload">This parameter is ignored.</param>
        /// <returns>Never returns.</returns>
        public Stream FormatOutput(object outputPayload)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Configures this behaviour.
        /// </summary>
        /// <param name="behaviourConfiguration">The Xml configuration for this behaviour.</param>
        public void Configure(string behaviourConfiguration)
        {
            m_Configuration = CYRETIX.Common.Utilities.DeserializeFromXml<GuidFileNameGeneratorBehaviourCfg>(behaviourConfiguration);
        }
        #endregion
    }
}
