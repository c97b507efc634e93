using System;
using System.Collections.Generic;
using System.Reflection;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fsu;
using System.Workflow.ComponentModel;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsu
{
    /// <summary>
    /// This activity builds an airway bill FSU status update event from an FSU
    /// message and publishes it as serialised XML.
    /// </summary>
    public class PublishFsuEventActivity : Activity
    {
        #region Fields (2)

        /// <summary>
        /// The logger.
        /// </summary>        
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Milestone EDI message dependancy property
        /// </summary>
        public static readonly DependencyProperty EdiMessageProperty = DependencyProperty.Register("EdiMessage", typeof(IEdiMessage), typeof(PublishFsuEventActivity));


        #endregion Fields

        #region Constructors (1)

        /// <summary>
        /// Initializes a new instance of the PublishFsuEventActivity class.
        /// </summary>
        public PublishFsuEventActivity()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Properties (2)





        /// <summary>
        /// Gets or sets the EDI Message to be processed
        /// </summary>
        public IEdiMessage EdiMessage
        {
            get { return (IEdiMessage)GetValue(EdiMessageProperty); }
            set { SetValue(EdiMessageProperty, value); }
        }
        /// <summary>
        /// The serialised event that is being published
        /// </summary>
        public object PublishedEvent { get; set; }

        #endregion Properties

        #region Methods (3)

        // Protected Methods (1) 

        /// <summary>
        /// Executes the specified execution context.
        /// </summary>
        /// <param name="executionContext">The execution context.</param>
        /// <returns>An ActivityExecutionStatus object.</returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(EdiMessage, "EdiMessage");

            Check.CorrectMessageType<FsuMessage>(EdiMessage);
            var fsuMessage = (FsuMessage)EdiMessage;

            Logger.Debug(x => x.Message("About to set airway bill FSU status from message"));

            var fsuEvent = new AirWaybillFsuStatusUpdateEvent();
            Logger.Debug(x => x.Message("Setting airway bill to {0}", fsuMessage.MessageLines[1].Substring(0, 12)));
            fsuEvent.MasterAirWaybillNumber = fsuMessage.MessageLines[1].Substring(0, 12);
            Logger.Debug(x => x.Message("Setting status date"));
            fsuEvent.StatusDateTime = DateTime.Now;
            Logger.Debug(x => x.Message("Adding status details"));
            fsuEvent.StatusDetails = SetMessageStatusDetails(fsuMessage.MessageLines);

            Logger.Debug(x => x.Message("Serialising Airway bill Fsu Status"));

            var xmlSerializer = new CYRETIX.Common.Xml.XmlSerialization();
            PublishedEvent = xmlSerializer.SerializeObjectToXml(fsuEvent);

            return ActivityExecutionStatus.Closed;

        }


        // Private Methods (2) 

        private List<string> SetMessageStatusDetails(string[] messageStrings)
        {
            var statusDetails = new List<string>();
            int counter = 2;
            while (counter < messageStrings.Length)
            {
                var messageString = new { messageStatus = messageStrings[counter] };
                Logger.Debug(x => x.Message("Adding status detail {0}", messageString.messageStatus));
                statusDetails.Add(messageString.messageStatus);
                counter++;
            }

            return statusDetails;
        }

        /// <summary>
        /// This method is required for Visual Designer support. DO NOT MODIFY.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "PublishFsuEventActivity";
        }

        #endregion Methods
    }
}
