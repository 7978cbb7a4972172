/*
 * Registers RalroniaNotificationsClientProxy for transient lifetime through ABP's
 * ITransientDependency convention.
 */
using Volo.Abp.DependencyInjection;

namespace Ralronia.Abp.NotificationCenter;

public class RalroniaNotificationsClientProxy : ITransientDependency
{
}
