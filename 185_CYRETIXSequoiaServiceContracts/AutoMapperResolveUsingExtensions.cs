namespace CYRETIX.Sequoia.Service.Contracts
{
    using System;
    using AutoMapper;

    /// <summary>
    /// ResolveUsing as the mappers call it (AutoMapper before 8.0); AutoMapper 8 names it MapFrom.
    /// </summary>
    public static class AutoMapperResolveUsingExtensions
    {
        public static void ResolveUsing<TSource, TDestination, TMember, TResult>(
            this IMemberConfigurationExpression<TSource, TDestination, TMember> options, Func<TSource, TResult> resolver)
        {
            options.MapFrom((source, destination) => resolver(source));
        }
    }
}
