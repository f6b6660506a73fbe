/*
 * Runs analytics requests made by the service request factory as tasks, and checks the one line
 * each writes to standard output and that each succeeds.
 */
using System;
using System.IO;
using Svelto.ServiceLayer;
using Xunit;

public class ServerAnalyticsTests
{
    static readonly ServiceRequestFactoryImpl Factory = new ServiceRequestFactoryImpl();

    /// <summary>
    /// Redirects Console.Out into a StringWriter for one request and restores it in finally, so a
    /// throwing task does not leave output redirected; the trim drops the trailing newline.
    /// </summary>
    static string Logged(IAnswerOnComplete request, out bool succeeded)
    {
        TextWriter console = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        try
        {
            TaskService task = request.AsTask();
            task.Execute();
            succeeded = task.succeeded;
        }
        finally
        {
            Console.SetOut(console);
        }
        return log.ToString().Trim();
    }

    [Fact]
    public void AnalyticsRequestsLogTheirEventWithItsValuesAndSucceed()
    {
        bool succeeded;
        // The request logs its event name, then the parameter object's values in constructor
        // order, separated by commas.
        Assert.Equal("CounterIncrement: 2, 9", Logged(Factory.Create<ServiceRequestBaseWithAnswer, IntRange>(new IntRange(2, 9)), out succeeded));
        Assert.True(succeeded);
        Assert.Equal("QueueExit: quick, 1.5", Logged(Factory.Create<ServiceRequestBase2, PurchaseParameters>(new PurchaseParameters("quick", 1.5f)), out succeeded));
        Assert.True(succeeded);
        Assert.Equal("BattleResult: 1, 2, 3, 4, 5, 6, 7", Logged(Factory.Create<DispatchActionCommand, ActionParameters>(new ActionParameters(1, 2, 3, 4, 5, 6, 7)), out succeeded));
        Assert.True(succeeded);
        Assert.Equal("LevelResult: l1, won, 30, 2.5, 4, 1", Logged(Factory.Create<ExecuteRequestCommand, LevelResultAnalyticsData>(new LevelResultAnalyticsData("l1", "won", 30, 2.5f, 4, 1)), out succeeded));
        Assert.True(succeeded);

        // The completion request's output is not checked; only its task result, true, is.
        TaskService<bool> completion = Factory.Create<CompletionRequest, float>(3f).AsTask();
        completion.Execute();
        Assert.True(completion.result);
    }
}
