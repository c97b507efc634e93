namespace CYRETIX.Sequoia.Service.Contracts
{
    #region using
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using Omu.ValueInjecter;

    #endregion

    public static class DomainToDtoConverter
    {
        public static object GetDtoFromDomain<T>(T domain) where T : ISequoiaEntity
        {
            // Matching uses the static type T, so for T = IWorksheetRow only a method declared as
            // ToDto(this IWorksheetRow) qualifies; an extension on the concrete class is not
            // found.
            MethodInfo toDtoMethod = GetExtensionMethods(typeof(DomainToDtoConverter).Assembly, typeof(T)).FirstOrDefault(x => x.Name == "ToDto");
            if (toDtoMethod == null) throw new MissingMethodException(string.Format("No extension method called ToDto() exists for type of {0}", typeof(T).AssemblyQualifiedName));
            // The method is static, so the first Invoke argument is ignored and the domain object
            // is passed as the method's only parameter.
            object dto = toDtoMethod.Invoke(domain, new object[] { domain });
            dto.InjectFrom(domain);
            return dto;
        }

        public static T GetDomainFromDto<T>(object dto, IDomainEntitiesProvider entitiesProvider)
        {
            // Unlike GetDtoFromDomain, the runtime type of dto is used, so a null dto throws here.
            MethodInfo toDomainMethod = GetExtensionMethods(typeof(DomainToDtoConverter).Assembly, dto.GetType()).FirstOrDefault(x => x.Name == "ToDomain");
            if (toDomainMethod == null) throw new MissingMethodException(string.Format("No extension method called ToDomain() exists for type of {0}", dto.GetType().AssemblyQualifiedName));
            T domain = (T)toDomainMethod.Invoke(dto, new object[] { dto, entitiesProvider });
            domain.InjectFrom(dto);
            return domain;
        }

        public static IEnumerable<MethodInfo> GetExtensionMethods( Assembly assembly, Type extendedType )
        {
            // The sealed, non-generic, non-nested filter admits static classes, which C# compiles
            // as abstract and sealed; the first-parameter test is exact equality, not
            // assignability, and the query is lazy.
            return from type in assembly.GetTypes()
                   where type.IsSealed && !type.IsGenericType && !type.IsNested
                   from method in type.GetMethods(BindingFlags.Static
                       | BindingFlags.Public | BindingFlags.NonPublic)
                   where method.IsDefined(typeof(System.Runtime.CompilerServices.ExtensionAttribute), false)
                   where method.GetParameters()[0].ParameterType == extendedType
                   select method;
        }
    }
}
