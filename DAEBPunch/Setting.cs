namespace DAEBPunch
{
    /// <summary>
    /// One server setting of a settings group (eb_GetSettingsByGroup).
    /// </summary>
    public class Setting
    {
        public string SettingName { get; set; }

        public string DefaultValue { get; set; }
    }
}
