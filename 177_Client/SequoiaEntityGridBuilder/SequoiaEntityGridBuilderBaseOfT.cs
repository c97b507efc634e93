// Written for the build: the typed form of SequoiaEntityGridBuilderBase that the lookup grid builders of 046 (and 129) derive from,
// naming the row type whose members their columns show (Utilities.GetMemberName<T>(x => x.Member)); it builds as the untyped base.
namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder {
	/// <summary>A grid builder whose rows are of type <typeparamref name="T"/>.</summary>
	public abstract class SequoiaEntityGridBuilderBase<T> : SequoiaEntityGridBuilderBase {
	}
}
