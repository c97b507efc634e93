// Written for the build: the IListBuilder that ListConverterService.GetBuilder hands to the editors' ApplyListBuilder: it
// binds the control that shows the property path again, this time through the registered list converter (its pick list).
using System;
using FensaFen.UI;
using FensaFen.UI.WinForms;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    public class ListBuilder : IListBuilder
    {
        private readonly string m_PropertyPath;
        private readonly ListConverter m_ListConverter;

        public ListBuilder(string propertyPath, ListConverter listConverter)
        {
            m_PropertyPath = propertyPath;
            m_ListConverter = listConverter;
        }

        public void BuildList(ControlBindingManager controlBindingManager)
        {
            for (int i = 0; i < controlBindingManager.Descriptors.Count; i++)
            {
                var descriptor = controlBindingManager.Descriptors[i];
                if (!string.Equals(descriptor.PropertyPath, m_PropertyPath, StringComparison.OrdinalIgnoreCase)) continue;
                controlBindingManager.Descriptors.RemoveAt(i);
                controlBindingManager.Descriptors.Add(new ControlBindingDescriptor(descriptor.Control, controlBindingManager.BoundType, m_PropertyPath, m_ListConverter));
                return;
            }
        }
    }
}
