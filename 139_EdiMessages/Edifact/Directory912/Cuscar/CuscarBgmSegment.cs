using System;
using System.Globalization;
using System.Text;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar
{
	/// <summary>
	/// Defines a BGM Segment for CUSCAR FCS and FSB messages.
	/// <para>This Segment indicates the type of manifest being transmitted (FCS or FSB).</para>
	/// </summary>
	[Serializable]
	public class CuscarBgmSegment : AbstractSegmentBase
	{
		#region Instance Variables
		/// <summary>
		/// The No. 1 Date / Time.
		/// </summary>
		private string m_CreationDateTime;

		/// <summary>
		/// Air-Waybill Number.
		/// </summary>
		private string m_AirWaybillNumber;

		/// <summary>
		/// The House Bill Number (HWB)
		/// </summary>
		private string m_HouseBillNumber;

		/// <summary>
		/// The order indentifier (FCS)
		/// </summary>
		private string m_MessageName;

		/// <summary>
		/// Number of any amendment to the FCS CUSCAR message.
		/// </summary>
		private string m_SplitNumber;

		/// <summary>
		/// The No. 2 Date / Time.
		/// </summary>
		private string m_Status1DateTime;
		#endregion
		#region Properties
		/// <summary>
		/// Gets or sets the creation date time.
		/// </summary>
		/// <value>The creation date time.</value>
		[ValidRegex(@"^[0-9]{10}$", true)]
		public string CreationDateTime
		{
			get { return m_CreationDateTime; }
			set { m_CreationDateTime = value; }
		}

		/// <summary>
		/// Gets or sets the status 1 date time.
		/// </summary>
		/// <value>The status 1 date time.</value>
		[ValidRegex(@"^[0-9]{10}$", true)]
		public string Status1DateTime
		{
			get { return m_Status1DateTime; }
			set { m_Status1DateTime = value; }
		}
		/// <summary>
		/// Gets or sets the Air Waybill Number.
		/// </summary>
		/// <value>The air waybill number.</value>
		[ValidRegex(@"^([A-Za-z]{3}|[0-9]{3})([0-9]{8})$")]
		public string AirWaybillNumber
		{
			get { return m_AirWaybillNumber; }
			set { m_AirWaybillNumber = value; }
		}

		/// <summary>
		/// Gets or sets the house bill number.
		/// </summary>
		/// <value>The house bill number.</value>
		[ValidRegex(@"^[A-Za-z0-9]{8}$", true)]
		public string HouseBillNumber
		{
			get { return m_HouseBillNumber; }
			set { m_HouseBillNumber = value; }
		}

		/// <summary>
		/// Gets or sets the name of the message FRC or FRI.
		/// </summary>
		/// <value>The name of the message.</value>
		[ValidRegex(@"^FRC$|^FRI$|^FRC$|^FCS$")]
		public string MessageName
		{
			get { return m_MessageName; }
			set { m_MessageName = value; }
		}

		/// <summary>
		/// Gets or sets the split number.
		/// </summary>
		/// <value>The split number.</value>
		[ValidRegex(@"^[0-9]{2}$", true)]
		public string SplitNumber
		{
			get { return m_SplitNumber; }
			set{m_SplitNumber = value;}
		}

		/// <summary>
		/// Indicate wether we want to be able to send
		/// the master hwb 'M' as the BGM house bill no ACD
		/// It should only be used for pre-arrivals 
		/// </summary>
		internal bool PreArrival
		{
			get;
			set;
		}

	    public bool IsMaster { get; set; }
		#endregion
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="CuscarBgmSegment"/> class.
		/// </summary>
		/// <param name="characterSet">The local CharacterSet.</param>
		internal CuscarBgmSegment(IEdiCharacterSet characterSet) : base(characterSet)
		{
		}


		#endregion

		#region Member Functions
		/// <summary>
		/// <para>Returns the segment in a valid ISO9735 compatible form.
		/// </para>
		/// </summary>
		/// <returns>The BGM Segment.</returns>
		public override string BuildSegment()
		{
			// Checks the object's properties using reflection.
			PropertyValidator.Validate(this);

			StringBuilder segment = new StringBuilder();
			
			segment.Append( "BGM" );
			segment.Append( CharacterSet.IS3);
			segment.Append(string.Empty);					
			
			segment.Append( CharacterSet.IS1 );
			segment.Append(string.Empty);
			segment.Append( CharacterSet.IS1 );
			segment.Append(string.Empty);						
			segment.Append( CharacterSet.IS1 );
			segment.Append( m_MessageName );
			segment.Append( CharacterSet.IS3 );
		
			segment.Append(m_AirWaybillNumber);
			segment.Append( CharacterSet.IS3 );
            //Adding Creation Date and Time Section
			AddCreationDateAndTime(segment);

            //Adding master hwb and split number.
			AddHouseAndSplit(segment);
			segment.Append( CharacterSet.IS4 );
			
			return segment.ToString();
		}

		private void AddHouseAndSplit(StringBuilder segment)
		{
			if(string.IsNullOrEmpty(m_HouseBillNumber) && ! string.IsNullOrEmpty(m_SplitNumber))
			{
                AddSplitReferenceNumber(segment);
			}
			else
			{
				AddHouseBill(segment);
			}
		}

		private void AddSplitReferenceNumber(StringBuilder segment)
		{
			segment.Append(CharacterSet.IS3);
			segment.Append(string.Empty);
			segment.Append(CharacterSet.IS3);
			segment.Append("ACD");
			segment.Append(CharacterSet.IS1);
			segment.Append(CharacterSet.IS1);
			segment.Append(m_SplitNumber);
		}

		private void AddCreationDateAndTime(StringBuilder segment)
		{
			if(!string.IsNullOrEmpty(m_CreationDateTime))
			{
				segment.Append("97");
				segment.Append(CharacterSet.IS1);
				segment.Append(m_CreationDateTime);
				segment.Append( CharacterSet.IS1 );
				segment.Append( "201" );
			}
		}

		private void AddHouseBill(StringBuilder segment)
		{
			if(!string.IsNullOrEmpty(m_HouseBillNumber) || (PreArrival && IsMaster))
			{
				segment.Append(CharacterSet.IS3);
				segment.Append(string.Empty);
				segment.Append(CharacterSet.IS3);
				segment.Append("HWB");
				segment.Append(CharacterSet.IS1);
				if (string.IsNullOrEmpty(m_HouseBillNumber) && PreArrival && IsMaster)
				{
					segment.Append("M");
				}
				else
				{
					segment.Append(m_HouseBillNumber);
				}

				if(!string.IsNullOrEmpty(m_SplitNumber))
				{
					segment.Append(CharacterSet.IS1);
					segment.Append(m_SplitNumber);
				}
			}
		}

		/// <summary>
		/// <para>Splits this segment into its component parts.
		/// </para>
		/// </summary>
		/// <param name="segment">The segment received.</param>
		/// <exception cref="EdiMessageException">Thrown when segment is empty or null</exception>
		public override void ParseSegment(string segment)
		{
			if (string.IsNullOrEmpty(segment))
			{
				throw new EdiMessageException("Empty segment string passed");
			}
			string[] segmentComponents = EdiSplitter.SplitSegmentMinimum(segment, CharacterSet, 3);
			string[] messageNameComponent = EdiSplitter.SplitElement(segmentComponents[1], CharacterSet);
			m_MessageName = messageNameComponent[3];

			string[] airWaybillNumberComponent = EdiSplitter.SplitElement(segmentComponents[2], CharacterSet);
			m_AirWaybillNumber = airWaybillNumberComponent[0] ;
			if ( segmentComponents.Length > 3 )
			{

				ParseCreationDateAndTime(segmentComponents);
			}

			if ( segmentComponents. Length > 5 )
			{
				ParseHouseBill(segmentComponents);
			}
			if(segmentComponents.Length > 6)
			{
                ParseStatus1DateAndTime(segmentComponents);
			}
		}

		private void ParseStatus1DateAndTime(string[] components)
		{
			if (string.IsNullOrEmpty(components[6]))
			{
				return;
			}
			string[] status1DateTime = EdiSplitter.SplitElement ( components [ 6 ], CharacterSet );

			if (status1DateTime[0] != "50")
			{
				throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment, "C507", "BGM"));
			}
			m_Status1DateTime = status1DateTime[1];
		}

		private void ParseHouseBill(string[] components)
		{
			if (string.IsNullOrEmpty(components[5]))
			{
				return;
			}
			string[] hwbNumber = EdiSplitter.SplitElement(components[5], CharacterSet);
			if (hwbNumber[0] != "HWB" && hwbNumber[0] != "ACD")
			{
				throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment, "C506", "BGM"));
			}
			if (hwbNumber[0] == "HWB")
			{
				m_HouseBillNumber = hwbNumber[1];
			}
			if (hwbNumber.Length > 2 && !string.IsNullOrEmpty(hwbNumber[2]))
			{
				m_SplitNumber = hwbNumber[2];
			}
		}

		private void ParseCreationDateAndTime(string[] components)
		{
			if (string.IsNullOrEmpty(components[3]))
			{
				return;
			}
			string[] announcementDate = EdiSplitter.SplitElement(components[3], CharacterSet);
			if (announcementDate[0] != "97")
			{
				throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment, "C507", "BGM"));
			}
			m_CreationDateTime = announcementDate[1];
		}

		#endregion member functions others
    }
}
