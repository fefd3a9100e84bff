/*
 * Runs one file upload as a scripted sequence of HTTP requests described by a hosting plugin, then
 * extracts the image and preview links from a response. StartUpload reads its inputs from the
 * columns of a ListView row and validates the file and plugin. It then loops over attempts; each
 * attempt walks every plugin step, building a request from templates whose {NAME} placeholders are
 * expanded from the shared paramsHT table. Values captured from each response (cookies, headers,
 * regex groups) are written back into paramsHT for later steps. State, Result and the link fields
 * hold the outcome, and UploadCompleted reports it; Cancel only sets a flag that the loop polls.
 */
using System.Text;
using System.Net;
using System.IO;
using System.Web;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using IIIU.Properties;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Collections;
using System;
using System.Management;
using System.Threading;

namespace IIIU
{
    /// <summary>
    /// One instance uploads the file named by one ListView row; its results stay readable through
    /// the properties after UploadCompleted fires.
    /// </summary>
    public class FileUploader
    {
        /// <summary>
        /// The row that supplies the inputs: Text is the file path, and sub-items 4, 5 and 6 are
        /// the plugin name, parameter string and folder id.
        /// </summary>
        private ListViewItem uploadItem;
        /// <summary>
        /// "Error", "Completed", "Cancelled" or empty while an attempt is running.
        /// </summary>
        private String State;
        /// <summary>
        /// Human-readable outcome: "Success" or the error or exception message.
        /// </summary>
        private String Result;
        public bool isStarted = false;
        /// <summary>
        /// Polled before each attempt, during the retry pause and before each step, so a cancel
        /// takes effect at the next of these checks.
        /// </summary>
        private bool CancellationPending;
        /// <summary>
        /// Default pattern for BBCode of the form [URL=link][IMG]preview[/IMG][/URL], with named
        /// groups lnk and prv. A plugin's own expression replaces it and must use the same group
        /// names to fill the links.
        /// </summary>
        private Regex responseRegEx = new Regex(@"\[URL=(?<lnk>[^\]]*?)\]\[IMG\](?<prv>[^\[]*?)\[/IMG\]\[/URL\]", RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Compiled);
        /// <summary>
        /// Fallback for a bare [IMG]preview[/IMG]. It has no lnk group, so a match from this
        /// default fills only previewLink.
        /// </summary>
        private Regex altResponseRegEx = new Regex(@"\[IMG\](?<prv>[^\[]*?)\[/IMG\]", RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Compiled);
        public string imageLink = "";
        public string previewLink = "";
        private int retryAttempt = 0;
        private string currentURL = null;
        private Regex currentRegEx = null;
        /// <summary>
        /// Placeholder table shared by all steps of an upload: keys are braced upper-case names
        /// such as "{FILENAME}", and values are what replaceParametersValues substitutes for them.
        /// </summary>
        private Hashtable paramsHT = new Hashtable();

        /// <summary>
        /// Raised once when StartUpload finishes by any of its normal returns, with State and
        /// Result already set.
        /// </summary>
        public event delUploadCompleted UploadCompleted;
        /// <summary>
        /// Raised at the start of every attempt after the first, before the pause.
        /// </summary>
        public event delReportRetry ReportRetry;
        public event delProgressChanged ProgressChanged;

        public delegate void delUploadCompleted(FileUploader f);
        public delegate void delProgressChanged(FileUploader f, long uploaded, long correctsize);
        public delegate void delReportRetry(FileUploader f);

        public FileUploader(ListViewItem item)
        {
            this.uploadItem = item;
        }

        public ListViewItem UploadItem
        {
            get { return this.uploadItem; }
        }

        /// <summary>
        /// URL of the step currently or last executed, after placeholder expansion; null until the
        /// first step runs.
        /// </summary>
        public string uploadURL
        {
            get { return currentURL; }
        }

        public string uploadState
        {
            get { return State; }
        }

        public string uploadResult
        {
            get { return Result; }
        }

        /// <summary>
        /// Number of failed attempts so far in the current run.
        /// </summary>
        public int uploadAttempt
        {
            get { return retryAttempt; }
        }

        /// <summary>
        /// Blocking call that performs the whole upload, including the retries and pauses, on the
        /// calling thread. Reading the plugin's fields, the templates and the files happens in a
        /// fixed order: validation first, then the attempts, then a single UploadCompleted.
        /// </summary>
        public void StartUpload()
        {
            isStarted = true;
            retryAttempt = 0;

            // InputFile
            string inputFile = uploadItem.Text;
            // The plugin name is looked up by PluginControl below, and its settings drive every
            // request.
            string plugin = uploadItem.SubItems[4].Text;

            string parameters = uploadItem.SubItems[5].Text;
            // Seeds paramsHT from the row's parameter string before the built-in placeholders are
            // added.
            PluginControl.Instance.populateParamsHashTable(paramsHT, parameters, false, true);
            string u_folder = uploadItem.SubItems[6].Text;

            // Index of the URL picked from a step's ';'-separated URL list; it is published as
            // {URLINDEX}.
            int i = 0;

            // Определим переменные
            if (!File.Exists(inputFile))
            {
                State = "Error";
                Result = "File " + inputFile + " not found";
                UploadCompleted(this);
                return;
            }

            // URL of the previous step; it becomes the default referer and the base passed to
            // AddUrlPrefix for the next step. It is empty for the first step.
            string refererURL = "";
            string lastResponse = null;
            Boolean isKeepAlive = false;
            byte[] formbytes = null;
            // The multipart boundary is made from the current tick count in hex, which keeps it
            // unlikely to appear inside the file data.
            string BoundaryString = "----------" + DateTime.Now.Ticks.ToString("x");
            long lFileSize = 0;
            // The encoding used to encode the POST body and form fields and to read responses; a
            // plugin's ResponseEncoding overrides it.
            Encoding myEncoding = Encoding.GetEncoding("UTF-8"); //Default to UTF-8                                                       
            CookieContainer myContainer = new CookieContainer();
            CookieCollection curCookies = new CookieCollection();

            MatchCollection fndMatches = null;
            int FoundInx = 0;

            FileStream fs = null;
            Stream stm = null;
            HttpWebRequest hwr = null;
            HttpWebResponse rsp = null;
            StreamReader sr = null;
            Random rnd = new Random();

            String rspHTML = null;
            String rspHeader = "";
            string PostDataSource = "";
            string PostDataType = "";

            Plugin CurPlugin = PluginControl.Instance.GetPluginByName(plugin);
            // The returned plugin's name must equal the requested one, ignoring case; otherwise
            // the upload stops with an error.
            if (CurPlugin.PluginName.ToUpper() != plugin.ToUpper())
            {
                State = "Error";
                Result = "Plugin \"" + plugin + "\" not found";
                UploadCompleted(this);
                return;
            }

            // Проверим регулярные выражения
            if (CurPlugin.RegularExpression != "")
            {
                try
                {
                    // An invalid plugin expression ends the upload before any request is sent,
                    // instead of failing on every attempt.
                    responseRegEx = new Regex(CurPlugin.RegularExpression, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                }
                catch
                {
                    State = "Error";
                    Result = "Regular expression \"" + CurPlugin.RegularExpression + "\" is invalid";
                    UploadCompleted(this);
                    return;
                }
            }

            if (CurPlugin.AltRegularExpression != "")
            {
                try
                {
                    altResponseRegEx = new Regex(CurPlugin.AltRegularExpression, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                }
                catch
                {
                    State = "Error";
                    Result = "Regular expression \"" + CurPlugin.AltRegularExpression + "\" is invalid";
                    UploadCompleted(this);
                    return;
                }
            }


            // Проверим размеры
            FileInfo fileInfo = new FileInfo(inputFile);
            // The size is in whole kilobytes, truncated; 1,500,000 bytes gives 1464.
            lFileSize = fileInfo.Length / 1024;
            PostDataType = MiMe.GetMimeType(fileInfo.Extension);

            // A limit of 0 disables that check; with FileSizeMin 10, a 5 KB file is rejected.
            if ((CurPlugin.FileSizeMin > 0) && (lFileSize < CurPlugin.FileSizeMin))
            {
                State = "Error";
                Result = "File size exceeds chosen hosting limits (" + lFileSize + "<" + CurPlugin.FileSizeMin + "Kb)";
                UploadCompleted(this);
                return;
            }

            if ((CurPlugin.FileSizeMax > 0) && (lFileSize > CurPlugin.FileSizeMax))
            {
                State = "Error";
                Result = "File size exceeds chosen hosting limits (" + lFileSize + ">" + CurPlugin.FileSizeMax + "Kb)";
                UploadCompleted(this);
                return;
            }

            // An unknown encoding name is ignored and UTF-8 stays in effect.
            if (CurPlugin.ResponseEncoding != "")
            {
                try
                {
                    myEncoding = Encoding.GetEncoding(CurPlugin.ResponseEncoding);
                }
                catch
                {
                    // Некорректная кодировка
                }
            }

            // Built-in placeholders available to every step template and to the form field values.
            paramsHT["{FILENAME}"] = Path.GetFileName(inputFile);
            paramsHT["{FILEPATH}"] = inputFile;
            paramsHT["{LOGIN}"] = CurPlugin.HostingLogin;
            paramsHT["{PASSWORD}"] = CurPlugin.HostingPassword;
            paramsHT["{FOLDERID}"] = u_folder;
            paramsHT["{URLINDEX}"] = i;
            paramsHT["{BOUNDARY}"] = BoundaryString;

            String fPathWithText = null;

            // These hold the twelve fields of the current step; curStep indices 0 to 11 are read
            // below in this order.
            string curMethod = "GET";
            string curContentType = "";
            string curRequestCookies = "";
            string curReferer = "";
            string curHeaders = "";
            string curCookieDefine = "";
            string curParseRegExp = "";
            string curResultDefine = "";
            bool curExpect100 = false;
            string curSetRefererURL = "";
            String tmpHTTPName, tmpHTTPValue;

            // At most MaximumRetries + 1 attempts. The loop ends early on success via break, or
            // when cancelled.
            while (retryAttempt <= Options.Instance.MaximumRetries && !CancellationPending)
            {
                try
                {
                    if (retryAttempt > 0)
                    {
                        ReportRetry(this);
                        // Sleeps in one-second slices so cancellation is noticed quickly. A pause
                        // of 2500 ms runs with n = 0, 1000 and 2000, so it sleeps 3 s in all.
                        for (int n = 0; n < Options.Instance.PauseBetweenRetries; n += 1000)
                        {
                            Thread.Sleep(1000);
                            if (CancellationPending)
                                break;
                        }
                    }

                    // Get file name with text added
                    if (Options.Instance.TextAdd != "")
                    {
                        // Watermarking is redone on every attempt because the temporary file is
                        // deleted in finally. If it fails, the original file is sent instead.
                        fPathWithText = DrawTextOnImage(inputFile);
                    }

                    // The state is cleared so that a result from a previous failed attempt does
                    // not survive into this one.
                    State = "";
                    Result = "";

                    // Steps run in list order, and each can depend on placeholders set by earlier
                    // ones.
                    foreach (string[] curStep in CurPlugin.UploadStepsList)
                    {
                        if (CancellationPending)
                            break;

                        CurPlugin.UploadStepsList.IndexOf(curStep);
                        curMethod = curStep[0];                        

                        // get random URL number
                        i = rnd.Next(PluginControl.Instance.getStringMassLength(curStep[1], ";"));
                        // A random entry from the ';'-separated URL list is chosen, and its index
                        // is exposed so later templates can pick a matching entry.
                        paramsHT["{URLINDEX}"] = i;
                        
                        // Get URL
                        currentURL = PluginControl.Instance.getStringFromMass(curStep[1], ";", i);
                        // Expansion runs twice because the scan in replaceParametersValues only
                        // sees the braces of its input. Placeholders that arrive inside
                        // substituted values are expanded by the second pass.
                        currentURL = replaceParametersValues(currentURL);
                        currentURL = replaceParametersValues(currentURL);
                        currentURL = PluginControl.Instance.decodeUrl(currentURL);
                        currentURL = PluginControl.Instance.AddUrlPrefix(currentURL, refererURL, CurPlugin.HostingBaseURL);

                        // An empty step referer falls back to the previous step's URL further
                        // down.
                        curReferer = curStep[2];

                        curRequestCookies = curStep[3];
                        curRequestCookies = replaceParametersValues(curRequestCookies);
                       
                        // Get other params
                        curHeaders = curStep[4];
                        curHeaders = replaceParametersValues(curHeaders);

                        // response
                        curParseRegExp = curStep[5];
                        // The 1-based index of the match whose groups feed {RXGn} substitution in
                        // this step's cookie definitions.
                        curResultDefine = curStep[6];

                        curContentType = curStep[7];
                        curContentType = replaceParametersValues(curContentType);
                        // The literal "{UPLOADFILE}" selects a multipart file upload; any other
                        // text is sent as the raw POST body.
                        PostDataSource = curStep[8];
                        PostDataSource = replaceParametersValues(PostDataSource);

                        // cookie
                        curCookieDefine = curStep[9];

                        // Anything other than a parseable bool leaves Expect100Continue false.
                        bool.TryParse(curStep[10], out curExpect100);
                        // Compared later with bool.TrueString, so only the exact text "True" marks
                        // this response for the final link search.
                        curSetRefererURL = curStep[11];

                        if (curReferer == "")
                            curReferer = refererURL;

                        // A fresh container for each step, so cookies are not carried over
                        // automatically. They reach later requests only through the step's cookie
                        // template and paramsHT.
                        myContainer = new CookieContainer();
                        if (curRequestCookies != "")
                        {
                            foreach (string ii in curRequestCookies.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries))
                            {
                                // Each ';'-separated piece is added as its own cookie scoped to
                                // the current URL.
                                myContainer.SetCookies(new Uri(currentURL), ii);
                            }
                        }

                        // call URL
                        hwr = (HttpWebRequest)WebRequest.Create(currentURL);
                        hwr.Method = curMethod;
                        hwr.UserAgent = Options.Instance.httpUserAgent;
                        hwr.Timeout = Options.Instance.ImageUploadTO;
                        if (Options.Instance.UseAuthentication)
                            hwr.Credentials = new NetworkCredential(Options.Instance.Login, Options.Instance.Password);
                        hwr.AllowAutoRedirect = true;
                        // isKeepAlive is never set true here, so every request has keep-alive
                        // turned off.
                        hwr.KeepAlive = isKeepAlive;
                        hwr.ServicePoint.Expect100Continue = curExpect100;
                        hwr.Referer = curReferer;

                        // Header template lines have the form Name=Value. A line is used only when
                        // '=' is neither its first nor its last character, and both sides are
                        // trimmed; for example "X-Token = abc" adds the header X-Token: abc.
                        foreach (string ii in curHeaders.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            if ((ii.Contains("=")) && (ii.IndexOf("=", 0) > 0) && (ii.IndexOf("=", 0) + 1 < ii.Length))
                            {
                                tmpHTTPName = ii.Remove(ii.IndexOf("=", 0)).Trim();
                                tmpHTTPValue = ii.Substring(ii.IndexOf("=", 0) + 1).Trim();
                                hwr.Headers.Add(tmpHTTPName, tmpHTTPValue);
                            }
                        }

                        hwr.CookieContainer = myContainer;

                        if (hwr.Method == "POST")
                        {
                            // The read/write timeout is only raised for POSTs, where the upload
                            // itself can take long.
                            hwr.ReadWriteTimeout = Options.Instance.ImageUploadTO;
                            hwr.AllowWriteStreamBuffering = true;
                            // The content type comes from the step; for multipart it must name the
                            // {BOUNDARY} placeholder so the server can split the body.
                            hwr.ContentType = curContentType;

                            // Нужно выполнить до записи параметров в потоке
                            if (PostDataSource != "{UPLOADFILE}")
                            {
                                // Формируем параметры
                                byte[] postArray = myEncoding.GetBytes(PostDataSource);

                                // Writing to the request stream sends the body before GetResponse
                                // is called.
                                stm = hwr.GetRequestStream();
                                stm.Write(postArray, 0, postArray.Length);
                                stm.Close();
                            }
                            else
                            {

                                // Ordinary fields collect in PostData and the file's part header
                                // in FileHeader. The file part therefore always comes last,
                                // whatever its position in FormValuesList, so its bytes can be
                                // streamed directly after the header.
                                StringBuilder PostData = new StringBuilder();
                                StringBuilder FileHeader = new StringBuilder();
                                String fieldName = null;
                                String fieldValue = null;

                                foreach (string[] ii in CurPlugin.FormValuesList)
                                {
                                    fieldName = ii[0];
                                    fieldValue = ii[1];
                                    fieldValue = replaceParametersValues(fieldValue);

                                    // A field whose expanded value is exactly "{FILE}" becomes the
                                    // file part. Its filename is always the original file's name,
                                    // even when the watermarked copy is sent.
                                    if (fieldValue == "{FILE}")
                                    {
                                        FileHeader.Append("--");
                                        FileHeader.Append(BoundaryString);
                                        FileHeader.Append("\r\n");

                                        FileHeader.Append("Content-Disposition: form-data; name=\"" + fieldName + "\"; filename=\"" + Path.GetFileName(inputFile) + "\"");
                                        FileHeader.Append("\r\n");
                                        FileHeader.Append("Content-Type: ");
                                        FileHeader.Append(PostDataType);
                                        FileHeader.Append("\r\n");
                                        FileHeader.Append("\r\n");

                                    }
                                    else
                                    {
                                        PostData.Append("--");
                                        PostData.Append(BoundaryString);
                                        PostData.Append("\r\n");

                                        PostData.Append("Content-Disposition: form-data; name=\"" + fieldName + "\"");
                                        PostData.Append("\r\n");
                                        PostData.Append("\r\n");
                                        PostData.Append(fieldValue);
                                        PostData.Append("\r\n");
                                    }
                                }

                                // If several fields are "{FILE}", all their headers are
                                // concatenated here, but the file bytes follow only once.
                                PostData.Append(FileHeader.ToString());
                                formbytes = myEncoding.GetBytes(PostData.ToString());
                                // The closing boundary; its leading CRLF ends the file data.
                                byte[] afterfilebytes = Encoding.ASCII.GetBytes("\r\n--" + BoundaryString + "--\r\n");

                                // The watermarked copy is used only if it was actually written.
                                // DrawTextOnImage can return a path whose save failed.
                                if ((fPathWithText != null) && (File.Exists(fPathWithText)))
                                    fs = new FileStream(fPathWithText, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                                else
                                    fs = new FileStream(inputFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                                // The length must be exact before GetRequestStream, so it is
                                // summed from the three parts; for example, 300 header bytes plus
                                // a 100000-byte file plus a 46-byte trailer gives 100346.
                                hwr.ContentLength = formbytes.Length + fs.Length + afterfilebytes.Length;
                                stm = hwr.GetRequestStream();
                                if (stm.CanTimeout)
                                    stm.WriteTimeout = Options.Instance.ImageUploadTO;

                                stm.Write(formbytes, 0, formbytes.Length);

                                // For a zero-length file the buffer is empty, Read returns 0 at
                                // once, and no data is written.
                                byte[] buffer = new byte[Math.Min(4096, (int)fs.Length)];
                                int bytesRead = 0;
                                while ((bytesRead = fs.Read(buffer, 0, buffer.Length)) != 0)
                                {
                                    stm.Write(buffer, 0, bytesRead);
                                }
                                stm.Write(afterfilebytes, 0, afterfilebytes.Length);

                                stm.Close();
                                fs.Close();
                            }
                        }

                        // Non-success status codes throw here and count as a failed attempt in the
                        // catch below.
                        rsp = (HttpWebResponse)hwr.GetResponse();
                        // Runs before the response cookies are read, so their values are taken
                        // from its result.
                        PluginControl.Instance.fixCookies(hwr, rsp);
                        curCookies = rsp.Cookies;

                        // Деаем заголовок
                        rspHeader = "HEADERS:\n";
                        // The response headers are rendered as "Name: value" lines and prefixed to
                        // the body. This lets step and link regexes match header values as well as
                        // the page.
                        for (int n = 0; n < rsp.Headers.Count; n++)
                        {
                            rspHeader = rspHeader + rsp.Headers.Keys[n] + ": " + rsp.Headers[n] + "\n";
                        }
                        rspHeader = rspHeader + "\nRESPONSE:\n";
                        sr = new StreamReader(rsp.GetResponseStream(), myEncoding);
                        rspHTML = sr.ReadToEnd();
                        rsp.Close();
                        sr.Close();
                        // Entities are decoded first and then percent-escapes, so patterns are
                        // written against the decoded text.
                        rspHTML = HttpUtility.HtmlDecode(rspHTML);
                        rspHTML = HttpUtility.UrlDecode(rspHTML);

                        // Single quotes become double quotes, so patterns only need to handle
                        // double-quoted attributes.
                        rspHTML = rspHTML.Replace("'", "\"");
                        rspHTML = rspHTML.Insert(0, rspHeader);

                        // Set Cookies
                        if (curCookieDefine != "")
                        {
                            // {COOKIE:NAME} and {HEADER:NAME} tokens in the cookie definition are
                            // filled from this response. Names are upper-cased with spaces
                            // removed, and newlines in values are dropped.
                            String CookieTag;
                            foreach (Cookie ii in curCookies)
                            {
                                CookieTag = "{COOKIE:" + ii.Name.ToUpper().Replace(" ", "") + "}";
                                curCookieDefine = curCookieDefine.Replace(CookieTag, ii.Value.Replace("\n", ""));
                            }

                            // Add header vars
                            for (int n = 0; n < rsp.Headers.Count; n++)
                            {
                                CookieTag = "{HEADER:" + rsp.Headers.Keys[n].ToUpper().Replace(" ", "") + "}";

                                curCookieDefine = curCookieDefine.Replace(CookieTag, rsp.Headers[n].Replace("\n", ""));
                            }
                        }

                        // Сформировали HTML страницы, обработаем ее regular expression
                        if (curParseRegExp != "")
                        {
                            // The step's expression is compiled on each run and matched against
                            // the headers-plus-body text built above.
                            currentRegEx = new Regex(curParseRegExp, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                            fndMatches = currentRegEx.Matches(rspHTML);

                            if (fndMatches.Count > 0)
                            {
                                // The 1-based result index is clamped to the last match: "3" with
                                // two matches selects index 1. A value of 0 or a non-number
                                // throws, which fails the attempt.
                                FoundInx = Math.Min((int.Parse(curResultDefine) - 1), (fndMatches.Count - 1));
                                if (fndMatches[FoundInx].Groups.Count > 1)
                                {
                                    // Выполняем подстановку
                                    for (int n = 1; n < fndMatches[FoundInx].Groups.Count; n++)
                                    {                                        
                                        // Group n of the chosen match replaces {RXGn}; for
                                        // example, {RXG1} takes the first capture.
                                        if (curCookieDefine != "")                                        
                                            curCookieDefine = curCookieDefine.Replace("{RXG" + n + "}", fndMatches[FoundInx].Groups[n].Value);
                                    }
                                }
                            }
                        }

                        // Each "NAME=value" line of the filled definition becomes the placeholder
                        // {NAME}, creating or overwriting it, so later steps and form fields can
                        // use it.
                        foreach (string tmpCookie in curCookieDefine.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            if ((tmpCookie.Contains("=")) && (tmpCookie.IndexOf("=", 0) > 0) && (tmpCookie.IndexOf("=", 0) + 1 < tmpCookie.Length))
                            {
                                // Spaces inside the name are removed and the name is upper-cased,
                                // matching the key form getParameterValue looks up.
                                tmpHTTPName = tmpCookie.Remove(tmpCookie.IndexOf("=", 0)).Replace(" ", "");
                                tmpHTTPName = "{" + tmpHTTPName.ToUpper().Trim() + "}";
                                tmpHTTPValue = tmpCookie.Substring(tmpCookie.IndexOf("=", 0) + 1).Trim() ;

                                // The value is expanded too, so a definition can combine captured
                                // data with existing placeholders.
                                tmpHTTPValue = replaceParametersValues(tmpHTTPValue);
                                if (paramsHT.ContainsKey(tmpHTTPName))
                                    paramsHT[tmpHTTPName] = tmpHTTPValue;
                                else
                                    paramsHT.Add(tmpHTTPName, tmpHTTPValue);
                            }
                        }

                        refererURL = currentURL;
                        // A marked step's response is kept; after all the steps, the last marked
                        // response is the one searched for the links.
                        if (curSetRefererURL == bool.TrueString)
                            lastResponse = rspHTML;
                    }

                    // The temporary watermarked file is removed as soon as the steps finish,
                    // before the links are parsed.
                    if ((fPathWithText != null) && (File.Exists(fPathWithText)))
                        File.Delete(fPathWithText);

                    // Without a marked step, the last step's response is searched.
                    if (lastResponse != null)
                        rspHTML = lastResponse;

                    // Looking for image link
                    FoundInx = 0;
                    // The main pattern is tried first; the alternative is used only when it finds
                    // no match at all.
                    fndMatches = responseRegEx.Matches(rspHTML);
                    if (fndMatches.Count > 0)
                    {
                        // MatchIndex is 1-based and clamped to the last match, like the step
                        // result index.
                        FoundInx = Math.Min((CurPlugin.MatchIndex - 1), (fndMatches.Count - 1));
                        imageLink = fndMatches[FoundInx].Groups["lnk"].Value;
                        previewLink = fndMatches[FoundInx].Groups["prv"].Value;
                    }
                    else
                    {
                        fndMatches = altResponseRegEx.Matches(rspHTML);
                        if (fndMatches.Count > 0)
                        {
                            FoundInx = Math.Min((CurPlugin.AltMatchIndex - 1), (fndMatches.Count - 1));
                            imageLink = fndMatches[FoundInx].Groups["lnk"].Value;
                            previewLink = fndMatches[FoundInx].Groups["prv"].Value;
                        }
                    }

                    // Either link alone counts as success, which the alternative pattern relies on
                    // since it gives only a preview.
                    if (!String.IsNullOrEmpty(imageLink) || !String.IsNullOrEmpty(previewLink))
                    {
                        imageLink = PluginControl.Instance.decodeUrl(imageLink);
                        previewLink = PluginControl.Instance.decodeUrl(previewLink);
                        State = "Completed";
                        Result = "Success";
                        break;
                    }
                    else
                    {
                        // An attempt that finds no links is retried like a network failure.
                        State = "Error";
                        Result = "Uploaded image links not found";
                        retryAttempt++;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in the attempt, including from URL, cookie or regex handling,
                    // is recorded and triggers another attempt.
                    State = "Error";
                    Result = ex.Message;
                    retryAttempt++;
                }
                finally
                {
                    // Cleanup errors are swallowed so they cannot replace the attempt's own State
                    // and Result.
                    try
                    {
                        if (stm != null)
                        {
                            stm.Close();
                            stm.Dispose();
                        }
                        if (fs != null)
                        {
                            fs.Close();
                            fs.Dispose();
                        }
                        if (rsp != null)
                        {
                            rsp.Close();
                            rsp = null;
                        }
                        if (sr != null)
                        {
                            sr.Close();
                            sr.Dispose();
                        }
                        if ((fPathWithText != null) && (File.Exists(fPathWithText)))
                            File.Delete(fPathWithText);
                    }
                    catch
                    { }
                }
            }

            // A cancelled run reports "Cancelled" over whatever the last attempt set.
            if (CancellationPending)
                State = "Cancelled";

            UploadCompleted(this);
        }

        public void Cancel()
        {
            // Only sets the flag; StartUpload notices it at its next check and then raises
            // UploadCompleted.
            CancellationPending = true;
        }

        /// <summary>
        /// Keys are matched upper-cased with spaces removed; an unknown name is returned unchanged,
        /// so unresolved placeholders stay in the text as written.
        /// </summary>
        private String getParameterValue(string paramName)
        {
            string myParam = paramName.ToUpper().Replace(" ", "");

            if (paramsHT.ContainsKey(myParam))
                return paramsHT[myParam].ToString();
            else
                return paramName;
        }

        private string replaceParametersValues(string sourceStr)
        {

            string myPattern = "";
            string myValue = "";
            bool isEncoderSet = false;
            bool isDecoderSet = false;

            // The scan walks the original text while replacements go into sourceStr, so braces
            // introduced by substituted values are not rescanned in this call.
            string s = sourceStr;

            foreach (char c in s)
            {
                // Each '{' restarts the token and clears the flags, so only the innermost open
                // brace before a '}' counts.
                if (c == '{')
                {
                    myPattern = "{";
                    isEncoderSet = false;
                    isDecoderSet = false;
                }
                else if (myPattern == "{" && c == '@')
                    isDecoderSet = true;
                else if (myPattern == "{" && c == '#')
                    isEncoderSet = true;
                else
                    myPattern = myPattern + c;

                // Trace for "{#FILENAME}": '{' starts the token and '#' sets the encoder flag
                // without being stored. The rest builds "{FILENAME}", which is resolved and
                // URL-encoded; '#' is reinserted at position 1 to form "{#FILENAME}", and that
                // text is replaced.
                if (c == '}')
                {
                    myValue = PluginControl.Instance.decodeFieldValue(myPattern);

                    if (myValue == myPattern)
                        myValue = getParameterValue(myPattern);

                    if (isEncoderSet)
                    {
                        myValue = HttpUtility.UrlEncode(myValue);
                        // The flag character was kept out of myPattern for the lookup, so it is
                        // put back to match the exact text in the source.
                        myPattern = myPattern.Insert(1, "#");
                    }
                    else if (isDecoderSet)
                    {
                        myValue = HttpUtility.UrlDecode(myValue);
                        myPattern = myPattern.Insert(1, "@");
                    }

                    // Replace swaps every occurrence of the token, so repeats later in the string
                    // are already handled when the scan reaches them.
                    sourceStr = sourceStr.Replace(myPattern, myValue);
               }
            }

            return sourceStr;
        }

        /// <summary>
        /// Returns the installed GDI+ encoder whose MIME type matches exactly, or null when none
        /// does.
        /// </summary>
        private static ImageCodecInfo GetEncoderInfo(String mimeType)
        {
            int j;
            ImageCodecInfo[] encoders;
            encoders = ImageCodecInfo.GetImageEncoders();
            for (j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }

        /// <summary>
        /// Draws the configured text onto a copy of the image and saves it next to the source with
        /// ".iiiutmp" appended. It returns that path, or null if loading fails. Every error is
        /// swallowed, so the caller must check that the file exists.
        /// </summary>
        private String DrawTextOnImage(String fPath)
        {
            String retPath = null;
            String text = Options.Instance.TextAdd;

            Brush textBrush = new SolidBrush(Color.FromArgb(Options.Instance.TextAddColor));
            Brush borderBrush = new SolidBrush(Color.FromArgb(Options.Instance.BorderColor));                        

            Font font = Settings.Default.TextAddFont;

            // Create bitmap            
            Bitmap bitmap = null;
            Graphics graphics = null;

            try
            {
                bitmap = new Bitmap(fPath);
                // Fixing the resolution keeps point-sized fonts rendering at the same pixel size
                // regardless of the DPI stored in the file.
                bitmap.SetResolution(300, 300);
                graphics = Graphics.FromImage(bitmap);

                graphics.PageUnit = GraphicsUnit.Pixel;
                if (Options.Instance.UseAntialias)
                    graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

                EncoderParameters ep;
                EncoderParameter myEncoderParameter;

                float x = 0;
                float y = 0;

                // The top offset wins over the bottom and the left over the right. A bottom offset
                // is measured up from the lower edge, so a 600-pixel-high image with BottomOffset
                // "50" places the text at y = 550.
                if (Options.Instance.TopOffset != "")
                    y = int.Parse(Options.Instance.TopOffset);
                else if (Options.Instance.BottomOffset != "")
                    y = bitmap.Height - int.Parse(Options.Instance.BottomOffset);

                if (Options.Instance.LeftOffset != "")
                    x = int.Parse(Options.Instance.LeftOffset);
                else if (Options.Instance.RightOffset != "")
                    x = bitmap.Width - int.Parse(Options.Instance.RightOffset);

                // The outline is made by drawing the text four times, shifted one pixel diagonally
                // in the border colour, before the main text is drawn on top.
                if (Options.Instance.UseBorder)
                {
                    graphics.DrawString(text, font, borderBrush, x + 1, y - 1);
                    graphics.DrawString(text, font, borderBrush, x + 1, y + 1);
                    graphics.DrawString(text, font, borderBrush, x - 1, y + 1);
                    graphics.DrawString(text, font, borderBrush, x - 1, y - 1);

                }                
                graphics.DrawString(text, font, textBrush, x, y);

                // The encoder is chosen by the source extension's MIME type, so the copy keeps the
                // original format.
                ImageCodecInfo myImageCodecInfo = GetEncoderInfo(MiMe.GetMimeType(Path.GetExtension(fPath)));

                System.Drawing.Imaging.Encoder myEncoder = System.Drawing.Imaging.Encoder.Quality;
                ep = new EncoderParameters(1);
                // Quality 90 applies to encoders that honour the Quality parameter.
                myEncoderParameter = new EncoderParameter(myEncoder, 90L);
                ep.Param[0] = myEncoderParameter;               

                // The path is set before Save, so it is returned even when Save throws; the
                // caller's File.Exists check covers that case.
                retPath = fPath + ".iiiutmp";
                bitmap.Save(retPath, myImageCodecInfo, ep);
            }
            catch
            {
                
            }
            finally
            {
                // The brushes are always released. The font comes from settings and is only
                // dropped, not disposed.
                textBrush.Dispose();
                borderBrush.Dispose();
                font = null;
                if (graphics != null) graphics.Dispose();
                if (bitmap != null) bitmap.Dispose();
            }

            return retPath;
        }

    }
}
