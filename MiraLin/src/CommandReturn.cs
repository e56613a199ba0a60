namespace MiraLin
{
    /// <summary>
    /// Result of the main window's command routines (the FDM-DUO sync callbacks) and of Management
    /// commands that return 0 on success, such as CmdGetDevId.
    /// </summary>
    public enum CommandReturn
    {
        OK = 0,
        ERROR = -1
    }
}
