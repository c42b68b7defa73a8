/*
 * Xunit tests that pin down the removal command built by ReplacedSet and name lookup in
 * DataSetList, using a Hashtable-based Set and a PlainSet that only implements IDataSet.
 */
using System.Collections;
using DraneVio.Network;
using Xunit;

class Set : Hashtable, IDataSet
{
    public string Name { get; set; }
}

class PlainSet : IDataSet
{
    public string Name { get; set; }
}

public class LocalCommandTests
{
    [Fact]
    public void RemoveCommandFiltersOnUserID()
    {
        var replaced = new ReplacedSet("O'Brien", new Set { Name = "users" });
        Assert.Equal(Commands.REMOVE, replaced.RemoveCommand.command);
        // The single quote in the user ID is doubled inside the quoted literal, so O'Brien becomes
        // 'O''Brien'.
        Assert.Equal("users:\"userid\" = 'O''Brien'", replaced.RemoveCommand.query);
        // Repeated reads must return the same command instance.
        Assert.Same(replaced.RemoveCommand, replaced.RemoveCommand);
    }

    [Fact]
    public void RemoveCommandWithoutUserOrRemoval()
    {
        var set = new Set { Name = "users" };
        // A null user ID becomes an "is null" test, no user ID leaves just the set name and colon,
        // and dontRemove yields no command.
        Assert.Equal("users:\"userid\" is null", new ReplacedSet(null, set).RemoveCommand.query);
        Assert.Equal("users:", new ReplacedSet(set).RemoveCommand.query);
        Assert.Null(new ReplacedSet(set) { dontRemove = true }.RemoveCommand);
    }

    [Fact]
    public void FindDataSetByName()
    {
        var groups = new Set { Name = "groups" };
        // Lookup must return the stored instance itself.
        Assert.Same(groups, new DataSetList { new Set { Name = "users" }, groups }.FindDataSet("groups"));
    }

    [Fact]
    public void FindDataSetMisses()
    {
        // Both entries are named plain, yet this test expects looking up plain to return null.
        var list = new DataSetList { new PlainSet { Name = "plain" }, new Set { Name = "plain" } };
        Assert.Null(list.FindDataSet("nope"));
        Assert.Null(list.FindDataSet("plain"));
    }
}
