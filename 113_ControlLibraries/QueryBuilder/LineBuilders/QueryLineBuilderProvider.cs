/*
 * Hands out query line builders by name. Each is resolved from a Unity container and cached, so
 * later requests for the same name return the same instance. A name that Unity cannot resolve gets
 * a new DefaultQueryLineBuilder instead.
 */
namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.LineBuilders
{
  using System.Collections.Generic;

  using Microsoft.Practices.Unity;

  public class QueryLineBuilderProvider : IQueryLineBuilderProvider
  {
    #region Properties

    protected IUnityContainer UnityContainer { get; private set; }
    protected IDictionary<string, IQueryLineBuilder> BuilderCache { get; private set; }

    #endregion

    #region Constructors

    public QueryLineBuilderProvider(IUnityContainer unityContainer)
    {
      UnityContainer = unityContainer;
      BuilderCache = new Dictionary<string, IQueryLineBuilder>();
    }

    #endregion

    #region Methods
    #region IQueryLineBuilderProvider Implementation

    public IQueryLineBuilder GetQueryLineBuilder(string name)
    {
      IQueryLineBuilder queryLinerBuilder;

      if (BuilderCache.TryGetValue(name, out queryLinerBuilder))
      {
        return queryLinerBuilder;
      }

      try
      {
        queryLinerBuilder = UnityContainer.Resolve<IQueryLineBuilder>(name);

        // Only resolved builders are cached, so a failed name is retried through Unity and gets a
        // fresh default builder on every call.
        BuilderCache.Add(name, queryLinerBuilder);
      }
      catch (ResolutionFailedException)
      {
        queryLinerBuilder = new DefaultQueryLineBuilder();
      }

      return queryLinerBuilder;
    }

    #endregion

    #endregion
  }
}
