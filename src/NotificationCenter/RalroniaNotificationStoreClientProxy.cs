/*
 * Sends notification store and content calls to a remote notification center over HTTP. Each
 * public method posts its argument as JSON through PostAsync to a path under
 * /api/notification-center/. The subscription and content methods then read the JSON reply back
 * into the matching type. The base address is looked up on every call rather than kept.
 */
using Microsoft.Extensions.Configuration;
using Ralronia.Abp.Notifications;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;

namespace Ralronia.Abp.NotificationCenter;
/// <summary>
/// Calls the notification center's store API at the setting RemoteServices:Default:BaseUrl; a failed
/// connection or an error status faults the returned task.
/// </summary>
public class RalroniaNotificationStoreClientProxy : ITransientDependency
{
    /// <summary>
    /// A single static client is shared by every instance, even though the class is registered as
    /// transient.
    /// </summary>
    protected static readonly HttpClient Client = new();
    protected IConfiguration Configuration;

    public RalroniaNotificationStoreClientProxy(IConfiguration configuration)
    {
        Configuration = configuration;
    }

    public Task InsertNotificationAsync(NotificationInfo notification)
    {
        return PostAsync("notifications", notification);
    }

    public Task InsertUserNotificationAsync(UserNotificationInfo userNotification)
    {
        return PostAsync("user-notifications", userNotification);
    }

    public async Task<List<NotificationSubscriptionInfo>> GetSubscriptionsAsync(string notificationName, string entityTypeName, string entityId)
    {
        // The lookup goes as an anonymous object, so all three fields are sent, with null ones
        // included.
        var response = await PostAsync("subscriptions", new { notificationName, entityTypeName, entityId });
        return await response.Content.ReadFromJsonAsync<List<NotificationSubscriptionInfo>>();
    }

    public async Task<GetContentResultDto> GetContentAsync(GetContentRequestDto input)
    {
        var response = await PostAsync("content", input);
        return await response.Content.ReadFromJsonAsync<GetContentResultDto>();
    }

    protected async Task<HttpResponseMessage> PostAsync(string path, object body)
    {
        // TrimEnd stops the slash from doubling, so a base address with or without a trailing '/'
        // gives the same .../api/notification-center/{path}. If the setting is missing, the
        // indexer yields null and this line throws before any request is made.
        var response = await Client.PostAsJsonAsync(Configuration["RemoteServices:Default:BaseUrl"].TrimEnd('/') + "/api/notification-center/" + path, body);
        // Returns the same response, so callers read a body only after a 2xx status.
        return response.EnsureSuccessStatusCode();
    }
}
