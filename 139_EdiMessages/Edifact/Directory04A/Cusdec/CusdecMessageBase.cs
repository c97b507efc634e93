using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
	/// <summary>
	/// Represents a base class for EDIFACT Directory '04A' CUSDEC messages.
	/// </summary>
	[Serializable]
	public class CusdecMessageBase : Base04AMessage
	{
		#region Fields

		private Collection<FtxSegment> m_FtxReasonsForAmendment;

		private Collection<CusdecLocCountrySegment> m_LocRouteCountries;
		private Collection<CusdecGeiProcessingInstructionSegment> m_GeiProcessingInstructions;
		private Collection<CusdecSelSealsSegment> m_SelSeals;
		private Collection<CusdecFtxAiStatementSegment> m_FtxHeaderAIStatements;
		private Collection<CusdecDocDocumentSegment> m_DocHeaderDocuments;

		#endregion

		#region Properties

		/// <summary>
		/// Gets the collection of LOC segments with country key qualifier '49'.
		/// </summary>
		/// <value>The LOC with country key qualifier '49' segment collection.</value>
		public ReadOnlyCollection<CusdecLocCountrySegment> LocRouteCountries
		{
			get { return new ReadOnlyCollection<CusdecLocCountrySegment>(m_LocRouteCountries); }
		}

		/// <summary>
		/// Gets the collection of GEI processing instructions.
		/// </summary>
		/// <value>The GEI processing instructions collection.</value>
		public ReadOnlyCollection<CusdecGeiProcessingInstructionSegment> GeiProcessingInstructions
		{
			get { return new ReadOnlyCollection<CusdecGeiProcessingInstructionSegment>(m_GeiProcessingInstructions); }
		}

		/// <summary>
		/// Gets the collection of SEL seals.
		/// </summary>
		/// <value>The SEL seals collection.</value>
		public ReadOnlyCollection<CusdecSelSealsSegment> SelSeals
		{
			get { return new ReadOnlyCollection<CusdecSelSealsSegment>(m_SelSeals); }
		}

		/// <summary>
		/// Gets the collection of FTX AI statement segments.
		/// </summary>
		/// <value>The FTX AI statement segments collection.</value>
		public ReadOnlyCollection<CusdecFtxAiStatementSegment> FtxHeaderAiStatements
		{
			get { return new ReadOnlyCollection<CusdecFtxAiStatementSegment>(m_FtxHeaderAIStatements); }
		}

		/// <summary>
		/// Gets the collection of DOC document segments.
		/// </summary>
		/// <value>The DOC document segments collection.</value>
		public ReadOnlyCollection<CusdecDocDocumentSegment> DocHeaderDocuments
		{
			get { return new ReadOnlyCollection<CusdecDocDocumentSegment>(m_DocHeaderDocuments); }
		}

		/// <summary>
		/// Gets the collection of free-text reason for amendment segments.
		/// </summary>
		public ReadOnlyCollection<FtxSegment> FtxReasonsForAmendment
		{
			get { return new ReadOnlyCollection<FtxSegment>(m_FtxReasonsForAmendment); }
		}

		/// <summary>
		/// Gets or sets the maximum number of segments allowed in the <see cref="GeiProcessingInstructions"/> collection.
		/// </summary>
		/// <value>The maximum number of segments.</value>
		protected int MaximumNumberProcessingInstructions { get; set; }

		#endregion

		#region Construction / Finalisation

		/// <summary>
		/// Initialises a new instance of the <see cref="CusdecMessageBase"/> class.
		/// </summary>
		/// <param name="characterSet">EDIFACT character set to use.</param>
		public CusdecMessageBase(IEdiCharacterSet characterSet) : base(characterSet)
		{
			m_DocHeaderDocuments = new Collection<CusdecDocDocumentSegment>();
			m_FtxHeaderAIStatements = new Collection<CusdecFtxAiStatementSegment>();
			m_FtxReasonsForAmendment = new Collection<FtxSegment>();
			m_GeiProcessingInstructions = new Collection<CusdecGeiProcessingInstructionSegment>();
			m_LocRouteCountries = new Collection<CusdecLocCountrySegment>();
			m_SelSeals = new Collection<CusdecSelSealsSegment>();

			MaximumNumberProcessingInstructions = 5;
		}

		#endregion

		#region Interface

		/// <summary>
		/// Adds to the collection of LOC + 49 segments.
		/// </summary>
		/// <param name="countryCode">Country code (+ 49).</param>
		public virtual CusdecLocCountrySegment AddRoutingCountry(string countryCode)
		{
			if (m_LocRouteCountries.Count >= 99)
				throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,
					Resources.UnableToAddXToCollectionY, "LOC segment", "LocRouteCountries"));

			CusdecLocCountrySegment locSegment = new CusdecLocCountrySegment(CharacterSet, "49");
			locSegment.Country = countryCode;
			m_LocRouteCountries.Add(locSegment);

			return locSegment;
		}

		/// <summary>
		/// Adds a processing instruction to the collection of GEI segments.
		/// </summary>
		/// <param name="instruction">Processing instruction.</param>
		public virtual CusdecGeiProcessingInstructionSegment AddProcessingInstruction(string instruction)
		{
			if (m_GeiProcessingInstructions.Count >= MaximumNumberProcessingInstructions)
				throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,
					Resources.MaximumNumberOfSegmentsExceededForX, GetType()));

			foreach (CusdecGeiProcessingInstructionSegment gei in m_GeiProcessingInstructions)
			{
				if (gei.Instruction == instruction)
					throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,
						Resources.UnableToAddXToCollectionY, "GEI " + instruction + " segment", "GeiProcessingInstructions"));
			}

			CusdecGeiProcessingInstructionSegment newGei = new CusdecGeiProcessingInstructionSegment(CharacterSet);
			newGei.Instruction = instruction;
			m_GeiProcessingInstructions.Add(newGei);

			return newGei;
		}

		/// <summary>
		/// Adds a SEL seal to the message.
		/// </summary>
		/// <param name="sealId">Identifier of the seal.</param>
		public virtual CusdecSelSealsSegment AddSeal(string sealId)
		{
			if (m_SelSeals.Count >= 99)
				throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,
					Resources.UnableToAddXToCollectionY, "SEL segment", "SelSeals"));

			CusdecSelSealsSegment selSegment = new CusdecSelSealsSegment(CharacterSet);
			selSegment.SealIdentity = sealId;
			m_SelSeals.Add(selSegment);

			return selSegment;
		}

		/// <summary>
		/// Adds an AI statement to the message.
		/// </summary>
		/// <param name="code">AI statement code.</param>
		public virtual CusdecFtxAiStatementSegment AddAiStatement(string code)
		{
			if (m_FtxHeaderAIStatements.Count >= 40)
				throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,
					Resources.UnableToAddXToCollectionY, "FTX segment", "FtxHeaderAiStatements"));

			CusdecFtxAiStatementSegment aiStatement = new CusdecFtxAiStatementSegment(CharacterSet);
			aiStatement.Code = code;
			m_FtxHeaderAIStatements.Add(aiStatement);

			return aiStatement;
		}

		/// <summary>
		/// Adds a document to the message.
		/// </summary>
		public virtual CusdecDocDocumentSegment AddDocument()
		{
			if (m_DocHeaderDocuments.Count >= 40)
				throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,
					Resources.UnableToAddXToCollectionY, "DOC segment", "DocHeaderDocuments"));

			CusdecDocDocumentSegment docSegment = new CusdecDocDocumentSegment(CharacterSet, "916");
			m_DocHeaderDocuments.Add(docSegment);

			return docSegment;
		}

		#endregion

		#region Overridable Methods

		/// <summary>
		/// Initialises the message properties to their default values.
		/// </summary>
		protected override void InitialiseMessageProperties()
		{
			base.InitialiseMessageProperties();

			ControllingAgency = "UN";
			MessageReleaseVersion = "D";
			MessageType = "CUSDEC";
			RecipientQualifier = "IATA";
			SyntaxIdentifier = "UNO" + CharacterSet.UnoSuffix;
			SenderQualifier = "IATA";
			SyntaxVersion = "2";
		}

		#endregion

		#region Protected Helpers

		/// <summary>
		/// Determines the CUSDEC BGM function to use.
		/// </summary>
		/// <returns>A single character code of '5' for a modification, or '9' for an original message.</returns>
		protected string DetermineMessageFunction()
		{
			if (FtxReasonsForAmendment.Any() && (FtxReasonsForAmendment[0].FreeText != null))
				return "5";

			return "9";
		}

		/// <summary>
		/// Builds the reason for amendment segments (for a modification).
		/// </summary>
		/// <returns>String representation of the FTX reason for amendment segments.</returns>
		protected string BuildFtxReasonForAmendment()
		{
			if (FtxReasonsForAmendment.Count <= 0)
				return string.Empty;

			StringBuilder sb = new StringBuilder();
			foreach (FtxSegment ftxSegment in FtxReasonsForAmendment)
			{
				sb.Append(ftxSegment.BuildSegment());
			}

			return sb.ToString();
		}

		/// <summary>
		/// Breaks app. 350 character strings into multiple concatenated FTX segments
		/// and sets the <see cref="FtxReasonsForAmendment"/> property with them.
		/// </summary>
		/// <param name="reason">Reason for amendment (eg. CUSREAS, CUSCOD)</param>
		public void AddReasonForAmendment(string reason)
		{
			m_FtxReasonsForAmendment.Clear();

			if (string.IsNullOrEmpty(reason))
				return;

			int length = (reason.Length > 350) ? 350 : reason.Length;
			FtxSegment ftxSegment = new FtxSegment(CharacterSet, "CUS", string.Empty) { FreeText = reason.Substring(0, length) };
			m_FtxReasonsForAmendment.Add(ftxSegment);

			if (reason.Length <= 350)
				return;

			length = (reason.Length > 512) ? 162 : (reason.Length - 350);
			ftxSegment = new FtxSegment(CharacterSet, "CUS", string.Empty) { FreeText = reason.Substring(350, length) };
			m_FtxReasonsForAmendment.Add(ftxSegment);
		}

		/// <summary>
		/// Removes any illegal characters from the message which cannot be transmitted in EDIFACT.
		/// </summary>
		/// <param name="cusdecMessage">The partially built CUSDEC message.</param>
		/// <returns>The cleaned up CUSDEC message.</returns>
		protected string RemoveInvalidCharactersFromMessage(string cusdecMessage)
		{
			const string allowedCharacters = @"A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>\\";
			StringBuilder sb = new StringBuilder(string.Format("[^{0}{1}{2}", allowedCharacters, CharacterSet.IS3, CharacterSet.IS4));
			if (!(CharacterSet is EdiCharacterSetUtic))
				sb.Append(CharacterSet.IS1);

			sb.Append("$]");
			return Regex.Replace(cusdecMessage, sb.ToString(), "");
		}

		#endregion
	}
}
