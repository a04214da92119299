/*
 * Checks the rules behind the drop script. A single Drop run on Sales is checked for which objects
 * stay and for the order of statements. The text search and file-name pattern helpers are called
 * directly with hand-made input, so only the first test uses the server.
 */
using System.Collections.Generic;
using SelsaRen.Clean;
using SelsaRen.Clean.Classes.Options;
using Xunit;

namespace ZalbeTro.Tests
{
    /// <summary>
    /// The rules the jobs rest on: what counts as unreferenced, drop order, whole words and case, file patterns.
    /// </summary>
    [Collection("stand-in")]
    public class RuleTests
    {
        readonly StandInFixture f;

        public RuleTests(StandInFixture fixture)
        {
            f = fixture;
        }

        [Fact]
        public void UnreferencedObjectsAndDropOrder()
        {
            // The script text has \n line endings from Drop, which the COMMIT search below relies
            // on.
            string script = f.Drop("rules.sql");
            // Referenced from a view, a procedure, a foreign key, or holding objects: kept.
            foreach (string kept in new[] { "[dbo].[Orders]", "[dbo].[Customers]", "[dbo].[vOrders]", "[dbo].[Region]", "SCHEMA [hr]" })
                Assert.DoesNotContain(kept, script);
            // A trigger does not keep its own table; triggers go first, objects inside the transaction.
            int trigger = script.IndexOf("DROP TRIGGER [dbo].[trUnused]");
            int procedure = script.IndexOf("DROP PROCEDURE [dbo].[GetOrders]");
            int table = script.IndexOf("DROP TABLE [dbo].[Unused1]");
            int schema = script.IndexOf("DROP SCHEMA [empty]");
            int commit = script.IndexOf("IF @@TRANCOUNT>0\nCOMMIT");
            // A missing statement gives -1 and breaks the chain, since each index must exceed the
            // one before it.
            Assert.True(script.IndexOf("BEGIN TRANSACTION") < trigger && trigger < procedure && procedure < table && table < schema && schema < commit);
        }

        [Fact]
        public void WholeWordsAndCase()
        {
            List<SingleComment> comments = new List<SingleComment>();
            string text = "SELECT 1 FROM Region, OrdersOld";
            // The comments list is empty, so no text is excluded. OrdersOld holds Orders only
            // inside a longer word, so the whole-word search misses it.
            Assert.False(Utilities.FindInStringWithOptions(text, "Orders", comments, new SearchSettings { WholeWordSearch = true }));
            Assert.True(Utilities.FindInStringWithOptions(text, "Orders", comments, new SearchSettings { WholeWordSearch = false }));
            // Region matches "region" only when case is ignored.
            Assert.True(Utilities.FindInStringWithOptions(text, "region", comments, new SearchSettings { CaseSensitive = false }));
            Assert.False(Utilities.FindInStringWithOptions(text, "region", comments, new SearchSettings { CaseSensitive = true }));
        }

        [Fact]
        public void FilePatterns()
        {
            // One wildcard pattern, one regular expression, and *.log disabled. a.SQL shows that
            // matching ignores case. notes.txt fits neither enabled pattern, and a.log fits only
            // the disabled one.
            FileNamePatterns patterns = new FileNamePatterns { new SingleFileNamePattern("*.sql", true), new SingleFileNamePattern("^proc_.*\\.txt$", true), new SingleFileNamePattern("*.log", false) };
            Assert.True(FileNamePatterns.MatchPatterns(patterns.BuildRegExFinder(), "a.SQL"));
            Assert.True(FileNamePatterns.MatchPatterns(patterns.BuildRegExFinder(), "proc_x.txt"));
            Assert.False(FileNamePatterns.MatchPatterns(patterns.BuildRegExFinder(), "notes.txt"));
            Assert.False(FileNamePatterns.MatchPatterns(patterns.BuildRegExFinder(), "a.log"));
        }
    }
}
