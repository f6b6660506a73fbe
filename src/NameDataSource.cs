/*
 * Holds an IoC container and an active flag, both fixed at construction.
 */
using Svelto.IoC;

internal sealed class NameDataSource
{
	readonly IContainer _container;
	readonly bool _isActive;

	public NameDataSource(IContainer container, bool isActive)
	{
		_container = container;
		_isActive = isActive;
	}
}
