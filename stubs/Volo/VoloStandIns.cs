// Stand-ins for Volo.Abp.AspNetCore.Mvc.Client and Volo.Abp.Security, which no registry here serves: the types
// the module uses, and an ICurrentUser with nobody signed in.
using Volo.Abp.DependencyInjection;
using Volo.Abp.Modularity;

namespace Volo.Abp.AspNetCore.Mvc.Client
{
    public class AbpAspNetCoreMvcClientModule : AbpModule { }

    public class AbpAspNetCoreMvcClientCacheOptions { }
}

namespace Volo.Abp.Users
{
    public interface ICurrentUser { }

    public class CurrentUser : ICurrentUser, ITransientDependency { }
}
