namespace AphroditePiano.VO
{
    /// <summary>
    /// A tune: its keys separated by commas, "&amp;" joining keys played together and "|" entries
    /// marking phrase breaks.
    /// </summary>
    public class MusicVO
    {
        public string PassKey { get; set; }
    }
}
