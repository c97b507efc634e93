/*
 * Parses a QTY segment given as the first entry of an ArraySegment of segment strings, keeping the
 * qualifier and quantity from its composite as strings. Every failure, from an empty range to a
 * blank component, throws the same error that names component C186 of QTY.
 */
using System;
using System.Globalization;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.CukFsa
{
	[Serializable]
	public class CukFsaQtyQuantitySegment : AbstractSegmentBase
	{
		#region Fields

		private string m_QuantityQualifier;
		private string m_Quantity;

		#endregion


		#region Properties

		public string QuantityQualifier
		{
			get { return m_QuantityQualifier; }
		}

		public string Quantity
		{
			get { return m_Quantity; }
		}

		#endregion


		#region Constructor

		internal CukFsaQtyQuantitySegment(IEdiCharacterSet characterSet)
			: base(characterSet)
		{
		}

		#endregion


		#region Public Methods

		/// <summary>
		/// Only the entry at Offset is read, and the rest of the range is ignored; a Count of 0
		/// means no QTY was supplied.
		/// </summary>
		public void ParseSegment(ArraySegment<string> segment)
		{
			if (segment.Count == 0)
				throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment, "C186", "QTY"));

			// The segment is split into exactly a tag and a composite; the tag is never compared
			// with QTY.
			string[] dataElements = EdiSplitter.SplitSegmentExact(segment.Array[segment.Offset], CharacterSet, 2);
			if (string.IsNullOrEmpty(dataElements[1]))
				throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment, "C186", "QTY"));

			ParseMandatoryFields(dataElements[1]);
		}

		#endregion


		#region Private Methods

		private void ParseMandatoryFields(string element)
		{
			// Both components must be non-empty and are stored untrimmed, with no numeric check on
			// the quantity, so a composite of 12 and 5 gives qualifier 12 and quantity 5.
			string[] components = EdiSplitter.SplitElementExact(element, CharacterSet, 2);
			if (string.IsNullOrEmpty(components[0]) || string.IsNullOrEmpty(components[1]))
				throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment, "C186", "QTY"));

			m_QuantityQualifier = components[0];
			m_Quantity = components[1];
		} 

		#endregion
	}
}
