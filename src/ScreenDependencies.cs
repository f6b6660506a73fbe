/*
 * Groups the config, view registry and service locator fields as one dependency holder.
 */
#nullable disable

internal sealed class ScreenDependencies : DependencyHolder
{
  public GameConfig config;
  public ViewRegistry2 registry;
  public ServiceLocator provider;
}
