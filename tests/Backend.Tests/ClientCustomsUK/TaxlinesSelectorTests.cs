/*
 * Drives TaxlinesSelectorPresenter with a recording proxy as its grid, two recording proxies as
 * taxlines and a view whose Validate returns a settable flag. The presenter gives its rows to the
 * grid through the DataSource setter. The test takes the BindingList from that recorded call,
 * ticks the second row and runs accept twice, first while the view is invalid and then while it is
 * valid. An accepted count of 1 shows the first attempt was refused.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using CYRETIX.Sequoia.Client.Customs.UK.SelectTaxlines;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.ClientCustomsUK
{
    public class TaxlinesSelectorTests
    {
        // When tariff gives several taxlines of one tax type, the item editor offers them in the taxline selector: the grid lists
        // every taxline, the dialog accepts only once its view validates, and its output is the taxlines the user ticked
        [Fact]
        public void SelectorOutputsOnlyTheTickedTaxlines()
        {
            var calls = new List<IMethodCallMessage>();
            // The grid and both taxlines write to the same calls list, so calls made on the
            // taxlines are recorded alongside the grid's.
            var grid = (ISequoiaEntityGridPresenter<SelectTaxlinesViewObject>)new Recorder(typeof(ISequoiaEntityGridPresenter<SelectTaxlinesViewObject>), calls).GetTransparentProxy();
            var view = new FakeView();
            var first = (IGbDeclarationTaxline)new Recorder(typeof(IGbDeclarationTaxline), calls).GetTransparentProxy();
            var second = (IGbDeclarationTaxline)new Recorder(typeof(IGbDeclarationTaxline), calls).GetTransparentProxy();
            var accepted = 0;
            // A real command factory over an empty container is used, so the commands actually run
            // their delegates.
            var commands = new DelegateCommandFactory(new UnityContainer());
            var presenter = new TaxlinesSelectorPresenter(view, grid, commands);
            // AcceptCommand is replaced with a counter, so the test can see how many times the
            // presenter accepted.
            presenter.AcceptCommand = commands.CreateDelegateCommand<object>(x => accepted++);

            presenter.Setup(new List<IGbDeclarationTaxline> { first, second });
            // Last takes the most recent DataSource assignment. The cast holds only if the
            // presenter passes a BindingList of SelectTaxlinesViewObject.
            var rows = (BindingList<SelectTaxlinesViewObject>)calls.Last(x => x.MethodName == "set_DataSource").Args[0];
            // Row 1 is ticked; the output assertion shows it stands for the second taxline.
            rows[1].IsSelected = true;
            // Valid is still false, so this first accept is refused.
            presenter.AcceptChangesCommand.Execute(null);
            view.Valid = true;
            presenter.AcceptChangesCommand.Execute(null);

            Assert.Contains(calls, x => x.MethodName == "BuildGrid" && (string)x.Args[0] == "grid://selectTaxlinesGrid");
            Assert.Equal(2, rows.Count);
            // Only the ticked row's taxline is output: the list equals exactly [second].
            Assert.Equal(new[] { second }, (IList<IGbDeclarationTaxline>)presenter.GetDialogOutput());
            Assert.Equal(1, accepted);
            Assert.Same(presenter, view.Presenter);
        }

        private class FakeView : ITaxlinesSelectorView
        {
            /// <summary>
            /// Validate returns this flag, so the test decides when the view passes validation.
            /// </summary>
            public bool Valid { get; set; }
            public ITaxlinesSelectorPresenter Presenter { get; private set; }
            public void SetPresenter(ITaxlinesSelectorPresenter presenter) { Presenter = presenter; }
            public bool Validate() { return Valid; }
            public void HostControl(object controlToHost) { }
        }

        // An interface whose calls are recorded; it answers the default for a value type and null otherwise
        private class Recorder : RealProxy
        {
            private readonly List<IMethodCallMessage> m_Calls;

            public Recorder(Type type, List<IMethodCallMessage> calls) : base(type)
            {
                m_Calls = calls;
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                m_Calls.Add(call);
                var returnType = ((System.Reflection.MethodInfo)call.MethodBase).ReturnType;
                // Value-type returns get their default, for example 0 for int. Reference types and
                // void get null; void is tested separately because it counts as a value type.
                object result = returnType != typeof(void) && returnType.IsValueType ? Activator.CreateInstance(returnType) : null;
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
