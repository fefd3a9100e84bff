using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

namespace IIIU
{
    // A language file Languages\<name>.ulng starts with [Language], [Author] and [Version] lines,
    // then holds [Section] blocks; an entry is a line "<text" followed by a line ">translation"
    // (everything after the mark counts, spaces too; \n stands for a line break).
    public class Translator
    {
        private Dictionary<string, string> translations = new Dictionary<string, string>();

        public Translator(string language, string section)
        {
            string path = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages"), language);
            if (language == "Internal" || !File.Exists(path))
                return;

            string curSection = null;
            string text = null;
            foreach (string line in File.ReadAllLines(path, Encoding.Default))
            {
                if (line.StartsWith("[") && line.EndsWith("]"))
                    curSection = line.Substring(1, line.Length - 2);
                else if (curSection == section && line.StartsWith("<"))
                    text = line.Substring(1).Replace("\\n", "\n");
                else if (curSection == section && line.StartsWith(">") && text != null)
                {
                    translations[text] = line.Substring(1).Replace("\\n", "\n");
                    text = null;
                }
            }
        }

        public string GetTranslation(string text)
        {
            string translation;
            return translations.TryGetValue(text, out translation) ? translation : text;
        }
    }
}
