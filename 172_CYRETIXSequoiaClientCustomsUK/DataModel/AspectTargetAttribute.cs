// Written for the build: the marker CrmCpcDefaultsEditorViewObject puts on its CpcCode property (the property an aspect acts on).
// It carries what the view object states; nothing in the source reads it back (nothing is woven here).
namespace CYRETIX.Sequoia.Client.Customs.UK.DataModel
{
    using System;

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class AspectTargetAttribute : Attribute
    {
    }
}
