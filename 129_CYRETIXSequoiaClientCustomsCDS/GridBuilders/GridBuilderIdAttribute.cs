// Written for the build: the fixed identity a grid builder class carries (its layout is saved under it).
using System;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class GridBuilderIdAttribute : Attribute
    {
        public GridBuilderIdAttribute(string id)
        {
            Id = new Guid(id);
        }

        public Guid Id { get; private set; }
    }
}
