/*
 * Declares the notifications ABP module; it overrides no lifecycle methods and configures nothing.
 */
using Volo.Abp.Modularity;

namespace Ralronia.Abp.Notifications;

public class RalroniaAbpNotificationsModule : AbpModule
{
}
