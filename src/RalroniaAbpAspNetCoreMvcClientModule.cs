/*
 * Declares the ABP module for this MVC notification client; its DependsOn list makes ABP load the
 * MVC client, notifications and common client modules before it.
 */
using Ralronia.Abp.AspNetCore.Mvc.Client.Common;
using Ralronia.Abp.Notifications;
using Volo.Abp.AspNetCore.Mvc.Client;
using Volo.Abp.Modularity;

namespace Ralronia.Abp.AspNetCore.Mvc.Client;

[DependsOn(
    typeof(AbpAspNetCoreMvcClientModule),
    typeof(RalroniaAbpNotificationsModule),
    typeof(RalroniaAbpAspNetCoreMvcClientCommonModule)
)]
public class RalroniaAbpAspNetCoreMvcClientModule : AbpModule
{
    public RalroniaAbpAspNetCoreMvcClientModule()
    {
    }
}
