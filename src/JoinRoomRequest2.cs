using Svelto.Command;
using Svelto.IoC;
using Svelto.ServiceLayer;

/// <summary>
/// Joins a room by its name: sends the join request for that room and logs how it ended.
/// </summary>
internal sealed class JoinRoomRequest2 : ICommand
{
    string _roomName;

    [Inject]
    internal IServiceRequestFactory RequestFactory { private get; set; }

    public JoinRoomRequest2 SetRoomName(string roomName)
    {
        _roomName = roomName;
        return this;
    }

    public void Execute()
    {
        IServiceRequestMarker request = RequestFactory.Create<IServiceRequestMarker>();
        request.Inject(new RoomRequestData(_roomName));
        request.SetAnswer(new ServiceAnswer<RoomResponseData>(OnJoined, OnFailed)).Execute();
    }

    void OnJoined(RoomResponseData response)
    {
        Utility.Console.Log("Joined room " + _roomName);
    }

    void OnFailed(ServiceBehaviour behaviour)
    {
        Utility.Console.LogError("Joining room " + _roomName + " failed: " + behaviour.errorBody);
    }
}
