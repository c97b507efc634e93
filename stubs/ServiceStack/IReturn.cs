// Stand-in for ServiceStack (ServiceStack.Interfaces): marks a request DTO with the type of its response.
namespace ServiceStack
{
    public interface IReturn { }

    public interface IReturn<T> : IReturn { }
}
