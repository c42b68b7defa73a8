/*
 * Looks up the data set named by the first argument in a two-entry list, then prints the removal
 * command and query that ReplacedSet builds for it.
 */
using System;
using System.Collections;
using DraneVio.Network;

class Set : Hashtable, IDataSet
{
    public string Name { get; set; }
}

static class Program
{
    static void Main(string[] args)
    {
        var list = new DataSetList { new Set { Name = "users" }, new Set { Name = "groups" } };
        // The as cast yields null both when nothing matches and when the match is not an IDataSet.
        var set = list.FindDataSet(args[0]) as IDataSet;
        if (set == null)
            Console.WriteLine("no data set " + args[0]);
        else
        {
            // A second argument is passed to ReplacedSet as the user ID.
            var command = (args.Length > 1 ? new ReplacedSet(args[1], set) : new ReplacedSet(set)).RemoveCommand;
            Console.WriteLine(command.command + " " + command.query);
        }
    }
}
