namespace Zenvatix.SimplSharp.HDAnywhere
{
    /// <summary>
    /// The commands the HDAnywhere matrix takes.
    /// </summary>
    public enum CommandType
    {
        Power,
        Reboot,
        SwitchOutput,
        SwitchZone,
        MuteOutput,
        MuteZone,
        VolumeOutput,
        VolumeZone
    }
}
