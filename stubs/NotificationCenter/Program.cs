// Stand-in for the remote notification center service that the module's client proxies call: it keeps in memory
// what it is sent, looks up the subscriptions set under the setting Subscriptions and renders content.
using Ralronia.Abp.NotificationCenter;
using Ralronia.Abp.Notifications;

await new NotificationCenterStandIn().Build(args).RunAsync();

public class NotificationCenterStandIn
{
    public List<NotificationInfo> Notifications { get; } = [];
    public List<UserNotificationInfo> UserNotifications { get; } = [];
    public List<NotificationSubscriptionInfo> Subscriptions { get; } = [];

    public WebApplication Build(string[] args)
    {
        var app = WebApplication.Create(args);
        app.Configuration.GetSection("Subscriptions").Bind(Subscriptions);
        var api = app.MapGroup("/api/notification-center");
        api.MapPost("/notifications", (NotificationInfo notification) => Notifications.Add(notification));
        api.MapPost("/user-notifications", (UserNotificationInfo userNotification) => UserNotifications.Add(userNotification));
        api.MapPost("/subscriptions", (NotificationSubscriptionInfo lookup) => Subscriptions.Where(s =>
            s.NotificationName == lookup.NotificationName && s.EntityTypeName == lookup.EntityTypeName && s.EntityId == lookup.EntityId));
        api.MapPost("/content", (GetContentRequestDto input) => new GetContentResultDto(
            $"{input.NotificationName}: {string.Join(", ", input.Data.Select(p => $"{p.Key}={p.Value}"))}", input.Data));
        return app;
    }
}
