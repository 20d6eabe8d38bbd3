using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MeldaRa
{
    /// <summary>
    /// INI 配置文件读写（托管实现，Mono 下同样可用）
    /// </summary>
    public class IniHelper
    {
        private readonly string _path;

        public IniHelper(string path)
        {
            _path = path;
        }

        // 找到节下的键所在行；返回 -1 表示没有，sectionEnd 为该节最后一行之后的位置（-1 表示没有该节）
        private static int Find(List<string> lines, string section, string key, out int sectionEnd)
        {
            sectionEnd = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    inSection = line.Substring(1, line.Length - 2).Trim() == section;
                    if (inSection) sectionEnd = i + 1;
                    continue;
                }
                if (!inSection) continue;
                if (line.Length > 0) sectionEnd = i + 1;
                int idx = line.IndexOf('=');
                if (idx > 0 && line.Substring(0, idx).Trim() == key) return i;
            }
            return -1;
        }

        public string Read(string section, string key, string defaultValue)
        {
            if (!File.Exists(_path)) return defaultValue;
            var lines = new List<string>(File.ReadAllLines(_path, Encoding.UTF8));
            int i = Find(lines, section, key, out _);
            return i < 0 ? defaultValue : lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
        }

        public void Write(string section, string key, string value)
        {
            var lines = File.Exists(_path) ? new List<string>(File.ReadAllLines(_path, Encoding.UTF8)) : new List<string>();
            int i = Find(lines, section, key, out int sectionEnd);
            if (i >= 0) lines[i] = key + "=" + value;
            else if (sectionEnd >= 0) lines.Insert(sectionEnd, key + "=" + value);
            else lines.AddRange(new[] { "[" + section + "]", key + "=" + value });
            File.WriteAllLines(_path, lines, Encoding.UTF8);
        }
    }
}
