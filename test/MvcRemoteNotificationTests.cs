/*
 * Checks that the client module's services reach a real HTTP notification center. Each test starts
 * a NotificationCenterStandIn web app on a free loopback port. It points
 * RemoteServices:Default:BaseUrl at that app before the ABP application is built. The tests then
 * check the app's in-memory lists and the replies it sends.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Ralronia.Abp.AspNetCore.Mvc.Client;
using Ralronia.Abp.Notifications;
using Volo.Abp;
using Xunit;

public class MvcRemoteNotificationTests : IAsyncLifetime
{
    /// <summary>
    /// xUnit builds a new instance of the class for each test, so these lists start empty every
    /// time.
    /// </summary>
    readonly NotificationCenterStandIn Service = new();
    WebApplication Web;
    IAbpApplicationWithInternalServiceProvider App;

    public async Task InitializeAsync()
    {
        // Port 0 lets the operating system pick a free port; the real address is read from
        // Web.Urls once the app has started.
        Web = Service.Build(["--urls", "http://127.0.0.1:0"]);
        await Web.StartAsync();
        // This must be set before CreateAsync, because ABP reads configuration while it builds.
        // The double underscore maps to ':' in configuration keys.
        Environment.SetEnvironmentVariable("RemoteServices__Default__BaseUrl", Web.Urls.First());
        App = await AbpApplicationFactory.CreateAsync<RalroniaAbpAspNetCoreMvcClientModule>();
        await App.InitializeAsync();
    }

    public async Task DisposeAsync()
    {
        // The ABP application shuts down first, while the service it calls is still running.
        await App.ShutdownAsync();
        App.Dispose();
        await Web.DisposeAsync();
    }

    T Get<T>() => App.ServiceProvider.GetRequiredService<T>();

    [Fact]
    public async Task Inserted_notifications_reach_the_service()
    {
        var store = Get<INotificationStore>();
        var notification = new NotificationInfo(Guid.NewGuid(), "OrderShipped", new NotificationData { ["order"] = "42" });
        var userNotification = new UserNotificationInfo(Guid.NewGuid(), notification.Id);

        await store.InsertNotificationAsync(notification);
        await store.InsertUserNotificationAsync(userNotification);

        Assert.IsType<MvcRemoteNotificationStore>(store);
        Assert.Equal("42", Assert.Single(Service.Notifications).Data["order"]);
        // Record equality compares UserId and NotificationId, so the copy that the service
        // deserialized counts as equal to the original.
        Assert.Equal(userNotification, Assert.Single(Service.UserNotifications));
    }

    [Fact]
    public async Task Subscriptions_are_looked_up_by_notification_and_entity()
    {
        var plain = new NotificationSubscriptionInfo(Guid.NewGuid(), "OrderShipped");
        var ofEntity = new NotificationSubscriptionInfo(Guid.NewGuid(), "OrderShipped", "Order", "42");
        // Adds the subscriptions to the same list that the running service filters, so no HTTP
        // call is needed to set them up.
        Service.Subscriptions.AddRange([plain, ofEntity]);
        var store = Get<INotificationStore>();

        // Null entity fields match only the plain subscription; "Order"/"42" then matches only the
        // entity one.
        Assert.Equal(plain, Assert.Single(await store.GetSubscriptionsAsync("OrderShipped", null, null)));
        Assert.Equal(ofEntity, Assert.Single(await store.GetSubscriptionsAsync("OrderShipped", "Order", "42")));
    }

    [Fact]
    public async Task Content_is_rendered_by_the_service()
    {
        var data = new NotificationData { ["order"] = "42", ["by"] = "post" };

        var (content, returned) = await Get<INotificationContentProvider>()
            .GetContentAsync("OrderShipped", NotificationHandlerType.Web, data, [Guid.NewGuid()]);

        // The service renders the name, a colon, then key=value pairs joined by ", " in the order
        // they were added.
        Assert.Equal("OrderShipped: order=42, by=post", content);
        Assert.Equal(data, returned);
    }

    [Fact]
    public async Task Failed_calls_fault_the_task()
    {
        // With null data, the service's content handler fails, and the error status surfaces as
        // HttpRequestException.
        await Assert.ThrowsAsync<HttpRequestException>(() => Get<INotificationContentProvider>()
            .GetContentAsync("OrderShipped", NotificationHandlerType.Web, null, []));
        // Once the service has stopped, the refused connection also faults the task with
        // HttpRequestException.
        await Web.StopAsync();
        await Assert.ThrowsAsync<HttpRequestException>(() => Get<INotificationStore>().InsertNotificationAsync(
            new NotificationInfo(Guid.NewGuid(), "OrderShipped", new NotificationData())));
    }
}
