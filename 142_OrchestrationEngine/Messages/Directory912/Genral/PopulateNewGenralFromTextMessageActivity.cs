/*
 * Fills a new GENRAL message from a stored text message. Execute loads the text message through a
 * fresh persistence manager, using the summary passed in as MessageInformationSource. It then sets
 * the sender and recipient addresses through the inherited LookupAddress and copies the message
 * text across. For recipients of the Dep user type, the recipient lookup changes both the code
 * type and the key order.
 */
using System;
using System.Diagnostics;
using System.Workflow.ComponentModel;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.EdiMessages.Edifact;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Genral;
using PostSharp.Aspects;
using FensaFen.Persistence;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Genral
{
  public class PopulateNewGenralFromTextMessageActivity : BasePopulateMessageActivity
  {
    public PopulateNewGenralFromTextMessageActivity()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Rejects any NewMessage that is not a GenralMessage, including null, because the is-test is
    /// false for null.
    /// </summary>
    protected override void CheckMessageType()
    {
      if (!(NewMessage is GenralMessage)) throw new InvalidOperationException("Workflow must be Genal");
    }

    protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
    {
      var textMessageSummary = MessageInformationSource as BusinessObjectSummary;
      // textMessageSummary is not expected to be null since the caller of the workflow took care of that
      Check.ObjectNotNull(textMessageSummary, "textMessageSummary");
      // NewMessage is not expected to be the wrong type since the caller of the workflow took care of that
      Check.CorrectMessageType<GenralMessage>(NewMessage);

      GenralMessage genralMessage = NewMessage as GenralMessage;

      // A new manager is created on each run and is used here only to load the text message.
      var manager = new PersistenceManagerFactory().CreatePersistenceManager();

      // Note that this will throw an exception if it doesnt validate
      var textMessage = textMessageSummary.GetBusinessObject(manager) as TextMessage;
      Check.ValidBusinessObject(textMessage);

      // The sender key is code followed by port: code ABC and port XYZ give ABCXYZ, looked up as a
      // port code.
      genralMessage.SenderAddress = LookupAddress(string.Concat(textMessage.Sender.Code, textMessage.Sender.Port), executionContext, genralMessage, CodeType.PortCode);
      genralMessage.RecipientAddress = LookupRecipientAddress(textMessage, genralMessage, executionContext);
      genralMessage.MessageText = textMessage.Message;
      
      return ActivityExecutionStatus.Closed;
    }

    private string LookupRecipientAddress(TextMessage textMessage, GenralMessage genralMessage, ActivityExecutionContext executionContext)
    {
      CodeType codeType = CodeType.PortCode;
      string code = string.Concat(textMessage.Recipient.Code, textMessage.Recipient.Port);
      // When the recipient's user type is set and equals the Dep row, the lookup uses
      // FullSaticaCode and the key order flips to port then code. Code ABC and port XYZ then give
      // XYZABC instead of ABCXYZ. The null test comes first, so a recipient with no user type
      // keeps the port-code default.
      if (!textMessage.Recipient.UserType.IsBusinessObjectNull() && textMessage.Recipient.UserType == BusinessObjectModel.TextMessageUserTypeDataRow.Dep(textMessage.PersistenceManager))
      {
        codeType = CodeType.FullSaticaCode;
        code = textMessage.Recipient.Port + textMessage.Recipient.Code;
      }

      return LookupAddress(code, executionContext, genralMessage, codeType);
    }

    #region Component Designer generated code
    [DebuggerNonUserCode()]
    private void InitializeComponent()
    {
      Name = "PopulateNewGenralFromTextMessageActivity";
    }


    #endregion

  }
}
