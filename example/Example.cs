/*
 * Runs the client module as a console program. It stores one notification named by the first
 * argument, with the second argument as its text. Then, for each subscription to that name with no
 * entity, it records a user notification and prints the user id with the web content produced for
 * that user.
 */
#:project ../src/Ralronia.Abp.AspNetCore.Mvc.Client.csproj
#:property PublishAot=false
using Microsoft.Extensions.DependencyInjection;
using Ralronia.Abp.AspNetCore.Mvc.Client;
using Ralronia.Abp.Notifications;
using Volo.Abp;

using var app = await AbpApplicationFactory.CreateAsync<RalroniaAbpAspNetCoreMvcClientModule>();
await app.InitializeAsync();
var store = app.ServiceProvider.GetRequiredService<INotificationStore>();
var contentProvider = app.ServiceProvider.GetRequiredService<INotificationContentProvider>();

// Needs at least two arguments; with fewer, reading args[1] throws IndexOutOfRangeException before
// anything is stored.
var data = new NotificationData { ["text"] = args[1] };
var notification = new NotificationInfo(Guid.NewGuid(), args[0], data);
await store.InsertNotificationAsync(notification);
foreach (var subscription in await store.GetSubscriptionsAsync(args[0], null, null))
{
    await store.InsertUserNotificationAsync(new UserNotificationInfo(subscription.UserId, notification.Id));
    var (content, _) = await contentProvider.GetContentAsync(args[0], NotificationHandlerType.Web, data, [subscription.UserId]);
    Console.WriteLine($"{subscription.UserId} {content}");
}
await app.ShutdownAsync();
