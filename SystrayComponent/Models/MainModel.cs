/*
 * Holds the tray menu text strings in one shared instance. The instance is created once when the
 * type is initialised, and CreateInstance returns that same object every time. Each string
 * property starts as null until something assigns it. The setters only store the value and raise
 * no notification, so readers must fetch a property again to see a change.
 */
namespace SystrayComponent.Models
{
    internal class MainModel
    { 
        /// <summary>
        /// The static readonly initialiser makes this the single instance.
        /// </summary>
        private static readonly MainModel model = new MainModel();
        /// <summary>
        /// These backing fields are read and written only through the matching property below.
        /// </summary>
        private string _strTrayLaunch;
        private string _strTrayLaunchControlCenter;
        private string _strTrayOperatingModes;
        private string _strTrayGamingMode;
        private string _strTrayOfficeMode;
        private string _strTrayBalanceMode;
        private string _strTray20dbMode;
        private string _strTrayBasicMode;
        private string _strTraySilentMode;
        private string _strTrayTurboMode;
        private string _strTrayExit;
        public static MainModel CreateInstance
        {
            get { return model; }
        }
        public string strTrayLaunch
        {
            get => _strTrayLaunch;
            set
            {
                // String == compares contents, so assigning an equal string keeps the existing
                // reference. Every setter below follows the same rule.
                if (value == _strTrayLaunch) return;
                _strTrayLaunch = value;
            }
        }
        public string strTrayLaunchControlCenter
        {
            get => _strTrayLaunchControlCenter;
            set
            {
                if (value == _strTrayLaunchControlCenter) return;
                _strTrayLaunchControlCenter = value;
            }
        }
        /// <summary>
        /// This property and the mode properties that follow hold the text for the operating-mode
        /// entries.
        /// </summary>
        public string strTrayOperatingModes
        {
            get => _strTrayOperatingModes;
            set
            {
                if (value == _strTrayOperatingModes) return;
                _strTrayOperatingModes = value;
            }
        }
        public string strTrayGamingMode
        {
            get => _strTrayGamingMode;
            set
            {
                if (value == _strTrayGamingMode) return;
                _strTrayGamingMode = value;
            }
        }
        public string strTrayOfficeMode
        {
            get => _strTrayOfficeMode;
            set
            {
                if (value == _strTrayOfficeMode) return;
                _strTrayOfficeMode = value;
            }
        }
        public string strTrayBalanceMode
        {
            get => _strTrayBalanceMode;
            set
            {
                if (value == _strTrayBalanceMode) return;
                _strTrayBalanceMode = value;
            }
        }
        public string strTray20dbMode
        {
            get => _strTray20dbMode;
            set
            {
                if (value == _strTray20dbMode) return;
                _strTray20dbMode = value;
            }
        }
        public string strTrayBasicMode
        {
            get => _strTrayBasicMode;
            set
            {
                if (value == _strTrayBasicMode) return;
                _strTrayBasicMode = value;
            }
        }
        public string strTraySilentMode
        {
            get => _strTraySilentMode;
            set
            {
                if (value == _strTraySilentMode) return;
                _strTraySilentMode = value;
            }
        }
        public string strTrayTurboMode
        {
            get => _strTrayTurboMode;
            set
            {
                if (value == _strTrayTurboMode) return;
                _strTrayTurboMode = value;
            }
        }
        /// <summary>
        /// This holds the exit text and follows the same equality check as the setters above.
        /// </summary>
        public string strTrayExit
        {
            get => _strTrayExit;
            set
            {
                if (value == _strTrayExit) return;
                _strTrayExit = value;
            }
        }
    }
}
