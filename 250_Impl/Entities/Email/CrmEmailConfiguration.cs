/*
 * Holds an account's email settings: a sender address, standard body text, a rich-text signature
 * and an SMTP configuration. The SMTP configuration is a reference that stays null until assigned.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Email;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Email
{
    public class CrmEmailConfiguration : ICrmEmailConfiguration
    {        
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string SenderEmailAddress { get; set; }
        public string StandardEmailBodyText { get; set; }
        public string EmailSignatureRichText { get; set; }
        public ISmtpConfiguration SmtpConfiguration { get; set; }
    }
}
