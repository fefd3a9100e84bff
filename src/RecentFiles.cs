/*
 * Holds the recent-files list in one shared instance, and RecentFilesControl saves it to XML or
 * loads it back with XmlSerializer. Loading replaces the object through the ref parameter, and a
 * missing or malformed file throws to the caller.
 */
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace IIIU
{
    public class RecentFiles
    {
        public static RecentFiles Instance = new RecentFiles();

        // File, 9 sub items, checked, list ("W", "C" or "E")
        public List<string[]> RecentFilesList = new List<string[]>();
    }

    public class RecentFilesControl
    {
        public static void LoadRecentFiles(ref RecentFiles recentFiles, string path)
        {
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                // Each loaded entry keeps its string array exactly as it was saved, with no check
                // on the number of items.
                recentFiles = (RecentFiles)new XmlSerializer(typeof(RecentFiles)).Deserialize(fs);
            }
        }

        public static void SaveRecentFiles(RecentFiles recentFiles, string path)
        {
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                new XmlSerializer(typeof(RecentFiles)).Serialize(fs, recentFiles);
            }
        }
    }
}
