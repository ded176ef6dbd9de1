/*
 * Runs the real host in memory and drives it over HTTP and through the app services. The class
 * shares one Host, and so one SQLite file, across all its tests, so each test adds its own clients
 * and filters by them instead of assuming an empty database. Form posts first fetch the page for
 * its antiforgery token and use the same HttpClient, so the matching cookie goes back with the
 * post.
 */
using System.Net;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Xunit;
using Zalvotia.Ics.WaterConsumption.Infos;
using Zalvotia.Ics.WaterConsumption.Records;

namespace Zalvotia.Ics.WaterConsumption.Web.Tests;

// The host as its Program starts it, on a temporary SQLite file.
public class Host : WebApplicationFactory<Program>
{
    /// <summary>
    /// GetTempFileName creates an empty file, and EnsureCreated at startup finds it has no tables
    /// and builds the schema in it.
    /// </summary>
    protected override void ConfigureWebHost(IWebHostBuilder builder) => builder.UseSetting("ConnectionStrings:Default", $"Data Source={Path.GetTempFileName()}");
}

public class WaterConsumptionTests(Host host) : IClassFixture<Host>
{
    private const string Pages = "/WaterConsumption/Records/WaterConsumptionRecord/";
    private readonly HttpClient _http = host.CreateClient();

    /// <summary>
    /// Each access opens a new scope and so a new context, so reads see what other contexts saved
    /// rather than entities tracked earlier.
    /// </summary>
    private IWaterConsumptionRecordAppService Records => host.Services.CreateScope().ServiceProvider.GetRequiredService<IWaterConsumptionRecordAppService>();

    private async Task<Guid> AddClientAsync(string name)
    {
        // Clients are written straight through the context, and the Id is set here so the caller
        // has it before saving.
        var db = host.Services.CreateScope().ServiceProvider.GetRequiredService<WaterConsumptionDbContext>();
        var client = new WaterConsumptionClient { Id = Guid.NewGuid(), Name = name };
        db.Add(client);
        await db.SaveChangesAsync();
        return client.Id;
    }

    private async Task<HttpStatusCode> PostAsync(string page, Dictionary<string, string> values)
    {
        // Takes the hidden antiforgery field from a fresh GET of the same page; if the pattern
        // finds nothing, the token sent is empty.
        values["__RequestVerificationToken"] = Regex.Match(await _http.GetStringAsync(Pages + page), "Token\" type=\"hidden\" value=\"([^\"]+)").Groups[1].Value;
        return (await _http.PostAsync(Pages + page, new FormUrlEncodedContent(values))).StatusCode;
    }

    [Fact]
    public async Task RecordsPage_ListsClients_DefaultsTheRange_AndServesItsScript()
    {
        var client = await AddClientAsync("North well");

        var page = await _http.GetStringAsync("/");

        Assert.Contains($"<option value=\"{client}\">North well</option>", page);
        Assert.Contains(">Client</label>", page);
        // The range defaults to one year back through today, written in the sortable s format with
        // milliseconds appended, such as T00:00:00.000 for midnight.
        Assert.Contains($"value=\"{DateTime.Today.AddYears(-1):s}.000\"", page);
        Assert.Contains($"value=\"{DateTime.Today:s}.000\"", page);
        // Fetches the first script the page links to and checks that it calls the list API.
        Assert.Contains("/api/water-consumption/records", await _http.GetStringAsync(Regex.Match(page, "script src=\"([^\"]+)").Groups[1].Value));
    }

    [Fact]
    public async Task CreateModal_PreselectsOnlyAListedClient_AndSavesEveryValue()
    {
        var client = await AddClientAsync("East farm");

        // An id that matches no listed client must leave every option unselected.
        Assert.DoesNotContain("selected", await _http.GetStringAsync($"{Pages}CreateModal?clientId={Guid.NewGuid()}"));
        Assert.Contains($"selected=\"selected\" value=\"{client}\"", await _http.GetStringAsync($"{Pages}CreateModal?clientId={client}"));
        // Only the client and SumValue are posted, so the other fields keep whatever defaults the
        // view model gives them.
        Assert.Equal(HttpStatusCode.NoContent, await PostAsync("CreateModal", new() { ["ViewModel.ClientId"] = $"{client}", ["ViewModel.SumValue"] = "3" }));
        // Single holds because this test made the client just now.
        Assert.Equal(3, Assert.Single((await Records.GetListAsync(new() { ClientId = client })).Items).SumValue);
    }

    [Fact]
    public async Task EditModal_ShowsTheRecord_AndSavesTheValuesButNotTheClient()
    {
        var record = await Records.CreateAsync(new() { ClientId = await AddClientAsync("South field"), PlanValue = 7 });

        var form = await _http.GetStringAsync($"{Pages}EditModal?id={record.Id}");
        // Posting ClientName as Other checks that the edit can neither move nor rename the
        // record's client.
        var status = await PostAsync($"EditModal?id={record.Id}", new() { ["ViewModel.ClientName"] = "Other", ["ViewModel.Num"] = "6" });

        Assert.Contains("value=\"South field\"", form);
        Assert.Contains("value=\"7\"", form);
        Assert.Equal(HttpStatusCode.NoContent, status);
        var saved = await Records.GetAsync(record.Id);
        // The new Num is kept, while the name still comes from the original client.
        Assert.Equal((6d, "South field"), (saved.Num, saved.ClientName));
    }

    [Fact]
    public async Task ListApi_FiltersByClientAndStart_TakesTheWholeEndDay_NewestFirst()
    {
        var client = await AddClientAsync("West");
        // Two of these five readings pass: the one a minute before the start day, the one on the
        // day after the end day and the other client's one all drop out, and the 23:00 reading
        // stays because the whole end day counts.
        foreach (var (clientId, time) in new[] { (client, "03-09T23:59"), (client, "03-10"), (client, "03-11T23:00"), (client, "03-12"), (await AddClientAsync("Other"), "03-10") })
        {
            await Records.CreateAsync(new() { ClientId = clientId, RecordTime = DateTime.Parse("2026-" + time) });
        }

        var json = await _http.GetStringAsync($"/api/water-consumption/records?clientId={client}&startTime=2026-03-10&endTime=2026-03-11");

        // Expects the newest first, matched on recordTime in the camel-case JSON.
        Assert.Equal(["2026-03-11T23:00:00", "2026-03-10T00:00:00"], Regex.Matches(json, "recordTime\":\"([^\"]+)").Select(match => match.Groups[1].Value));
    }
}
