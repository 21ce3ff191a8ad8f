/*
 * Looks up one key in the Install.ini file beside the program and returns its trimmed value, or an
 * empty string when no line has that key.
 */
using System;
using System.IO;
using System.Linq;

namespace WELRENIX.M
{
    /// <summary>
    /// 读取程序目录下的安装配置文件 Install.ini（key=value）
    /// </summary>
    public static class Gd
    {
        public static string GetInI(string key)
        {
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Install.ini");
            // Splitting at the first '=' only keeps any later '=' inside the value, and a missing
            // Install.ini throws FileNotFoundException.
            var line = File.ReadAllLines(file).Select(l => l.Split(new[] { '=' }, 2))
                .FirstOrDefault(p => p.Length == 2 && p[0].Trim() == key);
            return line == null ? string.Empty : line[1].Trim();
        }
    }
}
