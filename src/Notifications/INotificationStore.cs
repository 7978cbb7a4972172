/*
 * Contract for saving notifications and per-user deliveries, and for finding subscriptions by
 * notification name, entity type name and entity id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Ralronia.Abp.Notifications;

public interface INotificationStore
{
    Task InsertNotificationAsync(NotificationInfo notification);

    Task InsertUserNotificationAsync(UserNotificationInfo userNotification);

    Task<List<NotificationSubscriptionInfo>> GetSubscriptionsAsync(string notificationName, string entityTypeName, string entityId);
}
