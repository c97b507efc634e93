/*
 * Builds a single-line premises address for a declaration list item from its street, city,
 * postcode and country name, appending each part through the base class's BuildAddressString.
 */
using System.Text;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;

namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
	public class PremisesPartyAddressDataConverter : DeclarationPartyAddressDataConverterBase
	{
		protected override string GetAddressFromListViewObject(IDeclarationListItem declarationListItem)
		{
			// A null list item gives an empty address.
			if(declarationListItem == null)
			{
				return string.Empty;
			}
			var sb = new StringBuilder();

			// The order of these calls sets the order of the parts in the output.
			BuildAddressString(sb, declarationListItem.PremisesStreet);
			BuildAddressString(sb, declarationListItem.PremisesCity);
			BuildAddressString(sb, declarationListItem.PremisesPostCode);
			BuildAddressString(sb, declarationListItem.PremisesCountryName);

			string result = sb.ToString();

			// The final two characters of the built text are removed. When nothing was appended,
			// the result is empty.
			if (result.Length > 0) 
				return result.Substring(0, result.Length - 2);

			return string.Empty;
		}
	}
}
