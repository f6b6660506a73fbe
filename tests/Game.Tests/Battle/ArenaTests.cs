/*
 * Checks that the arena config is requested from the server only after StartSessionCommand runs. A
 * registered answer on the shared Photon peer records the request and replies with return code −1,
 * and finally removes the answer so later tests do not see it.
 */
using ExitGames.Client.Photon;
using Svelto.Command;
using Xunit;

public class ArenaTests
{
    [Fact]
    public void TheArenaIsBuiltWhenTheSessionStartsFromItsConfigOnTheServer()
    {
        using BattleScene scene = new BattleScene();
        bool asked = false;
        PhotonPeer peer = PhotonRequestChannel.Instance.peer;
        peer.RegisterAnswer((byte)WebServicesOperationCode.ArenaConfig, request =>
        {
            asked = true;
            return new OperationResponse { ReturnCode = -1, DebugMessage = "no arena" };
        });
        try
        {
            BattleScene.Run(2);
            Assert.False(asked);
            scene.Build<ICommandFactory>().Build<StartSessionCommand>().Execute();
            BattleScene.Run(3);
            Assert.True(asked);
        }
        finally { peer.RemoveAnswer((byte)WebServicesOperationCode.ArenaConfig); }
    }
}
