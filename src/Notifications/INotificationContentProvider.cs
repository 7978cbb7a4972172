/*
 * Contract that turns a notification name, handler type and data into content for the given users,
 * returning text and data together.
 */
using System;
using System.Threading.Tasks;

namespace Ralronia.Abp.Notifications;

public interface INotificationContentProvider
{
    Task<(string, NotificationData)> GetContentAsync(string notificationName, NotificationHandlerType handlerType, NotificationData data, Guid[] userIds);
}
