using System;
using System.Collections.Generic;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.EP.Common.Interface;
using CYRETIX.Sequoia.EP.Common.Configuration;
using System.Reflection;
using System.Threading;

namespace CYRETIX.Sequoia.EP.Common
{
    /// <summary>
    /// Common base class for all Event Processors
    /// </summary>
    public abstract class EventProcessorBase :
        IEventProcessor
    {
        /// <summary>
        /// Application's logging service
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #region Configuration Methods

        /// <summary>
        /// All that this class expects is that the configuration is specified as a tokenized string
        /// While configuring .the derived class will take care of converting the string to a configuration object
        /// </summary>
        /// <param name="processorConfiguration"></param>
        public abstract void Configure(string processorConfiguration);
        #endregion

        /// <summary>
        /// Core method that is used to process the input object.
        /// This main method will be made up of a number of submethods that do the various tasks (Mapping, Validation, Translation and so on)
        /// </summary>
        /// <returns>
        /// Converted output
        /// </returns>
        /// <remarks>
        /// There can only be one main method that applies to each event processor
        /// </remarks>
        public abstract object ProcessEvent(object processorInput);

        #region Implementation of IEventProcessor

        /// <summary>
        /// List of event processor behaviours
        /// </summary>
        public IList<IProcessorBehaviour> ProcessorBehaviours { get; private set; }

        /// <summary>
        /// List of input readers
        /// </summary>
        public IList<IInputReader> InputReaders { get; private set; }

        /// <summary>
        /// List of output writers
        /// </summary>
        public IList<IOutputWriter> OutputWriters { get; private set; }

        protected EventProcessorBase()
        {
            ProcessorBehaviours = new List<IProcessorBehaviour>();
            InputReaders = new List<IInputReader>();
            OutputWriters = new List<IOutputWriter>();
        }

        /// <summary>
        /// Processes the raw input, passes it to the <c>ProcessEvent</c> method, captures the output of the <c>ProcessEvent</c> 
        /// and passes it to the output writers to dispose off
        /// </summary>
        /// <param name="processorInput">Raw input to the event processor</param>
        public void ProcessInput(object processorInput)
        {
            try
            {
                Logger.Debug(x => x.Message("Input received; starting to process... "));
                var output = ProcessEvent(processorInput);

                if (output != null)
                {
                    ProcessOutput(output);
                }
                else
                {
                    Logger.Debug(x => x.Message("No output to process..."));
                }
                Logger.Debug(x => x.Message("Finished processing... "));
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when processing input from a reader...").Exception(ex));
            }
        }

        /// <summary>
        /// Passes the output to the list of output writers
        /// </summary>
        /// <param name="output">Output of type object</param>
        protected void ProcessOutput(object output)
        {
            Logger.Debug(x => x.Message("Passing output to the output writers stored in OutputWriters"));
            foreach (var writer in OutputWriters)
            {
                try
                {
                    Logger.Debug(x => x.Message(string.Format("Invoking {0} to process output", writer.GetType())));
                    if (writer.IsAsync)
                    {
                        Logger.Debug(x => x.Message("Invoking output writer asyncronously..."));
                        ThreadPool.QueueUserWorkItem(state =>
                        {
                            try
                            {
                                writer.WriteOutput(output);
                            }
                            catch (Exception asyncEx)
                            {
                                Logger.Error(m => m.Message("An unexpected exception occured when writing output...").Exception(asyncEx));
                            }
                        });
                    }
                    else
                    {
                        writer.WriteOutput(output);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(x => x.Message("An unexpected exception occured when writing output...").Exception(ex));

                }
            }
        }

        #endregion //end of Implementation of IEventProcessor
    }
}
