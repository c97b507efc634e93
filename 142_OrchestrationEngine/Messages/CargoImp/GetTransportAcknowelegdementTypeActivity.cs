/*
 * Turns an inbound CargoIMP FNA or FMA acknowledgement message into an
 * AirTransportMessageAcknowledgementEvent and serializes it to XML for later workflow steps.
 * Execute picks the mapping path by the message's exact runtime type, and both mapping methods
 * then follow the same steps: read the original message details, derive the three-character
 * originating type, extract the waybill numbers and build a description from the rejection
 * reasons. The originating type is kept in a field because the waybill extraction reads it, so it
 * must be set before those helpers run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fma;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fna;
using System.Workflow.ComponentModel;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp
{
  public class GetTransportAcknowelegdementTypeActivity : Activity
  {
    #region Private Members

    /// <summary>
    /// Logger is shared by every instance of the activity.
    /// </summary>
    [NonSerialized]
    private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);
    /// <summary>
    /// Holds the first three characters of the first original-detail line, such as "FHL". The map
    /// methods set it and SetMasterAirWayBillFromMessageSegment reads it.
    /// </summary>
    private string m_OriginalMessageType;

    #endregion

    #region Public Properties

    /// <summary>
    /// Registered as a dependency property so the workflow can bind the inbound message to this
    /// activity.
    /// </summary>
    public static readonly DependencyProperty EdiMessageProperty =
      DependencyProperty.Register("EdiMessage", typeof (IEdiMessage), typeof (GetTransportAcknowelegdementTypeActivity));

    public IEdiMessage EdiMessage
    {
      get { return (IEdiMessage)GetValue(EdiMessageProperty);}
      set { SetValue(EdiMessageProperty, value); }
    }

    /// <summary>
    /// Receives the XML produced by SerializeObjectToXml. It is left unchanged when mapping returns
    /// early or the message is neither FNA nor FMA.
    /// </summary>
    public object TransitMessageAcknowledgementEvent
    {
      get;
      set;
    }

    #endregion

    #region Constructor
    public GetTransportAcknowelegdementTypeActivity()
    {
      InitializeComponent();
    }
    #endregion

    #region Protected Methods
    /// <summary>
    /// Compares exact types with GetType(), so subclasses of FnaMessage or FmaMessage fall through
    /// to the last branch. Every branch returns Closed, so the activity always finishes in one
    /// synchronous step.
    /// </summary>
    protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
    {
      Check.PropertyNotNull(EdiMessage, "EdiMessage");

      if(EdiMessage.GetType() == typeof(FnaMessage))
      {
        Logger.Debug(x=>x.Message("Message is of type CIMFNA"));
        var fnaMessage = (FnaMessage)EdiMessage;
        MapTransitAcknowledgementEventObjectFromFnaMessage(fnaMessage);

        return ActivityExecutionStatus.Closed;
      }
      if(EdiMessage.GetType() == typeof(FmaMessage))
      {
        var fnaMessage = (FmaMessage)EdiMessage;
        MapTransitAcknowledgementEventObjectFromFmaMessage(fnaMessage);
        return ActivityExecutionStatus.Closed;
      }

      Logger.Debug(x=>x.Message("Message does not appear to be to either an CIMFNA or CIMFMA"));
      return ActivityExecutionStatus.Closed;
     
    }

   
    #endregion


    #region Private Methods

    /// <summary>
    /// An FMA yields an event with ProcessingIndicator "Acknowledgement".
    /// </summary>
    private void MapTransitAcknowledgementEventObjectFromFmaMessage(FmaMessage fmaMessage)
    {
      var mTransitMessage = new AirTransportMessageAcknowledgementEvent();
      var messageSegement = fmaMessage.OriginalMessageDetails;
      // Reuses the sequence when it is already a list, so it can be indexed and enumerated only
      // once.
      var enumerable = messageSegement as IList<string> ?? messageSegement.ToList();
      // Stops before Substring(0, 3) when there are no detail lines or the first line is shorter
      // than three characters.
      if (!enumerable.Any() || enumerable[0].Length < 3)
        return;
      // Must run before SetMasterAirWayBillFromMessageSegment, which branches on this value.
      m_OriginalMessageType = enumerable[0].Substring(0, 3);
      mTransitMessage.MasterAirWaybillNumber = SetMasterAirWayBillFromMessageSegment(enumerable);
      if (m_OriginalMessageType.StartsWith("FHL"))
        mTransitMessage.HouseAirWaybillNumber = SetHouseAirwaybillFromMessageSegment(enumerable);
      Logger.Debug(x => x.Message("Setting Originating Message to {0}", m_OriginalMessageType));
      mTransitMessage.OriginatingMessage = m_OriginalMessageType;
      Logger.Debug(x => x.Message("Setting date time"));
      mTransitMessage.StatusDateTime = DateTime.Now;
      Logger.Debug(x => x.Message("Setting Processing Indicator to Acknowledgement"));
      mTransitMessage.ProcessingIndicator = "Acknowledgement";
      DetermineMessageTextDescriptionForFmaMessage(fmaMessage, mTransitMessage);
      var xmlSerialize = new XmlSerialization();
      TransitMessageAcknowledgementEvent = xmlSerialize.SerializeObjectToXml(mTransitMessage);
    }

    /// <summary>
    /// Mirrors the FMA mapping, but the event's ProcessingIndicator is "Error".
    /// </summary>
    private void MapTransitAcknowledgementEventObjectFromFnaMessage(FnaMessage fnaMessage)
    {
      var mTransitMessage = new AirTransportMessageAcknowledgementEvent();
      var messageSegement = fnaMessage.OriginalMessageDetails;
      var enumerable = messageSegement as IList<string> ?? messageSegement.ToList();
      if (!enumerable.Any() || enumerable[0].Length < 3)
        return;
      m_OriginalMessageType = enumerable[0].Substring(0, 3);
      mTransitMessage.MasterAirWaybillNumber = SetMasterAirWayBillFromMessageSegment(enumerable);
      if (m_OriginalMessageType.StartsWith("FHL"))
        mTransitMessage.HouseAirWaybillNumber = SetHouseAirwaybillFromMessageSegment(enumerable);
      mTransitMessage.OriginatingMessage = m_OriginalMessageType;
      Logger.Debug(x => x.Message("Setting date time"));
      mTransitMessage.StatusDateTime = DateTime.Now;
      Logger.Debug(x => x.Message("Setting Processing Indicator to Error"));
      mTransitMessage.ProcessingIndicator = "Error";
      // Overload resolution picks the FnaMessage version because the argument is an FnaMessage.
      DetermineMessageTextDescriptionForFmaMessage(fnaMessage, mTransitMessage);
      var xmlSerialize = new XmlSerialization();
      TransitMessageAcknowledgementEvent = xmlSerialize.SerializeObjectToXml(mTransitMessage);
    }

    private void DetermineMessageTextDescriptionForFmaMessage(FmaMessage fma, AirTransportMessageAcknowledgementEvent transitMessage)
    {
      if (fma != null)
      {
        var rejectMessage = fma.ReasonsForRejection;
        var enumerable = rejectMessage as IList<string> ?? rejectMessage.ToList();
        transitMessage.MessageTextDescription = SetMessageDecription(enumerable);
        Logger.Debug(x => x.Message("Message description set to {0}", transitMessage.MessageTextDescription));
      }
    }

    private void DetermineMessageTextDescriptionForFmaMessage(FnaMessage fna, AirTransportMessageAcknowledgementEvent transitMessage)
    {
      if (fna != null)
      {
        var rejectMessage = fna.ReasonsForRejection;
        var enumerable = rejectMessage as IList<string> ?? rejectMessage.ToList();
        transitMessage.MessageTextDescription = SetMessageDecription(enumerable);
        Logger.Debug(x => x.Message("Message description set to {0}", transitMessage.MessageTextDescription));
      }
    }


    /// <summary>
    /// When the first reason starts with FWB or FHL, that line is used. Otherwise the second line
    /// is used if present. For example, ["REJECTED", "BAD DATA  "] gives "BAD DATA", and
    /// ["REJECTED"] gives "REJECTED". Trailing spaces are always trimmed.
    /// </summary>
    private string SetMessageDecription(IList<string> messageDescriptionSegment)
    {
      return (!messageDescriptionSegment[0].StartsWith("FWB") && !messageDescriptionSegment[0].StartsWith("FHL"))
        ? (messageDescriptionSegment.Count == 1 ? messageDescriptionSegment[0].TrimEnd() : messageDescriptionSegment[1].TrimEnd())
        : messageDescriptionSegment[0].TrimEnd();
    }

    /// <summary>
    /// Reads the second detail line. For example, with "ABCD123456789012", an FHL origin gives
    /// "123456789012" (12 characters from index 4). Any other origin gives "ABCD12345678" (the
    /// first 12 characters).
    /// </summary>
    private string SetMasterAirWayBillFromMessageSegment(IList<string> messageSegments)
    {
      Logger.Debug(x=>x.Message("Determining message message type"));
      if (m_OriginalMessageType.StartsWith("FHL"))
      {
        Logger.Debug(x=>x.Message("Extracting master airway bill from message segment for FHL message type"));
        var fhlMaster = messageSegments[1].Substring(4, 12);
        Logger.Debug(x=>x.Message("Master airway bill is {0}", fhlMaster));
        return fhlMaster;
      }
      Logger.Debug(x=>x.Message("Extracting master airway bill from message segment for FWB message type"));
      var fwbMaster = messageSegments[1].Substring(0, 12);
      Logger.Debug(x=>x.Message("Master airway bill is {0}", fwbMaster));
      return fwbMaster;
    }

    /// <summary>
    /// Returns the text between the first two slashes of the third detail line, or an empty string
    /// when there is no third line.
    /// </summary>
    private string SetHouseAirwaybillFromMessageSegment(IList<string> messageSegments)
    {
      if (messageSegments.Count < 3) return (string.Empty);
      Logger.Debug(x=>x.Message("Extracting house airway bill from message segment for FHL message type"));
      var firstBackSplash = messageSegments[2].IndexOf("/", StringComparison.Ordinal);
      // This index is relative to the text after the first slash. For "X/H123/Y", the first slash
      // is at 1, the remainder is "H123/Y", and the next slash is at 4, so Substring(2, 4) gives
      // "H123".
      var subsequentBackslash = messageSegments[2].Substring(firstBackSplash + 1).IndexOf("/", StringComparison.Ordinal);
      var fhlHouse = messageSegments[2].Substring(firstBackSplash + 1, subsequentBackslash);
      Logger.Debug(x=>x.Message("House airway bill is {0}", fhlHouse));
      return fhlHouse;
    }

    /// <summary>
    /// Sets only the activity's Name. It is called from the constructor.
    /// </summary>
    [DebuggerNonUserCode]
    private void InitializeComponent()
    {
      Name = "GetTransportAcknowelegdementTypeActivity";
    }
    #endregion
  }
}
