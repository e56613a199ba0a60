/*
 * Settings object holding one public macro folder path, which starts empty rather than null.
 */
namespace MiraLin
{
    public class DuoSyncSettings
    {
        public string MacroFolderPath = "";
        public DuoSyncSettings()
        {
        }
    }
}
