/*
 * Declares the common MVC client ABP module; it overrides no lifecycle methods and configures
 * nothing.
 */
using Volo.Abp.Modularity;

namespace Ralronia.Abp.AspNetCore.Mvc.Client.Common;

public class RalroniaAbpAspNetCoreMvcClientCommonModule : AbpModule
{
}
