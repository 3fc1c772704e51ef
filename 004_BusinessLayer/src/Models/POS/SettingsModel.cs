using System;
using System.IO;
using Entities;
using Newtonsoft.Json;

namespace BusinessLayer.Models.POS
{
    /// <summary>
    /// The application settings, read whole from the settings.json shipped beside the program.
    /// </summary>
    public class SettingsModel
    {
        public static readonly string file_name = "settings.json";

        public Settings Get()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file_name);
            return JsonConvert.DeserializeObject<Settings>(File.ReadAllText(path));
        }
    }
}
