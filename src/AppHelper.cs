/*
 * Persists window positions and game options as indented JSON in a settings file in the temp
 * folder, and produces six-digit numeric tokens from a cryptographic random source. Loading goes
 * through GetAppSettings, which writes a default file on first run and then replaces the shared
 * AppSettings object with the file's contents. The save methods change fields on that same shared
 * object and rewrite the whole file. If a save runs before GetAppSettings, the initial blank
 * object's values are written alongside the changes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text.Json;

namespace SequencePlay
{
    public static class AppHelper
    {
        private static string SettingsPath = Path.Combine(Path.GetTempPath(), "SequenceSettings.json");
        public static AppSettings AppSettings { get; set; } = new AppSettings();
        private static RandomNumberGenerator random = RandomNumberGenerator.Create();

        public static void SaveUIForm(Point location, Size size)
        {
            AppSettings.X = location.X;
            AppSettings.Y = location.Y;
            AppSettings.W = size.Width;
            AppSettings.H = size.Height;
            SaveSettings();
        }
        internal static void SaveGameUIForm(Point location)
        {
            AppSettings.GameX = location.X;
            AppSettings.GameY = location.Y;
            SaveSettings();
        }
        public static void SaveSettings()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsPath));

            File.WriteAllText(SettingsPath,
            JsonSerializer.Serialize(AppSettings,
                new JsonSerializerOptions { WriteIndented = true }));
        }
        static void InitSettingsFile()
        {
            if (!Directory.Exists(Path.GetDirectoryName(SettingsPath)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(SettingsPath));
            }
            if (!File.Exists(SettingsPath))
            {

                // First-run defaults, applied only when no settings file exists; an existing file
                // is never overwritten here.
                AppSettings.X = 500;
                AppSettings.Y = 500;
                AppSettings.W = 443;
                AppSettings.H = 422;
                AppSettings.PlayMode = SequenceEngine.PlayMode_Enum.Friendly;
                AppSettings.ShowHints = true;
                AppSettings.ShowGraphics = true;
                File.WriteAllText(SettingsPath,
                JsonSerializer.Serialize(AppSettings,
                    new JsonSerializerOptions { WriteIndented = true }));
            }
        }
        public static AppSettings GetAppSettings()
        {
            InitSettingsFile();
            var json = File.ReadAllText(SettingsPath);
            // Replaces the shared instance, so references taken before this call keep the old
            // values.
            AppSettings = JsonSerializer.Deserialize<AppSettings>(json);
            return AppSettings;
        }
        internal static string GenerateToken()
        {
            int minValue = 100000;
            int maxValue = 999999;
            byte[] bytes = new byte[4];
            random.GetBytes(bytes);
            uint value = BitConverter.ToUInt32(bytes, 0);
            // The remainder spans 0 to 899999, giving 100000 to 999999; for example, a value of
            // 1000000 leaves 100000 and yields "200000".
            return (minValue + (int)(value % (uint)(maxValue - minValue + 1))).ToString();
        }
    }
}
