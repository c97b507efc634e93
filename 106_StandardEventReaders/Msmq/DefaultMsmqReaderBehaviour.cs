using System;
using CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardReader.Msmq;

namespace CYRETIX.Sequoia.EP.StandardEventReaders.Msmq
{
    public class DefaultMsmqReaderBehaviour : IMsmqReaderBehaviour
    {
        #region Implementation of IInputReaderBehaviour

        /// <summary>
        /// Gets the behaviour identifier
        /// </summary>        
        public string Identifier { get { return "readerBehaviour:\\\\msmq\\defaultInputProcessingBehaviour"; } }

        /// <summary>
        /// Returns true if this is capable of generating processor input from an object raised by the reader
        /// </summary>        
        public bool CanGenerateInput { get { return true; } }

        /// <summary>
        /// Returns true if this behaviour can handle errors encountered in the processor when using this particular input.
        /// </summary>        
        public bool CanHandleProcessingErrors { get { return false; } }

        /// <summary>
        /// Configures this behaviour for use in a particular reader.
        /// </summary>        
        /// <param name="behaviourConfiguration"></param>
        public void Configure(string behaviourConfiguration)
        {
            
        }

        /// <summary>
        /// Generates an processor input from the given msmq input
        /// </summary>
        /// <param name="input">The input raised by the input reader</param>        
        public object GenerateProcessorInput(object input)
        {
            //return the input raw. 
            return input;
        }

        /// <summary>
        /// Handles any errors that were encountered during processing of one or more inputs.
        /// </summary>        
        /// <param name="input">The input whose processing was interrupted</param>                
        public void HandleProcessingErrors(object input)
        {
            throw new NotSupportedException();
        }

        #endregion Implementation
    }
}
