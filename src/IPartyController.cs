/// <summary>
/// Joins the party a session message names, creating it when it does not exist.
/// </summary>
internal interface IPartyController
{
    void JoinOrCreateParty(CubeLayoutData sessionMessage);
}
