/*
 * Implements the notification store for an MVC client by passing three operations to a remote
 * store client proxy: inserting a notification, inserting a user notification, and reading
 * subscriptions by notification name and entity. Every other store operation throws
 * NotSupportedException, including subscription changes, state updates, deletions and per-user
 * queries, so callers on this side may use only the forwarding methods. The class holds no state
 * beyond its injected dependencies.
 */
using Ralronia.Abp.NotificationCenter;
using Ralronia.Abp.Notifications;
using Microsoft.Extensions.Options;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.Client;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Users;

namespace Ralronia.Abp.AspNetCore.Mvc.Client;
public class MvcRemoteNotificationStore : INotificationStore, ITransientDependency
{

    protected AbpAspNetCoreMvcClientCacheOptions Options { get; }
    protected RalroniaNotificationStoreClientProxy RalroniaNotificationStoreClientProxy;
    protected RalroniaNotificationsClientProxy RalroniaNotificationsClientProxy;
    protected ICurrentUser CurrentUser;
 
    public MvcRemoteNotificationStore(IOptions<AbpAspNetCoreMvcClientCacheOptions> options,
        RalroniaNotificationStoreClientProxy ralroniaNotificationStoreClientProxy,
        RalroniaNotificationsClientProxy ralroniaNotificationsClientProxy,
        ICurrentUser currentUser
        )
    {
        Options = options.Value;
        RalroniaNotificationStoreClientProxy = ralroniaNotificationStoreClientProxy;
        RalroniaNotificationsClientProxy = ralroniaNotificationsClientProxy;
        CurrentUser = currentUser;
    }

    /// <summary>
    /// Subscriptions cannot be created from this client. The method is not async, so the exception
    /// is thrown synchronously at the call rather than returned as a faulted task.
    /// </summary>
    public Task InsertSubscriptionAsync(NotificationSubscriptionInfo subscription)
    {
        throw new NotSupportedException();
    }

    public Task DeleteSubscriptionAsync(Guid user, string notificationName, string entityTypeName, string entityId)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Returns the proxy's task directly without awaiting it, so a remote failure reaches the
    /// caller when the caller awaits the returned task.
    /// </summary>
    public Task InsertNotificationAsync(NotificationInfo notification)
    {
        return RalroniaNotificationStoreClientProxy.InsertNotificationAsync(notification);
    }

    public Task InsertUserNotificationAsync(UserNotificationInfo userNotification)
    {
        return RalroniaNotificationStoreClientProxy.InsertUserNotificationAsync(userNotification);
    }

    /// <summary>
    /// Only the lookup by notification name and entity goes to the remote store; the per-user
    /// overload below throws instead.
    /// </summary>
    public Task<List<NotificationSubscriptionInfo>> GetSubscriptionsAsync(string notificationName, string entityTypeName, string entityId)
    {
        return RalroniaNotificationStoreClientProxy.GetSubscriptionsAsync(notificationName, entityTypeName, entityId);
    }

    public Task<List<NotificationSubscriptionInfo>> GetSubscriptionsAsync(Guid userId)
    {
        throw new NotSupportedException();
    }

    public Task<bool> IsSubscribedAsync(Guid userId, string notificationName, string entityTypeName, string entityId)
    {
        throw new NotSupportedException();
    }

    public Task UpdateUserNotificationStateAsync(Guid userId, Guid notificationId, UserNotificationState state)
    {
        throw new NotSupportedException();
    }

    public Task UpdateAllUserNotificationStatesAsync(Guid userId, UserNotificationState state)
    {
        throw new NotSupportedException();
    }

    public Task DeleteUserNotificationAsync(Guid userId, Guid notificationId)
    {
        throw new NotSupportedException();
    }

    public Task DeleteAllUserNotificationsAsync(Guid userId, UserNotificationState? state = null, DateTime? startDate = null, DateTime? endDate = null)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Reading a user's notifications is unavailable here even with the default paging of skip 0
    /// and int.MaxValue results. The call throws before any parameter is examined.
    /// </summary>
    public Task<List<UserNotificationWithNotification>> GetUserNotificationsAsync(Guid userId, UserNotificationState? state = null, int skipCount = 0, int maxResultCount = int.MaxValue, DateTime? startDate = null, DateTime? endDate = null)
    {
        throw new NotSupportedException();
    }

    public Task<int> GetUserNotificationCountAsync(Guid userId, UserNotificationState? state = null, DateTime? startDate = null, DateTime? endDate = null)
    {
        throw new NotSupportedException();
    }
}
