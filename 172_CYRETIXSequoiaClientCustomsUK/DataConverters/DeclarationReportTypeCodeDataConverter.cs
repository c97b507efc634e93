/*
 * Grid column converter that shows a template's type description, returning null when the row is
 * not a usable template.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using DevExpress.Data;

namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
	public class DeclarationTypeDataConverter : IGridDataConverter
	{
		public UnboundColumnType ConvertsTo
		{
			get
			{
				return UnboundColumnType.String;
			}
		}

		public object Convert(object rowData)
		{
			var template =rowData as Template;
			if(template.IsBusinessObjectNull())
			{
				return null;
			}

			// The description EID is shown as EIDR, and every other description is returned
			// unchanged.
			return template.TemplateTypeDescription.Equals("EID") ? "EIDR" : template?.TemplateTypeDescription;
		}
	}
}
