// Written for the build (see IEmailConfigurationDataProvider): the CRM e-mail configuration as the data provider reads and saves it.
using System;

namespace CYRETIX.Sequoia.Configuration.DataProviders.Domain
{
    public interface ICrmEmailConfigurationData
    {
        Guid CrmEmailConfigurationId { get; set; }

        string SenderEmailAddress { get; set; }

        string StandardEmailBodyText { get; set; }

        string EmailSignatureRichText { get; set; }

        ISmtpConfigurationData SmtpConfiguration { get; set; }
    }
}
