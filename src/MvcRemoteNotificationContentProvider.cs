/*
 * Forwards each content request to a remote notification store through the injected client proxy.
 * The name, handler type, data and user ids go out as one request object, and the reply comes back
 * as a tuple of content and data.
 */
using Ralronia.Abp.NotificationCenter;
using Ralronia.Abp.Notifications;
using System;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;

namespace Ralronia.Abp.AspNetCore.Mvc.Client;
public class MvcRemoteNotificationContentProvider : INotificationContentProvider, ITransientDependency
{
    protected RalroniaNotificationStoreClientProxy RalroniaNotificationStoreClientProxy;

    public MvcRemoteNotificationContentProvider(RalroniaNotificationStoreClientProxy ralroniaNotificationStoreClientProxy)
    {
        RalroniaNotificationStoreClientProxy = ralroniaNotificationStoreClientProxy;
    }
    public async Task<(string, NotificationData)> GetContentAsync(string notificationName, NotificationHandlerType handlerType, NotificationData data, Guid[] userIds)
    {
        var result = await RalroniaNotificationStoreClientProxy
            .GetContentAsync(new GetContentRequestDto(notificationName, handlerType, data, userIds));

        // Only the Content and NotificationData fields of the reply are kept, in that order,
        // matching the tuple the interface expects.
        return (result.Content, result.NotificationData);
    }
}
