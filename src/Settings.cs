using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace LorreDor
{
    /// <summary>
    /// Класс настроек приложения, хранящихся в XML файле
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// Название директории приложения
        /// </summary>
        public static string applicationSubfolder = "Settings";
        /// <summary>
        /// Название файла настроек
        /// </summary>
        public static string settingsFileName = "LKWSettings.xml";
        /// <summary>
        /// Путь хранения фалай настроек
        /// </summary>
        private string settingsPath;
        /// <summary>
        /// Класс-контейнер для настроек
        /// </summary>
        public LKWSettingsClass LKWSettings;


        /// <summary>
        /// Главный конструктор класса настроек
        /// </summary>
        public Settings()
        {
            // The container starts with the field defaults below, so a fresh instance saved by
            // LoadSettings writes a complete default file.
            LKWSettings = new LKWSettingsClass();
        }

        /// <summary>
        /// Метод для загрузки настроек, внутри считывается XML файл с настройками
        /// </summary>
        public Settings LoadSettings()
        {
            //Проверям существование дирректории хранения файла настроек
            if (!Directory.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, applicationSubfolder)))
            {
                //Создаем директорию
                Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, applicationSubfolder));
            }
            //Задаем полный путь файла настроек
            settingsPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, applicationSubfolder, settingsFileName);
            //Проверям существование директории и файла настроек
            if (!File.Exists(settingsPath))
            {
                //Сохраняем настройки по умолчанию
                SaveSettings();
            }
            //Создаем поток для чтения файла настроек
            using (Stream readFileStream = new FileStream(settingsPath, FileMode.Open))
            using (XmlReader reader = XmlReader.Create(readFileStream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                //Создаем сериализатор XML для десериализации файла настроек
                XmlSerializer serializer = new XmlSerializer(typeof(Settings));
                //Считываем настройки из потока и сохраняем в класс настроек
                return (Settings)serializer.Deserialize(reader);
            }
        }

        /// <summary>
        /// Метод для сохранения файла настроек
        /// </summary>
        internal bool SaveSettings()
        {
            //Проверям существование дирректории и файла настроек, если нет, то создаем
            if (!Directory.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, applicationSubfolder)))
            {
                // Only the subfolder beside the executable is created; the settings file is made
                // by File.WriteAllText below, so this also runs when called before LoadSettings.
                Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, applicationSubfolder));
            }
            //Задаем полный путь файла настроек
            settingsPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, applicationSubfolder, settingsFileName);
            //Зануляем текущие данные из фала
            File.WriteAllText(settingsPath, String.Empty);
            //Создаем поток для записи в файл настроек
            using (FileStream stream = File.OpenWrite(settingsPath))
            {
                //Создаем сериализатор XML для сериализации файла настроек
                XmlSerializer serial = new XmlSerializer(typeof(Settings));
                //Записываем в файл данные текущих настроек
                serial.Serialize(stream, this);
            }
            // Always true: a failure to create the folder, write or serialize surfaces as an
            // exception rather than a false result.
            return true;
        }

        /// <summary>
        /// Класс для хранения настроек
        /// </summary>
        public class LKWSettingsClass
        {
            /// <summary>
            /// Fields are public so XmlSerializer writes and reads them as elements; a field absent
            /// from an older file keeps the default set here.
            /// </summary>
            public bool COMPortInputEnabled = false;
            /// <summary>
            /// Empty means no port chosen yet; the default file holds no port name.
            /// </summary>
            public string COMPort = "";
            /// <summary>
            /// Default speed of 115200 baud applies until the user picks another.
            /// </summary>
            public int COMPortBaudRate = 115200;
            /// <summary>
            /// Empty by default, so no output format is applied until one is set.
            /// </summary>
            public string OutputFormattingString = "";
            public bool AutoStart = false;
            /// <summary>
            /// Delay between keystrokes, default 1; the unit is set by the code that sends keys.
            /// </summary>
            public int DelayBetweenSendkey = 1;
            /// <summary>
            /// Тип передачи символов на ПК
            /// </summary>
            public SendType KeyboardEmulationType = SendType.SendKey;

            /// <summary>
            /// Тип передачи символов на ПК
            /// </summary>
            public enum SendType
            {
                /// <summary>
                /// Explicit values start at 1, so a zero from elsewhere matches neither member.
                /// </summary>
                SendKey = 1,
                SimInput = 2
            }
        }
    }
}
