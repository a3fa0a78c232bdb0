/*
 * Writes a drive profile as JSON to a given path and reads one back. LoadDrives collects the
 * profiles in a Drives folder beside the running assembly by calling LoadDrive for each matching
 * file and keeping the non-null results.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace ObvoVel
{
    public class AntriebFileHandler
    {
        /// <summary>
        /// Appended to the assembly folder path as plain text, so it carries its own leading
        /// backslash.
        /// </summary>
        public static readonly string directoryInput = "\\Drives";

        public static void SaveDrive(Antrieb antrieb, string zielPfad)
        {
            string jsonData = JsonConvert.SerializeObject(antrieb);
            StreamWriter s = new StreamWriter(zielPfad);
            s.Write(jsonData);
            s.Close();
        }

        public static Antrieb LoadDrive(string zielPfad)
        {
            string jsonData = "";
            using (StreamReader f = new StreamReader(new FileStream(zielPfad, FileMode.Open, FileAccess.Read)))
            {
                // Line breaks are dropped while joining, which is harmless because JSON treats
                // them only as whitespace between tokens.
                while (f.Peek() >= 0)
                {
                    jsonData += f.ReadLine();
                }
            }
            return JsonConvert.DeserializeObject<Antrieb>(jsonData);
        }
        public static List<Antrieb> LoadDrives()
        {
            string directory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + directoryInput;
            DirectoryInfo d = new DirectoryInfo(directory);
            var files = d.GetFiles();

            // An empty folder gives null rather than an empty list.
            if (files.Length == 0)
            {
                return null;
            }

            List<Antrieb> list = new List<Antrieb>();

            for (int i = 0; i < files.Length; i++)
            {
                FileInfo fileInfo = files[i];
                // Passes any name that contains ".json" after its first character, so "a.json.bak"
                // matches but a file named just ".json" does not.
                if (fileInfo.Name.IndexOf(".json") > 0)
                {
                    Antrieb antrieb = LoadDrive(fileInfo.FullName);
                    if (antrieb != null)
                    {
                        list.Add(antrieb);
                    }
                }

            }
            return list;
        }
    }
}
