/*
 * Drives the console program end to end: each test builds a switch list and hands it to
 * StandInFixture.Run or Drop, which prepend the connection switches and call Startup.Main in the
 * same process. It then checks the exit code and the file written under the fixture's temp folder.
 * Drop-script tests match on script text whose line endings Drop has already turned into \n, while
 * report and image tests parse the output as HTML, XML or an image. Output names are chosen so
 * that tests and theory rows never overwrite each other's files.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SelsaRen.Clean;
using Xunit;

namespace ZalbeTro.Tests
{
    /// <summary>
    /// One test per console job, each through Startup.Main against the stand-in.
    /// </summary>
    [Collection("stand-in")]
    public class ConsoleJobTests
    {
        /// <summary>
        /// The fixture comes from the collection and owns the temp folder, the port and the server
        /// process, so this class never disposes it.
        /// </summary>
        readonly StandInFixture f;

        public ConsoleJobTests(StandInFixture fixture)
        {
            f = fixture;
        }

        [Fact]
        public void UsageListing()
        {
            // Console.Out is swapped for a StringWriter so the printed text can be asserted, and
            // the finally restores it even when an assertion inside fails.
            TextWriter old = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                // Neither call connects: /? alone must return 0, and an unknown switch after /d
                // must return 3.
                Assert.Equal(0, f.Run(false, "/?"));
                Assert.Equal(3, f.Run(false, "/d:Sales", "/bogus"));
            }
            finally
            {
                Console.SetOut(old);
            }
            // Both calls write into one buffer, so these checks do not tell which call printed
            // which line.
            Assert.Contains("/d, /database", output.ToString());
            Assert.Contains("Unknown switch '/bogus'", output.ToString());
        }

        /// <summary>
        /// In two rows the script must contain BACKUP DATABASE to the backup folder: bare /bu, and
        /// /bu:* with * replaced by that folder's path. With an empty value, /bu: must produce no
        /// backup statement.
        /// </summary>
        [Theory]
        [InlineData("/bu", true)]
        [InlineData("/bu:*", true)]
        [InlineData("/bu:", false)]
        public void DropScriptWithScriptOptionsAndBackup(string backup, bool backedUp)
        {
            string folder = f.Out("backup");
            // The file name joins the bool and the switch length before replacement, e.g. "/bu:*"
            // gives dropTrue5.sql, "/bu" dropTrue3.sql and "/bu:" dropFalse4.sql.
            string script = f.Drop("drop" + backedUp + backup.Length + ".sql", "/so:cmt", "trn", backup.Replace("*", folder));
            Assert.Equal(backedUp, script.Contains("BACKUP DATABASE [Sales] TO DISK = N'" + folder));
            // Each DROP is expected to have a comment line repeating it directly above. Orders is
            // read by vOrders, so it must not be dropped.
            Assert.Contains("-- DROP TABLE [dbo].[Unused1]\nDROP TABLE [dbo].[Unused1]", script);
            Assert.Contains("BEGIN TRANSACTION", script);
            Assert.DoesNotContain("PRINT 'TABLE", script);
            Assert.DoesNotContain("DROP TABLE [dbo].[Orders]", script);
        }

        [Fact]
        public void HtmlAndXmlReports()
        {
            // The HTML run expects a table row with these four cells in this order and an
            // "Internal refs" heading in bold.
            Assert.Equal(0, f.Run(true, "/of:h", "/on:" + f.Out("r.html"), "/ro:ic", "icd"));
            string html = File.ReadAllText(f.Out("r.html"));
            Assert.Contains("<td>Child</td><td>Select</td><td>View</td><td>vOrders</td>", html);
            Assert.Contains("<b>Internal refs</b>", html);

            Assert.Equal(0, f.Run(true, "/of:x", "/on:" + f.Out("r.xml"), "/ro:ip", "io"));
            // Single fails unless exactly one Object is named dbo.vOrders. Its references must
            // list Orders before Customers, as in the view's FROM and JOIN, and each must have the
            // Parent relationship.
            XElement orders = XDocument.Load(f.Out("r.xml")).Descendants("Object").Single(o => (string)o.Attribute("Name") == "dbo.vOrders");
            Assert.Equal(new[] { "dbo.Orders", "dbo.Customers" }, orders.Elements("Reference").Select(r => (string)r.Element("Name")).ToArray());
            Assert.All(orders.Elements("Reference"), r => Assert.Equal("Parent", (string)r.Element("Relationship")));
        }

        [Fact]
        public void DependencyImages()
        {
            // The options file is written once and passed to every run through /dv.
            string options = f.Write("dv.xml", "<DependencyViewerOptions><ShowOwnerInFigure>False</ShowOwnerInFigure></DependencyViewerOptions>");
            // Each output switch letter is paired with the format the written file must decode as.
            var formats = new[] { Tuple.Create("p", ImageFormat.Png), Tuple.Create("b", ImageFormat.Bmp), Tuple.Create("j", ImageFormat.Jpeg), Tuple.Create("g", ImageFormat.Gif) };
            foreach (var format in formats)
            {
                string file = f.Out("image." + format.Item1);
                Assert.Equal(0, f.Run(true, "/of:" + format.Item1, "/on:" + file, "/os:dbo", "/n:[Orders]", "/dt:ds", "/l:h", "/dv:" + options));
                // The Image is disposed inside the loop because Image.FromFile keeps the file
                // locked until then.
                using (Image image = Image.FromFile(file))
                {
                    Assert.Equal(format.Item2.Guid, image.RawFormat.Guid);
                    // Requiring more than 50 pixels each way catches an empty or failed render.
                    Assert.True(image.Width > 50 && image.Height > 50);
                }
            }
        }

        [Fact]
        public void ProjectFileWithOverridingSwitches()
        {
            // The project names the fixture's port and the scripts folder without subfolders,
            // declares only the -- single-line comment, and turns off header, comments, prints and
            // transactions.
            string project = f.Write("p.axcl", string.Format(@"<ZalbeTroProject>
  <Connection Server=""127.0.0.1,{0}"" Database=""Sales"" Login=""sa"" TrustedConnection=""False"" StorePassword=""True"" Password=""Pw1"" />
  <ExternalDatabases><ExternalDatabase Name=""Reports"" /></ExternalDatabases>
  <Files><Directories><Directory Name=""{1}"" UseSubfolders=""False"" IsSolution=""False""><DirectorySelection /></Directory></Directories>
    <FileNamePatterns><FileNamePattern value=""*.sql"" used=""True"" /></FileNamePatterns>
    <Comments><Comment IsMultiline=""false""><StartElement><Element val=""--"" /></StartElement><EndElement><Element val="""" /></EndElement></Comment></Comments></Files>
  <Options ScriptHeader=""False"" UseComments=""False"" PrintStatements=""False"" IncludeTransactionHandling=""False"" />
</ZalbeTroProject>", f.Port, f.Out("scripts")));
            Assert.Equal(0, f.Run(false, "/pr:" + project, "/on:" + f.Out("p.sql"), "/so:cmt"));
            string script = File.ReadAllText(f.Out("p.sql"));
            Assert.Contains("-- DROP TABLE [dbo].[Unused1]", script);
            Assert.DoesNotContain("/* ---", script);
            Assert.DoesNotContain("[ExtTable]", script);
            Assert.DoesNotContain("[FileTable]", script);
            Assert.DoesNotContain("[CommentTable]", script);
            Assert.Contains("DROP TABLE [dbo].[DeepTable]", script);
        }

        [Fact]
        public void FileReferences()
        {
            // Both comment forms are declared here, so CommentTable's mentions all fall inside
            // comments and it is dropped. DeepTable is kept because deep.sql in the subfolder is
            // read. notes.txt fails *.sql, so Unused1 is still dropped.
            string script = f.Drop("files.sql", "/fd:" + f.Out("scripts"), "/is", "/fp:*.sql", "/cd:--", "/*:*/", "/ss:w", "t");
            Assert.DoesNotContain("[FileTable]", script);
            Assert.DoesNotContain("[DeepTable]", script);
            Assert.Contains("DROP TABLE [dbo].[CommentTable]", script);
            Assert.Contains("DROP TABLE [dbo].[Unused1]", script);
        }

        [Fact]
        public void ExternalDatabases()
        {
            // Without /ex, ExtTable's only use is in Reports.dbo.vExt, which is not looked at, so
            // it is dropped; naming Reports keeps it.
            Assert.Contains("DROP TABLE [dbo].[ExtTable]", f.Drop("noext.sql"));
            Assert.DoesNotContain("[ExtTable]", f.Drop("ext.sql", "/ex:Reports"));
        }

        [Fact]
        public void ObjectTypesAndFilters()
        {
            // A name must match the include pattern and not the exclude one. Unused1 passes both,
            // FileTable matches .*Table and is left out, and no procedure is dropped under this /o
            // value.
            string script = f.Drop("filter.sql", "/o:1", "/inc:1:.*", "/exc:1:.*Table");
            Assert.Contains("DROP TABLE [dbo].[Unused1]", script);
            Assert.DoesNotContain("[FileTable]", script);
            Assert.DoesNotContain("DROP PROCEDURE", script);
        }

        [Fact]
        public void ValidationErrorsAndExitCodes()
        {
            // An empty exists.sql is created so that /on pointing at an existing file is rejected
            // with 4. The last two cases reach the server with a wrong password and an unknown
            // database, and both must return 106.
            File.WriteAllText(f.Out("exists.sql"), "");
            Assert.Equal(2, f.Run(false, "/s:x"));
            Assert.Equal(6, f.Run(false, "/d:Sales", "/p:x"));
            Assert.Equal(6, f.Run(false, "/d:Sales", "/is"));
            Assert.Equal(3, f.Run(false, "/d:Sales", "/fp:["));
            Assert.Equal(6, f.Run(false, "/d:Sales", "/of:p", "/n:Orders"));
            Assert.Equal(4, f.Run(true, "/on:" + f.Out("exists.sql")));
            Assert.Equal(106, f.Run(false, "/s:127.0.0.1," + f.Port, "/d:Sales", "/u:sa", "/p:wrong"));
            Assert.Equal(106, f.Run(false, "/s:127.0.0.1," + f.Port, "/d:Nope", "/u:sa", "/p:Pw1"));
        }
    }
}
