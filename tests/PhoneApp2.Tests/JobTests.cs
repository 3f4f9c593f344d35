using System.Net;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each job run as a user runs it: typed lines into the emulator, on a store of its own, against the stand-in services.
public class JobTests
{
    /// <summary>
    /// The field is reassigned after UnreachableServiceShowsMessage closes the listener, so later
    /// tests reach a running service again.
    /// </summary>
    static HttpListener services;

    static JobTests() { services = Services.Serve(); }

    // The pages that the emulator printed, one string each; [0] is what came before the first.
    static string[] Run(string store, string input)
    {
        // The store path goes through a process-wide variable, so two runs must never overlap.
        Environment.SetEnvironmentVariable("PHONE_ISOLATED_STORE", store);
        var output = new StringWriter();
        Console.SetIn(new StringReader(input));
        Console.SetOut(output);
        Emulator.Main();
        // Each piece starts with the page heading, because the split removes the "== " before it.
        // For example, a run that prints only "== MainPage\n" splits into "" and "MainPage\n".
        return output.ToString().Split("== ");
    }

    /// <summary>
    /// Each call returns a new empty directory, so no answer to the location prompt and no setting
    /// carries over from another test.
    /// </summary>
    static string NewStore() => Directory.CreateTempSubdirectory().FullName;

    [Fact]
    public void StartAsksForLocationUntilAccepted()
    {
        string store = NewStore();
        string[] declined = Run(store, "no\nquit\n");
        Assert.Contains("need your location", declined[0]);
        Assert.DoesNotContain("button2", declined[1]);
        // This run uses the same store as the declined run, and the location prompt appears again.
        string[] accepted = Run(store, "ok\nquit\n");
        Assert.Contains("need your location", accepted[0]);
        Assert.Contains("textBox1: \nbutton1: Search\nbutton2: Locate me\n", accepted[1]);
        // Exactly two pieces are expected: no prompt before the first page, because the earlier
        // "ok" was kept in the store.
        Assert.Equal(new[] { "", "MainPage" }, Run(store, "quit\n").Select(p => p.Split('\n')[0]));
    }

    [Fact]
    public void ZipLookupShowsTownAndMap()
    {
        string[] pages = Run(NewStore(), "ok\ntype textBox1 98052\ntap button1\ntap Map\nback\nquit\n");
        Assert.Contains("State            : WA\ntextBlock2: City              : Redmond\ntextBlock3: Area Code   : (425)\n", pages[3]);
        // The map centres and pins on the coordinates of the 98052 row at zoom 10.
        Assert.Equal("map\nmapMain: centre 47.674, -122.1215 zoom 10, pushpins: 47.674, -122.1215\n", pages[4]);
        Assert.Contains("City              : Redmond", pages[^1]);
    }

    [Fact]
    public void UnknownZipShowsMessageAndForeignResultKeepsCoordinates()
    {
        // The postcode "SW1A 1AA" is checked twice. Page [5] must show the invalid-ZIP message,
        // and the map at [6] must still show the previous 98052 position.
        string[] pages = Run(NewStore(), "ok\ntype textBox1 98052\ntap button1\ntype textBox1 SW1A 1AA\ntap button1\ntap Map\nquit\n");
        Assert.Contains("textBlock4: Please enter a valid US zip code.", pages[5]);
        Assert.Contains("centre 47.674, -122.1215 zoom 10", pages[6]);
    }

    [Fact]
    public void UnreachableServiceShowsMessage()
    {
        // Closing the shared listener makes the ZIP lookup and the locate request both fail. The
        // finally block restarts it even when an assertion throws.
        services.Close();
        try
        {
            Assert.Contains("textBlock4: Service not available, please try again later.", Run(NewStore(), "ok\ntype textBox1 98052\ntap button1\nquit\n")[^1]);
            Assert.Contains("textBlock4: Service not available, please try again later.", Run(NewStore(), "ok\ntap button2\nquit\n")[^1]);
        }
        finally
        {
            services = Services.Serve();
        }
    }

    [Fact]
    public void LocateMeFillsZipAndNextSearchUsesItsAddress()
    {
        // The position 47.6396, -122.1284 lies about 3.9 km from 47.674, -122.1215: 0.0344 × 111.2
        // ≈ 3.83 km north and 0.0069 × 111.2 × cos 47.64° ≈ 0.52 km east. That is under the 5 km
        // limit, so Locate me fills in 98052.
        string[] pages = Run(NewStore(), "ok\nlocation 47.6396 -122.1284\ntap button2\ntype textBox1 10001\ntap button1\ntap Map\nquit\n");
        Assert.Contains("textBox1: 98052\n", pages[3]);
        Assert.Contains("AdvertControl: ads for 47.6396, -122.1284", pages[3]);
        Assert.Contains("centre 47.674, -122.1215 zoom 10", pages[6]);
    }

    [Fact]
    public void LocationMessages()
    {
        // Page [3] is the Locate me tap at 0, 0. Pages [6] and [7] follow "location off" and a
        // later valid position, and both must show the enable message.
        string[] pages = Run(NewStore(), "ok\nlocation 0 0\ntap button2\ntype textBox1 00000\ntap button1\nlocation off\nlocation 47.6396 -122.1284\nquit\n");
        Assert.Contains("textBlock4: Please turn on location services and try again.", pages[3]);
        Assert.Contains("textBlock4: Please enable location services to use this feature", pages[6]);
        Assert.Contains("textBlock4: Please enable location services to use this feature", pages[7]);
    }

    [Fact]
    public void SettingsTurnLocateMeOffAndOnAcrossRestarts()
    {
        string store = NewStore();
        // Unchecking the setting must remove Locate me. After that, turning location off gives no
        // message.
        string[] first = Run(store, "ok\ntap hyperlinkButton1\ntap checkBox1\nback\ntap button1\nlocation off\nquit\n");
        Assert.Contains("checkBox1: [x] Use my location", first[2]);
        Assert.DoesNotContain("button2", first[^1]);
        Assert.DoesNotContain("enable location", first[^1]);
        // This second run uses the same store. Page [1] must still lack Locate me, which shows
        // that the unchecked setting was saved. Rechecking the box must bring the button back.
        string[] again = Run(store, "tap hyperlinkButton1\ntap hyperlinkButton1\nok\ntap checkBox1\nback\nquit\n");
        Assert.DoesNotContain("button2", again[1]);
        Assert.Contains("[Privacy Policy] Each time Zip Code Locator requests your location", string.Concat(again));
        Assert.Contains("button2: Locate me", again[^1]);
    }
}
