using System;
using System.Linq;
using System.Text;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
	/// <summary>
	/// Cusdec message type ISD i.e. Import Simplified Declaration
	/// </summary>
    [Serializable]
	public class CusdecIsdMessage : CusdecIsdIswBaseMessage, IUkctrlReferencesMessage
	{
		private readonly CusdecBgmSegment m_BgmBeginningOfMessage;

		/// <summary>
		/// Gets the type of the Cusdec sub
		/// </summary>
		/// <value>The type of the Cusdec sub.</value>
		public override string MessageSubType { get { return m_BgmBeginningOfMessage.MessageCode; }}

		/// <summary>
		/// BGM - Beginning Of message
		/// </summary>
		public CusdecBgmSegment BgmBeginningOfMessage { get { return m_BgmBeginningOfMessage; } }

		/// <summary>
		/// Declaration Ucr
		/// </summary>
		public string DeclarationUcr
		{
			get
			{
				return RffReferences.DeclarationUcr;
			}
		}

		/// <summary>
		/// Declaration Ucr part number, only used in certain circumstances
		/// </summary>
		public string DeclarationUcrPartNumber
		{
			get
			{
				return RffReferences.DeclarationUcrPartNumber;
			}
		}	
		/// <summary>
		/// Description of message
		/// </summary>
		public string MessageDescription
		{
			get { return CYRETIX.Sequoia.EdiMessages.Properties.Resources.CusdecIsdMessageDescription; }
		}
		
		/// <summary>
		/// CusdecIsdMessage constructor
		/// </summary>
		/// <param name="characterSet">The IEdiCharacterSet to use for this message</param>
		public CusdecIsdMessage(IEdiCharacterSet characterSet)
			: base(characterSet)
		{
			m_BgmBeginningOfMessage = new CusdecBgmSegment(CharacterSet, "ISD");
		}

		/// <summary>
		/// Build the Edi message representation
		/// </summary>
		/// <returns>The built EDI message representation</returns>
		protected override string BuildMessageContent()
		{
			AssociationAssignedCode = DetermineAssociationAssignedCode();

			var message = new StringBuilder();
			m_BgmBeginningOfMessage.MessageFunction = DetermineMessageFunction();
			message.Append(m_BgmBeginningOfMessage.BuildSegment());

			BuildHeaderSegments(message);
			BuildItems(message);

			BuildUnsSegment(message, "S");
			BuildCntSegment(message);

			return RemoveInvalidCharactersFromMessage(message.ToString());
		}


		private string DetermineAssociationAssignedCode()
		{
			if (!FtxReasonsForAmendment.Any() || string.IsNullOrEmpty(FtxReasonsForAmendment[0].FreeText))
			{
				return "109710";
			}
			return "109711";
		}
	}
}
