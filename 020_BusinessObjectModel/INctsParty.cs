/*
 * An NCTS party with editable party details, its NctsPartyType and an UpdateParent call.
 */
using System.ComponentModel;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public interface INctsParty : INotifyPropertyChanged, IEditablePartyDetails
    {
        NctsPartyType NctsPartyType { get; } 
        void UpdateParent();
    }
}
