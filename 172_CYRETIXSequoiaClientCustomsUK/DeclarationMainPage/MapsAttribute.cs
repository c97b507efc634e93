// Written for the build: the marker that DeclarationListViewObject puts on its properties, naming the declaration list item
// property each one is filled from. It carries what the view object states; nothing in the source reads it back.
namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationMainPage
{
    using System;

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class MapsAttribute : Attribute
    {
        public MapsAttribute(string propertyName)
        {
            this.PropertyName = propertyName;
        }

        public string PropertyName { get; private set; }
    }
}
