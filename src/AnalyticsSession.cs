/*
 * Holds the launch mode, login type and fresh-install flag given at construction; the setters are
 * private, so the values stay fixed and are only read through the three getters.
 */
#nullable disable
internal sealed class AnalyticsSession
{
  private AnalyticsLaunchMode LaunchMode { get; set; }

  private AnalyticsLoginType LoginType { get; set; }

  private bool FirstLaunch { get; set; }

  public AnalyticsSession(AnalyticsLaunchMode launchMode, AnalyticsLoginType loginType, bool isFreshInstall)
  {
    LaunchMode = launchMode;
    LoginType = loginType;
    LoginType = loginType;
    FirstLaunch = isFreshInstall;
  }

  public AnalyticsLaunchMode GetLaunchMode() => LaunchMode;

  public AnalyticsLoginType GetLoginType() => LoginType;

  public bool IsFirstLaunch() => FirstLaunch;
}
