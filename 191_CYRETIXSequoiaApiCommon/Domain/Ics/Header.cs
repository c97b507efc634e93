using System.Xml.Serialization;

	namespace CYRETIX.Sequoia.Api.Common.Domain.Ics
{	
	public partial class Header {
	}

	public partial class Additionalinformation {
	}

	public partial class ContactInformation {
	}
}
