/*
 * Checks the parts of the program that work without the main window. It covers XML round trips of
 * settings, plugin definitions and the recent-files list, section lookup in a language file, and
 * the name, parameter, URL and cookie helpers of the shared PluginControl.Instance. Several tests
 * fill and then clear PluginControl.Instance.pluginsCollection in a finally block, because that
 * collection is shared by every test that uses the singleton. The cookie test starts a local
 * HttpListener on a random port and runs a real request against it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace IIIU.Tests
{
    public class FoundationTests
    {
        [Fact]
        public void OptionsPluginAndRecentFilesComeBackFromTheirFiles()
        {
            // Each of the three objects is saved to its own file in a temp folder and read back
            // through a Load method that fills a ref variable.
            string dir = StandInHost.TempDir();
            Options o = new Options();
            o.CurrentLanguage = "Russian.ulng";
            o.ImageUploadTO = 20000;
            o.UseBorder = true;
            o.WaitColumnWidthMass.AddRange(new int[] { 100, 50 });
            o.FeedsList.Add(new string[] { "Feed", "12", "ftp://127.0.0.1/rss.xml" });
            OptionsControl.SaveSettings(o, Path.Combine(dir, "Settings.xml"));
            // The variable starts as null, so the later asserts only pass if LoadSettings assigns
            // a freshly built Options to it.
            Options back = null;
            OptionsControl.LoadSettings(ref back, Path.Combine(dir, "Settings.xml"));
            Assert.Equal("Russian.ulng", back.CurrentLanguage);
            Assert.Equal(20000, back.ImageUploadTO);
            Assert.True(back.UseBorder);
            Assert.Equal(new List<int> { 100, 50 }, back.WaitColumnWidthMass);
            Assert.Equal("ftp://127.0.0.1/rss.xml", back.FeedsList[0][2]);

            Plugin p = new Plugin();
            p.PluginName = "Host";
            p.FileSizeMax = 2048;
            p.FormValuesList.Add(new string[] { "file", "{FILE}" });
            // The upload step is a positional string array, and its second field holds two URLs
            // joined by ';', the form that getStringMassLength and getStringFromMass split in
            // UrlsFieldsAndCookiesRules.
            p.UploadStepsList.Add(new string[] { "POST", "http://a/;http://b/", "", "", "", "", "1", "multipart/form-data", "{UPLOADFILE}", "", "False", "True" });
            // As GetPluginDefaultParameters reads it below, field 0 is the parameter name, field 2
            // its '~|~'-separated key=label values and field 3 its default.
            p.ParametersList.Add(new string[] { "size", "Size", "1=Small~|~2=Big", "2", "List of values" });
            PluginControl.SavePlugin(p, Path.Combine(dir, "Host.xml"));
            // Plugin.Instance is first set to p, so the ref load has a live target that it must
            // replace; Assert.NotSame then shows LoadPlugin assigns a new object instead of
            // filling p.
            Plugin.Instance = p;
            PluginControl.LoadPlugin(ref Plugin.Instance, Path.Combine(dir, "Host.xml"));
            Assert.NotSame(p, Plugin.Instance);
            Assert.Equal(2048, Plugin.Instance.FileSizeMax);
            // Assert.Equal on string arrays compares them element by element, so every field of
            // each row must survive the round trip, empty ones included.
            Assert.Equal(p.UploadStepsList[0], Plugin.Instance.UploadStepsList[0]);
            Assert.Equal(p.FormValuesList[0], Plugin.Instance.FormValuesList[0]);
            Assert.Equal(p.ParametersList[0], Plugin.Instance.ParametersList[0]);

            RecentFiles r = new RecentFiles();
            r.RecentFilesList.Add(new string[] { "a.jpg", "1", "Set", "", "Host", "", "0", "", "", "", "True", "W" });
            RecentFilesControl.SaveRecentFiles(r, Path.Combine(dir, "RecentFiles.xml"));
            RecentFiles rBack = null;
            RecentFilesControl.LoadRecentFiles(ref rBack, Path.Combine(dir, "RecentFiles.xml"));
            Assert.Equal(r.RecentFilesList[0], rBack.RecentFilesList[0]);
        }

        [Fact]
        public void TranslatorAnswersFromTheSectionOfTheLanguageFile()
        {
            // The language file is written under the tests' own base folder, in Languages, which
            // is where the Translator constructor is expected to find it by file name alone.
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages");
            Directory.CreateDirectory(dir);
            // Bracketed header lines name the language and open sections, and inside a section a
            // '<' line is source text followed by its '>' translation; the same source text is
            // given different answers in two sections.
            File.WriteAllLines(Path.Combine(dir, "Test.ulng"), new string[] {
                "[Language]Test", "[Author]Me", "[Version]1",
                "[Main Window]", "<Elapsed time - ", ">Time = ", "<Estimated text width = {0} pixels", ">Width = {0}",
                "[Agent]", "<Elapsed time - ", ">Agent time" });

            // The translation comes from the section named in the constructor, and text the
            // section lacks, like "Not there", comes back unchanged.
            Translator tr = new Translator("Test.ulng", "Main Window");
            Assert.Equal("Time = ", tr.GetTranslation("Elapsed time - "));
            Assert.Equal("Width = {0}", tr.GetTranslation("Estimated text width = {0} pixels"));
            Assert.Equal("Not there", tr.GetTranslation("Not there"));
            // The same key in the Agent section answers "Agent time", so lookup is limited to one
            // section.
            Assert.Equal("Agent time", new Translator("Test.ulng", "Agent").GetTranslation("Elapsed time - "));
            // The name "Internal" and a language file that does not exist both fall back to
            // returning the key itself.
            Assert.Equal("Elapsed time - ", new Translator("Internal", "Main Window").GetTranslation("Elapsed time - "));
            Assert.Equal("Elapsed time - ", new Translator("Missing.ulng", "Main Window").GetTranslation("Elapsed time - "));
        }

        /// <summary>
        /// Adds a plugin carrying only its name to the shared singleton collection, which outlives
        /// the test, so callers clear it again.
        /// </summary>
        private static Plugin AddPlugin(string name)
        {
            Plugin p = new Plugin();
            p.PluginName = name;
            PluginControl.Instance.pluginsCollection.Add(p);
            return p;
        }

        [Fact]
        public void PluginCollectionLookupAndStepping()
        {
            PluginControl pc = PluginControl.Instance;
            // Cleared first so plugins left by other tests cannot shift the insertion order that
            // the stepping asserts rely on.
            pc.pluginsCollection.Clear();
            Plugin a = AddPlugin("Alpha");
            AddPlugin("Beta");
            AddPlugin("Gamma");
            try
            {
                // Lookup ignores case: "ALPHA" finds the plugin named Alpha.
                Assert.Same(a, pc.GetPluginByName("ALPHA"));
                // An unknown or empty name still yields a plugin object, never one carrying the
                // asked name, with an empty ParametersList, so these calls need no null check.
                Assert.NotEqual("NOPE", pc.GetPluginByName("Nope").PluginName.ToUpper());
                Assert.NotEqual("", pc.GetPluginByName("").PluginName);
                Assert.Empty(pc.GetPluginByName("Nope").ParametersList);
                // Stepping follows insertion order and stops at the ends instead of wrapping: the
                // next of Gamma is Gamma, and an unknown name steps to the first plugin.
                Assert.Equal("Beta", pc.GetNextPluginName("Alpha"));
                Assert.Equal("Gamma", pc.GetNextPluginName("Gamma"));
                Assert.Equal("Alpha", pc.GetPreviousPluginName("Beta"));
                Assert.Equal("Alpha", pc.GetNextPluginName("Unknown"));
            }
            finally
            {
                pc.pluginsCollection.Clear();
            }
        }

        [Fact]
        public void ParameterStringsFillTablesAndDefaults()
        {
            PluginControl pc = PluginControl.Instance;
            Hashtable t = new Hashtable();
            // The string is split on '~|~'; a key=value piece maps key to value and a piece with
            // no '=' maps to itself, so here 1→Small, 2→Big and Plain→Plain.
            pc.populateParamsHashTable(t, "1=Small~|~2=Big~|~Plain");
            Assert.Equal("Small", t["1"]);
            Assert.Equal("Plain", t["Plain"]);
            // A second call into the same table overwrites the existing key 1 instead of throwing
            // on the duplicate.
            pc.populateParamsHashTable(t, "1=Tiny");
            Assert.Equal("Tiny", t["1"]);

            Hashtable r = new Hashtable();
            // With the third argument true the map is reversed, label to key, so Big→2.
            pc.populateParamsHashTable(r, "1=Small~|~2=Big", true);
            Assert.Equal("2", r["Big"]);

            Hashtable b = new Hashtable();
            // With the fourth argument true the keys become placeholders: upper-cased, spaces
            // dropped and wrapped in braces, so "Folder id" becomes {FOLDERID} and port becomes
            // {PORT}.
            pc.populateParamsHashTable(b, "Folder id=7~|~port=80", false, true);
            Assert.Equal("7", b["{FOLDERID}"]);
            Assert.Equal("80", b["{PORT}"]);

            pc.pluginsCollection.Clear();
            Plugin p = AddPlugin("Host");
            p.ParametersList.Add(new string[] { "size", "Size", "1=Small~|~2=Big~|~3=Huge", "2", "List of values" });
            p.ParametersList.Add(new string[] { "adult", "Adult", "yes~|~no", "no", "Check box" });
            p.ParametersList.Add(new string[] { "tag", "Tag", "", "cats", "Text box" });
            try
            {
                // Defaults are joined as name=default with the same '~|~' separator, in row order,
                // whatever the kind of control.
                Assert.Equal("size=2~|~adult=no~|~tag=cats", pc.GetPluginDefaultParameters("Host"));
                // Stepping moves through the labels rather than the keys: after Big comes Huge,
                // before it Small, and at the last label the next value stays Huge.
                Assert.Equal("Huge", pc.GetNextPluginParameterValue("Host", "size", "Big"));
                Assert.Equal("Small", pc.GetPreviousPluginParameterValue("Host", "size", "Big"));
                Assert.Equal("Huge", pc.GetNextPluginParameterValue("Host", "size", "Huge"));
                // An unknown hosting gives an empty string rather than an exception.
                Assert.Equal("", pc.GetPluginDefaultParameters("Nope"));
            }
            finally
            {
                pc.pluginsCollection.Clear();
            }
        }

        [Fact]
        public void UrlsFieldsAndCookiesRules()
        {
            PluginControl pc = PluginControl.Instance;
            // Counting and indexing are zero-based over the ';'-split pieces, and a string with no
            // separator counts as one element.
            Assert.Equal(3, pc.getStringMassLength("http://a/;http://b/;http://c/", ";"));
            Assert.Equal("http://b/", pc.getStringFromMass("http://a/;http://b/;http://c/", ";", 1));
            Assert.Equal(1, pc.getStringMassLength("http://a/", ";"));

            // decodeUrl turns the JSON-style escaped slashes "\/" back into "/" and the HTML
            // entity &amp; into '&'.
            Assert.Equal("http://h/a?x=1&y=2", pc.decodeUrl("http:\\/\\/h\\/a?x=1&amp;y=2"));

            // Absolute URLs pass through unchanged.
            Assert.Equal("http://other/x.jpg", pc.AddUrlPrefix("http://other/x.jpg", "http://h/a/b", "http://base/"));
            Assert.Equal("http://h/a/up.php", pc.AddUrlPrefix("up.php", "http://h/a/b", "http://base/"));
            Assert.Equal("http://h/up.php", pc.AddUrlPrefix("/up.php", "http://h/a/b", "http://base/"));
            // With an empty current page the third argument, the base URL, is used as the prefix.
            Assert.Equal("http://base/up.php", pc.AddUrlPrefix("up.php", "", "http://base/"));

            // Placeholders it does not generate, such as {FILENAME}, come back as they were, while
            // random and time placeholders become decimal or lower-case hex digits.
            Assert.Equal("{FILENAME}", pc.decodeFieldValue("{FILENAME}"));
            Assert.Matches("^[0-9]+$", pc.decodeFieldValue("{RANDOMNUMBER}"));
            Assert.Matches("^[0-9a-f]+$", pc.decodeFieldValue("{HEXDATETIMETICKS}"));
            Assert.True(long.Parse(pc.decodeFieldValue("{DATETIMETICKS}")) > 0);
        }

        [Fact]
        public void CookiesOfOneHeaderAllReachTheResponse()
        {
            // The listener answers a single request with one Set-Cookie header holding two cookies
            // separated by a comma; the first has an expires value that itself contains a comma,
            // and the second names a domain other than the request host.
            HttpListener listener = new HttpListener();
            int port = new Random().Next(20000, 40000);
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            // The callback runs on a pool thread and handles exactly one request, closing the
            // response so GetResponse on the test thread can return.
            listener.BeginGetContext(ar =>
            {
                HttpListenerContext c = listener.EndGetContext(ar);
                c.Response.AddHeader("Set-Cookie", "sid=abc; expires=Thu, 01 Jan 2099 00:00:00 GMT; path=/, token=x1; domain=.elsewhere.example");
                c.Response.Close();
            }, null);
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:" + port + "/");
                // A CookieContainer on the request makes the response's Cookies collection get
                // filled at all.
                request.CookieContainer = new CookieContainer();
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    // fixCookies is given the request and response after the fact and must leave
                    // both cookies readable by name in response.Cookies.
                    PluginControl.Instance.fixCookies(request, response);
                    Assert.Equal("abc", response.Cookies["sid"].Value);
                    Assert.Equal("x1", response.Cookies["token"].Value);
                }
            }
            finally
            {
                // Stopped in finally so the port is released even when an assertion fails.
                listener.Stop();
            }
        }
    }
}
