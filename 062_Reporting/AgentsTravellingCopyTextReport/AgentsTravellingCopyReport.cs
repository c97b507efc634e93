/*
 * Builds the tag values for a fixed-layout text copy of one removal report and hands them to the
 * text renderer. SetReportTags is the only entry point. It first checks and caches the removal,
 * its first response and its agent inventory, picks one of the two declaration types, and loads
 * every removal report for the same removal. It then fills a fresh tag object one line group at a
 * time. Every SetLine method reads the cached fields, so the checks must run first. Missing
 * required data, an unknown declaration type or a passed report that does not match the stored one
 * throws InvalidOperationException.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.Persistence;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.Reporting.Reports.AgentsTravellingCopyTextReport
{
	using System;
	using System.Text;
	using System.Globalization;

    using CYRETIX.Sequoia.Reporting.Reports.Properties;

	[Serializable]
	public class AgentsTravellingCopyReport : XtraTextReportBase<RemovalReport>
    {
#region Private Members

		/// <summary>
		/// Each cached field is NonSerialized, so serializing the report leaves it out; after
		/// deserialization it stays null or default until SetReportTags runs again.
		/// </summary>
		[NonSerialized]
		private IAgentsTravellingCopyReportTags m_ReportTags;

		[NonSerialized]
		private C1ReportType m_ReportType;

		[NonSerialized]
		private Removal m_RemovalData;

		[NonSerialized]
		private RemovalResponse m_RemovalResponseData;

		[NonSerialized]
		private AgentInventory m_AgentInventoryData;

		/// <summary>
		/// Every removal report stored for the current removal, including the one being printed; it
		/// supplies the received-pieces total and the part-release decision.
		/// </summary>
		[NonSerialized]
		private EntityList<RemovalReport> m_RemovalReports;

#endregion

#region Protected Properties

		protected Removal RemovalData
		{
			get { return m_RemovalData; }
			private set { m_RemovalData = value; }
		}

		protected RemovalReport RemovalReportData
		{
			// The report object passed in through the base class; every other cached value is
			// derived from it.
			get { return ReportBusinessObjectType; }
		}

		protected RemovalResponse RemovalResponseData
		{
			get { return m_RemovalResponseData; }
			private set { m_RemovalResponseData = value; }
		}

		protected AgentInventory AgentInventoryData
		{
			get { return m_AgentInventoryData; }
			private set { m_AgentInventoryData = value; }
		}

#endregion

#region Overridden Methods
		protected override void SetReportTags()
		{
			// Order matters: the declaration type, the report lookup and every tag setter read
			// RemovalData and the other cached values set here.
			CheckAndSetData();
			CheckDeclarationType();
			GetRemovalReports();

			// A new tag object per call, so tags that a branch leaves unset stay unset rather than
			// keeping values from an earlier run.
			m_ReportTags = new AgentsTravellingCopyReportTags();

			SetLine2Tags();
			SetReprintTag();
			SetLine3ReleaseTags();
			SetLine4Tags();
			SetLine8Tags();
			SetLine11Tags();
			SetLine13Tags();
			SetLine15Tags();
			SetLine17Tags();
			SetLine19Tags();

			// The `as` cast yields null if the tag object does not implement the dictionary
			// interface, so the renderer receives the tags only through that interface.
			TextReportRenderer.Tags = (object)m_ReportTags as System.Collections.Generic.IDictionary<string, object>;
			this.LinkUri = AgentsTravellingCopyReportConstants.LinkUri;
			// The declaration ID becomes the report key, linked under the constant path set just
			// above.
			this.Key = RemovalData.DeclarationID;
		}

#endregion

#region Private Methods

		private void CheckAndSetData()
		{
			CheckRemoval();
			CheckRemovalResponse();
			CheckAgentInventory();
		}

		private void CheckRemoval()
		{
		    if (BusinessObjectFunctions.IsBusinessObjectNull(RemovalReportData.Removal))
			{
				throw new InvalidOperationException(
					Resources.RemovalNotToBeNull);
			}

			RemovalData = RemovalReportData.Removal;
		}

		private void CheckRemovalResponse()
		{
		    // Only the first response is used for the report.
		    if (RemovalData.RemovalResponses.Count == 0)
			{
				throw new InvalidOperationException(
					Resources.RemovalReportNeedsResponse);
			}

			RemovalResponseData = RemovalData.RemovalResponses[0];
		}

		private void CheckAgentInventory()
		{
		    if (BusinessObjectFunctions.IsBusinessObjectNull(RemovalData.AgentInventory))
			{
				throw new InvalidOperationException(
					Resources.AgentInventoryNotToBeNull);
			}

			AgentInventoryData = RemovalData.AgentInventory;
		}

		private void CheckDeclarationType()
		{
		    // Any code other than these two falls through to the exception below, so the rest of
		    // the report can assume exactly two types.
		    if (RemovalData.Declaration.DeclarationType.Code == "IAR")
			{
				m_ReportType = C1ReportType.IAR;
				return;
			}

		    if (RemovalData.Declaration.DeclarationType.Code == "TSR")
			{
				m_ReportType = C1ReportType.TSR;
				return;
			}

			// Shouldn't reach here.  If we do, its likely a programming error regarding a
			// new Declaration type being defined (e.g. DEC).
			throw new InvalidOperationException(
				Resources.C1ReportInvalidDeclarationType);
		}

		private void GetRemovalReports()
		{
            // Loads every removal report for this removal, not just the passed one, so the
            // part-release logic can sum pieces across all of them.
            m_RemovalReports = PersistenceManager.GetEntities<RemovalReport>(
					RemovalReportQueries.GetRemovalReportsByRemoval(RemovalData, RemovalReportData));

			// Shouldn't be possible but we'll check anyway.
			if (m_RemovalReports.Count < 1)
			{
				throw new InvalidOperationException(
					Resources.RemovalNeedsAtLeastOneRemovalReport);
			}

			// IDs are compared as strings. Exactly one stored report must match the passed one,
			// with the same piece count, so the printed figures agree with what is persisted.
			var reports = m_RemovalReports.FindAll(r => r.RemovalReportID.ToString() == this.RemovalReportData.RemovalReportID.ToString());
			if (reports.Count != 1 || reports[0].NumberOfPieces != this.RemovalReportData.NumberOfPieces)
			{
				throw new InvalidOperationException(
					Resources.PassedRemovalReportMustMatchExisting);
			}

		}

		private void SetLine2Tags()
		{
			string response = null;
			if (RemovalResponseData.DateOfEntry != null)
			{
				// The invariant culture keeps the month abbreviation fixed whatever the machine's
				// culture; this format always yields 17 characters, the same figure passed below.
				response = RemovalResponseData.DateOfEntry.Value.ToString(
					"HH:mm dd MMM yyyy",
					CultureInfo.InvariantCulture);
			}

			m_ReportTags.RptDtm = CheckMandatoryValue(
				response,
				EntityPropertyDescriptors.RemovalResponse.DateOfEntry.Name,
				17);

			// The printed time comes from the local clock at the moment the tags are built, not
			// from stored data.
			m_ReportTags.DtmPrinted = DateTime.Now.ToString(
				"HH:mm dd MMM yyyy",
				CultureInfo.InvariantCulture);
		}

		private void SetReprintTag()
		{
		    // A null or false IsReprint leaves the tag unset, so the line shows nothing.
		    if (RemovalReportData.IsReprint != null)
		    {
		        if (RemovalReportData.IsReprint.Value == true)
		        {
		            m_ReportTags.RePrt = "REPRINT";
		        }
		    }
		}

		private void SetLine3ReleaseTags()
		{
			// Example: expected 10 with stored reports of 4 and 6 gives received 10 from two
			// reports, so last part release. Expected 10 with one report of 4 gives part release.
			// Received 12 against 10 throws. The received total covers all stored reports, not
			// only those up to this one.
			int piecesExpected = GetPiecesExpected();
			int piecesReceived = GetPiecesRecieved();

			// A single report covering every expected piece is a plain full removal, and neither
			// release tag is set.
			if (piecesExpected == piecesReceived && m_RemovalReports.Count == 1)
			{
				// Full removal.
				return;
			}

			if (piecesExpected == piecesReceived)
			{
				// Full removal at end of part releases
				SetTagsForLastPartRelease();
				return;
			}

			if (piecesExpected > piecesReceived)
			{
				// Part Removal
				SetTagsForPartRelease();
				return;
			}

			throw new InvalidOperationException(Resources.PiecesReceivedExceedsPiecesExpected);
		}

		private int GetPiecesExpected()
		{
            // A null PiecesExpected counts as 0, so any positive received total then reaches the
            // exception above.
            if (AgentInventoryData.PiecesExpected != null)
            {
                return AgentInventoryData.PiecesExpected.Value;
            }
			return 0;
		}

		private int GetPiecesRecieved()
		{
			int piecesReceived = 0;

			foreach (RemovalReport r in m_RemovalReports)
			{
				piecesReceived = piecesReceived + r.NumberOfPieces;
			}

			return piecesReceived;
		}

		private void SetTagsForLastPartRelease()
		{
			m_ReportTags.RelType = "LAST PART RELEASE";
			// The piece count printed is this report's own pieces, not the running total.
			m_ReportTags.Part = RemovalReportData.NumberOfPieces + " PACKAGES ONLY";
		}

		private void SetTagsForPartRelease()
		{
			// Five leading spaces pad this to 17 characters, the length of "LAST PART RELEASE", so
			// both variants occupy the same width.
			m_ReportTags.RelType = "     PART RELEASE";
			m_ReportTags.Part = RemovalReportData.NumberOfPieces + " PACKAGES ONLY";
		}

		private void SetLine4Tags()
		{
			SetAgentTags();
			SetAirWaybillTags();
			SetLocationTags();
		}

		private void SetAgentTags()
		{
			m_ReportTags.AgtLoc = CheckMandatoryValue(
				(AgentInventoryData.Shed.UnLocation as UnLocation).IataPortCode,
				EntityPropertyDescriptors.UnLocation.IataPortCode.Name,
				3);

			m_ReportTags.AgtShd = CheckMandatoryValue(
				AgentInventoryData.Shed.Code,
				EntityPropertyDescriptors.Shed.Code.Name,
				3);
		}

		private void SetAirWaybillTags()
		{
			SetPrefixAndMaster();
			SetHouseAndSplit();
		}

		private void SetPrefixAndMaster()
		{
			m_ReportTags.Pre = CheckMandatoryValue(
				AgentInventoryData.AirWaybillPrefix,
				EntityPropertyDescriptors.AgentInventory.AirWaybillPrefix.Name,
				3);

			m_ReportTags.Mst = CheckMandatoryValue(
				AgentInventoryData.AirWaybillMaster,
				EntityPropertyDescriptors.AgentInventory.AirWaybillMaster.Name,
				8);
		}

		private void SetHouseAndSplit()
		{
			// Examples: house "H1" with split "A" gives "-H1-A"; house "H1" alone gives "-H1";
			// split "A" alone gives "-A". When both are empty the tag stays unset.
			string house = AgentInventoryData.AirWaybillHouse;
			string split = AgentInventoryData.AirWaybillSplitReference;

			if (string.IsNullOrEmpty(house) && string.IsNullOrEmpty(split))
			{
				return;
			}

			// Just incase only value entered for split is "A".  Then
			// we will have to output the "-A" line.

			var sb = new StringBuilder("-");
			sb.Append(house);

			// The separator between house and split is written only when both are present, so a
			// lone value never gets a doubled dash.
			if (!string.IsNullOrEmpty(house) && !string.IsNullOrEmpty(split))
			{
				sb.Append('-');
			}

			sb.Append(split);

			m_ReportTags.HseSpt = sb.ToString();
		}

		private void SetLocationTags()
		{
			m_ReportTags.Org = CheckMandatoryValue(
				(AgentInventoryData.OriginUnLocation as UnLocation).IataPortCode,
				EntityPropertyDescriptors.UnLocation.IataPortCode.Name,
				3);

			m_ReportTags.Dst = CheckMandatoryValue(
				(AgentInventoryData.DestinationUnLocation as UnLocation).IataPortCode,
				EntityPropertyDescriptors.UnLocation.IataPortCode.Name,
				3);


			// The inter-airport destination shed is printed only for IAR declarations, and only
			// when its code is non-empty.
			if (m_ReportType == C1ReportType.IAR)
			{
				if (!string.IsNullOrEmpty(RemovalData.InterAirportDestinationShed.Code))
				{
					m_ReportTags.Aod = RemovalData.InterAirportDestinationShed.Code;
				}
			}
		}

		private void SetLine8Tags()
		{
			m_ReportTags.AgtCode = CheckMandatoryValue(
				AgentInventoryData.Agent.Code,
				EntityPropertyDescriptors.Agent.Code.Name,
				3);

			m_ReportTags.AgtName = CheckMandatoryValue(
				AgentInventoryData.Agent.AgentName,
				EntityPropertyDescriptors.Agent.AgentName.Name,
				20);

            // PiecesExpected and GrossWeight are converted with ToString before the check; a
            // nullable without a value converts to an empty string.
            m_ReportTags.Npx = CheckMandatoryValue((AgentInventoryData.PiecesExpected).ToString(), EntityPropertyDescriptors.AgentInventory.PiecesExpected.Name, 7);

            m_ReportTags.Gwt = CheckMandatoryValue((AgentInventoryData.GrossWeight).ToString(), EntityPropertyDescriptors.AgentInventory.GrossWeight.Name, 7);

			// The goods description is copied without CheckMandatoryValue, unlike the other values
			// on this line.
			m_ReportTags.Des = AgentInventoryData.GoodsDescription;

			m_ReportTags.Stat = CheckMandatoryValue(
				RemovalResponseData.CustomsStatusText,
				EntityPropertyDescriptors.RemovalResponse.CustomsStatusText.Name,
				20);
		}

		private void SetLine11Tags()
		{
		    // Both licence labels are set together, and only when the flag is true; null or false
		    // leaves both blank.
		    if (RemovalData.LicenceRestriction != null)
		    {
		        if (RemovalData.LicenceRestriction.Value == true)
		        {
		            m_ReportTags.LicLbl1 = "LICENSE/RESTRICTED";
		            m_ReportTags.LicLbl2 = "INDICATOR DECLARED";
		        }
		    }
		}

		private void SetLine13Tags()
		{
			// The agent's reference is printed for every declaration type; the currency, value and
			// shipment port that follow are TSR only.
			m_ReportTags.AgtRef = RemovalData.AgentsReference;

			if (m_ReportType != C1ReportType.TSR)
			{
				return;
			}

			m_ReportTags.Crr = RemovalData.TranshipmentValueCurrency.Code;

			if (RemovalData.TranshipmentValue != null)
			{
				// Math.Round with no mode rounds halves to even, so 2.5 prints as 2 and 3.5 as 4;
				// a null value leaves the tag unset.
				m_ReportTags.Val = Math.Round(
					RemovalData.TranshipmentValue.Value).ToString(CultureInfo.InvariantCulture);
			}
			
			m_ReportTags.Shp = RemovalData.TranshipmentShipmentPort.IataPortCode;
		}

		private void SetLine15Tags()
		{
			// The T1 notice is fixed text shown only on TSR declarations.
			if (m_ReportType != C1ReportType.TSR)
			{
				return;
			}

			m_ReportTags.TsrLbl = "* GOODS ARE ONLY ELIGIBLE FOR EXPORT AS T1 STATUS UNDER THIS PROCEDURE *";
		}

		private void SetLine17Tags()
		{
			if (m_ReportType != C1ReportType.TSR)
			{
				return;
			}

			// TSR declarations without an entry number leave the line empty.
			if (string.IsNullOrEmpty(RemovalResponseData.EntryNumber))
			{
				return;
			}

			m_ReportTags.EntNo = RemovalResponseData.EntryNumber;
		}

		private void SetLine19Tags()
		{
            // Packages and marks are printed only for inventories with a split reference and a
            // linked ERTS inventory record.
            if (string.IsNullOrEmpty(AgentInventoryData.AirWaybillSplitReference))
            {
                return;
            }

            if (BusinessObjectFunctions.IsBusinessObjectNull(AgentInventoryData.ErtsInventory))
            {
                return;
            }

            m_ReportTags.PkgsAndMarks = AgentInventoryData.ErtsInventory.PackagesAndMarks;
		}

		protected override void Dispose(bool disposing)
		{
			// Drops the cached entity references before base disposal.
			m_RemovalData = null;
			m_RemovalResponseData = null;
			m_AgentInventoryData = null;
			m_RemovalReports = null;

			base.Dispose(disposing);
		}

#endregion

	}
}
