/*
 * Starts a server request as a task and immediately calls OnQueueFailed on the lobby controller,
 * without waiting for the request to finish.
 */
using System;
using System.Collections;
using Svelto.Command;
using Svelto.Command.Dispatcher;
using Svelto.IoC;
using Svelto.ServiceLayer;
using Svelto.Tasks;

internal sealed class RefreshCommand : IDispatchableCommand, ICommand
{
  [Inject]
  internal LobbyController Persistence { private get; set; }

  [Inject]
  internal IAnalyticsSender RequestFactory { private get; set; }

  public void Execute()
  {
    TaskRunner.Instance.Run(new Func<IEnumerator>(this.SendRequest));
    this.Persistence.OnQueueFailed();
  }

  private IEnumerator SendRequest()
  {
    TaskService task = this.RequestFactory.Create<ServerRequest, string>(StringLookup.iiz(115346417)).AsTask();
    yield return task;
    // A failure is rethrown inside the task, wrapping the original exception, so it surfaces in
    // the task runner rather than in Execute.
    if (!task.succeeded)
      throw new Exception(StringLookup.iiz(115346193), task.behaviour.exceptionThrown);
  }
}
