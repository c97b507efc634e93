using System;
using System.Collections.Generic;
using System.Text;


namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar
{
	/// <summary>
	/// Defines the CUSCAR message for Full Consignment Report (FRC)
	/// </summary>
	[Serializable]
	public class CuscarFrcMessage : Base912Message, ICuscarMessage
	{
		#region Instance Variables

		/// <summary>
		/// The BGM segment is the beginning of the message, and indicates the message type (FRC).
		/// </summary>
		private CuscarFrcBgmSegment m_BgmBeginningOfMessage;
	
		/// <summary>
		/// The Status 2 segment contains arrival and delivery information for split consignments under a Bill of Lading or House AWB number  
		/// as last reported within that consignment's status information.
		/// </summary>
		private CuscarGisStatus2Segment m_GisStatus2;

		///<summary>
		///	 The GIS Shipment Description segment is used to indicate the delivery type of a consignment.
		///</summary>
		private CuscarGisShipmentDescriptionCodeSegment m_GisShipmentDescriptionCode;

		///<summary>
		///	The TDT segment body is used to convey details relating to the flight and carrier, as the aircraft is on landing.
		///</summary>
		private CuscarTdtDetailsOfTransportSegment m_TdtTransportDetails;

		/// <summary>
		/// The LOC segment body is used to convey details relating to the arrival shed, and gate.
		/// </summary>
		private CuscarLocLocationIdentificationSegment m_LocLocationIdentities;
		
		/// <summary>
		/// The MEA segment body is used to convey the weight of the consignment.
		/// </summary>
		private CuscarMeaSegment m_MeaWeight;

		/// <summary>
		/// Commodity Code segment used to indicate the commodity code. 
		/// </summary>
		private CuscarRffSegment m_RffHarmonisedCommodityCodes;

		/// <summary>
		/// The FTX segment body is used to convey the goods description for the consignment.
		/// </summary>
		private CuscarFtxGoodsDescriptionSegment m_FtxGoodsDescription;

		/// <summary>
		/// The GID segment body is used to convey the number and type of pkgs in the consignment.
		/// </summary>
		private CuscarGidGoodsItemSegment m_GidGoodsItem;

		/// <summary>
		/// The QTY segment body is used to convey the number of pieces received.
		/// </summary>
		private CuscarQtyQuantitySegment m_QtyNumberOfPiecesReceived;
		
		/// <summary>
		/// The QTY segment body is used to convey the number of pieces expected.
		/// </summary>
		private CuscarQtyQuantitySegment m_QtyNumberOfPiecesExpected;

		/// <summary>
		/// The NAD segment body is used to convey enhanced information about the nominated agent. 
		/// </summary>
		private CuscarNadSegment m_NadNominatedAgent;

		#endregion

		#region Properties
		/// <summary>
		/// Gets the air waybill prefix.
		/// </summary>
		/// <value>The air waybill prefix.</value>
		public string AirWaybillPrefix
		{
			get
			{

				return m_BgmBeginningOfMessage.AirWaybillNumber.Substring(0, 3);
			}
		}

		/// <summary>
		/// Gets the air waybill number.
		/// </summary>
		/// <value>The air waybill number.</value>
		public string AirWaybillNumber
		{
			get
			{
				return m_BgmBeginningOfMessage.AirWaybillNumber.Substring(3);
			}
		}

		/// <summary>
		/// Gets the house air waybill number.
		/// </summary>
		/// <value>The house air waybill number.</value>
		public string HouseAirWaybillNumber
		{
			get
			{
				return m_BgmBeginningOfMessage.HouseBillNumber;
			}
		}

		/// <summary>
		/// Gets the shed code.
		/// </summary>
		/// <value>The shed code.</value>
		public string ShedCode
		{
			get 
			{ 
				return m_LocLocationIdentities.ArrivalShed; 
			}

		}

		/// <summary>
		/// Gets the arrival port.
		/// </summary>
		/// <value>The arrival port.</value>
		public string ArrivalPort
		{
			get
			{
				return m_LocLocationIdentities.ArrivalPort  ;
			}
		}

		/// <summary>
		/// Gets the nominated agent.
		/// </summary>
		/// <value>The nominated agent.</value>
		public string NominatedAgent
		{
			get
			{
				return m_NadNominatedAgent.NominatedAgentCode;
			}
		}

		/// <summary>
		/// Gets the Split Reference Number.
		/// </summary>
		/// <value></value>
		public string SplitReferenceNumber
		{
			get { return m_BgmBeginningOfMessage.SplitNumber; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="CuscarFrcMessage"/> is prearrival.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if prearrival; otherwise, <c>false</c>.
		/// </value>
		public bool Prearrival { get; set; }

		/// <summary>
		/// Gets the sub-type of the message.
		/// </summary>
		/// <value>Indicates whether message is a FCS or a FRC</value>
		public override string MessageSubType
		{
			get
			{
				return m_BgmBeginningOfMessage.MessageName;
			}
			
		}

		/// <summary>
		/// Gets the BGM segment.
		/// </summary>
		/// <value>The BGM beginning of message.</value>
		public CuscarFrcBgmSegment BgmBeginningOfMessage
		{
			get
			{ 
				return m_BgmBeginningOfMessage; 
			}
		}

		/// <summary>
		/// Gets the status 2 segment.
		/// </summary>
		/// <value>The status 2.</value>
		public CuscarGisStatus2Segment GisStatus2
		{
			get 
			{ 
				return m_GisStatus2; 
			}
		}

		/// <summary>
		/// Gets the shipment description segment.
		/// </summary>
		/// <value>The shipment description.</value>
		public CuscarGisShipmentDescriptionCodeSegment GisShipmentDescriptionCode
		{
			get
			{
				return m_GisShipmentDescriptionCode;
			}
		}

		
		/// <summary>
		/// Gets the TDT segment.
		/// </summary>
		/// <value>The TDT transport details.</value>
		public CuscarTdtDetailsOfTransportSegment TdtTransportDetails
		{
			get 
			{
				return m_TdtTransportDetails;
			}
		}

		/// <summary>
		/// Gets the LOC segment.
		/// </summary>
		/// <value>The LOC location identities.</value>
		public CuscarLocLocationIdentificationSegment LocLocationIdentities
		{
			get 
			{
				return m_LocLocationIdentities; 
			}
		}

		/// <summary>
		/// Gets the MEA segment.
		/// </summary>
		/// <value>The MEA weight.</value>
		public CuscarMeaSegment MeaWeight
		{
			get 
			{
				return m_MeaWeight; 
			}
		}

		/// <summary>
		/// Gets the RFF segments.
		/// </summary>
		/// <value>The RFF harmonised commodity codes.</value>
		public CuscarRffSegment RffHarmonisedCommodityCodes
		{
			get 
			{ 
				return m_RffHarmonisedCommodityCodes; 
			}
		}

		/// <summary>
		/// Gets the FTX segment.
		/// </summary>
		/// <value>The FTX goods description.</value>
		public CuscarFtxGoodsDescriptionSegment FtxGoodsDescription
		{
			get
			{
				return m_FtxGoodsDescription;
			}
		}

		/// <summary>
		/// Gets the GID segment.
		/// </summary>
		/// <value>The GID goods item.</value>
		public CuscarGidGoodsItemSegment GidGoodsItem
		{
			get 
			{
				return m_GidGoodsItem; 
			}
		}
		/// <summary>
		/// Gets the QTY number of pieces received.
		/// </summary>
		/// <value>The QTY number of pieces received.</value>
		public CuscarQtyQuantitySegment QtyNumberOfPiecesReceived
		{
			get
			{
				return m_QtyNumberOfPiecesReceived;
			}
		}

		/// <summary>
		/// Gets the QTY number of pieces expected.
		/// </summary>
		/// <value>The QTY number of pieces expected.</value>
		public CuscarQtyQuantitySegment QtyNumberOfPiecesExpected
		{
			get
			{
				return m_QtyNumberOfPiecesExpected;
			}
		}

		/// <summary>
		/// Gets the NAD segment.
		/// </summary>
		/// <value>The NAD nominated agent.</value>
		public CuscarNadSegment NadNominatedAgent
		{
			get 
			{
                return m_NadNominatedAgent;

			}
		}
		
		/// <summary>
		/// Gets the community handling codes.
		/// </summary>
		/// <value>The community handling codes.</value>
		public IList<CuscarGisCommunityHandlingCodeSegment> CommunityHandlingCodes
		{
			get { return m_CommunityHandlingCodes; }
		}
		
		/// <summary>
		/// A Collection of the community handling codes
		/// </summary>
		private IList<CuscarGisCommunityHandlingCodeSegment> m_CommunityHandlingCodes = new List<CuscarGisCommunityHandlingCodeSegment>();
		#endregion
		#region Constructors
		/// <summary>
		/// <para>Initializes a new instance of the <see cref="CuscarFrcMessage"/> class.
		/// </para>
		/// </summary>
		public CuscarFrcMessage(IEdiCharacterSet characterSet) : base(characterSet)
		{
			m_BgmBeginningOfMessage = new CuscarFrcBgmSegment(characterSet) {MessageName = "FRC"};
			m_GisStatus2 = new CuscarGisStatus2Segment(characterSet);
			m_TdtTransportDetails = new CuscarTdtDetailsOfTransportSegment(characterSet);
			m_GisShipmentDescriptionCode = new CuscarGisShipmentDescriptionCodeSegment(characterSet);
			m_LocLocationIdentities = new CuscarLocLocationIdentificationSegment(characterSet);
			m_NadNominatedAgent = new CuscarNadSegment(characterSet);
			m_GidGoodsItem = new CuscarGidGoodsItemSegment(characterSet);
			m_FtxGoodsDescription = new CuscarFtxGoodsDescriptionSegment(characterSet);
			m_QtyNumberOfPiecesExpected = new CuscarQtyQuantitySegment(characterSet, "118");
			m_QtyNumberOfPiecesReceived = new CuscarQtyQuantitySegment(characterSet, "48");
			m_MeaWeight = new CuscarMeaSegment(characterSet);
			m_RffHarmonisedCommodityCodes = new CuscarRffSegment(characterSet);
			SenderQualifier = "IATA";
			RecipientQualifier = "IATA";
			SyntaxIdentifier = "UNOB";
			SyntaxVersion = "2";
			AssociationAssignedCode = "109503";
			MessageType = "CUSCAR";
			MessageReleaseVersion = Properties.Settings.Default.UseCuscarVersion2 ? "2" : "3";
			ControllingAgency = "UN";
			Directory = "912";
		}
		#endregion

		#region Member Functions
		/// <summary>
		/// <para>Returns the segments in a valid ISO9735 compatible form.
		/// </para>
		/// <para>Data construction = "TAG" + : + "Data".</para>
		/// <para>Mandatory = "TAG" + ":" + "000" + ":" + "Data".</para>
		/// <para>Conditional = "TAG" + ":" + "999" + ":" + "Data".</para>
		///</summary>
		///<returns>EDIFACT Data.</returns>
		protected override string BuildMessageContent()
		{
			StringBuilder message = new StringBuilder();
			message.Append(m_BgmBeginningOfMessage.BuildSegment());
			message.Append(m_GisStatus2.BuildSegment());
			message.Append(m_GisShipmentDescriptionCode.BuildSegment());
			
			if(MessageReleaseVersion.Equals("3"))
			{
				foreach (CuscarGisCommunityHandlingCodeSegment communityHandlingCode in m_CommunityHandlingCodes)
				{
					message.Append(communityHandlingCode.BuildSegment());
				}
			}

			message.Append(m_TdtTransportDetails.BuildSegment());
			message.Append(m_LocLocationIdentities.BuildSegment());
			message.Append(m_NadNominatedAgent.BuildSegment());
			message.Append(m_GidGoodsItem.BuildSegment());
			message.Append(m_FtxGoodsDescription.BuildSegment());
			message.Append(m_QtyNumberOfPiecesExpected.BuildSegment());
			
			// If this is a prearrival message we don't want to send the pieces actual.
			if(! Prearrival)
			{
				message.Append(m_QtyNumberOfPiecesReceived.BuildSegment());
			}

			message.Append(m_MeaWeight.BuildSegment());
			message.Append(m_RffHarmonisedCommodityCodes.BuildSegment());
			return message.ToString();
		}


		/// <summary>
		/// Splits the message content into its components.
		/// </summary>
		/// <param name="messageContent">The EDIFACT message content.</param>
		protected override void ParseMessageContent(string messageContent)
		{
			if (string.IsNullOrEmpty(messageContent))
			{
				throw new EdiMessageException(Properties.Resources.EmptyMessageContent);
			}
			char[] separator = { CharacterSet.IS4 };

			var segments = messageContent.Split(separator, StringSplitOptions.RemoveEmptyEntries);

			var rffSegment = new StringBuilder();
			
			foreach (var segment in segments)
			{
				if(segment.StartsWith("RFF", StringComparison.CurrentCulture))
				{
					rffSegment.Append(segment + CharacterSet.IS4);
				}
				else
				{
					ParseSegment(segment + CharacterSet.IS4);
				}
			}
			
			if(rffSegment.Length > 0)
			{
				ParseSegment(rffSegment.ToString());
			}
		}
		#endregion

        public void AddCommunityHandlingCodeSegment(string communityHandlingCode)
		{
			AddCommunityHandlingCode(communityHandlingCode);
		}

		private void ParseSegment(string segment)
		{
			string tag = segment.Substring(0, 3);
			switch (tag)
			{
				case "BGM":
					m_BgmBeginningOfMessage.ParseSegment(segment);
					break;
				case "GIS":
					if (segment.Contains("121"))
					{
						m_GisShipmentDescriptionCode.ParseSegment(segment);
					}
					else if (segment.Contains("131"))
					{
						AddCommunityHandlingCodeFromSegmentString(segment);
					}
					else
					{
						m_GisStatus2.ParseSegment(segment);
					}
					break;
				case "TDT":
					m_TdtTransportDetails.ParseSegment(segment);
					break;
				case "LOC":
					m_LocLocationIdentities.ParseSegment(segment);
					break;
				case "NAD":
					m_NadNominatedAgent.ParseSegment(segment);
					break;
				case "GID":
					m_GidGoodsItem.ParseSegment(segment);
					break;
				case "FTX":
					m_FtxGoodsDescription.ParseSegment(segment);
					break;
				case "QTY":
					if (segment.Substring(4, 3) == "118")
					{
						m_QtyNumberOfPiecesExpected.ParseSegment(segment);
					}
					else
					{
						m_QtyNumberOfPiecesReceived.ParseSegment(segment);
					}
					break;
				case "MEA":
					m_MeaWeight.ParseSegment(segment);
					break;
				case "RFF":
					m_RffHarmonisedCommodityCodes.ParseSegment(segment);
					break;
			}
		}
		/// <summary>
		/// Adds the community handling code.
		/// </summary>
		/// <param name="communityHandlingCode">The community handling code.</param>
		private void AddCommunityHandlingCode(string communityHandlingCode)
		{
			CuscarGisCommunityHandlingCodeSegment communityHandlingCodeSegment = new CuscarGisCommunityHandlingCodeSegment(CharacterSet);
			communityHandlingCodeSegment.CommunityHandlingCode = communityHandlingCode;
			communityHandlingCodeSegment.ParseSegment(communityHandlingCodeSegment.BuildSegment());
			m_CommunityHandlingCodes.Add(communityHandlingCodeSegment);
		}

		/// <summary>
		/// Adds a community handling code from segment string.
		/// </summary>
		/// <param name="segment">The segment.</param>
		private void AddCommunityHandlingCodeFromSegmentString(string segment)
		{
			var communityHandlingCodeSegment = new CuscarGisCommunityHandlingCodeSegment(CharacterSet);
			communityHandlingCodeSegment.ParseSegment(segment);
			m_CommunityHandlingCodes.Add(communityHandlingCodeSegment);
		}

	}
}
