namespace MGX.Common.UI
{
    /// <summary>
    /// The editor named by Target shows only while the setting Key persists to Val.
    /// </summary>
    public class ConditionInfo
    {
        public string Key { get; set; }
        public string Target { get; set; }
        public string Val { get; set; }
    }
}
