/*
 * Runs FileUploader against a local HTTP host whose plugin is the only entry in
 * PluginControl.Instance.pluginsCollection. Each test starts with fresh Options allowing one retry
 * with no pause, and Dispose restores the previous Options and empties the collection. The tests
 * mutate these global singletons and the shared plugin in place, so they depend on xUnit running
 * one class's tests one at a time. Upload builds a wait-list row, runs StartUpload to the end and
 * checks that exactly one completion was raised before the test inspects the uploader's state.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace IIIU.Tests
{
    public class FileUploaderTests : IDisposable
    {
        private readonly StandInHost host = new StandInHost();
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the options in
        /// effect before the test replaces them.
        /// </summary>
        private readonly Options savedOptions = Options.Instance;

        public FileUploaderTests()
        {
            Options.Instance = new Options();
            // With one retry allowed, a failing upload makes exactly two attempts, which the retry
            // tests count on.
            Options.Instance.MaximumRetries = 1;
            Options.Instance.PauseBetweenRetries = 0;
            // The collection is cleared before the add so that "StandIn" resolves to this host's
            // plugin and nothing left from an earlier test.
            PluginControl.Instance.pluginsCollection.Clear();
            PluginControl.Instance.pluginsCollection.Add(host.LoadPlugin());
        }

        public void Dispose()
        {
            Options.Instance = savedOptions;
            PluginControl.Instance.pluginsCollection.Clear();
            host.Dispose();
        }

        private static string MakeFile(int size)
        {
            return UI.MakeFile(StandInHost.TempDir(), "picture.jpg", size);
        }

        // A wait-list row as the main window builds it: file, size, set, ..., hosting (4), parameters (5), folder (6)
        private FileUploader Upload(string file, string hosting, out int retries, Action onRetry = null, string parameters = "")
        {
            // Extra parameters must bring their own "~|~" separator: "~|~Login=me" yields
            // "Port=<port>~|~Login=me".
            ListViewItem item = new ListViewItem(new string[] { file, "", "Set", "", hosting, "Port=" + host.Port + parameters, "0", "", "", "" });
            FileUploader uploader = new FileUploader(item);
            int completed = 0, r = 0;
            uploader.UploadCompleted += f => completed++;
            // onRetry runs between attempts and lets a test alter the plugin before the next try.
            uploader.ReportRetry += f => { r++; if (onRetry != null) onRetry(); };
            uploader.StartUpload();
            // Error outcomes pass this check too, so completion is raised once whether the upload
            // succeeds or fails.
            Assert.Equal(1, completed);
            retries = r;
            return uploader;
        }

        [Fact]
        public void UploadThroughThePluginReportsLinksThatServeTheFile()
        {
            string file = MakeFile(5000);
            int retries;
            // a parameter of the plugin named like a built-in one
            FileUploader uploader = Upload(file, "StandIn", out retries, null, "~|~Login=me");

            Assert.Equal("Completed", uploader.uploadState);
            Assert.StartsWith(host.Url + "/img/", uploader.imageLink);
            Assert.StartsWith(host.Url + "/thumb/", uploader.previewLink);
            using (WebClient wc = new WebClient())
            {
                // Both links must serve the exact bytes of the file sent.
                Assert.Equal(File.ReadAllBytes(file), wc.DownloadData(uploader.imageLink));
                Assert.Equal(File.ReadAllBytes(file), wc.DownloadData(uploader.previewLink));
            }
        }

        [Fact]
        public void UploadStampsTheTextOfTheSettingsOnTheImage()
        {
            // A plain white image, so any dark pixels afterwards can only come from the stamped
            // text.
            string file = Path.Combine(StandInHost.TempDir(), "white.png");
            using (System.Drawing.Bitmap b = new System.Drawing.Bitmap(200, 100))
            {
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(b))
                    g.Clear(System.Drawing.Color.White);
                b.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            }
            byte[] original = File.ReadAllBytes(file);
            Options.Instance.TextAdd = "III";
            Options.Instance.TextAddColor = System.Drawing.Color.Black.ToArgb();
            Options.Instance.TopOffset = "10";
            Options.Instance.LeftOffset = "10";
            // the host refuses the first attempt; the retried one must send the stamped copy too
            string[] step = PluginControl.Instance.pluginsCollection[0].UploadStepsList[0];
            string url = step[1];
            // Replacing the {PORT} token with 1 aims the first attempt at a port with no server;
            // the callback restores the URL before the retry.
            step[1] = url.Replace("{PORT}", "1");
            int retries;
            // step is the plugin's own array, so writing to it changes what the next attempt
            // sends.
            FileUploader uploader = Upload(file, "StandIn", out retries, () => step[1] = url);

            Assert.Equal("Completed", uploader.uploadState);
            Assert.Equal(1, retries);
            byte[] uploaded = new WebClient().DownloadData(uploader.imageLink);
            Assert.Equal(new byte[] { 0x89, (byte)'P' }, new byte[] { uploaded[0], uploaded[1] });
            using (System.Drawing.Bitmap stamped = new System.Drawing.Bitmap(new MemoryStream(uploaded)))
            {
                int dark = 0;
                for (int x = 0; x < stamped.Width; x++)
                    for (int y = 0; y < stamped.Height; y++)
                        dark += stamped.GetPixel(x, y).GetBrightness() < 0.5 ? 1 : 0;
                // More than 20 pixels below half brightness shows that text was drawn on the
                // image.
                Assert.True(dark > 20);
            }
            // The source file is unchanged and no ".iiiutmp" copy is left behind.
            Assert.Equal(original, File.ReadAllBytes(file));
            Assert.False(File.Exists(file + ".iiiutmp"));

            // no image to write on: the file goes up as it is
            string archive = UI.MakeFile(StandInHost.TempDir(), "archive.zip", 3000);
            FileUploader zip = Upload(archive, "StandIn", out retries);
            Assert.Equal("Completed", zip.uploadState);
            Assert.Equal(File.ReadAllBytes(archive), new WebClient().DownloadData(zip.imageLink));
        }

        [Fact]
        public void UploadSignsInWithTheLoginOfTheConnectionSettings()
        {
            Options.Instance.UseAuthentication = true;
            Options.Instance.Login = "alice";
            Options.Instance.Password = "s3cret";
            string signedIn = null;
            using (HttpListener site = new HttpListener())
            {
                // The listener demands Basic authentication and handles one request, recording the
                // name and password it was sent.
                site.Prefixes.Add("http://127.0.0.1:" + StandInHost.FreePort() + "/");
                site.AuthenticationSchemes = AuthenticationSchemes.Basic;
                site.Start();
                site.BeginGetContext(r =>
                {
                    HttpListenerContext c = site.EndGetContext(r);
                    HttpListenerBasicIdentity id = (HttpListenerBasicIdentity)c.User.Identity;
                    signedIn = id.Name + ":" + id.Password;
                    byte[] page = System.Text.Encoding.ASCII.GetBytes("[URL=http://i/x.jpg][IMG]http://p/x.jpg[/IMG][/URL]");
                    c.Response.OutputStream.Write(page, 0, page.Length);
                    c.Response.Close();
                }, null);
                Plugin plugin = PluginControl.Instance.pluginsCollection[0];
                plugin.UploadStepsList[0][0] = "GET";
                // The only prefix added above.
                plugin.UploadStepsList[0][1] = site.Prefixes.Cast<string>().Single();
                int retries;
                Assert.Equal("http://i/x.jpg", Upload(MakeFile(1000), "StandIn", out retries).imageLink);
            }
            // Checked after the listener closes; the callback has run because its page produced
            // the image link.
            Assert.Equal("alice:s3cret", signedIn);
        }

        [Fact]
        public void ErrorsStopTheUploadWithTheirReason()
        {
            int retries;
            string file = MakeFile(3000);

            FileUploader missing = Upload(file + ".gone", "StandIn", out retries);
            Assert.Equal("Error", missing.uploadState);
            Assert.Contains("not found", missing.uploadResult);

            FileUploader unknown = Upload(file, "NoSuchHost", out retries);
            Assert.Equal("Plugin \"NoSuchHost\" not found", unknown.uploadResult);

            Plugin plugin = PluginControl.Instance.pluginsCollection[0];
            plugin.FileSizeMin = 10;
            // The 3000-byte file is reported as 2 Kb (3000 / 1024 = 2.93, cut to 2), which is
            // below the minimum of 10.
            Assert.Equal("File size exceeds chosen hosting limits (2<10Kb)", Upload(file, "StandIn", out retries).uploadResult);
            plugin.FileSizeMin = 0;
            plugin.FileSizeMax = 1;
            Assert.Equal("File size exceeds chosen hosting limits (2>1Kb)", Upload(file, "StandIn", out retries).uploadResult);
            // Restores 0, the value a new Plugin has.
            plugin.FileSizeMax = 0;

            // The unclosed '[' makes the pattern invalid, and the message quotes it back.
            plugin.RegularExpression = "(?<lnk>[";
            Assert.Equal("Regular expression \"(?<lnk>[\" is invalid", Upload(file, "StandIn", out retries).uploadResult);
        }

        [Fact]
        public void AnswerWithoutLinksIsRetriedThenFails()
        {
            Plugin plugin = PluginControl.Instance.pluginsCollection[0];
            plugin.UploadStepsList[0][0] = "GET";
            // The answer at this path is expected to contain no links; it still counts as a failed
            // attempt.
            plugin.UploadStepsList[0][1] = "http://127.0.0.1:{PORT}/nothing";
            int retries;
            FileUploader uploader = Upload(MakeFile(1000), "StandIn", out retries);

            Assert.Equal("Error", uploader.uploadState);
            Assert.Equal("Uploaded image links not found", uploader.uploadResult);
            Assert.Equal(1, retries);
            // One retry means two attempts before the final error.
            Assert.Equal(2, uploader.uploadAttempt);
        }
    }
}
