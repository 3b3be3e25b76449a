/*
 * Checks that Settings.LoadSettings writes a missing settings file with its defaults, and that a
 * saved change is read back by a fresh load.
 */
using System;
using System.IO;
using Xunit;

namespace LorreDor.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Both tests share this file beside the test program, which is why the assembly runs its
        /// tests one at a time.
        /// </summary>
        private static readonly string settingsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings", "LKWSettings.xml");

        [Fact]
        public void MissingFileIsWrittenWithDefaultsAndReadBack()
        {
            File.Delete(settingsFile);

            Settings settings = new Settings().LoadSettings();

            Assert.True(File.Exists(settingsFile));
            Assert.False(settings.LKWSettings.COMPortInputEnabled);
            Assert.Equal(115200, settings.LKWSettings.COMPortBaudRate);
            Assert.Equal(1, settings.LKWSettings.DelayBetweenSendkey);
            Assert.Equal(Settings.LKWSettingsClass.SendType.SendKey, settings.LKWSettings.KeyboardEmulationType);
        }

        [Fact]
        public void SavedChangeSurvivesNewLoad()
        {
            Settings settings = new Settings().LoadSettings();
            settings.LKWSettings.COMPort = "/dev/ttyUSB0";
            settings.LKWSettings.KeyboardEmulationType = Settings.LKWSettingsClass.SendType.SimInput;
            // SaveSettings is not public, so Ui.Call reaches it by reflection.
            Ui.Call(settings, "SaveSettings");

            // A new instance shows the values came from the file rather than from memory.
            Settings reloaded = new Settings().LoadSettings();

            Assert.Equal("/dev/ttyUSB0", reloaded.LKWSettings.COMPort);
            Assert.Equal(Settings.LKWSettingsClass.SendType.SimInput, reloaded.LKWSettings.KeyboardEmulationType);
        }
    }
}
