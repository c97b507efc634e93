/*
 * Adapts a CTC status lookup entry for selection lists: Description and StatusCode read straight
 * through to the wrapped entry, and ToString returns the description, so a list that shows the
 * object displays that text.
 */
using System.Diagnostics.CodeAnalysis;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Ctc.SetTransitStatus
{
    [ExcludeFromCodeCoverage]
    public class ManuallySetTransitStatusCtcTransitStatusViewObject 
    {
        private ICtcStatusLookup WrappedEntity { get; set; }

        public string Description
        {
            get { return WrappedEntity.Description; }
        }

        public int StatusCode
        {
            get { return WrappedEntity.Code; }
        }

        public ManuallySetTransitStatusCtcTransitStatusViewObject(ICtcStatusLookup ctcStatusLookup)
        {
            WrappedEntity = ctcStatusLookup;
        }

        public override string ToString()
        {
            return Description;
        }
    }
}
