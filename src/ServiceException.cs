using System;
using Svelto.ServiceLayer;

/// <summary>
/// Thrown by a step whose service request failed; carries the request's service behaviour.
/// </summary>
internal sealed class ServiceException : Exception
{
	public readonly ServiceBehaviour _serviceBehaviour;

	public ServiceException(ServiceBehaviour serviceBehaviour) : base(serviceBehaviour != null && serviceBehaviour.exceptionThrown != null ? serviceBehaviour.exceptionThrown.Message : "service request failed")
	{
		_serviceBehaviour = serviceBehaviour;
	}
}
