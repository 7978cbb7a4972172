/*
 * Request and result bodies of the notification center's content call, sent and read as JSON.
 */
using Ralronia.Abp.Notifications;
using System;

namespace Ralronia.Abp.NotificationCenter;

public record GetContentRequestDto(string NotificationName, NotificationHandlerType HandlerType, NotificationData Data, Guid[] UserIds);

public record GetContentResultDto(string Content, NotificationData NotificationData);
