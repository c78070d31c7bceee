/*
 * Uses xUnit to check two core helpers. Applying XorWithKey twice with one key must return the
 * text. SetData must put the given result and log lists into an AppSession and leave its counters
 * as they were. Parallel runs are turned off for the whole assembly because other tests swap the
 * shared Console.Out and CT.Current.
 */
using Obsalin;
using System;
using System.Collections.Generic;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CoreTests
{
    [Fact]
    public void XorWithAKeyTwiceGivesTheInputBack()
    {
        Assert.Equal("Hello, world", Module1.XorWithKey(Module1.XorWithKey("Hello, world", "k3y"), "k3y"));
        Assert.NotEqual("Hello, world", Module1.XorWithKey("Hello, world", "k3y"));
        // An empty key is expected to throw DivideByZeroException rather than return the text
        // unchanged.
        Assert.Throws<DivideByZeroException>(() => Module1.XorWithKey("a", ""));
    }

    [Fact]
    public void SetDataPutsInTheGivenListsAndKeepsTheCounters()
    {
        var session = new AppSession("AB1", "Shop", new AppSettings()) { JmlInsert = 3, JmlUpdate = 2, JmlIgnored = 1 };
        session.Results.Add(new Lead());
        var results = new List<Lead> { new(), new() };
        var logs = new List<Log> { new() };

        session.SetData(results, logs);

        Assert.Same(results, session.Results);
        Assert.Same(logs, session.Logs);
        Assert.Equal((3, 2, 1), (session.JmlInsert, session.JmlUpdate, session.JmlIgnored));
    }
}
