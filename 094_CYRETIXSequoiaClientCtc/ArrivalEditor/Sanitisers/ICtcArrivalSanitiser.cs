/*
 * Defines one sanitising step for a CtcArrivalViewObject, carrying a Priority and a
 * run-when-validating flag.
 */
namespace CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.Sanitisers
{
    using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.ViewObjects;

    public interface ICtcArrivalSanitiser
    {
        int Priority { get; }

        void Sanitise(CtcArrivalViewObject viewObjectToSanitise);

        bool ExecuteSanitiserWhenValidating { get;  }
    }
}
