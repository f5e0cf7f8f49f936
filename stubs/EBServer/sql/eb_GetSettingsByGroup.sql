SELECT SettingName, DefaultValue FROM Settings WHERE GroupName = @GroupName AND Visible = @Visible AND VisibleOnWeb = @VisibleOnWeb;
