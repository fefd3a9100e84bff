using System.Collections.Generic;

namespace IIIU
{
    public class Plugin
    {
        public static Plugin Instance = new Plugin();

        public string PluginName = "";
        public int FileSizeMin = 0;
        public int FileSizeMax = 0;
        public string HostingLogin = "";
        public string HostingPassword = "";
        public string HostingBaseURL = "";
        public string RegularExpression = "";
        public int MatchIndex = 1;
        public string AltRegularExpression = "";
        public int AltMatchIndex = 1;
        public string ResponseEncoding = "";

        // [name, value]
        public List<string[]> FormValuesList = new List<string[]>();
        // [method, URLs, referer, cookies, headers, regular expression, match index, content type,
        //  content, parameters saving template, expect 100-continue, analyse response]
        public List<string[]> UploadStepsList = new List<string[]>();
        // [name, title, values ("value=text~|~..."), default value, type]
        public List<string[]> ParametersList = new List<string[]>();
    }
}
