/*
 * Chooses the input presenter for a query operator and hands it back ready to use. It builds a
 * name key from the operator's input types and resolves an IQueryInputPresenter registered under
 * that name in the Unity container. It then passes the operator's FormatterName to that presenter.
 * The container given to the constructor is the only state.
 */
#region

using System.Text;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator;
using Microsoft.Practices.Unity;

#endregion

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Input
{
    public class QueryInputProvider : IQueryInputProvider
    {
        private readonly IUnityContainer m_UnityContainer;

        public QueryInputProvider(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        #region IQueryInputProvider Members

        public IQueryInputPresenter GetInputPresenter(IQueryOperator queryOperator)
        {
            var inputPresenter = ResolveInputPresenter(queryOperator);
            // The formatter is set only after resolution, so the caller always receives a
            // presenter that already carries the operator's FormatterName.
            inputPresenter.SetFormatter(queryOperator.FormatterName);

            return inputPresenter;
        }

        #endregion

        private IQueryInputPresenter ResolveInputPresenter(IQueryOperator queryOperator)
        {
            var stringBuilder = new StringBuilder();
            // The key is this prefix followed by every InputType element's ToString, joined with
            // no separator. For example, a single element printing System.Double gives
            // inputPresenter:\System.Double. The order of the types is therefore part of the name
            // that must match a registration.
            stringBuilder.Append("inputPresenter:\\");
            foreach (var operatorType in queryOperator.InputType)
            {
                stringBuilder.Append(operatorType.ToString());
            }

            return m_UnityContainer.Resolve<IQueryInputPresenter>(stringBuilder.ToString());
        }
    }
}
