/*
 * Keeps per-tool settings in one text file and holds nothing in memory between calls. Every public
 * method reads the whole file again through Load, and every change writes all of it back through
 * Save. Load turns the file into a map from category to key to value, and Save writes that map out
 * in the same form, creating the folder first. Because Save rewrites the file only from what Load
 * parsed, any blank or unparsed line is lost on the next change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MelvavioShared
{
    /// <summary>
    /// MELVAVIO 工具共用的设置存储：用户应用数据目录下的 MELVAVIO\MelvavioSettings.ini，
    /// 每个分类一行 [category]，其下每项一行 key=value。
    /// </summary>
    public static class MelvavioSettings
    {
        private static string FilePath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "MELVAVIO", "MelvavioSettings.ini"); }
        }

        private static Dictionary<string, Dictionary<string, string>> Load()
        {
            var data = new Dictionary<string, Dictionary<string, string>>();
            if (!File.Exists(FilePath)) return data;
            Dictionary<string, string> section = null;
            // A line counts as a header only if it starts with '[' and ends with ']', with no
            // trimming, and the header test runs before the '=' test, so "[a=b]" is a header.
            // Lines before the first header are skipped because section is still null.
            foreach (var line in File.ReadAllLines(FilePath))
            {
                int eq = line.IndexOf('=');
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // A header that repeats gets a fresh dictionary, which replaces the earlier
                    // section with the same name, so that section's earlier keys are dropped.
                    section = new Dictionary<string, string>();
                    data[line.Substring(1, line.Length - 2)] = section;
                }
                else if (section != null && eq > 0)
                {
                    // The split is at the first '=', so "a=b=c" gives key "a" and value "b=c". A
                    // line that starts with '=' is skipped because eq must be above 0. If a key
                    // repeats, the last value wins.
                    section[line.Substring(0, eq)] = line.Substring(eq + 1);
                }
            }
            return data;
        }

        private static void Save(Dictionary<string, Dictionary<string, string>> data)
        {
            var lines = new List<string>();
            foreach (var category in data)
            {
                lines.Add("[" + category.Key + "]");
                lines.AddRange(category.Value.Select(kvp => kvp.Key + "=" + kvp.Value));
            }
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllLines(FilePath, lines);
        }

        public static List<string> GetCategories()
        {
            return Load().Keys.ToList();
        }

        public static void DeleteCategory(string category)
        {
            var data = Load();
            // The file is rewritten only when the category was there.
            if (data.Remove(category)) Save(data);
        }

        public static string Get(string category, string key, string defaultValue)
        {
            string value;
            // A missing category and a missing key both give defaultValue, because GetAll returns
            // an empty dictionary for an unknown category.
            return GetAll(category).TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void Set(string category, string key, string value)
        {
            var data = Load();
            if (!data.ContainsKey(category)) data[category] = new Dictionary<string, string>();
            data[category][key] = value;
            Save(data);
        }

        public static Dictionary<string, string> GetAll(string category)
        {
            Dictionary<string, string> values;
            // The dictionary returned is built fresh from the file, so changing it does not change
            // the stored settings.
            return Load().TryGetValue(category, out values) ? values : new Dictionary<string, string>();
        }
    }
}
