/*
 * Formats a declaration party or a customs office as multi-line address text, with one non-empty
 * field per line. The country ISO code either joins the postcode line after a space or takes its
 * own line when there is no postcode. All three build methods use the same field order and the
 * same helper, which puts line breaks only between entries. A null or empty party, or a null or
 * inactive office, yields an empty string.
 */
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Mapping
{
	internal class NctsReportPartyAddress
	{
		internal string BuildWithoutTin(INctsParty declarationParty)
		{
			if(declarationParty == null || declarationParty.IsEmpty)
				return string.Empty;

			var nctsAddress = new StringBuilder();
			AddtoStringBuilderWithLineSpacingIfNotEmpty(declarationParty.Name, nctsAddress);
			AddtoStringBuilderWithLineSpacingIfNotEmpty(declarationParty.Street, nctsAddress);
			AddtoStringBuilderWithLineSpacingIfNotEmpty(declarationParty.City, nctsAddress);
			AddtoStringBuilderWithLineSpacingIfNotEmpty(declarationParty.PostCode, nctsAddress);
			// For example, Name "A", City "B", PostCode "X1" and IsoCode "GB" give "A", "B", "X1
			// GB" on three lines. With no postcode, the result is "A", "B", "GB" on three lines.
			if (!string.IsNullOrEmpty(declarationParty.Country.IsoCode))
			{
				if (!string.IsNullOrEmpty(declarationParty.PostCode))
					nctsAddress.Append(" ");
				else
					nctsAddress.AppendLine();
				nctsAddress.Append(declarationParty.Country.IsoCode);
			}
			return nctsAddress.ToString();
		}

		internal string BuildWithTin(INctsParty declarationParty)
		{
			if(declarationParty == null || declarationParty.IsEmpty)
				return string.Empty;
			var nctsAddress = new StringBuilder();

			// TraderIdentityNumber goes on the first line; the rest matches BuildWithoutTin.
			AddtoStringBuilderWithLineSpacingIfNotEmpty(declarationParty.TraderIdentityNumber, nctsAddress);
			AddtoStringBuilderWithLineSpacingIfNotEmpty(declarationParty.Name, nctsAddress);
			AddtoStringBuilderWithLineSpacingIfNotEmpty(declarationParty.Street, nctsAddress);
			AddtoStringBuilderWithLineSpacingIfNotEmpty(declarationParty.City, nctsAddress);
			AddtoStringBuilderWithLineSpacingIfNotEmpty(declarationParty.PostCode, nctsAddress);
			if(!string.IsNullOrEmpty(declarationParty.Country.IsoCode))
			{
				if(!string.IsNullOrEmpty(declarationParty.PostCode))
					nctsAddress.Append(" ");
				else
					nctsAddress.AppendLine();

				nctsAddress.Append(declarationParty.Country.IsoCode);
			}
			return nctsAddress.ToString();
		}

		internal string BuildReturnOfficeAddress(EuCustomsOffice customsOffice)
		{
			// An inactive office is treated the same as a missing one.
			if(customsOffice == null || !customsOffice.IsActive)
				return string.Empty;

			var nctsAddress = new StringBuilder();
			// The office reference leads the address, and only Street1 is included from the street
			// fields.
			AddtoStringBuilderWithLineSpacingIfNotEmpty(customsOffice.CustomsOfficeReference, nctsAddress);
			AddtoStringBuilderWithLineSpacingIfNotEmpty(customsOffice.Name, nctsAddress);
			AddtoStringBuilderWithLineSpacingIfNotEmpty(customsOffice.Street1, nctsAddress);
			AddtoStringBuilderWithLineSpacingIfNotEmpty(customsOffice.City, nctsAddress);
			AddtoStringBuilderWithLineSpacingIfNotEmpty(customsOffice.PostCode, nctsAddress);
			if(!string.IsNullOrEmpty(customsOffice.Country.IsoCode))
			{
				if(!string.IsNullOrEmpty(customsOffice.PostCode))
					nctsAddress.Append(" ");
				else
					nctsAddress.AppendLine();

				nctsAddress.Append(customsOffice.Country.IsoCode);
			}
			return nctsAddress.ToString();
		}
		/// <summary>
		/// Null or empty values are skipped entirely. A line break is added before a value only
		/// when text already exists, so the result has no leading break and no trailing break.
		/// </summary>
		private void AddtoStringBuilderWithLineSpacingIfNotEmpty(string stringToAppend, StringBuilder stringBuildertoAppendTo)
		{
			if (string.IsNullOrEmpty(stringToAppend)) return;
			
			if (stringBuildertoAppendTo.Length > 0) stringBuildertoAppendTo.AppendLine();
			stringBuildertoAppendTo.Append(stringToAppend);
            
		}
	}
}
