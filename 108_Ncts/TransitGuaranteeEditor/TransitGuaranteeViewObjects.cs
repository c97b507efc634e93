// Written for the build: the view objects that the transit guarantee editor and the create-transit-guarantee dialog bind
// (no file of the first commit declares them), with only the members their callers use.
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Service.Contracts.NctsService.ServiceContracts;

namespace CYRETIX.Sequoia.Client.Ncts.TransitGuaranteeEditor
{
    /// <summary>A guarantee reference of a profile, offered for selection on a transit guarantee.</summary>
    public class ProfileGuaranteeViewObject
    {
        public ProfileGuaranteeViewObject(ProfileGuaranteeReference profileGuaranteeReference)
        {
            GuaranteeReference = profileGuaranteeReference.GuaranteeReference;
            AssociatedProfileDescription = profileGuaranteeReference.ProfileDescription;
        }

        public string GuaranteeReference { get; private set; }

        public string AssociatedProfileDescription { get; private set; }

        public override string ToString()
        {
            return GuaranteeReference;
        }
    }
}

namespace CYRETIX.Sequoia.Client.Ncts.TransitGuaranteeManagement
{
    /// <summary>A valid transit guarantee offered in the create-transit-guarantee dialog.</summary>
    public class TransitGuaranteeReferenceViewObject
    {
        public TransitGuaranteeReferenceViewObject(ITransitGuarantee transitGuarantee)
        {
            WrappedTransitGuarantee = transitGuarantee;
        }

        public ITransitGuarantee WrappedTransitGuarantee { get; private set; }

        public string GuaranteeReference { get { return WrappedTransitGuarantee.GuaranteeReference; } }

        public string ProfileDescription { get { return WrappedTransitGuarantee.ProfileDescription; } }
    }

    /// <summary>The transit guarantees the create-transit-guarantee dialog lists.</summary>
    public class TransitGuaranteeReferencesViewObject
    {
        public IList<TransitGuaranteeReferenceViewObject> TransitGuaranteeReferences { get; set; }
    }
}
