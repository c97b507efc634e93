using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.Factories
{
    public interface ICtcUnloadingRemarksSanitiser
    {
        int Priority { get; }
        bool ExecuteSanitiserWhenValidating { get; }
        void Sanitise(ViewObjects.CtcUnloadingRemarksViewObject viewObjectToSanitise);
    }

    // ICtcUnloadingRemarksSanitiserFactory: built from src/client/CYRETIX.Sequoia.Client.Ctc/CtcSanitisation/CtcUnloadingRemarksSanitiserFactory.cs
}
