/*
 * Removes guarantee-dependent entries from an import declaration once its last guarantee is gone.
 * Manage records the current guarantee count and subscribes to the view object's property changes;
 * export declarations and null are ignored. On each change other than GuaranteeViewObject, the
 * handler compares the recorded count with the current list. A drop from one or more to none
 * removes every CGU authorisation holder and every C505 document reference on each item, after
 * which the count is recorded again. TearDown unsubscribes.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    using System.Linq;
    using System.Reflection;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
    using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

    public class GuaranteeManager : IGuaranteeManager
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        private CdsDeclarationViewObject m_CdsDeclarationViewObject;
        /// <summary>
        /// Guarantee count seen at the last handled change; the next change compares against it to
        /// detect the list becoming empty.
        /// </summary>
        private int? m_CurrentGuaranteesCount;

        public void Manage(CdsDeclarationViewObject cdsDeclarationViewObject)
        {
            if (cdsDeclarationViewObject == null ||
                cdsDeclarationViewObject.InternalDeclarationType.Id.IsDeclarationExportType())
            {
                return;
            }

            m_CurrentGuaranteesCount = cdsDeclarationViewObject.Guarantees.Count;
            m_CdsDeclarationViewObject = cdsDeclarationViewObject;
            m_CdsDeclarationViewObject.PropertyChanged += OnPropertyChanged;
        }

        /// <summary>
        /// If Manage was never given a managed view object, the field is null and nothing is
        /// removed.
        /// </summary>
        public void TearDown()
        {
            if (m_CdsDeclarationViewObject != null)
            {
                m_CdsDeclarationViewObject.PropertyChanged -= OnPropertyChanged;
            }
        }

        private void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            // Changes to this property leave the recorded count untouched.
            if (args.PropertyName == "GuaranteeViewObject")
            {
                return;
            }

            if (!ShouldNotReactToGuaranteeChanged(args))
            {
                RemoveCguAuthorisationHolders();
                RemoveC505Documents();
            }

            // The count is updated after every other change, so removal happens once per
            // transition to empty: a count of 2 then 0 removes, and the next change sees 0
            // previously and skips.
            m_CurrentGuaranteesCount = m_CdsDeclarationViewObject.Guarantees.Count;
        }

        private bool ShouldNotReactToGuaranteeChanged(System.ComponentModel.PropertyChangedEventArgs args)
        {
            // Worked case: a recorded 2 with no guarantees now gives false or false, so false, and
            // the caller removes; a recorded 0 or null, or any guarantee left, gives true.
            var noGuaranteesPreviously = !(m_CurrentGuaranteesCount.HasValue && m_CurrentGuaranteesCount > 0);
            var guaranteesRemain = m_CdsDeclarationViewObject.Guarantees.Any();

            return noGuaranteesPreviously || guaranteesRemain;
        }

        private void RemoveC505Documents()
        {
            Logger.Debug(x => x.Message("Removing C505 Documents Certificates associated with the guarantee(s) removed"));

            var items = m_CdsDeclarationViewObject.Items;
            foreach (var item in items)
            {
                // Matches type C505 ignoring case and copies the matches to a list first, so the
                // removals run over a fixed snapshot rather than the collection they change.
                var c505Certificates = item.DocumentCertificateAuthorisationReferences
                    .Where(x => "C505".Equals(x.Type, System.StringComparison.OrdinalIgnoreCase))
                    .ToList();

                foreach (var certificate in c505Certificates)
                {
                    item.RemoveSubordinate<DocumentCertificateAuthorisationReferenceViewObject, ICdsDocumentCertificateAuthorisationReference>(certificate);
                }
            }
        }

        private void RemoveCguAuthorisationHolders()
        {
            Logger.Debug(x => x.Message("Removing CGU Authorisation Holders associated with guarantee(s) removed."));

            // Codes are compared ignoring case; the list copy lets holders be removed from the
            // view object while looping.
            var cguAuthorisationHolder = m_CdsDeclarationViewObject.AuthorisationHolders
                .Where(x => "CGU".Equals(x.Code, System.StringComparison.OrdinalIgnoreCase))
                .ToList();

            foreach (var authorisationHolder in cguAuthorisationHolder)
            {
                m_CdsDeclarationViewObject.RemoveSubordinate<AuthorisationHolderViewObject, ICdsAuthorisationHolder>(authorisationHolder);
            }
        }
    }
}
