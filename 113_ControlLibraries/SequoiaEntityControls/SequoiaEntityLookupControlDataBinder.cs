// Written for the build: the FensaFen binder that SequoiaEntityTextbox registers for itself, named by it: it binds a
// Sequoia entity property to the text box's BoundEntity.
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using FensaFen.UI;
using FensaFen.UI.WinForms;

namespace CYRETIX.Sequoia.Controls.WinForms.SequoiaEntityControls
{
    public class SequoiaEntityLookupControlDataBinder : ControlDataBinder
    {
        public override Type ControlType { get { return typeof(SequoiaEntityTextbox); } }

        public override string BindingPropertyName { get { return "BoundEntity"; } }

        /// <summary>Fits Sequoia entities only.</summary>
        protected override double GetBaseFitness(IDataConverter converter)
        {
            return typeof(ISequoiaEntity).IsAssignableFrom(converter.DataType) ? 100 : 0;
        }
    }
}
