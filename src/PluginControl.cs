/*
 * Keeps the loaded plugins and the helper routines an upload needs: XML loading and saving of
 * Plugin, lookup by name, stepping through plugins and parameter values, parsing "~|~" parameter
 * strings, expanding random and time tokens, splitting separated lists, resolving relative URLs
 * and adding cookies from Set-Cookie headers. Lookup never returns null: an unknown name yields a
 * placeholder, which the stepping methods detect because it is not in the collection. The single
 * shared Instance holds the collection and the reload flag that the plugin manager sets.
 */
using System;
using System.IO;
using System.Net;
using System.Web;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace IIIU
{
    public class PluginControl
    {
        public static PluginControl Instance = new PluginControl();

        /// <summary>
        /// The list order is what next and previous step through.
        /// </summary>
        public List<Plugin> pluginsCollection = new List<Plugin>();
        public bool NeedReloadPlugins = false;

        /// <summary>
        /// One generator is shared by all token expansions, so successive calls yield new values.
        /// </summary>
        private Random rnd = new Random();

        #region Loading and saving
        public static void LoadPlugin(ref Plugin plugin, string file)
        {
            using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                plugin = (Plugin)new XmlSerializer(typeof(Plugin)).Deserialize(fs);
            }
        }

        public static void SavePlugin(Plugin plugin, string file)
        {
            // FileMode.Create truncates an existing file before writing.
            using (FileStream fs = new FileStream(file, FileMode.Create, FileAccess.Write))
            {
                new XmlSerializer(typeof(Plugin)).Serialize(fs, plugin);
            }
        }
        #endregion

        #region Plugins collection
        public Plugin GetPluginByName(string name)
        {
            foreach (Plugin p in pluginsCollection)
            {
                // The comparison ignores case, and the first match wins when names repeat.
                if (p.PluginName.ToUpper() == name.ToUpper())
                    return p;
            }

            // "Foo" yields a blank plugin named "?Foo", with empty lists that callers can iterate
            // without checks.
            Plugin notFound = new Plugin();
            notFound.PluginName = "?" + name;
            return notFound;
        }

        public string GetNextPluginName(string name)
        {
            return stepPluginName(name, 1);
        }

        public string GetPreviousPluginName(string name)
        {
            return stepPluginName(name, -1);
        }

        private string stepPluginName(string name, int step)
        {
            if (pluginsCollection.Count == 0)
                return name;

            int i = pluginsCollection.IndexOf(GetPluginByName(name));
            // The placeholder is never in the collection, so an unknown name moves to the first
            // plugin.
            if (i < 0)
                return pluginsCollection[0].PluginName;

            // The index is clamped, not wrapped: with 3 plugins, stepping +1 from index 2 gives
            // Min(2, 3) = 2, so the last one stays.
            return pluginsCollection[Math.Max(0, Math.Min(pluginsCollection.Count - 1, i + step))].PluginName;
        }
        #endregion

        #region Parameters
        public void populateParamsHashTable(Hashtable table, string parameters)
        {
            populateParamsHashTable(table, parameters, false, false);
        }

        public void populateParamsHashTable(Hashtable table, string parameters, bool reverse)
        {
            populateParamsHashTable(table, parameters, reverse, false);
        }

        public void populateParamsHashTable(Hashtable table, string parameters, bool reverse, bool braceKeys)
        {
            // Only the first '=' splits a part: " a = b " gives key "a" and value "b". When '=' is
            // absent, first (i == 0) or last, as in "x" or "x=", key and value are both the whole
            // trimmed part.
            foreach (string part in parameters.Split(new string[] { "~|~" }, StringSplitOptions.RemoveEmptyEntries))
            {
                string key = part.Trim();
                string value = key;
                int i = key.IndexOf("=");
                if (i > 0 && i < key.Length - 1)
                {
                    value = key.Substring(i + 1).Trim();
                    key = key.Remove(i).Trim();
                }

                // Reversing maps the text to its value, so a shown caption can be looked up.
                if (reverse)
                {
                    string t = key;
                    key = value;
                    value = t;
                }

                // Applied after any swap: "Max Size" becomes "{MAXSIZE}".
                if (braceKeys)
                    key = "{" + key.ToUpper().Replace(" ", "") + "}";

                // A later part with the same key overwrites an earlier one.
                table[key] = value;
            }
        }

        /// <summary>
        /// Uses the layout [name, title, values, default, type] and joins the results as
        /// "name=value~|~...". A check box with at least two entries gets its first entry if the
        /// default equals that trimmed entry, otherwise its second; one with fewer entries is left
        /// out.
        /// </summary>
        public string GetPluginDefaultParameters(string hosting)
        {
            List<string> parameters = new List<string>();
            foreach (string[] p in GetPluginByName(hosting).ParametersList)
            {
                if (p[4] == "Check box")
                {
                    string[] values = p[2].Split(new string[] { "~|~" }, StringSplitOptions.RemoveEmptyEntries);
                    if (values.Length > 1)
                        parameters.Add(p[0] + "=" + (p[3] == values[0].Trim() ? values[0] : values[1]));
                }
                else
                    parameters.Add(p[0] + "=" + p[3]);
            }
            return String.Join("~|~", parameters.ToArray());
        }

        public string GetNextPluginParameterValue(string hosting, string parameter, string shownText)
        {
            return stepParameterValue(hosting, parameter, shownText, 1);
        }

        public string GetPreviousPluginParameterValue(string hosting, string parameter, string shownText)
        {
            return stepParameterValue(hosting, parameter, shownText, -1);
        }

        private string stepParameterValue(string hosting, string parameter, string shownText, int step)
        {
            foreach (string[] p in GetPluginByName(hosting).ParametersList)
            {
                if (p[0] != parameter)
                    continue;

                Hashtable texts = new Hashtable();
                List<string> ordered = new List<string>();
                // Each part is parsed into a table of its own, so ordered keeps the list order
                // that a Hashtable would lose. "1=Small~|~2=Large" gives ["Small", "Large"].
                foreach (string part in p[2].Split(new string[] { "~|~" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    populateParamsHashTable(texts, part);
                    foreach (string text in texts.Values)
                        ordered.Add(text);
                    texts.Clear();
                }
                if (ordered.Count == 0)
                    return shownText;

                int i = ordered.IndexOf(shownText);
                if (i < 0)
                    return ordered[0];
                // Clamped like plugin stepping: +1 from "Large" stays "Large"; an unknown text
                // falls back to the first entry.
                return ordered[Math.Max(0, Math.Min(ordered.Count - 1, i + step))];
            }
            // A parameter the plugin does not define leaves the shown text as it was.
            return shownText;
        }

        public string decodeFieldValue(string field)
        {
            // Only these exact upper-case tokens are expanded, with a new value on each call; any
            // other field comes back unchanged.
            switch (field)
            {
                case "{RANDOMNUMBER}":
                    return rnd.Next().ToString();
                case "{HEXRANDOMNUMBER}":
                    return rnd.Next().ToString("x");
                case "{DATETIMETICKS}":
                    return DateTime.Now.Ticks.ToString();
                case "{HEXDATETIMETICKS}":
                    return DateTime.Now.Ticks.ToString("x");
                default:
                    return field;
            }
        }
        #endregion

        #region URLs and cookies
        public int getStringMassLength(string mass, string separator)
        {
            // Never below 1, so a string without separators counts as one item: "a|b|" with "|"
            // gives 2, and "" gives 1.
            return Math.Max(1, mass.Split(new string[] { separator }, StringSplitOptions.RemoveEmptyEntries).Length);
        }

        public string getStringFromMass(string mass, string separator, int index)
        {
            string[] parts = mass.Split(new string[] { separator }, StringSplitOptions.RemoveEmptyEntries);
            // An index past the parts returns the whole trimmed string, so index 0 of "abc" is
            // "abc".
            return (index < parts.Length) ? parts[index].Trim() : mass.Trim();
        }

        public string decodeUrl(string url)
        {
            return HttpUtility.HtmlDecode(url).Replace("\\/", "/").Trim();
        }

        public string AddUrlPrefix(string url, string previousUrl, string hostingBaseUrl)
        {
            if (Uri.IsWellFormedUriString(url, UriKind.Absolute) || url.Contains("://"))
                return url;

            // The previous step's URL takes priority over the hosting base; if both are empty, the
            // relative URL is returned as it is.
            string baseUrl = String.IsNullOrEmpty(previousUrl) ? hostingBaseUrl : previousUrl;
            if (String.IsNullOrEmpty(baseUrl))
                return url;

            return new Uri(new Uri(baseUrl), url).AbsoluteUri;
        }

        public void fixCookies(HttpWebRequest request, HttpWebResponse response)
        {
            string[] headers = response.Headers.GetValues("Set-Cookie");
            if (headers == null)
                return;

            foreach (string header in headers)
            {
                // One header may hold several cookies; a comma inside "expires=" does not split them
                foreach (string cookieString in Regex.Split(header, @",(?=\s*[^;,=\s]+=)"))
                {
                    // Only the leading name=value pair is used; attributes such as path and
                    // expires are dropped, and each cookie gets path "/" and the request's host.
                    string[] parts = cookieString.Split(';');
                    int i = parts[0].IndexOf("=");
                    if (i <= 0)
                        continue;

                    string name = parts[0].Remove(i).Trim();
                    // Cookies already in the response's collection are kept as they are.
                    if (response.Cookies[name] != null)
                        continue;

                    try
                    {
                        // A name or value that Cookie rejects raises CookieException, which is
                        // ignored so the remaining cookies are still added.
                        response.Cookies.Add(new Cookie(name, parts[0].Substring(i + 1).Trim(), "/", request.RequestUri.Host));
                    }
                    catch (CookieException)
                    {
                    }
                }
            }
        }
        #endregion
    }
}
