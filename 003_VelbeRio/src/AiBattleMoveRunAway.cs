/*
 * Makes an NPC flee mid-battle toward a point near an edge of the camera view. On its first update
 * it parses the actor's m_NpcDisappearMoveTarget into a NpcDisappearMoveTarget and derives the
 * destination from the camera's left and right view points. It then starts RunAway and only waits.
 * The behaviour ends after 20 seconds of updates, or at once if the actor has no disappear target
 * set.
 */
using UnityEngine;

/*战斗中场逃跑*/
public class AiBattleMoveRunAway : AiBehaviour
{
    private bool m_isRunAwaying = false;
    /// <summary>
    /// Counts down from 20 seconds and is reset in BehaviourInit; once it goes negative, the
    /// behaviour ends whether or not the run has finished.
    /// </summary>
    private float m_time = 20;

    public override void BehaviourInit(AiManager aimanager, AiState aistate)
    {
        m_time = 20;
        m_isRunAwaying = false;
    }

    public override AiManager.StateExecutionResult BehaviourUpdate(AiManager aimanager, AiState aistate)
    {
        m_time -= Time.deltaTime;
        if(m_time < 0)
        {
            return AiManager.StateExecutionResult.State_End;
        } 

        if (m_isRunAwaying)
        {
            return AiManager.StateExecutionResult.State_Normal;
        }

        if (!string.IsNullOrEmpty(aimanager.m_actor.m_NpcDisappearMoveTarget))
        {
            // Enum.Parse needs the string to name an NpcDisappearMoveTarget member. m_isRunAwaying
            // then keeps RunAway from being started again.
            Vector3 runAwayDestination = GetRunAwayDestination((NpcDisappearMoveTarget)System.Enum.Parse(typeof(NpcDisappearMoveTarget), aimanager.m_actor.m_NpcDisappearMoveTarget), aimanager.m_actor);
            aimanager.m_actor.m_movementManager.RunAway(runAwayDestination, 20f);
            m_isRunAwaying = true;
            return AiManager.StateExecutionResult.State_Normal;
        }
        else
        {
            return AiManager.StateExecutionResult.State_End;
        }
    }

    /// <summary>
    /// Keeps the actor's x and y and places z 10 inside the chosen view edge: z1 + 10 for Left, z2
    /// - 10 for Right. Far and Near pick the edge by whether z1 or z2 is closer: with z1 = -30, z2
    /// = 30 and the actor at z -5, z1 is nearer, so Near gives -20 and Far gives 20. An unlisted
    /// value returns Vector3.zero.
    /// </summary>
    private static Vector3 GetRunAwayDestination(NpcDisappearMoveTarget moveTarget, Actor actor)
    {
        Vector3 runAwayDestination = Vector3.zero;
        int zOffset = 10;

        float z1 = CameraControl.Active.GetLeftViewPoint().z;
        float z2 = CameraControl.Active.GetRightViewPoint().z;
        bool isZ1Near = Mathf.Abs(actor.Position.z - z1) < Mathf.Abs(actor.Position.z - z2);

        switch (moveTarget)
        {
            case NpcDisappearMoveTarget.Left:
                runAwayDestination = new Vector3(actor.Position.x, actor.Position.y, z1 + zOffset);
                break;
            case NpcDisappearMoveTarget.Right:
                runAwayDestination = new Vector3(actor.Position.x, actor.Position.y, z2 - zOffset);
                break;
            case NpcDisappearMoveTarget.Far:
                if(isZ1Near)
                {
                    runAwayDestination = new Vector3(actor.Position.x, actor.Position.y, z2 - zOffset);
                }
                else
                {
                    runAwayDestination = new Vector3(actor.Position.x, actor.Position.y, z1 + zOffset);
                }
                break;
            case NpcDisappearMoveTarget.Near:
                if (isZ1Near)
                {
                    runAwayDestination = new Vector3(actor.Position.x, actor.Position.y, z1 + zOffset);
                }
                else
                {
                    runAwayDestination = new Vector3(actor.Position.x, actor.Position.y, z2 - zOffset);
                }
                break;
            default:
                break;
        }

        return runAwayDestination;
    }

    public override void BehaviourEnd(AiManager aimanager, AiState aistate)
    {
        base.BehaviourEnd(aimanager,aistate);
    }
}
