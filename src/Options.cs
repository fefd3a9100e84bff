/*
 * Keeps every setting as a public field of one shared Options object, with each field initializer
 * serving as its default. OptionsControl reads and writes that object as XML through
 * XmlSerializer. Loading builds a fresh object and assigns it through the ref parameter, so code
 * holding the earlier reference keeps the old values. Fields absent from the file keep their
 * initializer defaults. Because the directory fields are public, they are saved too, and loaded
 * values replace the paths computed at startup.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace IIIU
{
    public class Options
    {
        public static Options Instance = new Options();

        #region Directories
        /// <summary>
        /// Trimming the trailing separator lets the fields below append "\\Templates" and similar
        /// names with exactly one backslash: "C:\App\" becomes "C:\App\Templates".
        /// </summary>
        public string ProgramDirectory = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
        public string TemplatesDirectory = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/') + "\\Templates";
        public string PluginsDirectory = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/') + "\\Plugins";
        public string UpdateDirectory = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/') + "\\Update";
        public string UpdaterPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/') + "\\Updater.exe";
        #endregion

        #region Connection
        public bool UseAuthentication = false;
        public string Login = "";
        public string Password = "";
        public bool UseProxy = false;
        public string ProxyHost = "";
        public string ProxyPort = "";
        public string ProxyLogin = "";
        public string ProxyPassword = "";
        public string httpUserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1)";
        public int ImageUploadTO = 500000;
        public int ConcurrentUploads = 1;
        public int MaximumRetries = 20;
        public int PauseBetweenRetries = 10000;
        public int MaximumGlobalRetries = 10;
        #endregion

        #region Start-up and window
        public string CurrentLanguage = "Internal";
        public bool StartWithWindows = false;
        public bool StartMinimized = false;
        public bool ResumeUpload = false;
        public bool CheckForUpdate = false;
        public bool RememberSizeAndPosition = false;
        public bool ConfirmExit = true;
        public bool IsHidden = false;
        public bool StartAgent = false;
        public bool Shutdown = false;
        public bool ShowPreviews = true;
        public bool SetNameDragDrop = false;
        public string DefaultSetName = "";
        public string RecentHosting = "";
        public int LocX = 0;
        public int LocY = 0;
        public int Width = 800;
        public int Height = 600;
        public int HSplitter = 300;
        public int VSplitter = 400;
        public int AgentX = 0;
        public int AgentY = 0;
        /// <summary>
        /// These width lists start empty, so deserialized widths are the only entries they hold.
        /// </summary>
        public List<int> WaitColumnWidthMass = new List<int>();
        public List<int> ActiveColumnWidthMass = new List<int>();
        public List<int> CompletedColumnWidthMass = new List<int>();
        public List<int> ErrorColumnWidthMass = new List<int>();
        #endregion

        #region Links
        public string CurrentTemplate = "Forum(default)";
        public string SetnameTemplate = "[SETNAME]";
        public bool AutoShowUploadedLinks = false;
        public bool ReverseSetsOrder = false;
        public bool SortLinksAlphabetical = false;
        public bool ReverseLinksOrder = false;
        #endregion

        #region Text on images
        public string TextAdd = "";
        public int TextAddColor = -1;
        public int BorderColor = -16777216;
        public bool UseBorder = false;
        public bool UseAntialias = true;
        public string TopOffset = "";
        public string BottomOffset = "";
        public string LeftOffset = "";
        public string RightOffset = "";
        #endregion

        #region RSS and updates
        public List<string[]> FeedsList = new List<string[]>();
        public string RssParentTag = "channel";
        public string RssItemsTag = "item";
        public string RssTitleTag = "title";
        /// <summary>
        /// UploadingToFtp reads these fields when it builds the NetworkCredential for each upload
        /// request.
        /// </summary>
        public string FtpLogin = "";
        public string FtpPassword = "";
        public string UpdateURL = "";
        public string UpdatePluginsLink = "";
        #endregion
    }

    /// <summary>
    /// Neither method catches anything: a missing file or malformed XML propagates to the caller as
    /// an exception.
    /// </summary>
    public class OptionsControl
    {
        public static void LoadSettings(ref Options options, string path)
        {
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                // When called with ref Options.Instance, this replaces the shared instance itself,
                // not just its field values.
                options = (Options)new XmlSerializer(typeof(Options)).Deserialize(fs);
            }
        }

        public static void SaveSettings(Options options, string path)
        {
            // FileMode.Create truncates an existing file, so nothing from an earlier, longer save
            // remains.
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                new XmlSerializer(typeof(Options)).Serialize(fs, options);
            }
        }
    }
}
