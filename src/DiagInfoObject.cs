using System.Data;
using SQLDiagConfiguration.Properties;

namespace SQLDiagConfiguration
{
    /// <summary>
    /// The configuration that every page edits, and the folder and file it was read from.
    /// </summary>
    public class DiagInfoObject
    {
        string configPath;
        string configFile;
        DataSet configData;

        #region Properties
        public string ConfigPath
        {
            get { return configPath; }
            set { configPath = value; }
        }

        public string ConfigFile
        {
            get { return configFile; }
            set { configFile = value; }
        }

        /// <summary>
        /// The configuration as DataSet.ReadXml infers it: one table an element name, one column an
        /// attribute.
        /// </summary>
        public DataSet ConfigData
        {
            get { return configData; }
            set { configData = value; }
        }
        #endregion

        /// <summary>
        /// Starts on the default version template; nothing is read until the main window loads it.
        /// </summary>
        public DiagInfoObject()
        {
            ConfigPath = Resources.strConfigPath;
            ConfigFile = Resources.strConfigFile;
            ConfigData = new DataSet();
        }
    }
}
