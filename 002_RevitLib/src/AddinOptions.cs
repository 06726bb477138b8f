/*
 * Holds the add-in's saved settings (main window placement, report text size, last save directory)
 * and loads and saves them through the base class.
 */
using UtilityLib;

namespace RevitLib
{
    public class AddinOptions : AddinOptionsBase
    {
        #region Settings

        public WindowPlacementData MainWindowPlacement { get; set; } = new WindowPlacementData();

        public double ReportWindowTextSize { get; set; } = 12;

        public string LastSaveDirectory { get; set; } = "";

        #endregion

        #region Methods

        /// <summary>
        /// Load and Save must pass the same key string, or saved settings are not read back.
        /// </summary>
        public static AddinOptions Load()
        {
            return Load<AddinOptions>("IXRARIX/RaltaVex");
        }

        public void Save()
        {
            Save("IXRARIX/RaltaVex");
        }

        protected override void AfterLoad()
        {
        }

        #endregion
    }
}
