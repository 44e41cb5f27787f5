/*
 * Asks the opponent list to reload after a delay, if one is assigned and the client state allows
 * it.
 */
using UnityEngine;

public class ButtonOpponentListRefresh : MonoBehaviour
{
    public OpponentList opponentList;
    public float delayTime = 0.1f;
    private void OpponentListRefresh()
    {
        if(opponentList == null)
        {
            return;   
        }
        // The refresh is skipped when the state machine would reject a list request.
        if (!ClientStateMachine.Instance.Can(ClientStateMachine.Trigger.ListOpponentsReq))
            return;

        EventLogger.logEvent("Fight Opponent Refresh");

        opponentList.RequestOpponentList(delayTime);
    }
}
