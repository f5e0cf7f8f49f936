SELECT VersionString FROM ServerVersion;
