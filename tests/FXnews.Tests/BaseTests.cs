/*
 * Tests the substring helpers on missing markers and on the order of markers, and tests
 * NewsColletions.saveBase against a temporary SQLite file. Tests in the assembly run one at a time
 * because the job tests share settings and a database file.
 */
using System;
using System.Data.Common;
using System.IO;
using FXnews;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class BaseTests
{
    [Fact]
    public void SubStringHelpersGiveEmptyWhereAMarkerIsMissing()
    {
        // The start marker is missing, so begin is -1 and the end is never searched.
        Assert.Equal("", Form1.SubStringBetween("a[b]c", "{", "]"));
        // The end marker never appears after the start, so finish is -1.
        Assert.Equal("", Form1.SubStringBetween("a[b c", "[", "]"));
        Assert.Equal("", Form1.SubStringAfter("a[b c", "[", "]"));
        Assert.Equal("", Form1.SubStringAfter("a[b]c", "{", "]"));
    }

    [Fact]
    public void SubStringHelpersSearchTheEndAfterTheStart()
    {
        // The "]" at index 1 comes before "[" and is skipped.
        Assert.Equal("b", Form1.SubStringBetween("x]a[b]c]", "[", "]"));
        Assert.Equal("c]", Form1.SubStringAfter("x]a[b]c]", "[", "]"));
    }

    [Fact]
    public void SaveBaseInsertsNewTakesStoredStateAndUpdatesStored()
    {
        String file = Path.GetTempFileName();
        using (DbConnection connection = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateConnection())
        {
            connection.ConnectionString = "Data Source=" + file;
            connection.Open();
            // schema.sql is read from the test's working directory.
            News.Command(connection, File.ReadAllText("schema.sql")).ExecuteNonQuery();

            NewsColletions first = new NewsColletions();
            first.Add(new News("13.12", "http://a/1", "one", "src"));
            // No stored row matches Date and Name, so the item is inserted and then reloaded to
            // get its NewsID.
            first.saveBase(connection);
            Assert.NotEqual(0, first[0].NewsID);
            Assert.True(first[0].IsNew);

            first[0].IsNew = false;
            first[0].Body = "text";
            // NewsID is now set, so this save takes the UPDATE path.
            first.saveBase(connection);

            NewsColletions again = new NewsColletions();
            again.Add(new News("13.12", "http://a/1", "one", "src"));
            // A new object with the same Date and Name matches the stored row. It takes that row's
            // NewsID and IsNew, and no row is added.
            again.saveBase(connection);
            Assert.Equal(first[0].NewsID, again[0].NewsID);
            Assert.False(again[0].IsNew);
            Assert.Empty(again.GetNewNews());
            Assert.Equal("text", News.Command(connection, "SELECT Body FROM News").ExecuteScalar());
            // SQLite returns COUNT as a long, hence 1L.
            Assert.Equal(1L, News.Command(connection, "SELECT COUNT(*) FROM News").ExecuteScalar());
        }
        File.Delete(file);
    }
}
