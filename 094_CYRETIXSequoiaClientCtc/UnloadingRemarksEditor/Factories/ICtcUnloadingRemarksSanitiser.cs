/*
 * Declares a sanitiser contract: each implementation gives a priority, says whether it also runs
 * during validation, and acts on an unloading remarks view object, returning nothing.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.Factories
{
    public interface ICtcUnloadingRemarksSanitiser
    {
        int Priority { get; }
        bool ExecuteSanitiserWhenValidating { get; }
        void Sanitise(ViewObjects.CtcUnloadingRemarksViewObject viewObjectToSanitise);
    }

    // ICtcUnloadingRemarksSanitiserFactory: built from UnloadingRemarksEditor/Factories/CtcUnloadingRemarksSanitiserFactory.cs
}
