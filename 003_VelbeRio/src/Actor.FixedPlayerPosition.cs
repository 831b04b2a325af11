/*
 * Clamps the actor's z coordinate to the walkable range, taking the overlap of the current area's
 * bounds and the camera's ground range. The area bounds are first narrowed by the capsule
 * collider's half depth. Left is the larger z value.
 */
using UnityEngine;

public partial class Actor
{
    /// <summary>
    /// 把玩家位置限制在可活动范围内：当前区域的左右边界（减去碰撞体的半宽）和镜头看到的地面范围。
    /// 左边是Z大的一侧；拿不到的边界不限制。
    /// </summary>
    public void FixedPlayerPosition(ref Vector3 pos) {
        // Starting at MaxValue and MinValue means no limit, so a later Min or Max with a real
        // range just takes that range.
        float leftLimit = float.MaxValue;
        float rightLimit = float.MinValue;

        if (AreaManager.Active && AreaManager.Active.MaxScopeObj) {
            float halfWidth = 0;
            CapsuleCollider capsule = GetComponent<CapsuleCollider>();
            if (capsule) {
                halfWidth = capsule.bounds.extents.z;
            }
            float areaLeft = AreaManager.Active.GetAreaLeftLimit();
            float areaRight = AreaManager.Active.GetCurrentAreaRightLimit();
            // Area limits apply only when both are numbers and right is not above left; e.g. left
            // 10, right 2 and half width 0.5 give the range 9.5 down to 2.5.
            if (!float.IsNaN(areaLeft) && !float.IsNaN(areaRight) && areaRight <= areaLeft) {
                leftLimit = areaLeft - halfWidth;
                rightLimit = areaRight + halfWidth;
            }
        }

        if (Spawner.Active && Spawner.Active.AttackCamera) {
            float cameraLeft;
            float cameraRight;
            GetCameraLimitZ(out cameraLeft, out cameraRight);
            // Min on the left and Max on the right keep only the overlap of the camera range and
            // the area range.
            leftLimit = Mathf.Min(leftLimit, cameraLeft);
            rightLimit = Mathf.Max(rightLimit, cameraRight);
        }

        // 两个范围没有重叠时不限制，以免把玩家拉到无效的位置
        if (rightLimit <= leftLimit) {
            // With limits 9.5 and 2.5, a z of 12 becomes 9.5 and a z of 1 becomes 2.5.
            pos.z = Mathf.Clamp(pos.z, rightLimit, leftLimit);
        }
    }
}
