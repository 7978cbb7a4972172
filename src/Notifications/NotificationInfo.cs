/*
 * Records and enums that describe notifications: a notification with its named string values, a
 * user's link to one notification, and a subscription that can narrow to one entity.
 */
using System;
using System.Collections.Generic;

namespace Ralronia.Abp.Notifications;

public record NotificationInfo(Guid Id, string NotificationName, NotificationData Data);

public record UserNotificationInfo(Guid UserId, Guid NotificationId);

/// <summary>
/// Entity type and id default to null, which gives a subscription to the notification name alone.
/// </summary>
public record NotificationSubscriptionInfo(Guid UserId, string NotificationName, string EntityTypeName = null, string EntityId = null);

/// <summary>
/// Named string values that a notification carries.
/// </summary>
public class NotificationData : Dictionary<string, string>
{
}

public enum UserNotificationState
{
    Unread,
    Read
}

public enum NotificationHandlerType
{
    Web
}

public class UserNotificationWithNotification
{
}
