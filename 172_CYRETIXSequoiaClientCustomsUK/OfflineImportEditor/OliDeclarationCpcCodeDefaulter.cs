/*
 * Fills in an empty CPC code on an offline import declaration view object using the authorised
 * trader's default data. Setup subscribes to the view object's PropertyChanged event. A change to
 * the trader account or the declaration sub-type starts an attempt, which fetches the defaults
 * from the declaration service and copies the code that matches the sub-type. TearDown removes the
 * subscription, so Setup must run before any defaulting happens.
 */
using System;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.DeclarationService;

namespace CYRETIX.Sequoia.Client.Customs.UK.OfflineImportEditor
{
    public class OliDeclarationCpcCodeDefaulter : IOliDeclarationCpcCodeDefaulter
    {
        /// <summary>
        /// Set only by Setup. It stays null until then, which is why TearDown checks it before
        /// unsubscribing.
        /// </summary>
        private OliDeclarationViewObject m_ViewObjectToManage;
        private readonly IDeclarationServiceClient m_DeclarationServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public OliDeclarationCpcCodeDefaulter(IDeclarationServiceClient declarationServiceClient, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DeclarationServiceClient = declarationServiceClient;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Keeps the view object and listens for its property changes. Each call adds another
        /// handler.
        /// </summary>
        public void Setup(OliDeclarationViewObject viewObjectToManage)
        {
            m_ViewObjectToManage = viewObjectToManage;
            m_ViewObjectToManage.PropertyChanged += OnViewObjectPropertyChanged;
        }

        /// <summary>
        /// Reacts only to the two properties a default depends on, matched against names taken from
        /// lambda expressions. Setting CpcCode itself raises this event too, but it matches neither
        /// name, so assigning a default never triggers another attempt.
        /// </summary>
        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals(CYRETIX.Common.Utilities.GetMemberName<OliDeclarationViewObject>(x => x.AuthorisedTraderAccount), StringComparison.CurrentCulture) ||
                e.PropertyName.Equals(CYRETIX.Common.Utilities.GetMemberName<OliDeclarationViewObject>(x => x.DeclarationSubType), StringComparison.CurrentCulture))
            {
                TryToDefaultCpcCode();
            }
        }


        private void TryToDefaultCpcCode()
        {
            // A default needs a real trader account (not null and not an empty Guid) and a known
            // sub-type before the service can be asked.
            if (m_ViewObjectToManage.AuthorisedTraderAccount == null || m_ViewObjectToManage.AuthorisedTraderAccount.Id == Guid.Empty || m_ViewObjectToManage.DeclarationSubType == null)
            {
                return;
            }
            // Never overwrites a code that is already there. Only an empty or null CPC code is
            // defaulted.
            if (!string.IsNullOrEmpty(m_ViewObjectToManage.CpcCode))
            {
                return;
            }
            // Only SFD, ISD and ISW have stored defaults. Any other sub-type, in any letter case,
            // stops here before the service call.
            if (!new[] { "SFD", "ISD", "ISW" }.Any(x => x.Equals(m_ViewObjectToManage.DeclarationSubType.Code, StringComparison.CurrentCultureIgnoreCase)))
            {
                return;
            }
            // A service call is made on each qualifying change. A null result means there is
            // nothing to default.
            var declarationDefaultData = m_DeclarationServiceClient.GetDeclarationDefaultData(m_ViewObjectToManage.AuthorisedTraderAccount.Id, m_DomainEntitiesProvider);
            if (declarationDefaultData == null)
            {
                return;
            }
            // The code is upper-cased and trimmed so that, for example, "sfd" matches the "SFD"
            // case in the switch below.
            DefaultCpcCodeFromDeclarationDefaultData(m_ViewObjectToManage.DeclarationSubType.Code.ToUpper().Trim(), declarationDefaultData);
        }

        /// <summary>
        /// Picks the sub-type's default code and assigns it only if it is non-empty, so a blank
        /// default leaves CpcCode untouched.
        /// </summary>
        private void DefaultCpcCodeFromDeclarationDefaultData(string declarationSubType, ICrmDeclarationDefaultData declarationDefaultData)
        {
            string cpcCode;
            switch (declarationSubType)
            {
                case "SFD":
                    cpcCode = declarationDefaultData.DefaultSfdCpcCode;
                    break;
                case "ISD":
                    cpcCode = declarationDefaultData.DefaultIsdCpcCode;
                    break;
                case "ISW":
                    cpcCode = declarationDefaultData.DefaultIswCpcCode;
                    break;
                // The guard in TryToDefaultCpcCode limits callers to the three codes. Any other
                // value throws ArgumentException.
                default:
                    throw new ArgumentException("declarationSubType");
            }
            if (!string.IsNullOrEmpty(cpcCode))
            {
                m_ViewObjectToManage.CpcCode = cpcCode;
            }
        }

        /// <summary>
        /// Safe to call before Setup, because it only unsubscribes when a view object was stored.
        /// </summary>
        public void TearDown()
        {
            if (m_ViewObjectToManage != null)
                m_ViewObjectToManage.PropertyChanged -= OnViewObjectPropertyChanged;
        }
    }
}
