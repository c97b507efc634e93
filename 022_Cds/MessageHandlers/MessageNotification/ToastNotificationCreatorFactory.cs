using System;
using System.Linq;
using CYRETIX.Sequoia.Mpe.Cds.MessageHandlers.MessageNotification.ToastNotificationCreators;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Mpe.Cds.MessageHandlers.MessageNotification
{
  using System.Diagnostics.CodeAnalysis;
  using CYRETIX.Common.Logging;
  using ToastCreators = global::CYRETIX.Sequoia.Mpe.Cds.MessageHandlers.MessageNotification.ToastNotificationCreators;


  /// <summary>
  /// Creator factory for CDS events.
  /// </summary>
  /// <seealso cref="IToastNotificationCreatorFactory"/>
  public class ToastNotificationCreatorFactory : IToastNotificationCreatorFactory
  {
    #region Private Variables

    /// <summary>
    /// Unity container.
    /// </summary>
    private readonly IUnityContainer m_UnityContainer;

    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="ToastNotificationCreatorFactory" /> class.
    /// </summary>
    ///<param name="unityContainer">Unity container.</param>
    public ToastNotificationCreatorFactory(IUnityContainer unityContainer)
    {
      m_UnityContainer = unityContainer.CreateChildContainer();

      // Declaration with Error A09 - Issue With Payment
      m_UnityContainer.RegisterType<IToastNotificationCreator, IssueWithPaymentToastNotificationCreator>(Guid.Parse("11000F68-929C-4E1F-884A-B8FB4E86F873").ToString());

      // Declaration with Error A10 - Declaration Document Check
      m_UnityContainer.RegisterType<IToastNotificationCreator, DocumentCheckToastNotificationCreator>(Guid.Parse("71B0E8CA-6A1E-42AB-86BB-FA2CED586529").ToString());

      // Declaration with Error EC - Document Check
      m_UnityContainer.RegisterType<IToastNotificationCreator, DocumentCheckToastNotificationCreator>(Guid.Parse("EC11601A-6241-4D5A-BA23-A8F001019562").ToString());

      // Declaration with Error A10 - Declaration Physical Check
      m_UnityContainer.RegisterType<IToastNotificationCreator, PhysicalCheckToastNotificationCreator>(Guid.Parse("6589AFD5-B912-454D-A3A5-AF87D9881F60").ToString());

      // Declaration with Error EC - Physical Check
      m_UnityContainer.RegisterType<IToastNotificationCreator, PhysicalCheckToastNotificationCreator>(Guid.Parse("FC4C2802-88FD-4D4C-BF05-A8F001019041").ToString());

      // Declaration with Error A10&EC Document & Physical 
      m_UnityContainer.RegisterType<IToastNotificationCreator, DocumentAndPhysicalCheckToastToastNotificationCreator>(Guid.Parse("FE395700-A7F6-4661-9EA4-A67A1F82DDC4").ToString());

      // Declaration with Error LodgedWithErrors
      m_UnityContainer.RegisterType<IToastNotificationCreator, LodgedWithErrorsToastNotificationCreator>(Guid.Parse("DA57AC15-53A8-4770-8A67-A8F001018299").ToString());

      // Declaration with Queried - Valid For Departure
      m_UnityContainer.RegisterType<IToastNotificationCreator, QueriedToastNotificationCreator>(Guid.Parse("4CF011B5-B959-4935-9898-B8F186C864A4").ToString());

      // Declaration with Status Code 060
      m_UnityContainer.RegisterType<IToastNotificationCreator, QueriedToastNotificationCreator>(Guid.Parse("014622FA-07DB-473E-9694-7DC1DCE1ECFE").ToString());

      // Declaration with Accepted With Errors
      m_UnityContainer.RegisterType<IToastNotificationCreator, AcceptedWithErrorsToastNotificationCreator>(Guid.Parse("08102C5D-79CD-435B-99CE-A8F00101283F").ToString());

      // Declaration with Amendment Rejected
      m_UnityContainer.RegisterType<IToastNotificationCreator, AmendmentRejectedToastNotificationCreator>(Guid.Parse("0CD77DD5-4E5C-49D5-8E11-7C065C2551DC").ToString());

      // Declaration with Cancellation Rejected
      m_UnityContainer.RegisterType<IToastNotificationCreator, CancellationRejectedToastNotificationCreator>(Guid.Parse("9A7F1894-ABA3-40E5-B67D-0EBDB032F54B").ToString());

      // Declaration with Communication Error Submitting Amendment
      m_UnityContainer.RegisterType<IToastNotificationCreator, CommunicationErrorSubmittingAmendmentToastNotificationCreator>(Guid.Parse("EC274CC3-7908-4DC1-9D9F-74F83CB9AFFF").ToString());

      // Declaration with Communication Error Submitting Arrival
      m_UnityContainer.RegisterType<IToastNotificationCreator, CommunicationErrorSubmittingArrivalToastNotificationCreator>(Guid.Parse("59E32C7A-8CA1-4960-9E59-13A681509C4A").ToString());

      // Declaration with Communication Error Submitting Cancellation
      m_UnityContainer.RegisterType<IToastNotificationCreator, CommunicationErrorSubmittingCancellationRequestToastNotificationCreator>(Guid.Parse("B8586E89-30F9-410F-A891-BC7F969BB07E").ToString());

      // Declaration with Communication Error Submitting Declaration
      m_UnityContainer.RegisterType<IToastNotificationCreator, CommunicationErrorSubmittingDeclarationToastNotificationCreator>(Guid.Parse("83499968-DB00-4BD9-9292-A8A5009ABBD9").ToString());

      // Declaration with Departure Not Confirmed
      m_UnityContainer.RegisterType<IToastNotificationCreator, DepartureNotConfirmedToastNotificationCreator>(Guid.Parse("6E04B271-A402-4E8C-B1C5-D17C39D151C2").ToString());

      // Declaration with Errors Reported
      m_UnityContainer.RegisterType<IToastNotificationCreator, ErrorsReportedToastNotificationCreator>(Guid.Parse("C45AAB4C-F32C-4515-B45E-74CA799C99A3").ToString());

      // Declaration with Accepted With Credibility Checks 050
      m_UnityContainer.RegisterType<IToastNotificationCreator, CredibilityChecksToastNotificationCreator>(Guid.Parse("5A00C980-CD10-4151-A1EC-76B45D522A51").ToString());

      // Declaration with Accepted With Credibility Checks 060
      m_UnityContainer.RegisterType<IToastNotificationCreator, CredibilityChecksToastNotificationCreator>(Guid.Parse("06B03354-3451-4EFD-AE57-7349C42E547C").ToString());

      // Arrival checks - Declaration with Error A02 - Veterinary/Defra checks
      m_UnityContainer.RegisterType<IToastNotificationCreator, DefraCheckToastNotificationCreator>(Guid.Parse("15D69E96-2D4A-4392-BFC9-C6E30D93F306").ToString());

      // Declaration with Error A03 - Veterinary/Defra checks
      m_UnityContainer.RegisterType<IToastNotificationCreator, DefraCheckToastNotificationCreator>(Guid.Parse("00FFDD63-172C-4788-8B18-B68184C6C770").ToString());

      // Declaration with Error A04 - Veterinary/Defra checks
      m_UnityContainer.RegisterType<IToastNotificationCreator, DefraCheckToastNotificationCreator>(Guid.Parse("D7FF12C1-6C24-463F-B68A-6792F5FFC119").ToString());

      // Declaration with Error A16 - Veterinary/Defra checks
      m_UnityContainer.RegisterType<IToastNotificationCreator, DefraCheckToastNotificationCreator>(Guid.Parse("B8723B82-3AAF-4064-B36A-74AFD63C2E8E").ToString());

      // Declaration with Error D09 - Veterinary/Defra checks
      m_UnityContainer.RegisterType<IToastNotificationCreator, DefraCheckToastNotificationCreator>(Guid.Parse("02D6A7FD-C3EB-430F-879E-9EC516FD69B9").ToString());

      // Declaration with Error D10 - Veterinary/Defra checks
      m_UnityContainer.RegisterType<IToastNotificationCreator, DefraCheckToastNotificationCreator>(Guid.Parse("4C1064B4-BE82-4000-B983-9B9E74494384").ToString());

      // Declaration with Error E08 - Veterinary/Defra checks
      m_UnityContainer.RegisterType<IToastNotificationCreator, DefraCheckToastNotificationCreator>(Guid.Parse("EFE4BBEC-259B-4646-BC30-6FA0B14E409C").ToString());

      // Declaration with Error E09 - Veterinary/Defra checks
      m_UnityContainer.RegisterType<IToastNotificationCreator, DefraCheckToastNotificationCreator>(Guid.Parse("505512E3-A7C1-4110-AACF-7B9B4B2D296F").ToString());

      // Declaration with Error E20 - Veterinary/Defra checks
      m_UnityContainer.RegisterType<IToastNotificationCreator, DefraCheckToastNotificationCreator>(Guid.Parse("B36A21A0-48F8-43C3-8CE6-BE7F83183838").ToString());

      // Declaration with Error E23 - Veterinary/Defra checks
      m_UnityContainer.RegisterType<IToastNotificationCreator, DefraCheckToastNotificationCreator>(Guid.Parse("5BA245F6-5227-4CAF-87FC-7733F0889E3D").ToString());

      // Declaration with Error E30 - Veterinary/Defra checks
      m_UnityContainer.RegisterType<IToastNotificationCreator, DefraCheckToastNotificationCreator>(Guid.Parse("14419B5D-AD45-45C4-BBE8-E3FD0430B8C4").ToString());

      // Declaration with Error E31 - Veterinary/Defra checks
      m_UnityContainer.RegisterType<IToastNotificationCreator, DefraCheckToastNotificationCreator>(Guid.Parse("5EE8399D-5F6F-45E9-BECF-39FB17463FE3").ToString());

      // Declaration with Error E32 - Veterinary/Defra checks
      m_UnityContainer.RegisterType<IToastNotificationCreator, DefraCheckToastNotificationCreator>(Guid.Parse("81B79B5E-1A49-42B4-9376-A73F2B386193").ToString());

      // Declaration with Error E33 - Veterinary/Defra checks
      m_UnityContainer.RegisterType<IToastNotificationCreator, DefraCheckToastNotificationCreator>(Guid.Parse("9CD97592-F7B2-4B2D-B16B-132187445152").ToString());

      // Declaration with Error E34 - Veterinary/Defra checks
      m_UnityContainer.RegisterType<IToastNotificationCreator, DefraCheckToastNotificationCreator>(Guid.Parse("63040700-6207-4481-9716-D96CA34C5C2A").ToString());
    }

    #endregion

    #region Public methods

    /// <summary>
    /// Gets a creator for the given CDS declaration status from the factory.
    /// </summary>
    /// <param name="cdsDeclarationStatusId">The CDS declaration status id.</param>   
    /// <returns>The registered creator, or null when none is registered for the status.</returns>
    public IToastNotificationCreator GetProcessor(Guid cdsDeclarationStatusId)
    { 
      if(m_UnityContainer.IsRegistered<IToastNotificationCreator>(cdsDeclarationStatusId.ToString()))
        return m_UnityContainer.Resolve<IToastNotificationCreator>(cdsDeclarationStatusId.ToString());

      return null;      
    }

    #endregion
  }
}
