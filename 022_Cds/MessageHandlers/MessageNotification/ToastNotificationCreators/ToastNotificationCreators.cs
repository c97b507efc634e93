// Written for the build: the toast notification creators that ToastNotificationCreatorFactory registers for the CDS declaration
// statuses and that no file of the first commit holds. Each builds its toast as ClearedToastNotificationCreator and
// LodgedToastNotificationCreator do, from its own message in Properties/Resources.resx, with a warning or error icon.
using System;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Mpe.Cds.Properties;

namespace CYRETIX.Sequoia.Mpe.Cds.MessageHandlers.MessageNotification.ToastNotificationCreators
{
    /// <summary>
    /// Builds a toast that tells the user about a CDS declaration status: the message names the declaration's LRN, and the toast
    /// opens the declaration.
    /// </summary>
    public abstract class DeclarationStatusToastNotificationCreatorBase : IToastNotificationCreator
    {
        /// <summary>
        /// Creates the IToastNotification entity that each call to CreateToastNotification fills
        /// in.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// A composite format whose {0} receives the declaration's LRN. It is read from the
        /// resources once, when the creator is built, and kept here for every later toast.
        /// </summary>
        private readonly string m_MessageFormat;
        /// <summary>
        /// Chosen by each subclass, it sets both the toast's icon and, through its member name, the
        /// toast's title.
        /// </summary>
        private readonly ToastIconType m_IconType;

        /// <summary>
        /// Subclasses pass only a resource message and an icon, so every status toast shares the
        /// single body of CreateToastNotification below.
        /// </summary>
        protected DeclarationStatusToastNotificationCreatorBase(IDomainEntitiesProvider domainEntitiesProvider, string messageFormat, ToastIconType iconType)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_MessageFormat = messageFormat;
            m_IconType = iconType;
        }

        /// <summary>
        /// Builds a new toast on each call. The declaration must also implement IUniqueIdentifier,
        /// because its Id is read through a cast that throws InvalidCastException otherwise.
        /// </summary>
        public IToastNotification CreateToastNotification(ICdsDeclaration cdsDeclaration)
        {
            var toastNotification = m_DomainEntitiesProvider.CreateSequoiaEntity<IToastNotification>();
            // The declaration's Id serves as the conversation id, which ties the toast to that
            // declaration.
            toastNotification.ConversationId = ((IUniqueIdentifier)cdsDeclaration).Id;
            // The title is the enum member's name: ToastIconType.Error gives the title Error, so
            // every error toast here has the same title.
            toastNotification.Title = m_IconType.ToString();
            // With an LRN of ABC123, the message is the resource text with ABC123 in place of {0}.
            // A format that uses any index above 0 would throw FormatException, since only one
            // argument is supplied.
            toastNotification.Message = string.Format(m_MessageFormat, cdsDeclaration.LocalReferenceNumber);
            // The URI carries the same Id as the conversation id, so acting on the toast opens
            // this declaration.
            toastNotification.ProcessUri = string.Format("toast://Cds/OpenDeclaration?EntityId={0}", ((IUniqueIdentifier)cdsDeclaration).Id);
            // The toast expires two minutes after creation, measured in local time.
            toastNotification.ExpiryDate = DateTime.Now.AddMinutes(2);
            toastNotification.IconType = m_IconType;
            // Timestamp reads the clock a second time, so it can be slightly later than the base
            // used for ExpiryDate.
            toastNotification.Timestamp = DateTime.Now;

            return toastNotification;
        }
    }

    /// <summary>
    /// Each subclass fixes only its resource message and its icon. Payment issues are shown with
    /// the Error icon.
    /// </summary>
    public class IssueWithPaymentToastNotificationCreator : DeclarationStatusToastNotificationCreatorBase
    {
        public IssueWithPaymentToastNotificationCreator(IDomainEntitiesProvider p) : base(p, Resources.IssueWithPaymentToastNotificationCreatorMessage, ToastIconType.Error) { }
    }

    /// <summary>
    /// Document and physical checks, whether alone or together, use the Warning icon.
    /// </summary>
    public class DocumentCheckToastNotificationCreator : DeclarationStatusToastNotificationCreatorBase
    {
        public DocumentCheckToastNotificationCreator(IDomainEntitiesProvider p) : base(p, Resources.DocumentCheckToastNotificationCreatorMessage, ToastIconType.Warning) { }
    }

    public class PhysicalCheckToastNotificationCreator : DeclarationStatusToastNotificationCreatorBase
    {
        public PhysicalCheckToastNotificationCreator(IDomainEntitiesProvider p) : base(p, Resources.PhysicalCheckToastToastNotificationCreatorMessage, ToastIconType.Warning) { }
    }

    public class DocumentAndPhysicalCheckToastToastNotificationCreator : DeclarationStatusToastNotificationCreatorBase
    {
        public DocumentAndPhysicalCheckToastToastNotificationCreator(IDomainEntitiesProvider p) : base(p, Resources.DocumentAndPhysicalCheckToastToastNotificationCreatorMessage, ToastIconType.Warning) { }
    }

    public class LodgedWithErrorsToastNotificationCreator : DeclarationStatusToastNotificationCreatorBase
    {
        public LodgedWithErrorsToastNotificationCreator(IDomainEntitiesProvider p) : base(p, Resources.LodgedWithErrorsToastNotificationCreatorMessage, ToastIconType.Warning) { }
    }

    public class QueriedToastNotificationCreator : DeclarationStatusToastNotificationCreatorBase
    {
        public QueriedToastNotificationCreator(IDomainEntitiesProvider p) : base(p, Resources.QueriedToastNotificationCreatorMessage, ToastIconType.Warning) { }
    }

    public class AcceptedWithErrorsToastNotificationCreator : DeclarationStatusToastNotificationCreatorBase
    {
        public AcceptedWithErrorsToastNotificationCreator(IDomainEntitiesProvider p) : base(p, Resources.AcceptedWithErrorsToastNotificationCreatorMessage, ToastIconType.Warning) { }
    }

    /// <summary>
    /// Rejected amendments and cancellations use the Error icon, unlike queried or
    /// accepted-with-errors declarations, which only warn.
    /// </summary>
    public class AmendmentRejectedToastNotificationCreator : DeclarationStatusToastNotificationCreatorBase
    {
        public AmendmentRejectedToastNotificationCreator(IDomainEntitiesProvider p) : base(p, Resources.AmendmentRejectedToastNotificationCreatorMessage, ToastIconType.Error) { }
    }

    public class CancellationRejectedToastNotificationCreator : DeclarationStatusToastNotificationCreatorBase
    {
        public CancellationRejectedToastNotificationCreator(IDomainEntitiesProvider p) : base(p, Resources.CancellationRejectedToastNotificationCreatorMessage, ToastIconType.Error) { }
    }

    /// <summary>
    /// The communication-error creators differ only in which submission they name, and all four use
    /// the Error icon.
    /// </summary>
    public class CommunicationErrorSubmittingAmendmentToastNotificationCreator : DeclarationStatusToastNotificationCreatorBase
    {
        public CommunicationErrorSubmittingAmendmentToastNotificationCreator(IDomainEntitiesProvider p) : base(p, Resources.CommunicationErrorSubmittingAmendmentToastNotificationCreatorMessage, ToastIconType.Error) { }
    }

    public class CommunicationErrorSubmittingArrivalToastNotificationCreator : DeclarationStatusToastNotificationCreatorBase
    {
        public CommunicationErrorSubmittingArrivalToastNotificationCreator(IDomainEntitiesProvider p) : base(p, Resources.CommunicationErrorSubmittingArrivalToastNotificationCreatorMessage, ToastIconType.Error) { }
    }

    public class CommunicationErrorSubmittingCancellationRequestToastNotificationCreator : DeclarationStatusToastNotificationCreatorBase
    {
        public CommunicationErrorSubmittingCancellationRequestToastNotificationCreator(IDomainEntitiesProvider p) : base(p, Resources.CommunicationErrorSubmittingCancellationRequestToastNotificationCreatorMessage, ToastIconType.Error) { }
    }

    public class CommunicationErrorSubmittingDeclarationToastNotificationCreator : DeclarationStatusToastNotificationCreatorBase
    {
        public CommunicationErrorSubmittingDeclarationToastNotificationCreator(IDomainEntitiesProvider p) : base(p, Resources.CommunicationErrorSubmittingDeclarationToastNotificationCreatorMessage, ToastIconType.Error) { }
    }

    public class DepartureNotConfirmedToastNotificationCreator : DeclarationStatusToastNotificationCreatorBase
    {
        public DepartureNotConfirmedToastNotificationCreator(IDomainEntitiesProvider p) : base(p, Resources.DepartureNotConfirmedToastNotificationCreatorMessage, ToastIconType.Warning) { }
    }

    /// <summary>
    /// Reported errors use the Error icon, while lodged-with-errors declarations above only warn.
    /// </summary>
    public class ErrorsReportedToastNotificationCreator : DeclarationStatusToastNotificationCreatorBase
    {
        public ErrorsReportedToastNotificationCreator(IDomainEntitiesProvider p) : base(p, Resources.ErrorsReportedToastNotificationCreatorMessage, ToastIconType.Error) { }
    }

    public class CredibilityChecksToastNotificationCreator : DeclarationStatusToastNotificationCreatorBase
    {
        public CredibilityChecksToastNotificationCreator(IDomainEntitiesProvider p) : base(p, Resources.CredibilityChecksToastNotificationCreatorMessage, ToastIconType.Warning) { }
    }

    /// <summary>
    /// Defra and credibility checks are warnings, like the document and physical check creators.
    /// </summary>
    public class DefraCheckToastNotificationCreator : DeclarationStatusToastNotificationCreatorBase
    {
        public DefraCheckToastNotificationCreator(IDomainEntitiesProvider p) : base(p, Resources.DefraCheckToastNotificationCreatorMessage, ToastIconType.Warning) { }
    }
}
