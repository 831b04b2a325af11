/*
 * Turns table-driven skill behaviors into battle effects. Targets are chosen by layer masks and
 * shapes, then dispatched by function id to damage, cure, control, buffer, bullet and effect
 * helpers. Several of those helpers call back into DoSkillBehavior or DoFunction, so one behavior
 * can chain into others. Around this core sit lazy loaders for managers and UI, floating battle
 * text and dialogue bubbles, and gate unlock checks that read the player's normal|hard|master
 * progress string. There are also time and string formatters, random helpers and a sprite lookup.
 * The only state of its own is the set of loaded UI group ids and a cached atlas object with its
 * last found sprite child; everything else goes through singletons such as BattleScene.Active,
 * Spawner.Active and PlayerData.Inst.
 */
using UnityEngine;
using VelbeRio;
using VelbeRio.Table;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

/// <summary>
/// Every member is static, and the only state the class keeps is held in the three static fields
/// below.
/// </summary>
public static class GlobalFunction
{
    /// <summary>
    /// Atlas prefab that GetSprite loads once from Global.SpritePath; nothing in this class resets
    /// it once it has been found.
    /// </summary>
    static GameObject spritObj;
    /// <summary>
    /// Child transform that GetSprite found last. It is reused when the next request asks for the
    /// same name; otherwise it is replaced by a fresh FindChild.
    /// </summary>
    static Transform find;
    
    /// <summary>
    /// Ids of UI groups whose root prefabs InitUIManager has already instantiated. DestroyUIManager
    /// leaves this list as it is, so after a destroy those groups are skipped on the next init.
    /// </summary>
    public static List<int> loadedUIId = new List<int>();

	//比较两个条件的值
	public static bool compareOperationData(int param1, int param2, string operation)
	{
		// Maps the operator text to one comparison of param1 against param2; for example (3, 5,
		// "<") is true and (3, 5, ">=") is false. Any text outside the six listed operators,
		// including null, falls through to false.
		if(operation == "==")
		{
			if(param1 == param2)
			{
				return true;
			}
			return false;
		}
		else if(operation == ">")
		{
			if(param1 > param2)
			{
				return true;
			}
			return false;
		}
		else if(operation == "<")
		{
			if(param1 < param2)
			{
				return true;
			}
			return false;
		}
		else if(operation == ">=")
		{
			if(param1 >= param2)
			{
				return true;
			}
			return false;
		}
		else if(operation == "<=")
		{
			if(param1 <= param2)
			{
				return true;
			}
			return false;
		}
		else if(operation == "!=")
		{
			if(param1 != param2)
			{
				return true;
			}
			return false;
		}
		// Reached only for an operation string that matched none of the six branches.
		return false;
	}
   /// <summary>
    /// find目标层
    /// </summary>
    /// <param name="myLayer"> 当前角色的层,1为Player，17为Ai</param>
    /// <param name="isHaveMyself">是否需要检查本身层</param>
    /// <param name="checkLayer">目标层</param>
    /// <param name="selectLogicType">技能行为的目标</param>
    public static void FindCheckLayer(int myLayer, ref bool isHaveMyself,  ref int checkLayer, int selectLogicType)
    {
        //比较我方和敌方永久层
        int checkLayer1 = Global.LAYER_MYSELF;
        int checkLayer2 = Global.LAYER_ENEMY;
        int checkLayer3 = Global.LAYER_MYSELF_SPECIAL;
        int checkLayer4 = Global.LAYER_ENEMY_SPECIAL;

        // The four layers start out from the player side's point of view. When the caster sits on
        // the enemy layer or its special layer, the pairs swap, so "myself" and "enemy" always
        // stay relative to the caster.
        if (myLayer == checkLayer2 || myLayer == checkLayer4)
        {
            checkLayer1 = Global.LAYER_ENEMY;
            checkLayer2 = Global.LAYER_MYSELF;
            checkLayer3 = Global.LAYER_ENEMY_SPECIAL;
            checkLayer4 = Global.LAYER_MYSELF_SPECIAL;
        }

        // Both outputs are reset before the switch. Codes 0, 1 and anything above 7 therefore
        // leave an empty mask with isHaveMyself false, and an empty mask makes every later
        // CheckLayer call fail.
        checkLayer = 0;
        isHaveMyself = false;
        switch (selectLogicType)
        {
            case 0://Sender:施放技能的Actor
                break;
            case 1:  //Input:输入进行技能行为的Target
                break;
            case 2:  //Myself:自己
                // Each allowed layer becomes one bit. With the caster on LAYER_MYSELF, code 2
                // yields the bits for LAYER_MYSELF and LAYER_MYSELF_SPECIAL, and code 3 the two
                // enemy bits.
                checkLayer = (1 << checkLayer1) | (1 << checkLayer3);
                break;
            case 3:  //Target:技能行为的Target(Actor身上的索敌目标)
                checkLayer = (1 << checkLayer2) | (1 << checkLayer4);
                break;
            case 4:  //Sphere:球型
                // Code 4 sets all four bits but leaves isHaveMyself false, so FindSkillTargetList
                // still strips the caster from a sphere result.
                checkLayer = (1 << checkLayer1) | (1 << checkLayer2) | (1 << checkLayer3) | (1 << checkLayer4);
                break;
            case 5:  //Sphere_Myself:球型并包含自己
                // Codes 5 to 7 also allow the caster itself to stay in the target list.
                isHaveMyself = true;
                checkLayer = (1 << checkLayer1) | (1 << checkLayer3);
                break;
            case 6:  //Sphere_Enemy:球型并包含敌人
                isHaveMyself = true;
                checkLayer = (1 << checkLayer2) | (1 << checkLayer4);
                break;
            case 7: //全部单位 
                isHaveMyself = true;
                checkLayer = (1 << checkLayer1) | (1 << checkLayer2) | (1 << checkLayer3) | (1 << checkLayer4);
                break;
        }

    }
    //判断checkLayer是不是相同（我们不能打自己）
    public static bool CheckLayer(int checkLayer, int beCheckLayer)
    {
        // Tests whether bit beCheckLayer is set in the mask. For example, mask (1<<8)|(1<<9)
        // accepts layer 9 and rejects layer 10; a zero mask rejects every layer.
        if ((checkLayer & (1 << beCheckLayer)) == 0)
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// 找到目标
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="sendObj"></param>
    /// <param name="OwnerData"></param>
    /// <param name="data"></param>
    /// <param name="InputTarget"></param>
    /// <param name="list"></param>
    /// <param name="needCheckLimit">尾刀技能不受数量限制</param>
    public static void FindSkillTargetList(Actor sender, GameObject sendObj, ActorData OwnerData, Tab_SkillBehavior data, Actor InputTarget, ref List<Actor> list, bool needCheckLimit)
    {
        // Without owner data or a sending object nothing is added. The list keeps whatever it
        // already held, since targets are appended rather than replacing earlier entries.
        if (OwnerData == null)
            return;
        if (sendObj == null)
            return;

        int checkLayer = 0; bool isHaveMyself = false;
        // The layer mask comes from data.Target, while the switch below is chosen by
        // data.TargetSelectLogic, so the two table columns are read independently of each other.
        FindCheckLayer(OwnerData.m_layer, ref isHaveMyself, ref checkLayer, data.Target);
        switch (data.TargetSelectLogic)
        {
            case 0://施放技能的Actor
                break;
            case 1://输入进行技能行为的Target(单体)
                // Case 1 adds the sender actor, not InputTarget, and applies no layer or god
                // check.
                if (sender)
                {
                    list.Add(sender);
                }
                break;
            case 2://自己
                // Case 2 takes the input target when its layer is in the mask and it is not
                // flagged god. The owner itself is added only when the mask code allowed self.
                if (InputTarget && CheckLayer(checkLayer, InputTarget.gameObject.layer) && !InputTarget.m_isGod)
                {
                    if (InputTarget != OwnerData.m_ownerActor)
                    {
                        list.Add(InputTarget);
                    }
                    else if (isHaveMyself)
                    {
                        list.Add(OwnerData.m_ownerActor);
                    }

                }
                break;
            case 3://敌人(目标/索敌目标/锁定敌人)
                // Case 3 applies the same layer, god and self checks to the owner's current
                // target.
                if (OwnerData.m_curTarget && CheckLayer(checkLayer, OwnerData.m_curTarget.gameObject.layer) && !OwnerData.m_curTarget.m_isGod)
                {
                    if (OwnerData.m_curTarget != OwnerData.m_ownerActor)
                    {
                        list.Add(OwnerData.m_curTarget);
                    }
                    else if (isHaveMyself)
                    {
                        list.Add(OwnerData.m_ownerActor);
                    }

                }
                break;
            case 4://球型
            case 5://球型 包含自己
            case 6://球型 包含敌人
                // The shape row's GetParbyIndex 0 to 2 give the center offset, and the
                // GetParabyIndex values below give the size of the shape.
                Tab_SkillShape shapeData = DataTables.GetSkillShapeData(data.Shape);
                List<Actor> tempList = new List<Actor>();
                Vector3 tempPos = Vector3.zero;
                // Case 4 places the shape relative to the sending object. The table offset is in
                // that object's local space, so (0, 0, 2) lands two units in front of it.
                if (data.TargetSelectLogic == 4)
                {
                    tempPos = sendObj.transform.TransformPoint(new Vector3(shapeData.GetParbyIndex(0), shapeData.GetParbyIndex(1), shapeData.GetParbyIndex(2)));
                }
                else if (data.TargetSelectLogic == 5)
                {
                    // Case 5 centers on the input target and returns with nothing added when there
                    // is none.
                    if (InputTarget != null)
                    {
                        tempPos = InputTarget.transform.TransformPoint(new Vector3(shapeData.GetParbyIndex(0), shapeData.GetParbyIndex(1), shapeData.GetParbyIndex(2)));
                    }
                    else
                    {
                        return;
                    }
                }
                else if (data.TargetSelectLogic == 6)
                {
                    // Case 6 centers on the owner's current target and likewise returns early when
                    // there is none.
                    if (OwnerData.m_curTarget != null)
                    {
                        tempPos = OwnerData.m_curTarget.transform.TransformPoint(new Vector3(shapeData.GetParbyIndex(0), shapeData.GetParbyIndex(1), shapeData.GetParbyIndex(2)));

                    }
                    else
                    {
                        return;
                    }
                }
                // The optional shape effect is spawned at the shape center, raised by 0.2.
                if (data != null && data.ShapeAnimationEffect > 0)
                {
                    Tab_AnimationEffect effectTable = DataTables.GetAnimationEffectData(data.ShapeAnimationEffect, sender);
                    if (effectTable != null)
                    {
                        // The raise stays in tempPos, so when an effect row was found the sphere,
                        // column and sector searches below also use the raised center.
                        tempPos.y += 0.2f;
                        // DirectionMode 0 aligns the effect with the sending object. Any other
                        // mode passes identity, which CreateEffectObj turns into the prefab's own
                        // rotation.
                        if (effectTable.DirectionMode == 0)
                        {
                            CreateEffectObj(effectTable, tempPos, sendObj.transform.rotation);
                        }
                        else
                        {
                            CreateEffectObj(effectTable, tempPos, Quaternion.identity);
                        }
                        // Camera shake needs an active Spawner; without one the shake is skipped.
                        if (effectTable.CameraEffect > 0)
                        {
                            if (Spawner.Active)
                            {
                                Spawner.Active.PlayShake(effectTable.CameraEffect);
                            }
                        }
                    }
                }
                if (shapeData != null)
                {
                    // ShapeType 0 reads a radius, 1 a radius and a height, and 2 a radius, a
                    // height and an angle. Any other type leaves tempList empty, so no shape
                    // targets are added.
                    switch (shapeData.ShapeType)
                    {
                        case 0://球

                            tempList = GlobalFunction.FindShapeSphere(tempPos, shapeData.GetParabyIndex(0), checkLayer);
                            break;
                        case 1://柱
                            tempList = GlobalFunction.FindShapeColumn(tempPos, shapeData.GetParabyIndex(0), shapeData.GetParabyIndex(1), checkLayer);
                            break;
                        case 2://扇形
                            tempList = GlobalFunction.FindShapeSector(sendObj, tempPos, shapeData.GetParabyIndex(0), shapeData.GetParabyIndex(1), shapeData.GetParabyIndex(2), checkLayer,Vector3.zero);
                            break;
                    }
                }
                // 对列表进行随机打乱
                if (tempList.Count > 1)
                {
                    // Shuffling before the cut means that when more targets are found than
                    // allowed, the kept ones are a random subset rather than the first found.
                    tempList = GetRandomList(tempList);
                }

                // 检查目标数量限制
                if (needCheckLimit && data.TargetLimited > 0 && tempList.Count > data.TargetLimited)
                {
                    tempList = tempList.GetRange(0, data.TargetLimited);
                }

                list.AddRange(tempList.ToArray());

                // The owner is removed after the limit cut, so a kept slot that the owner took is
                // not refilled with another target.
                if (!isHaveMyself)//不包含自己
                {
                    if (OwnerData.m_ownerActor != null)
                    {
                        list.Remove(OwnerData.m_ownerActor);
                    }
                }
                break;
        }
    }
    //给Array元素随机排序
    public static List<T> GetRandomList<T>(List<T> inputList)
    {
        // Works on a copy, so inputList keeps its order. Each pass draws a random remaining index
        // with Unity's Random and moves that item into the result; for example [a, b, c] can come
        // back as [c, a, b].
        T[] inputArray = new T[inputList.Count];
        inputList.CopyTo(inputArray);
        List<T> inputLinkList = new List<T>();
        inputLinkList.AddRange(inputArray);
        List<T> resultLinkList = new List<T>();
        while (inputLinkList.Count > 0)
        {
            int index = UnityEngine.Random.Range(0, inputLinkList.Count);
            System.Object temp = inputLinkList[index];
            // Remove takes out the first equal item. With duplicates that may be a different slot
            // holding the same value, which leaves the result's content unchanged.
            inputLinkList.Remove((T)temp);
            resultLinkList.Add((T)temp);
        }
        return resultLinkList;
    }
    /// <summary>
    /// 类型1：shape球形，根据圆心和半径找到攻击范围内目标
    /// </summary>
    /// <param name="shapeCenter"></param>
    /// <param name="radius"></param>
    /// <param name="checkLayer"></param>
    /// <returns></returns>
    public static List<Actor> FindShapeSphere(Vector3 shapeCenter, float radius, int checkLayer)
    {
        // Candidates come only from the battle's MyselfActors and EnemyActors lists, chosen by the
        // two plain layer bits. Without an active BattleScene the result is empty.
        List<Actor> resultList = new List<Actor>();
        List<Actor> list = new List<Actor>();
        if (BattleScene.Active)
        {
            if (CheckLayer(checkLayer, Global.LAYER_MYSELF))
            {
                list.AddRange(BattleScene.Active.MyselfActors.ToArray());
            }
            if (CheckLayer(checkLayer, Global.LAYER_ENEMY))
            {
                list.AddRange(BattleScene.Active.EnemyActors.ToArray());
            }
            foreach (Actor temp in list)
            {
                if (temp)
                {
                    // Dragon bosses supply the position used for the test from the shape center,
                    // rather than giving their own position.
                    Vector3 finalActorPos = temp.IsDragonBoss ? temp.DragonBossShapePosition(shapeCenter) : temp.Position;
                    float dis = (finalActorPos - shapeCenter).sqrMagnitude;
                    // Squared distances avoid a square root: radius 3 accepts actors whose squared
                    // distance is below 9, and an actor exactly on the edge is left out.
                    // God-flagged actors never qualify.
                    if (dis < radius * radius && !temp.m_isGod)
                    {
                        resultList.Add(temp);
                    }
                }
            }
        }
        return resultList;
    }
    /// <summary>
    /// 类型2：column柱形（3D）
    /// </summary>
    /// <param name="shapeCenter"></param>
    /// <param name="radius"></param>
    /// <param name="height"></param>
    /// <param name="checkLayer"></param>
    /// <returns></returns>
    public static List<Actor> FindShapeColumn(Vector3 shapeCenter, float radius, float height, int checkLayer)
    {
        List<Actor> resultList = new List<Actor>();
        List<Actor> list = new List<Actor>();
        if (BattleScene.Active)
        {
            if (CheckLayer(checkLayer, Global.LAYER_MYSELF))
            {
                list.AddRange(BattleScene.Active.MyselfActors.ToArray());
            }
            if (CheckLayer(checkLayer, Global.LAYER_ENEMY))
            {
                list.AddRange(BattleScene.Active.EnemyActors.ToArray());
            }
            foreach (Actor temp in list)
            {
                if (temp)
                {
                    // Only X and Z enter the distance, so the column has no bottom. Height is
                    // compared with the actor's world Y directly, not with Y relative to the
                    // center.
                    Vector2 shapeCenterXZ = new Vector2(shapeCenter.x, shapeCenter.z);
                    Vector3 finalActorPos = temp.IsDragonBoss ? temp.DragonBossShapePosition(shapeCenter) : temp.Position;
                    Vector2 targetCenterXZ = new Vector2(finalActorPos.x, finalActorPos.z);

                    float dis = (targetCenterXZ - shapeCenterXZ).sqrMagnitude;
                    // For example, with radius 2 and height 1, an actor 1.5 units away
                    // horizontally at Y 0.5 qualifies, while the same actor at Y 1.5 does not.
                    if (dis < radius * radius && finalActorPos.y <= height && !temp.m_isGod)
                    {
                        resultList.Add(temp);
                    }
                }
            }
        }
        return resultList;
    }
    /// <summary>
    /// 类型3：扇形（3D）
    /// </summary>
    /// <param name="shapeCenter">起始位置</param>
    /// <param name="radius">半径</param>
    /// <param name="height">高度</param>
    /// <param name="angel">角度</param>
    /// <param name="checkLayer">检查的层</param>
    /// <param name="inputDirect">判定方向</param>
    /// <returns></returns>
    public static List<Actor> FindShapeSector(GameObject sender, Vector3 shapeCenter, float radius, float height, float angel, int checkLayer,Vector3 inputDirect)
    {
        List<Actor> resultList = new List<Actor>();
        List<Actor> list = new List<Actor>();
        if (BattleScene.Active)
        {
            if (CheckLayer(checkLayer, Global.LAYER_MYSELF))
            {
                list.AddRange(BattleScene.Active.MyselfActors.ToArray());
            }
            if (CheckLayer(checkLayer, Global.LAYER_ENEMY))
            {
                list.AddRange(BattleScene.Active.EnemyActors.ToArray());
            }
            foreach (Actor temp in list)
            {
                if (temp)
                {
                    //计算扇形
                    Vector2 shapeCenterXZ = new Vector2(shapeCenter.x, shapeCenter.z);
                    Vector3 finalActorPos = temp.IsDragonBoss ? temp.DragonBossShapePosition(shapeCenter) : temp.Position;
                    Vector2 tagetCenterXZ = new Vector2(finalActorPos.x, finalActorPos.z);


                    // The first filter is the same as the column test: horizontal radius, then
                    // world Y against height. The angle test follows.
                    if ((tagetCenterXZ - shapeCenterXZ).sqrMagnitude < radius * radius && finalActorPos.y <= height)
                    {
                        // The facing defaults to the sending object's forward, and a non-zero
                        // inputDirect replaces it. FindSkillTargetList always passes zero.
                        Vector3 forward = sender.transform.forward;
                        if(inputDirect != Vector3.zero)
                        {
                            forward = inputDirect;
                        }
                        // The angle uses the actor's transform position even for dragon bosses,
                        // whose distance test used their shape position.
                        Vector3 direction = temp.transform.position - shapeCenter;
                        // Vector3.Angle is unsigned, from 0 to 180, and includes the vertical part
                        // of the direction. So angel is the half-width: 45 admits a 90-degree
                        // wedge around the facing.
                        float realangle = Vector3.Angle(forward, direction);
                        if (realangle < angel && !temp.m_isGod)
                        {
                            resultList.Add(temp);
                        }
                    }
                }
            }
        }
        return resultList;
    }
    /// <summary>
    /// 执行file过技能的时间
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="param1">起效的时间点（策划填的数值/100）</param>
    /// <param name="param2">组ID ，用来将几个技能设定成互斥（必须先做LayerNot才能调用这个，因为这个是调用已经执行了一部分技能）</param>
    public static void DoSkillTimer(Actor sender, string param1,string param2)
    {
        // Both parameters go through int.Parse, which throws on empty or non-numeric text. The
        // values go straight to the sender's skill manager.
        int param = int.Parse(param1);
        int groupId = int.Parse(param2);
        sender.m_SkillManager.DoSkillTimer(param,groupId);
    }
    /// <summary>
    /// 如何加怒气
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="accepter"></param>
    /// <param name="data"></param>
    /// <param name="Param1"></param>
    /// <param name="Param2"></param>
    /// <param name="Param3"></param>
    public static void ApplyAddSp(Actor sender, Actor accepter, ActorData data, string Param1, string Param2, string Param3)
    {
        // Parse failures leave zero. Param1 is the amount, and Param2 divided by 100 is passed as
        // AddSp's second argument, so a table value of 100 arrives as 1.
        float param1 = 0;
        //（0为百分比，1为固定值）
        float param2 = 0;
        float.TryParse(Param1, out param1);
        //0：使用者本身
        //1：被施放者
        //2：所有目标（包括自身）
        //3：加自己的怒气
        float.TryParse(Param2, out param2);
        // Only the accepter's sp changes here; a null accepter is ignored.
        if (accepter)
        {
            accepter.AddSp(param1, param2 / 100);
        }
    }
    //对目标作用有伤害的事件
    /// <summary>
    /// 对目标施放伤害并且返回目标用来迪索伤害
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="accepter"></param>
    /// <param name="data"></param>
    /// <param name="Param1"></param>
    /// <param name="Param2"></param>
    /// <param name="Param3"></param>
    /// <param name="Param4"></param>
    /// <param name="Param5"></param>
    /// <param name="Param6"></param>
    /// <returns></returns>
    public static float ApplyDamage(Actor sender, Actor accepter, ActorData data, string Param1, string Param2, string Param3, string Param4, string Param5, string Param6, string Param7, string Param8, string Param9, string Param10, string Param11, string Param12, string Param13, string Param14, string Param15, string Param16, string Param17)
    {

        // A missing accepter yields 0 with no side effects.
        if (accepter)
        {
            // When BufferCareGod reports protection, the hit ends before any damage text, sp gain
            // or write to the shared data.
            if (accepter.BufferCareGod(sender))
            {
                return 0;
            }
            float param1 = 0;
            int param2 = 0;
            float param3 = 0;
            float param4 = 0;
            int param6 = 0;
            float param7 = 0;
            float param8 = 0;
            float param9 = 0;
            float param10 = 0;
            int param12 = 0;
            int param13 = 0;
            float param14 = 0;
            float param15 = 0;
            float.TryParse(Param1, out param1);//参数1（数值）
            int.TryParse(Param2, out param2);//参数2（比例类型）
            float.TryParse(Param3, out param3);//参数3（比例值）
            int.TryParse(Param4, out param6);//参数4
            float.TryParse(Param5, out param7);//参数5（暴击系数）
            float.TryParse(Param6, out param8);//参数6（浮动系数）
            float.TryParse(Param7, out param9);//参数7（破防系数）
            float.TryParse(Param8, out param10);//参数8（护盾吸收伤害百分比）
            int.TryParse(Param9, out param12);//参数9（反弹显伤类型：0,1,2,3）
            int.TryParse(Param10, out param13);//参数10（反射伤害标记）
            float.TryParse(Param11, out param14);//参数11（施放技能是否可以加怒气）
            float.TryParse(Param12, out param15);//参数12（没中招是否可以加怒气）
            //策划要求没有防御时候直接拿防御的数值填在对方的技能中。
            data.shieldEffect = param10;
            data.canReboundDamage = param12;
            float value1 = 0;
            //-----------------------------计算基础伤害-------------------------
            switch (param2)
            {
                case 0:
                    break;
                case 1://使用者普通攻伤害的百分比+数值
                    value1 = data.m_attack * param3 / 100;
                    break;
                case 2://使用者当前Hp的百分比+数值
                    value1 = data.m_curHp * param3 / 100;
                    break;
                case 3://使用者最大Hp的百分比+数值
                    value1 = data.m_MaxHp * param3 / 100;
                    break;
                case 4://使用者最近一次收到伤害的百分比+数值
                    value1 = data.m_lastHurtDamage * param3 / 100;
                    break;
                case 5://受到施放者百分比+数值
                    value1 = accepter.MAX_HP * param3 / 100;
                    // A ratio of 100 percent or more of the accepter's max hp also shows battle
                    // text 7 over the accepter.
                    if (param3 >= 100)
                    {
                        CreateAndShowBattleInfoText(accepter, string.Empty, 7, data.m_layer);
                    }
                    break;
                case 6: //施放者当前Hp的百分比+数值
                    value1 = accepter.CUR_HP * param3 / 100;
                    break;
            }

            // Worked example: Param1 50, type 1, Param3 20 and attack 400 give 50 + 80 = 130.
            float value2 = param1 + value1;

            float finalHurtValue = value2;
            //-----------------------------计算基础结束-------------------------
            //-----------------------------计算等级压制-------------------------
            int pressureParam = Global.GetGameConfigInt(Global.GameConfigType.Damage_Param, 0);
            float factorA = (data.JiQiao + pressureParam) / (accepter.QingGong + pressureParam);
            float factorB = (accepter.YingGong + pressureParam) / (data.LiLiang + pressureParam);
            // Break against defence, each scaled by a stat ratio, taken as a percentage, with
            // Param7 weighting the defence side. For example, break 30 times factorA 1, minus
            // defence 10 times factorB 1 times Param7 1, gives 0.2.
            float pierceFresh = (data.BreakDefend * factorA - accepter.Defend * factorB * param9) / 100;
            // Damage is never below 1. For example, 130 with pierce 0.2 becomes 156, and a pierce
            // of -1 or lower still leaves 1.
            float damage = Mathf.Max(finalHurtValue * (1 + pierceFresh), 1f);
            //计算等级浮动
            int divisor = Global.GetGameConfigInt(Global.GameConfigType.Damage_Param, 1);
            int divisorLimit = Global.GetGameConfigInt(Global.GameConfigType.Damage_Param, 2);
            float offsetStep = Global.GetGameConfig(Global.GameConfigType.Damage_Param, 3);
            // The level gap is clamped between config slot 2 (low) and slot 1 (high). With slot 1
            // = 10, slot 2 = -10, slot 3 = 0.1 and a gap of 4: 4 / 10 * 0.1 = 0.04, so damage 156
            // gains 6.24.
            int finalDivisor = Mathf.Max(Mathf.Min(data.level - accepter.m_level, divisor), divisorLimit);
            float levelOffset = damage * ((float)finalDivisor / (float)divisor * offsetStep);
            //计算最终正负浮动
            float offsetParam = Global.GetGameConfig(Global.GameConfigType.Damage_Param, 4);
            // Random spread scaled by Param6. With slot 4 at 0.05 and Param6 1, damage plus offset
            // of 162.24 moves by up to about 8.1 either way. Param6 0 removes the spread.
            float restartRandom = UnityEngine.Random.Range(-offsetParam, offsetParam) * param8 * (damage + levelOffset);
            //-----------------------------计算等级压制结束-------------------------
            float finalOriginValue = damage + levelOffset + restartRandom;
            //判断是否暴击
            float critFactorA = (data.JiQiao + pressureParam) / (accepter.JiQiao + pressureParam);
            float critFactorB = (accepter.QingGong + pressureParam) / (data.QingGong + pressureParam);
            float critFactorC = (data.FaJin + pressureParam) / (accepter.NeiGong + pressureParam);
            float critRate = (data.Critical * critFactorA - accepter.CriticalDodge * critFactorB);
            // The chance is clamped to 0..1. For example, Critical 0.3 with ratios of 1,
            // CriticalDodge 0.1 and Param5 1 gives 0.2.
            float critLimit = Mathf.Max(Mathf.Min(critRate * param7, 1f), 0);
            bool isCrit = false;
            float finalCritValue = 0;
            //计算暴击
            if (param7 > 0)
            {
                float tempRandom = UnityEngine.Random.Range(0f, 1f);
                if (tempRandom < critLimit)
                {
                    // The crit bonus is added on top of the normal value rather than replacing it.
                    // For example, 162 with CriticalDamage 1.5, reduce 0.5, ratio 1 and Param5 1
                    // adds 162, so the hit doubles.
                    finalCritValue = finalOriginValue * (Mathf.Max(data.CriticalDamage - accepter.CriticalDamageReduce, 0) * critFactorC) * param7;
                }
                //攻击者有的暴击时候触发的Mark用来触发技能或者Buffer
                if (finalCritValue > 0)
                {
                    Tab_Skill skillTemp = TableManager.GetSkillByID(data.m_skillId);
                    if (skillTemp != null)
                    {
                        if (sender != null)
                        {
                            // The crit trigger needs both the skill row and a non-null sender.
                            sender.BufferCritTrigger(accepter, skillTemp.SkillMark);
                        }
                    }
                    isCrit = true;
                }
            }
            float beforeAvoidHurt = damage + levelOffset + restartRandom + finalCritValue;
            // A null sender counts as a non-player. Only player hits add to the
            // battle's damage total, and non-player damage is cut to 60%.
            if (sender != null && sender.IsPlayer())
            {
                BattleScene.Active.AttackDamage += beforeAvoidHurt;
            }
            else
            {
                beforeAvoidHurt *= 0.6f;
            }
            //播放伤害特效
            if (isCrit)
            {
                CreateAndShowBattleInfoText(accepter, string.Empty + (int)beforeAvoidHurt, 2, data.m_layer);
            }
            else
            {
                CreateAndShowBattleInfoText(accepter, string.Empty + (int)beforeAvoidHurt, 1, data.m_layer);
            }
            // Sp for dealing and for taking the hit is granted from Param11 and Param12 before
            // OnApplyDamage runs.
            if (sender != null)
            {
                sender.AddHitSp(param14);
            }
            if (accepter != null)
            {
                accepter.AddBeatSp(param15);
            }
            // The accepter's OnApplyDamage receives the value, the Param10 marker, the crit flag
            // and Param13 to Param17 unparsed. Its result is what callers get; DoFunction case 3
            // feeds it to AddBeHitHp.
            float finalValue2 = accepter.OnApplyDamage(beforeAvoidHurt, sender, data, param13, isCrit, Param13, Param14, Param15, Param16, Param17);
            return finalValue2;
        }
        return 0;
    }

    /// <summary>
    /// 施放治疗
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="accepter"></param>
    /// <param name="data"></param>
    /// <param name="Param1"></param>
    /// <param name="Param2"></param>
    /// <param name="Param3"></param>
    /// <param name="Param4"></param>
    /// <param name="Param5"></param>
    /// <param name="Param6"></param>
    public static void ApplyCure(Actor sender, Actor accepter, ActorData data, string Param1, string Param2, string Param3, string Param4, string Param5, string Param6)
    {
        // Nothing happens without an accepter.
        if (accepter)
        {
            float param1 = 0;
            int param2 = 0;
            float param3 = 0;
            float param4 = 0;
            float param5 = 0;
            float param6 = 0;
            float param7 = 0;
            bool isCrit = false;
            float.TryParse(Param1, out param1);//参数1（数值）
            int.TryParse(Param2, out param2);//参数2（比例类型）
            float.TryParse(Param3, out param3);//参数3（比例值）
            float.TryParse(Param5, out param6);//参数5（判断是否有暴击）
            float.TryParse(Param6, out param7);//参数6（判断是否有浮动值）
            // Param2 values 1 to 3 add a percentage (Param3) of the caster's attack, current hp or
            // max hp; other values add nothing.
            switch (param2)
            {
                case 1://使用者普通攻伤害的百分比+数值
                    param4 = data.m_attack * param3 / 100;
                    break;
                case 2://使用者当前Hp的百分比+数值
                    param4 = data.m_curHp * param3 / 100;
                    break;
                case 3://使用者最大Hp的百分比+数值
                    param4 = data.m_MaxHp * param3 / 100;
                    break;
            }
            float finalHurtValue = param1 + param4;

            float finalDamageValue = finalHurtValue;
            //-----------------------------治疗浮动值-------------------------
            float offsetForward = 0;
            // Spread applies only when Param6 is positive, and uses the same config slot 4 as
            // damage.
            if (param7 > 0)
            {
                float offsetParam = Global.GetGameConfig(Global.GameConfigType.Damage_Param, 4);
                offsetForward = UnityEngine.Random.Range(-offsetParam, offsetParam) * param7 * finalHurtValue;
            }
            float finalValue1 = finalHurtValue + offsetForward;
            //-----------------------------治疗浮动值结束-------------------------
            //-----------------------------治疗暴击值-------------------------
            float finalDamageValue2 = 0;
            // The crit chance is Critical times Param5, so Param5 0 means no roll at all.
            float chanceCritTempNum = Mathf.Clamp01(data.Critical * param6);
            if (chanceCritTempNum > 0)
            {
                float tempRandom = UnityEngine.Random.Range(0f, 1f);
                if (tempRandom < data.Critical * param6)
                {
                    // A healing crit adds half of the healed amount after spread. For example,
                    // base 200 with +10 spread gives 210, plus 105, shown as 315.
                    finalDamageValue2 = finalValue1 * 0.5f;
                    isCrit = true;
                }
            }
            //-----------------------------治疗暴击值结束-------------------------
            //最后的数值
            float finalValue = finalHurtValue + offsetForward + finalDamageValue2;
            //播放治疗特效
            if (isCrit)
            {
                // Both branches show text 3 on the accepter's own layer, so a crit heal looks the
                // same as a normal one.
                CreateAndShowBattleInfoText(accepter, string.Empty + (int)finalValue, 3, accepter.gameObject.layer);
            }
            else
            {
                CreateAndShowBattleInfoText(accepter, string.Empty + (int)finalValue, 3, accepter.gameObject.layer);
            }
            accepter.OnApplyCure(finalValue, sender);
        }
    }
    /// <summary>
    /// 伤害死亡
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="accepter"></param>
    /// <param name="data"></param>
    public static void ApplyDie(Actor sender, Actor accepter, ActorData data)
    {
        // The death handling itself lives in the accepter's OnApplyToDie; a null accepter is
        // ignored.
        if (accepter)
        {
            accepter.OnApplyToDie(sender, data);
        }
    }
    /// <summary>
    /// 伤害硬直
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="accepter"></param>
    /// <param name="Param1"></param>
    /// <param name="Param2"></param>
    /// <param name="Param3"></param>
    public static bool ApplyHurtState(HurtManager.HurtType hurtType, Actor sender, Actor accepter, float maxTime)
    {
        // A missing or god-protected accepter gets false.
        if (accepter)
        {
            if (accepter.BufferCareGod(sender))
            {
                return false;
            }
            // Each hurt type goes to its own Actor method. The bool it returns tells DoFunction
            // whether to add the linked buffer; types outside these six return false.
            switch (hurtType)
            {
                case HurtManager.HurtType.Stun:
                    return accepter.ApplyStun(maxTime, sender, accepter);
                case HurtManager.HurtType.Freeze:
                    return accepter.ApplyFreeze(maxTime, sender);
                case HurtManager.HurtType.Paralyze:
                    return accepter.ApplyParalyze(maxTime, sender);
                case HurtManager.HurtType.FreezeHit:
                    return accepter.AppplyFreezeHit(maxTime, sender);
                case HurtManager.HurtType.FreezKneeHit:
                    return accepter.AppplyFreezKneeHit(maxTime, sender);
                case HurtManager.HurtType.Dread:
                    return accepter.ApplyDread(maxTime, sender, accepter);
            }
        }
        return false;
    }
    /// <summary>
    /// 击飞/击退/冲击
    /// </summary>
    /// <param name="accepter"></param>
    /// <param name="Param1"></param>
    /// <param name="Param2"></param>
    /// <param name="Param3"></param>
    /// <param name="Param4"></param>
    public static bool ApplyKnockFlyOrBackNormal(Actor sender, GameObject sendObj, Actor accepter, string Param1 = "", string Param2 = "", string Param3 = "", string Param4 = "", string Param5 = "", string Param6 = "")
    {
        // An empty Param1 counts as 0. Non-empty text goes through int.Parse, which throws on text
        // that is not a number.
        int param1 = 0;
        float param2 = 0f;
        float param3 = 0f;
        float param4 = 0f;
        int param5 = 0;
        float param6 = 0f;
        if (!string.IsNullOrEmpty(Param1))
        {
            param1 = int.Parse(Param1);
        }
        // A non-zero Param1 takes the five values from the table row, and 0 uses KnockFly config
        // slots 0 to 4. DoFunction case 33 calls with no parameters, so it always gets the config
        // values.
        if (param1 != 0)
        {
            float.TryParse(Param2, out param2);
            float.TryParse(Param3, out param3);
            float.TryParse(Param4, out param4);
            int.TryParse(Param5, out param5);
            float.TryParse(Param6, out param6);
        }
        else
        {
            //common mode
            param2 = Global.GetGameConfigFloat(Global.GameConfigType.KnockFly, 0);
            param3 = Global.GetGameConfigFloat(Global.GameConfigType.KnockFly, 1);
            param4 = Global.GetGameConfigFloat(Global.GameConfigType.KnockFly, 2);
            param5 = Global.GetGameConfigInt(Global.GameConfigType.KnockFly, 3);
            param6 = Global.GetGameConfigFloat(Global.GameConfigType.KnockFly, 4);
        }
        // Only when the knock was applied is the buffer group named by param5 removed, with 0
        // passed as the second value.
        if (ApplyKnockFlyOrBack(sender, accepter, param2, param3, param4, param6))
        {
            RemoveBufferToActorByGroupId(sendObj, accepter, string.Empty + param5, string.Empty + 0);
            return true;
        }
        return false;
    }
    public static bool ApplyKnockFlyOrBackSmall(Actor sender, Actor accepter, string Param1, string Param2, string Param3, string Param4, string Param5)
    {
        int param1 = 0;
        float param2 = 0;
        float param3 = 0;
        float param4 = 0;
        float param5 = 0;
        // Only Param1 equal to 1 uses the row's values; any other value, including a parse
        // failure, uses config.
        int.TryParse(Param1, out param1);
        //小击飞特殊处理
        if (param1 == 1)
        {
            float.TryParse(Param2, out param2);
            float.TryParse(Param3, out param3);
            float.TryParse(Param4, out param4);
            float.TryParse(Param5, out param5);
        }
        else
        {
            //common mode
            param2 = Global.GetGameConfigFloat(Global.GameConfigType.KnockLittleFly, 0);
            param3 = Global.GetGameConfigFloat(Global.GameConfigType.KnockLittleFly, 1);
            param4 = Global.GetGameConfigFloat(Global.GameConfigType.KnockLittleFly, 2);
            // The hit time comes from KnockFly slot 4, the same slot the normal knock uses, rather
            // than from the KnockLittleFly group.
            param5 = Global.GetGameConfigFloat(Global.GameConfigType.KnockFly, 4);
        }

       return ApplyKnockFlyOrBack(sender, accepter, param2, param3, param4, param5);
    }
    public static bool ApplyKnockFlyOrBack(Actor sender, Actor accepter, float horizontalValue, float verticalValue, float downValue, float hitTime)
    {
        // Returns true as soon as the knock is handed to the accepter, whatever the accepter does
        // with it.
        if (accepter)
        {
            if (accepter.BufferCareGod(sender))
            {
                return false;
            }
            accepter.ApplyKnockFlyOrBack(horizontalValue, verticalValue, downValue, hitTime, sender);
            return true;
        }
        return false;
    }
    /// <summary>
    /// 击飞
    /// </summary>
    /// <param name="accepter">承受击飞的人</param>
    /// <param name="horizontalValue">水平方向初速度</param>
    /// <param name="hitTime">被击飞影响的时间</param>
    public static bool ApplyKnockUp(Actor sender, Actor accepter, float horizontalValue, float hitTime)
    {
        // Same pattern as ApplyKnockFlyOrBack: false for a missing or protected accepter, true
        // once the knock-up is handed over.
        if (accepter)
        {
            if (accepter.BufferCareGod(sender))
            {
                return false;
            }
            accepter.ApplyKnockUp(horizontalValue, hitTime, sender);
            return true;
        }
        return false;
    }
    /// <summary>
    /// 技能中增加Buffer的方法
    /// </summary>
    /// <param name="senderObj">施放者</param>
    /// <param name="accepter">承受Buffer的人</param>
    /// <param name="param1">Buffer的ID（Id的值在表单)</param>
    /// <param name="param2">叠加的层数</param>
    public static Buffer AddBufferToActor(GameObject senderObj, Actor accepter, string param1, string param2, ActorData actorData)
    {
        // Ids that fail to parse become 0 and are still passed on. Layer counts below 1, including
        // unparsed text, become 1.
        if (accepter)
        {
            int id = 0;
            int layerAdd = 0;
            int.TryParse(param1, out id);
            int.TryParse(param2, out layerAdd);
            if (layerAdd < 1)
            {
                layerAdd = 1;
            }
            // The buffer returned by the accepter is handed back, and DoFunction's stun case uses
            // its non-null result to decide whether to apply the stun.
            return accepter.AddBuffer(id, layerAdd, senderObj, actorData);
        }
        return null;
    }
    /// <summary>
    /// 修改技能CD
    /// </summary>
    /// <param name="acceptor"></param>
    /// <param name="param1"></param>
    /// <param name="param2"></param>
    public static void ModifySkillCD(Actor acceptor , string param1,string param2)
    {
        // int.Parse and float.Parse throw on bad text. The cd is read with the invariant culture,
        // so "1.5" parses the same under any locale.
        int skillIndex = int.Parse(param1);
        float cd = float.Parse(param2, CultureInfo.InvariantCulture);
        acceptor.ModifySkillCD(skillIndex, cd);
    }
    /// <summary>
    /// 技能中去掉buffer的方法
    /// </summary>
    /// <param name="senderObj">施放者</param>
    /// <param name="accepter">承受buffer去除的人</param>
    /// <param name="param1">Buffer的Id（会移除BufferGroupID和这个Id相同的Buffer）</param>
    /// <param name="param2">回复生命百分比</param>
    public static void RemoveBufferToActorByGroupId(GameObject senderObj, Actor accepter, string param1, string param2)
    {
        // Both values default to 0 when unparsed and are passed to RemoveBufferWithGroupId.
        if (accepter)
        {
            int id = 0;
            int param = 0;
            int.TryParse(param1, out id);
            int.TryParse(param2, out param);
            accepter.RemoveBufferWithGroupId(id, param);
        }
    }
    public static void RemoveBufferToActorBySubTypeId(GameObject senderObj, Actor accepter, string param1,ActorData actorData)
    {
        // Unparsed text removes subtype 0.
        if (accepter)
        {
            int param = 0;
            int.TryParse(param1, out param);
            accepter.RemoveBufferWithSubType(param);
        }
    }
    /// <summary>
    /// 传送
    /// </summary>
    /// <param name="accepter"></param>
    /// <param name="param1"></param>
    /// <param name="param2"></param>
    public static void ActorTeleport(Actor accepter, string param1, string param2)
    {
        // Angle and distance default to 0 on bad text and are handed to the accepter's Teleport.
        if (accepter)
        {
            float angle = 0;
            float teleportDistance = 0;
            float.TryParse(param1, out angle);
            float.TryParse(param2, out teleportDistance);
            
            accepter.Teleport(angle,teleportDistance);
        }
    }
    /// <summary>
    /// 改变材质
    /// </summary>
    /// <param name="accepter"></param>
    /// <param name="param1"></param>
    public static void ChangeActorMaterial(Actor accepter, string param1)
    {
        // A material id that fails to parse becomes 0 and is still passed on.
        if (accepter)
        {
            int materialId = 0;
            int.TryParse(param1, out materialId);
            accepter.ChangeMaterial(materialId);
        }
    }
    /// <summary>
    /// 改变蒙皮网格的材质
    /// </summary>
    /// <param name="mesh"></param>
    /// <param name="selectMatt"></param>
    public static void ChangeMeshMaterial(GameObject mesh, Material selectMatt)
    {
        // Requires a SkinnedMeshRenderer on mesh. Assigning Renderer.material gives this renderer
        // its own material instance.
        SkinnedMeshRenderer meshRenderer = mesh.GetComponent<SkinnedMeshRenderer>();
        meshRenderer.GetComponent<Renderer>().material = selectMatt;
    }
    /// <summary>
    /// 根据组Id执行技能
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="sendObj"></param>
    /// <param name="data"></param>
    /// <param name="accepter"></param>
    /// <param name="ParaData"></param>
    public static void DoSkillBehaviorWithGroupId(Actor sender, GameObject sendObj, ActorData data, Actor accepter, SkillBehaviorParaData ParaData)
    {
        if (ParaData != null)
        {
            // All seven slots go through int.Parse, so an empty slot throws before anything runs.
            int param1 = int.Parse(ParaData.GetParam(0));
            int param2 = int.Parse(ParaData.GetParam(1));
            int param3 = int.Parse(ParaData.GetParam(2));
            int param4 = int.Parse(ParaData.GetParam(3));
            int param5 = int.Parse(ParaData.GetParam(4));
            int param6 = int.Parse(ParaData.GetParam(5));
            int param7 = int.Parse(ParaData.GetParam(6));

            if (accepter != null)
            {
                Buffer tempBuffer = accepter.GetBufferByGourpId(param1);
                if (tempBuffer != null)
                {
                    // Layer bands: fewer than param2 runs param6, more than param3 runs param7,
                    // otherwise param4. With param2 2 and param3 4, one layer runs param6, three
                    // run param4, five run param7.
                    if (tempBuffer.LAYER_COUNT < param2)
                    {
                        DoSkillBehavior(sender, sendObj, data, param6, accepter.gameObject);
                    }
                    else if (tempBuffer.LAYER_COUNT > param3)
                    {
                        DoSkillBehavior(sender, sendObj, data, param7, accepter.gameObject);
                    }
                    else
                    {
                        DoSkillBehavior(sender, sendObj, data, param4, accepter.gameObject);
                    }
                }
                else
                {
                    // An accepter without a buffer in group param1 runs param5 instead.
                    DoSkillBehavior(sender, sendObj, data, param5, accepter.gameObject);
                }
            }
        }
    }
   
    /// <summary>
    /// 引爆变身，紫色持续时间和最大层数的引爆效果不同
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="sendObj"></param>
    /// <param name="data"></param>
    /// <param name="accepter"></param>
    /// <param name="ParaData"></param>
    public static void DoDotDetonateEffectWithGroupId(Actor sender, GameObject sendObj, ActorData data, Actor accepter, string param1, string param2)
    {
        int num1 = 0;
        int num2 = 0;
        // Unparsed values become 0 and go to the accepter's DotDetonateEffect.
        int.TryParse(param1, out num1);
        int.TryParse(param2, out num2);

        if (accepter != null)
        {
            accepter.DotDetonateEffect(num1, num2);
        }
    }
    /// <summary>
    /// 偷取另外的sp
    /// </summary>
    /// <param name="senderObj"></param>
    /// <param name="param1"></param>
    /// <param name="param2"></param>
    /// <param name="actorData"></param>
    public static void StealSp(GameObject senderObj, string param1, string param2, ActorData actorData)
    {
        int skillIndex = 0;
        float stealValue = 0;
        int.TryParse(param1, out skillIndex);
        float.TryParse(param2, out stealValue);
        // The victim is the owner's current target taken from ActorData, not an actor from the
        // selected list. Without an owner nothing happens.
        if (actorData.m_ownerActor != null)
        {
            actorData.m_ownerActor.StealSp(actorData.m_curTarget, skillIndex, stealValue);
        }
    }

    /// <summary>
    /// 依次执行列表中的多个技能行为
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="sendObj"></param>
    /// <param name="data"></param>
    /// <param name="paramData"></param>
    public static void DoSkillBehaviorList(Actor sender, GameObject sendObj, ActorData data, SkillBehaviorParaData paramData, GameObject InputTarget)
    {
        if (paramData != null)
        {
            // Ten slots, each read with int.Parse, so empty slots throw. Ids of 0 or below are
            // skipped, and the rest run in slot order against the same InputTarget.
            int param1 = int.Parse(paramData.GetParam(0));
            int param2 = int.Parse(paramData.GetParam(1));
            int param3 = int.Parse(paramData.GetParam(2));
            int param4 = int.Parse(paramData.GetParam(3));
            int param5 = int.Parse(paramData.GetParam(4));
            int param6 = int.Parse(paramData.GetParam(5));
            int param7 = int.Parse(paramData.GetParam(6));
            int param8 = int.Parse(paramData.GetParam(7));
            int param9 = int.Parse(paramData.GetParam(8));
            int param10 = int.Parse(paramData.GetParam(9));
            List<int> tempList = new List<int>();
            tempList.Add(param1);
            tempList.Add(param2);
            tempList.Add(param3);
            tempList.Add(param4);
            tempList.Add(param5);
            tempList.Add(param6);
            tempList.Add(param7);
            tempList.Add(param8);
            tempList.Add(param9);
            tempList.Add(param10);
            foreach (int temp in tempList)
            {
                if (temp > 0)
                {
                    // Each id goes through DoSkillBehavior, which gathers its own targets and may
                    // itself call back into these list helpers.
                    DoSkillBehavior(sender, sendObj, data, temp, InputTarget);
                }
            }
        }
    }
    //随机选择某个技能来发动
    public static void DoRandomSkillBehaviorList(Actor sender, GameObject sendObj, ActorData data, SkillBehaviorParaData paramData, GameObject InputTarget)
    {
        if (paramData != null)
        {
            int param1 = int.Parse(paramData.GetParam(0));
            int param2 = int.Parse(paramData.GetParam(1));
            int param3 = int.Parse(paramData.GetParam(2));
            int param4 = int.Parse(paramData.GetParam(3));
            int param5 = int.Parse(paramData.GetParam(4));
            int param6 = int.Parse(paramData.GetParam(5));
            int param7 = int.Parse(paramData.GetParam(6));
            int param8 = int.Parse(paramData.GetParam(7));
            int param9 = int.Parse(paramData.GetParam(8));
            int param10 = int.Parse(paramData.GetParam(9));

            // The roll is 0 to 99. Weights are cumulative, both ends are inclusive, and the first
            // match wins: param2 30 and param4 50 run param1 on 0..30 and param3 on 31..80. Rolls
            // past the last band run nothing.
            int randomNumber = UnityEngine.Random.Range(0, 100);
            int currValue = 0;
            if (randomNumber >= currValue &&  randomNumber <= param2 + currValue)
            {
                DoSkillBehavior(sender, sendObj, data, param1, InputTarget);
                return;
            }
            // After each step currValue is the running sum of the weights checked so far.
            currValue = currValue + param2;
            if (randomNumber >= currValue && randomNumber <= param4 + currValue)
            {
                DoSkillBehavior(sender, sendObj, data, param3, InputTarget);
                return;
            }
            currValue = currValue + param4;
            if (randomNumber >= currValue && randomNumber <= param6 + currValue)
            {
                DoSkillBehavior(sender, sendObj, data, param5, InputTarget);
                return;
            }
            currValue = currValue + param6;
            if (randomNumber >= currValue && randomNumber <= param8 + currValue)
            {
                DoSkillBehavior(sender, sendObj, data, param7, InputTarget);
                return;
            }
            currValue = currValue + param8;
            if (randomNumber >= currValue && randomNumber <= param10 + currValue)
            {
                DoSkillBehavior(sender, sendObj, data, param9, InputTarget);
                return;
            }
            currValue = currValue + param10;
        }
    }
    /// <summary>
    /// 如果有目标选择目标的，没有的话执行自己，目标的判定会在技能上面说的
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="sendObj"></param>
    /// <param name="data"></param>
    /// <param name="paramData"></param>

    public static void DoSelectSkillBehaviorParamWithTarget(Actor sender, GameObject sendObj, List<Actor> selectTargetList, SkillBehaviorParaData paramData, ActorData data, GameObject InputTarget, Tab_SkillBehavior behaviorData)
    {
        if (paramData != null)
        {
            int param1 = int.Parse(paramData.GetParam(0));//有目标执行
            int param2 = int.Parse(paramData.GetParam(1));//没有目标执行;
            // A null list also counts as having no targets.
            if (selectTargetList != null && selectTargetList.Count > 0)
            {
                // The chosen number is a parameter row id passed to DoFunction, not a skill
                // behavior id as in the other helpers; both branches pass the same list on.
                DoFunction(sender, sendObj, selectTargetList, param1, data, InputTarget, behaviorData);
            }
            else
            {
                DoFunction(sender, sendObj, selectTargetList, param2, data, InputTarget, behaviorData);
            }
        }
    }
    /// <summary>
    /// param1,普通目标对应的技能
    /// param2,精英对应的技能
    /// param3,boss对应的技能
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="sendObj"></param>
    /// <param name="selectTargetList"></param>
    /// <param name="paramData"></param>
    /// <param name="data"></param>
    /// <param name="InputTarget"></param>
    public static void DoSelectSkillBehaviorParamWithTargetType(Actor sender, GameObject sendObj, List<Actor> selectTargetList, SkillBehaviorParaData paramData, ActorData data, GameObject InputTarget)
    {
        if (paramData != null)
        {
            int param1 = int.Parse(paramData.GetParam(0));
            int param2 = int.Parse(paramData.GetParam(1));
            int param3 = int.Parse(paramData.GetParam(2));
            int param4 = int.Parse(paramData.GetParam(3));
            if (selectTargetList != null && selectTargetList.Count > 0)
            {
                foreach (Actor target in selectTargetList)
                {
                    if (target != null)
                    {
                        // The checks run hero, boss, elite, then normal, so a hero that is also a
                        // boss or elite gets param4. Each target becomes the InputTarget of its
                        // own behavior run.
                        if (target.m_isHero)
                        {
                            DoSkillBehavior(sender, sendObj, data, param4, target.gameObject);
                        }
                        else if (target.IsBoss())
                        {
                            DoSkillBehavior(sender, sendObj, data, param3, target.gameObject);
                        }
                        else if (target.IsElite())
                        {
                            DoSkillBehavior(sender, sendObj, data, param2, target.gameObject);
                        }
                        else
                        {
                            DoSkillBehavior(sender, sendObj, data, param1, target.gameObject);
                        }
                    }
                }
            }
        }
    }


    /// <summary>
    /// 执行特定硬直类型的列表效果
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="sendObj"></param>
    /// <param name="selectTargetList"></param>
    /// <param name="paramData"></param>
    /// <param name="data"></param>
    /// <param name="InputTarget"></param>
    public static void DoSelectSkillBehaviorParamWithTargetHurtType(Actor sender, GameObject sendObj, List<Actor> selectTargetList, SkillBehaviorParaData paramData, ActorData data, GameObject InputTarget)
    {
        if (paramData != null)
        {
            // param1 is the hurt type to match; the other eleven slots are behavior ids.
            int param1 = int.Parse(paramData.GetParam(0));
            int param2 = int.Parse(paramData.GetParam(1));
            int param3 = int.Parse(paramData.GetParam(2));
            int param4 = int.Parse(paramData.GetParam(3));
            int param5 = int.Parse(paramData.GetParam(4));
            int param6 = int.Parse(paramData.GetParam(5));
            int param7 = int.Parse(paramData.GetParam(6));
            int param8 = int.Parse(paramData.GetParam(7));
            int param9 = int.Parse(paramData.GetParam(8));
            int param10 = int.Parse(paramData.GetParam(9));
            int param11 = int.Parse(paramData.GetParam(10));
            int param12 = int.Parse(paramData.GetParam(11));
            List<int> tempList = new List<int>();
            tempList.Add(param2);
            tempList.Add(param3);
            tempList.Add(param4);
            tempList.Add(param5);
            tempList.Add(param6);
            tempList.Add(param7);
            tempList.Add(param8);
            tempList.Add(param9);
            tempList.Add(param10);
            tempList.Add(param11);
            tempList.Add(param12);
            if (selectTargetList != null && selectTargetList.Count > 0)
            {
                foreach (Actor target in selectTargetList)
                {
                    // A target qualifies when HurtManager.CheckHurtTypeMatch accepts param1 for
                    // its current hurt state. Every positive id then runs against it in slot
                    // order.
                    if (target != null && HurtManager.CheckHurtTypeMatch(param1, target.m_hurtManager.CurType))
                    {
                        foreach (int temp in tempList)
                        {
                            if (temp > 0)
                            {
                                DoSkillBehavior(sender, sendObj, data, temp, target.gameObject);
                            }
                        }
                    }
                }
            }
        }
    }

    //根据不同的技能等级来执行不同的技能
    /// <summary>
    /// 根据技能不同的Rank执行相应的技能,比如Rank 为1就执行这个，rank为2就执行那个
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="sendObj"></param>
    /// <param name="data"></param>
    /// <param name="paramData"></param>
    public static void DoSkillBehaviorBySkillRank(Actor sender, GameObject sendObj, ActorData data, SkillBehaviorParaData paramData, GameObject InputTarget)
    {
        if (paramData != null)
        {
            int param1 = int.Parse(paramData.GetParam(0));//1到param1之间都执行param2
            int param2 = int.Parse(paramData.GetParam(1));//1到param1之间都执行param2
            int param3 = int.Parse(paramData.GetParam(2));
            int param4 = int.Parse(paramData.GetParam(3));
            int param5 = int.Parse(paramData.GetParam(4));
            int param6 = int.Parse(paramData.GetParam(5));
            int param7 = int.Parse(paramData.GetParam(6));
            int param8 = int.Parse(paramData.GetParam(7));
            int param9 = int.Parse(paramData.GetParam(8));
            int param10 = int.Parse(paramData.GetParam(9));
            int param11 = int.Parse(paramData.GetParam(10));
            int param12 = int.Parse(paramData.GetParam(11));
            // Both ends are inclusive: param1 2 and param2 4 run the list for ranks 2, 3 and 4,
            // and other ranks run nothing.
            int rankNumber = data.m_skillRank;
            if (rankNumber >= param1 && rankNumber <= param2)
            {
                List<int> tempList = new List<int>();
                tempList.Add(param3);
                tempList.Add(param4);
                tempList.Add(param5);
                tempList.Add(param6);
                tempList.Add(param7);
                tempList.Add(param8);
                tempList.Add(param9);
                tempList.Add(param10);
                tempList.Add(param11);
                tempList.Add(param12);
                foreach (int temp in tempList)
                {
                    if (temp > 0)
                    {
                        DoSkillBehavior(sender, sendObj, data, temp, InputTarget);
                    }
                }
            }
        }
    }
    //根据不同Hp的情况施放不同Buff
    public static void DoSkillBehaviorByCurHp(Actor sender, GameObject sendObj, ActorData data, SkillBehaviorParaData paramData, GameObject InputTarget, List<Actor> selectTargetList)
    {
        if (paramData != null)
        {
            int param1 = int.Parse(paramData.GetParam(0));
            int param2 = int.Parse(paramData.GetParam(1));
            int param3 = int.Parse(paramData.GetParam(2));
            int param4 = int.Parse(paramData.GetParam(3));
            if (selectTargetList != null && selectTargetList.Count > 0)
            {
                foreach (Actor target in selectTargetList)
                {
                    if (target != null)
                    {
                        // CUR_HP divided by MAX_HP, times 100, is compared against the band
                        // param1..param2, inclusive at both ends. Inside the band param3 runs,
                        // otherwise param4, once per target.
                        float tempCurHp = (target.CUR_HP / target.MAX_HP) * 100;
                        if (tempCurHp >= param1 && tempCurHp <= param2)
                        {
                            DoSkillBehavior(sender, sendObj, data, param3, target.gameObject);
                        }
                        else
                        {
                            DoSkillBehavior(sender, sendObj, data, param4, target.gameObject);
                        }
                    }
                }
            }
        }
    }
    //根据技能执行的时间，跳出技能效果
    public static void DoSkillBehaviorBySkillTimer(Actor sender, GameObject sendObj, ActorData data, SkillBehaviorParaData paramData, GameObject InputTarget)
    {
        if (paramData != null)
        {
            // The step length is parsed with the invariant culture; int.Parse throws on a bad
            // count.
            float param1 = float.Parse(paramData.GetParam(0), CultureInfo.InvariantCulture);
            int param2 = int.Parse(paramData.GetParam(1));
            // Elapsed skill time divided by param1, rounded up: 1.2 seconds with a step of 0.5
            // gives 3. At or beyond param2 the step is held at param2 - 1, so a param2 of 5 never
            // reads past slot 4.
            int layerStep = Mathf.CeilToInt(sender.m_SkillManager.GetSkillTime() / param1);
            if (layerStep >= param2)
            {
                layerStep = param2 - 1;
            }
            // The step is used as an index into the parameters. Steps 0 and 1 read parameter
            // slot 2, the first behaviour slot, so the time step and count are never read as ids.
            int param3 = int.Parse(paramData.GetParam(Mathf.Max(layerStep, 2)));
            //根据layer得到技能,如果没有这个技能，代表跳出Buffer
            if (param3 > 0)
            {
                DoSkillBehavior(sender, sendObj, data, param3, InputTarget);
            }
        }
    }
    /// <summary>
    /// 执行技能行为
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="sendObj"></param>
    /// <param name="data"></param>
    /// <param name="id"></param>
    /// <param name="InputTarget"></param>
    public static void DoSkillBehavior(Actor sender, GameObject sendObj, ActorData data, int id, GameObject InputTarget)
    {
        // Without a sending object nothing runs, even for a valid id.
        if (sendObj == null)
        {
            return;
        }
        Actor inputActor = null;
        if (InputTarget != null)
        {
            inputActor = InputTarget.GetComponent<Actor>();
        }

        //防止使用的时候容易搞出错误
        if (id <= 0)
        {
            return;
        }
        // An unknown behavior id does nothing.
        Tab_SkillBehavior data1 = DataTables.GetSkillBehaviorData(id); 
        if (data1 != null)
        {
            List<Actor> selectTargetList = new List<Actor>();
            // Targets are gathered with the count limit applied. The behavior row's Expansion
            // column names the parameter row that DoFunction runs.
            FindSkillTargetList(sender, sendObj, data, data1, inputActor, ref selectTargetList, true);
            // The source effect plays on the sending object before any function takes effect,
            // whether or not targets were found.
            ProductAnimEffectToObj(sendObj, data1.SourceAnimationEffect);
            Tab_AnimationEffect animTable = DataTables.GetAnimationEffectData(data1.TargetAnimationEffect, sender);
            //注意使用列表进行操作，但是效果统一
            DoFunction(sender, sendObj, selectTargetList, data1.Expansion, data, InputTarget, data1);
        }
    }
    /// <summary>
    /// 目标的闪烁效果
    /// </summary>
    /// <param name="accepter"></param>
    /// <param name="Id"></param>
    public static void ProductFlashEffectToObj(GameObject accepter, int Id)
    {
        // The effect path holds a color part, optionally followed by '*' and a duration. "X*0.5"
        // flashes X for 0.5, a path without '*' flashes without end, and paths with more parts do
        // nothing.
        Tab_AnimationEffect effectData = DataTables.GetAnimationEffectData(Id, accepter.GetComponent<Actor>());
        if (effectData != null)
        {
            if (accepter != null)
            {
                string effectPath = effectData.EffectPath;
                string[] array = effectPath.Split(new char[] { '*' });
                Actor actor = accepter.GetComponent<Actor>();
                if (actor)
                {
                    if (array.Length == 2)
                    {
                        float flashTime = 0;
                        // A duration that fails to parse flashes for 0.
                        float.TryParse(array[1], out flashTime);
                        actor.FlashActorWithColor(array[0], flashTime);
                    }
                    else if (array.Length == 1)
                    {
                        actor.FlashActorWithColor(array[0], float.PositiveInfinity);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 在某个位置创建一个特效
    /// </summary>
    /// <param name="pos"></param>
    /// <param name="Id"></param>
    public static GameObject ProductAnimEffectOnPostion(Vector3 pos, int Id)
    {
        // Effects created here get no actor for the table lookup.
        Tab_AnimationEffect effectData = DataTables.GetAnimationEffectData(Id, null);
        GameObject tempObj = null;
        if (effectData != null)
        {
            // Euler(0, 0, 0) equals identity, so CreateEffectObj keeps the prefab's own rotation.
            tempObj = CreateEffectObj(effectData, pos, Quaternion.Euler(0,0,0));
        }
        return tempObj;
    }
    /// <summary>
    /// 攻击到的目标需要播放的特效
    /// </summary>
    /// <param name="accepter"></param>
    /// <param name="Id"></param>
    public static GameObject ProductAnimEffectToObj(GameObject sendObj, int Id)
    {
        // Ids inside the flash range never spawn objects; they tint the actor and return null.
        if (Id >= Global.MinFlashEffectId && Id <= Global.MaxFlashEffectId)
        {
            ProductFlashEffectToObj(sendObj, Id);
            return null;
        }
        GameObject returnObj = null;
        Tab_AnimationEffect effectData = DataTables.GetAnimationEffectData(Id, sendObj == null? null : sendObj.GetComponent<Actor>());
        
        Quaternion tempRotation = Quaternion.identity;
        if (effectData != null && sendObj != null)
        {
            // Rate is a percentage: the effect spawns when a 0..99 roll is below it, so 100 always
            // spawns and 0 never does. A failed roll also skips the camera shake.
            int randomNumer = UnityEngine.Random.Range(0, 100);
            if (randomNumer >= effectData.Rate)
            {
                return returnObj;
            }

            Actor tempActor = sendObj.GetComponent<Actor>();
            List<GameObject> tempNodeList;
            if (tempActor)//如果是角色，使用角色的相关挂点
            {
                // UI models read bind nodes from the UI pivot viewer, other actors from the
                // animation viewer. Every node with the given name gets its own effect, and the
                // last one created is returned.
                if (tempActor.m_modelType == Actor.ModelType.UIModel)
                {
                    tempNodeList = tempActor.m_uiPivotvBindViewer.GetNodeListByName(effectData.NodeName);
                }
                else
                {
                    tempNodeList = tempActor.m_animationViewer.GetNodeListByName(effectData.NodeName);
                }
                
                if (tempNodeList != null)
                {
                    foreach (GameObject temp in tempNodeList)
                    {
                        if (temp)
                        {
                            Vector3 tempPos = temp.transform.position;
                            // Effects on the root node are raised by 0.2.
                            if (effectData.NodeName == Global.NodeRoot)
                            {
                                tempPos.y += 0.2f;
                            }
                            // DirectionMode 0 copies the node's rotation; otherwise identity is
                            // passed and CreateEffectObj falls back to the prefab's rotation.
                            if (effectData.DirectionMode == 0)
                            {
                                tempRotation = temp.transform.rotation;
                            }
                            returnObj = CreateEffectObj(effectData, tempPos, tempRotation);
                            if (returnObj)
                            {
                                // FollowMode 1 parents the effect to the node, 2 adds a FollowObj
                                // that tracks the node without parenting, and other modes leave
                                // the effect where it was spawned.
                                if (effectData.FollowMode == 1)//跟随
                                {
                                    returnObj.transform.parent = temp.transform;
                                    if (tempActor.m_modelType == Actor.ModelType.UIModel)
                                    {
                                        // Under a UI model the parented particles are scaled by
                                        // the pivot's Y scale and the local scale reset to one.
                                        // For example, a pivot scale of 100 turns start size 0.2
                                        // into 20.
                                        ParticleSystem mParticleSystem = returnObj.GetComponent<ParticleSystem>();
                                        mParticleSystem.startSize *= tempActor.m_uiPivotObject.transform.localScale.y;
                                        returnObj.transform.localScale = Vector3.one;
                                    }
                                }
                                else if (effectData.FollowMode == 2)
                                {
                                    FollowObj mFollowObj = returnObj.AddComponent<FollowObj>();
                                    mFollowObj.SetFollowObj(temp);
                                }
                            }
                        }
                    }
                }
                
            }
            else//如果不是角色（例如掉落道具，使用特效会报错）
            {
                Transform findTransform = null;
                Vector3 createPos = sendObj.transform.position;
                AnimationAndBindViewer actorTemp = sendObj.GetComponent<AnimationAndBindViewer>();
                // Objects without an Actor try three lookups in order: the literal node name
                // "root" means the object itself, then the first matching node of an
                // AnimationAndBindViewer, then a child found by name.
                if (effectData.NodeName == "root")
                {
                    findTransform = sendObj.transform;
                }
                if (findTransform == null && actorTemp != null)
                {
                    tempNodeList = actorTemp.GetNodeListByName(effectData.NodeName);
                    if (tempNodeList.Count > 0)
                    {
                        findTransform = tempNodeList[0].transform;
                    }
                }
                if (findTransform == null)
                {
                    // FindChild with a plain name looks only at direct children.
                    findTransform = sendObj.transform.FindChild(effectData.NodeName);
                }
                if (findTransform)
                {
                    createPos = findTransform.position;
                    // In battle the spawn height is lifted to at least 0.1.
                    if (BattleScene.Active && createPos.y < 0.1f)
                    {
                        createPos.y = 0.1f;
                    }
                    if (effectData.DirectionMode == 0)
                    {
                        tempRotation = findTransform.rotation;
                    }
                    returnObj = CreateEffectObj(effectData, createPos, tempRotation);
                    if (returnObj)
                    {
                        if (effectData.FollowMode == 1)//跟随
                        {
                            returnObj.transform.parent = findTransform.transform;

                        }
                        else if (effectData.FollowMode == 2)
                        {
                            FollowObj mFollowObj = returnObj.AddComponent<FollowObj>();
                            mFollowObj.SetFollowObj(findTransform.gameObject);
                        }
                    }
                }
            }    

            // The shake runs whenever a table row and an object exist and the rate roll passed,
            // even if no node was found.
            if (effectData.CameraEffect > 0)
            {
                if (Spawner.Active)
                {
                    Spawner.Active.PlayShake(effectData.CameraEffect);
                }
            }
        }
        return returnObj;
    }
    /// <summary>
    /// 清除特效
    /// </summary>
    /// <param name="actor"></param>
    public static void DestroyAnimEffects(Actor actor)
    {
        // Destroys every child under each bind point object, including effects parented there by
        // FollowMode 1; the bind point objects themselves stay. Children are collected first and
        // destroyed after the scan.
        if (actor && actor.m_animationViewer != null)
        {
            for (int i = 0; i < actor.m_animationViewer.BoxAndPointList.Count; i++)
            {
                BoxAndBindPoint item = actor.m_animationViewer.BoxAndPointList[i];
                if (item.go != null)
                {
                    List<GameObject> deleteObjs = new List<GameObject>();
                    for (int j = 0; j < item.go.transform.childCount; j++)
                    {
                        deleteObjs.Add(item.go.transform.GetChild(j).gameObject);
                    }
                    for (int k = 0; k < deleteObjs.Count; k++)
                    {
                        GameObject.Destroy(deleteObjs[k]);
                    }
                }
            }
        }
    }
    /// <summary>
    /// 把技能表中的表达式拆开（作用是计算比例，会爆样）
    /// </summary>
    /// <param name="behaviorParaId"></param>
    /// <param name="data"></param>
    /// <returns>返回拆开并计算过的表达式</returns>
    public static SkillBehaviorParaData CreateSkillParaData(int behaviorParaId, ActorData data)
    {
        Tab_SkillBehaviorPara behaviorPara = DataTables.GetSkillBehaviorParaData(behaviorParaId);
        SkillBehaviorParaData resultData = new SkillBehaviorParaData();
        if (behaviorPara != null)
        {
            // LvUpFlag above 0 reads a per-level row whose id is the para id times 100 plus a
            // level. Flag 2 uses the owner's actor level, other positive flags use the skill
            // level; para 512 at level 3 reads row 51203.
            if (behaviorPara.LvUpFlag > 0)
            {
                Tab_SkillBehaviorLvUp param;
                if (behaviorPara.LvUpFlag == 2)
                {
                    // Flag 2 needs data.m_ownerActor to be set.
                    param = TableManager.GetSkillBehaviorLvUpByID(behaviorParaId * 100 + data.m_ownerActor.m_level);
                }
                else
                {
                    param = TableManager.GetSkillBehaviorLvUpByID(behaviorParaId * 100 + data.m_skillLv);
                }
                // A missing row logs an error and returns null.
                if (param == null)
                {
                    Debug.LogError("DoFunction Lv Data Not Find! SkillId:" + data.m_skillId + "SkillLv:" + data.m_skillLv);
                    return null;
                }
                resultData.m_FunctionId = param.Function;
                // The level row supplies the function id and the leading parameters.
                for (int i = 0; i < param.GetParaCount(); i++)
                {
                    resultData.m_Param[i] = param.GetParabyIndex(i);
                }
                // The base row's last five parameters overwrite the same slots. With 17
                // parameters, slots 12 to 16 come from the base row; these are the Param13 to
                // Param17 that ApplyDamage passes on unparsed.
                int start = behaviorPara.GetParaCount() - 5;
                for (int i = start; i < behaviorPara.GetParaCount(); i++)
                {
                    resultData.m_Param[i] = behaviorPara.GetParabyIndex(i);
                }
            }
            else
            {
                // Flag 0 copies the base row as it is. An unknown para id still returns the new
                // object with nothing filled in, so only a missing level row makes DoFunction
                // stop.
                resultData.m_FunctionId = behaviorPara.Function;
                for (int i = 0; i < behaviorPara.GetParaCount(); i++)
                {
                    resultData.m_Param[i] = behaviorPara.GetParabyIndex(i);
                }
            }
        }
        return resultData;
    }
    public static void DoFunction(Actor sender, GameObject sendObj, List<Actor> selectTargetList, int behaviorParaId, ActorData data, GameObject InputTarget, Tab_SkillBehavior behaviorData)
    {
        SkillBehaviorParaData tempParas = CreateSkillParaData(behaviorParaId, data);
        if (tempParas != null)
        {
            //播放目标特效
            
            int param = tempParas.m_FunctionId;
            Tab_AnimationEffect effectTable = DataTables.GetAnimationEffectData(behaviorData.Shape, sender);

            // The target effect plays on every selected actor before the function runs, so it
            // shows even when the function is blocked for that actor.
            foreach (Actor item in selectTargetList)
            {
                if (item)
                {
                    ProductAnimEffectToObj(item.gameObject, behaviorData.TargetAnimationEffect);
                }

            }

            // The owner's buffers are told the function id before it takes effect.
            if (data.m_ownerActor != null)
            {
                data.m_ownerActor.BufferCareDoFunction(param);
            }
          
            // The function id picks the handler, and unlisted ids do nothing beyond the effects
            // and the buffer notice above. Most cases loop over selectTargetList, so an empty list
            // makes them do nothing.
            switch (param)
            {
                case 1: //对目标产生伤害
                    foreach (Actor accepter in selectTargetList)
                    {
                        // Damage passes the owner from ActorData as sender, not the sender
                        // argument, and the returned value is not used.
                        ApplyDamage(data.m_ownerActor, accepter, data, tempParas.GetParam(0), tempParas.GetParam(1), tempParas.GetParam(2), tempParas.GetParam(3), tempParas.GetParam(4), tempParas.GetParam(5), tempParas.GetParam(6), tempParas.GetParam(7), tempParas.GetParam(8), tempParas.GetParam(9), tempParas.GetParam(10), tempParas.GetParam(11), tempParas.GetParam(12), tempParas.GetParam(13), tempParas.GetParam(14), tempParas.GetParam(15), tempParas.GetParam(16));
                    }
                    break;
                case 2: //对目标相关的效果
                    foreach (Actor accepter in selectTargetList)
                    {
                        ApplyCure(data.m_ownerActor, accepter, data, tempParas.GetParam(0), tempParas.GetParam(1), tempParas.GetParam(2), tempParas.GetParam(3), tempParas.GetParam(4), tempParas.GetParam(5));
                    }
                    break;
                case 3://扣除怒气的同时进行扣血
                    foreach (Actor accepter in selectTargetList)
                    {
                        // Same damage as case 1, but the returned value feeds AddBeHitHp unless
                        // the accepter avoids the Hit state. The BeHit event fires only when
                        // AddBeHitHp reports that it took effect.
                        float hurtValue = ApplyDamage(data.m_ownerActor, accepter, data, tempParas.GetParam(0), tempParas.GetParam(1), tempParas.GetParam(2), tempParas.GetParam(3), tempParas.GetParam(4), tempParas.GetParam(5), tempParas.GetParam(6), tempParas.GetParam(7), tempParas.GetParam(8), tempParas.GetParam(9), tempParas.GetParam(10), tempParas.GetParam(11), tempParas.GetParam(12), tempParas.GetParam(13), tempParas.GetParam(14), tempParas.GetParam(15), tempParas.GetParam(16));
                        if (!accepter.BufferCareAvoidStatus(HurtManager.HurtType.Hit))
                        {
                            bool isActived = accepter.AddBeHitHp(hurtValue, data, accepter);
                            if (isActived)
                            {
                                accepter.m_eventManager.RespondEvent(EventManager.Event_Type.BeHit, sendObj);
                            }
                        }
                        // A combo point goes to the owner for each hit whose damage the accepter's
                        // hurt state does not avoid.
                        if (!accepter.m_hurtManager.CurrTypeIsAvoidDamage())
                        {
                            if (data.m_ownerActor != null)//为了爱宠设计的
                            {
                                data.m_ownerActor.AddCombo(1);
                            }
                        }
                        // The boss panel check uses the sender argument, not the owner.
                        ShowBossInfo(sender, accepter);
                    }
                    break;
                case 4://改变目标的怒气
                    foreach (Actor accepter in selectTargetList)
                    {
                        ApplyAddSp(data.m_ownerActor, accepter, data, tempParas.GetParam(0), tempParas.GetParam(1), tempParas.GetParam(2));


                    }
                    break;
                case 5:
                    foreach (Actor accepter in selectTargetList)
                    {
                        ApplyDie(data.m_ownerActor, accepter, data);
                    }
                    break;
                //创建子弹（投射物可以多个方向射出）
                case 10:
                    //如果是直线子弹的话，就要传递accepter进去
                    if (GetBulletMoveTypeIsNeedAccepter(tempParas.GetParam(0)))
                    {
                        foreach (Actor accepter in selectTargetList)
                        {
                            CreateMultiBullet(accepter, data, sendObj, Vector3.zero, tempParas.GetParam(0), tempParas.GetParam(1), tempParas.GetParam(2), tempParas.GetParam(3), tempParas.GetParam(4), tempParas.GetParam(5), tempParas.GetParam(6), tempParas.GetParam(7), tempParas.GetParam(8), tempParas.GetParam(9));
                        }
                    }
                    else
                    {
                        CreateMultiBullet(null, data, sendObj, Vector3.zero, tempParas.GetParam(0), tempParas.GetParam(1), tempParas.GetParam(2), tempParas.GetParam(3), tempParas.GetParam(4), tempParas.GetParam(5), tempParas.GetParam(6), tempParas.GetParam(7), tempParas.GetParam(8), tempParas.GetParam(9));
                    }
                    break;
                //创建子弹（从技能基础中心生成子弹），这样就可以多个目标了
                case 11:
                    // Here each selected actor's object is the launch point, and the sender
                    // becomes the bullet's target argument.
                    foreach (Actor accepter in selectTargetList)
                    {
                        CreateMultiBullet(sender, data, accepter.gameObject, Vector3.zero, tempParas.GetParam(0), tempParas.GetParam(1), tempParas.GetParam(2), tempParas.GetParam(3), tempParas.GetParam(4), tempParas.GetParam(5), tempParas.GetParam(6), tempParas.GetParam(7), tempParas.GetParam(8), tempParas.GetParam(9));
                    }
                    break;
                // Cases 20 to 27 call DoSkillBehavior or DoFunction again with ids from this row,
                // so one behavior can chain others. How deep the chain goes is set by the tables;
                // each nested call finishes before the next starts.
                case 20://根据返回的列表对多个效果进行实现
                    DoSkillBehaviorList(sender, sendObj, data, tempParas, InputTarget);
                    break;
                case 21://根据返回的列表，随机对多个效果中的一个进行实现
                    DoRandomSkillBehaviorList(sender, sendObj, data, tempParas, InputTarget);
                    break;
                case 22://目标判断，如果为空的话执行自己
                    DoSelectSkillBehaviorParamWithTarget(sender, sendObj, selectTargetList, tempParas, data, InputTarget, behaviorData);
                    break;
                case 23://不同的Actor执行
                    DoSelectSkillBehaviorParamWithTargetType(sender, sendObj, selectTargetList, tempParas, data, InputTarget);
                    break;
                case 24://不同的Actor执行（根据Rank）
                    DoSkillBehaviorBySkillRank(sender, sendObj, data, tempParas, InputTarget);
                    break;
                case 25://根据目标HP情况执行
                    DoSkillBehaviorByCurHp(sender, sendObj, data, tempParas, InputTarget, selectTargetList);
                    break;
                case 26://根据技能的执行时间执行
                    DoSkillBehaviorBySkillTimer(sender, sendObj, data, tempParas, InputTarget);
                    break;
                case 27://根据不同的伤害硬直效果对技能执行顺序进行调整
                    DoSelectSkillBehaviorParamWithTargetHurtType(sender, sendObj, selectTargetList, tempParas, data, InputTarget);
                    break;
                //----------目标相关选项
                case 30://添加眩晕的几个效果
                    foreach (Actor accepter in selectTargetList)
                    {
                        // Stun adds the buffer first, then applies the stun with the buffer's
                        // BuffTime; if the stun fails, the buffer stays. Immune actors get text 5
                        // instead.
                        if (!accepter.BufferCareAvoidStatus(HurtManager.HurtType.Stun))
                        {
                            int param21 = 0;
                            int.TryParse(tempParas.GetParam(0), out param21);
                            Tab_Buffer tempBufferData21 = TableManager.GetBufferByID(param21);
                            if (tempBufferData21 != null)
                            {
                                Buffer tempBuffer = AddBufferToActor(sendObj, accepter, tempParas.GetParam(0), tempParas.GetParam(1),data);
                                if (tempBuffer != null)
                                {
                                    if (ApplyHurtState(HurtManager.HurtType.Stun, sender, accepter, tempBufferData21.BuffTime))
                                    {

                                    }
                                }
                            }
                        }
                        else
                        {
                            // The text layer is LAYER_MYSELF for the player's side and LAYER_ENEMY
                            // otherwise.
                            int effectLayer = Global.LAYER_MYSELF;
                            if (!accepter.ActorIsMySelf())
                            {
                                effectLayer = Global.LAYER_ENEMY;
                            }
                            CreateAndShowBattleInfoText(accepter, string.Empty, 5, effectLayer);
                        }
                    }
                    break;
                case 31://添加击飞击退的效果
                    foreach (Actor accepter in selectTargetList)
                    {
                        if (!accepter.BufferCareAvoidStatus(HurtManager.HurtType.KnockFlyOrBack))
                        {
                            // The six raw parameters go to the knock helper, which falls back to
                            // config when the first is 0 or empty.
                            ApplyKnockFlyOrBackNormal(sender, sendObj, accepter, tempParas.GetParam(0), tempParas.GetParam(1), tempParas.GetParam(2), tempParas.GetParam(3), tempParas.GetParam(4), tempParas.GetParam(5));
                        }
                        else
                        {
                            int effectLayer = Global.LAYER_MYSELF;
                            if (!accepter.ActorIsMySelf())
                            {
                                effectLayer = Global.LAYER_ENEMY;
                            }
                            CreateAndShowBattleInfoText(accepter, string.Empty, 5, effectLayer);
                        }
                    }
                    break;
                case 32://添加麻痹的几个效果
                    foreach (Actor accepter in selectTargetList)
                    {
                        if (!accepter.BufferCareAvoidStatus(HurtManager.HurtType.Paralyze))
                        {
                            int param21 = 0;
                            int.TryParse(tempParas.GetParam(0), out param21);
                            Tab_Buffer tempBufferData21 = TableManager.GetBufferByID(param21);
                            // Unlike stun, paralysis and the freeze variants apply the state first
                            // and add the buffer only when the state took hold. Immune actors get
                            // no text here.
                            if (tempBufferData21 != null && ApplyHurtState(HurtManager.HurtType.Paralyze, sender, accepter, tempBufferData21.BuffTime))
                            {
                                Buffer tempBuffer = AddBufferToActor(sendObj, accepter, tempParas.GetParam(0), tempParas.GetParam(1), data);
                            }
                        }
                    }
                    break;
                case 33://添加Knock击飞的效果
                    foreach (Actor accepter in selectTargetList)
                    {
                        if (!accepter.BufferCareAvoidStatus(HurtManager.HurtType.KnockUp))
                        {
                            //是否碰不到边界
                            if (!accepter.CheckCollideCamaraEdge())
                            {
                                float param21 = Global.GetGameConfigFloat(Global.GameConfigType.KnockUp, 0);
                                float param22 = Global.GetGameConfigFloat(Global.GameConfigType.KnockUp, 1);
                                int param23 = Global.GetGameConfigInt(Global.GameConfigType.KnockUp, 2);
                                // Knock-up values come from KnockUp config slots 0 and 1; on
                                // success the buffer group in slot 2 is removed.
                                if (ApplyKnockUp(sender, accepter, param21, param22))
                                {
                                    RemoveBufferToActorByGroupId(sendObj, accepter, string.Empty + param23, string.Empty + 0);
                                }
                            }
                            else
                            {
                                ApplyKnockFlyOrBackNormal(sender, sendObj, accepter);
                            }
                        }
                        else
                        {
                            int effectLayer = Global.LAYER_MYSELF;
                            if (!accepter.ActorIsMySelf())
                            {
                                effectLayer = Global.LAYER_ENEMY;
                            }
                            CreateAndShowBattleInfoText(accepter, string.Empty, 5, effectLayer);
                        }
                    }
                    break;
                case 34://小击飞特殊效果
                    foreach (Actor accepter in selectTargetList)
                    {
                        if (!accepter.BufferCareAvoidStatus(HurtManager.HurtType.TinyHit))
                        {
                            // The two raw parameters go to the accepter's tiny-hit handling
                            // unparsed, with the sending object as the source.
                            accepter.ActorBeTinyHit(sendObj, tempParas.GetParam(0), tempParas.GetParam(1));
                        }
                    }
                    break;
                case 35://添加冰冻击退效果
                    foreach (Actor accepter in selectTargetList)
                    {
                        if (!accepter.BufferCareAvoidStatus(HurtManager.HurtType.FreezeHit))
                        {
                            int param21 = 0;
                            int.TryParse(tempParas.GetParam(0), out param21);
                            Tab_Buffer tempBufferData21 = TableManager.GetBufferByID(param21);
                            if (tempBufferData21 != null && ApplyHurtState(HurtManager.HurtType.FreezeHit, sender, accepter, tempBufferData21.BuffTime))
                            {
                                Buffer tempBuffer = AddBufferToActor(sendObj, accepter, tempParas.GetParam(0), tempParas.GetParam(1),data);
                            }
                        }
                    }
                    break;
                case 36://添加恐惧效果
                    foreach (Actor accepter in selectTargetList)
                    {
                        if (!accepter.BufferCareAvoidStatus(HurtManager.HurtType.Dread))
                        {
                            int param21 = 0;
                            int.TryParse(tempParas.GetParam(0), out param21);
                            Tab_Buffer tempBufferData21 = TableManager.GetBufferByID(param21);
                            if (tempBufferData21 != null && ApplyHurtState(HurtManager.HurtType.Dread, sender, accepter, tempBufferData21.BuffTime))
                            {
                                Buffer tempBuffer = AddBufferToActor(sendObj, accepter, tempParas.GetParam(0), tempParas.GetParam(1),data);
                            }
                        }
                    }
                    break;
                case 37:
                    foreach (Actor accepter in selectTargetList)
                    {
                        if (!accepter.BufferCareAvoidStatus(HurtManager.HurtType.FreezKneeHit))
                        {
                            int param21 = 0;
                            int.TryParse(tempParas.GetParam(0), out param21);
                            Tab_Buffer tempBufferData21 = TableManager.GetBufferByID(param21);
                            if (tempBufferData21 != null && ApplyHurtState(HurtManager.HurtType.FreezKneeHit, sender, accepter, tempBufferData21.BuffTime))
                            {
                                Buffer tempBuffer = AddBufferToActor(sendObj, accepter, tempParas.GetParam(0), tempParas.GetParam(1),data);
                            }
                        }
                    }
                    break;
                case 38:
                    foreach (Actor accepter in selectTargetList)
                    {
                        if (!accepter.BufferCareAvoidStatus(HurtManager.HurtType.Freeze))
                        {
                            int param21 = 0;
                            int.TryParse(tempParas.GetParam(0), out param21);
                            Tab_Buffer tempBufferData21 = TableManager.GetBufferByID(param21);
                            if (tempBufferData21 != null && ApplyHurtState(HurtManager.HurtType.Freeze, sender, accepter, tempBufferData21.BuffTime))
                            {
                                Buffer tempBuffer = AddBufferToActor(sendObj, accepter, tempParas.GetParam(0), tempParas.GetParam(1), data);
                            }
                        }
                    }
                    break;
                //----------目标相关选项结束--------------
                case 40://施放Buffer
                    foreach (Actor accepter in selectTargetList)
                    {
                        // Each target gets the buffer named by parameter 0, with parameter 1 as
                        // the layer count.
                        AddBufferToActor(sendObj, accepter, tempParas.GetParam(0), tempParas.GetParam(1), data);
                    }
                    break;
                case 41://拿掉某Buffer（GroupId相同）
                    foreach (Actor accepter in selectTargetList)
                    {
                        RemoveBufferToActorByGroupId(sendObj, accepter, tempParas.GetParam(0), tempParas.GetParam(1));
                    }
                    break;
                case 42://偷取某人的Sp
                    // Runs once, not per target; the victim comes from ActorData.
                    StealSp(sendObj, tempParas.GetParam(0), tempParas.GetParam(1), data);
                    break;
                case 43://根据SubType显示,筛选
                    foreach (Actor accepter in selectTargetList)
                    {
                        RemoveBufferToActorBySubTypeId(sendObj, accepter, tempParas.GetParam(0),data);
                    }
                    break;
                case 44://传送
                    foreach (Actor accepter in selectTargetList)
                    {
                        ActorTeleport(accepter, tempParas.GetParam(0), tempParas.GetParam(1));
                    }
                    break;
                case 45://根据buffer的层数施放
                    foreach (Actor accepter in selectTargetList)
                    {
                        // Each target is checked against the buffer layer bands of
                        // DoSkillBehaviorWithGroupId.
                        DoSkillBehaviorWithGroupId(sender, sendObj, data, accepter, tempParas);
                    }
                    break;
                case 46://改变材质
                    foreach (Actor accepter in selectTargetList)
                    {
                        ChangeActorMaterial(accepter, tempParas.GetParam(0));
                    }
                    break;
                case 47://技能字段cd时间发生变化
                    foreach (Actor accepter in selectTargetList)
                    {
                        ModifySkillCD(accepter, tempParas.GetParam(0), tempParas.GetParam(1));
                    }
                    break;
                case 49://紫色品质改变buffer
                    foreach (Actor accepter in selectTargetList)
                    {
                        DoDotDetonateEffectWithGroupId(sender, sendObj, data, accepter, tempParas.GetParam(0), tempParas.GetParam(1));
                    }
                    break;
                case 50://选择延迟若干时间后执行技能
                    // Runs once on the sender's skill manager, whatever the target list holds.
                    DoSkillTimer(sender, tempParas.GetParam(0), tempParas.GetParam(1));
                    break;
                case 51:
                    foreach (Actor accepter in selectTargetList)
                    {
                        // Teleports the sender behind each target in turn; the float is parsed
                        // with the invariant culture, and both parses throw on bad text.
                        sender.TeleportToActorBack(accepter, float.Parse(tempParas.GetParam(0), CultureInfo.InvariantCulture), int.Parse(tempParas.GetParam(1)));
                    }
                    break;
                case 52:
                    foreach (Actor accepter in selectTargetList)
                    {
                        // The record is cleared on every pass, so after the loop it holds only the
                        // last target's Z.
                        sender.ClearRecodeActorPosZ();
                        sender.AddActorPosZ(accepter.GetInstanceID(), accepter.Position.z);
                    }
                    break;
            }
        }
    }

    private static void ShowBossInfo(Actor sender, Actor accepter)
    {
        if (sender != null && accepter != null)
        {
            // Switches the battle UI's boss panel when a player hits a boss that is not about to
            // die.
            if (sender.IsPlayer() && accepter.IsBoss() && !accepter.ReadyToDie)
            {
                if (UIBattle.Active)
                {
                    UIBattle.Active.ChangeToBeAttackedBossActor(accepter);
                }
            }
        }
    }

    public static bool GetBulletMoveTypeIsNeedAccepter(string param)
    {
        int missleId = 0;
        int.TryParse(param, out missleId);

        Tab_Missile missileItem = DataTables.GetMissileData(missleId);
        if (missileItem != null)
        {
            // Move paths 0, 1, 6 and 8 fire without a target, and any other path needs one. An
            // unknown missile id counts as not needing one.
            if (missileItem.MovePath == 0 || missileItem.MovePath == 1 || missileItem.MovePath == 6 || missileItem.MovePath == 8)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        return false;
    }
    public static ActorData CreateActorData(Actor actor, Actor traget, int skillId, int skillLv, int skillRank)
    {
        if (actor)
        {
            // Reads the caster's stats at call time into a new ActorData. m_curTarget is the given
            // target and m_ownerActor the caster; a null actor yields null.
            return new ActorData
            {
                m_layer = actor.gameObject.layer,
                m_tag = actor.gameObject.tag,
                m_attack = actor.ATTACK,
                m_curHp = actor.CUR_HP,
                m_MaxHp = actor.MAX_HP,
                m_skillId = skillId,
                m_skillLv = skillLv,
                m_skillRank = skillRank,
                m_curTarget = traget,
                m_ownerActor = actor,
                m_lastHurtDamage = actor.LAST_DAMAGE,
                level = actor.m_level,
                //double值
                Critical = actor.Critical,
                CriticalDamage = actor.CriticalDamage,
                CriticalDodge = actor.CriticalDodge,
                CriticalDamageReduce = actor.CriticalDamageReduce,
                HitFreeze = actor.HitFreeze,
                FreezeResistance = actor.FreezeResistance,
                BreakDefend = actor.BreakDefend,
                Defend = actor.Defend,
                SpRecovery = actor.SpRecovery,
                SpGet = actor.SpGet,
                CdReduction = actor.CdReduction,
                HpRecovery = actor.HpRecovery,
                //int值
                QingGong = actor.QingGong,
                JiQiao = actor.JiQiao,
                LiLiang = actor.LiLiang,
                YingGong = actor.YingGong,
                FaJin = actor.FaJin,
                NeiGong = actor.NeiGong,

            };
        }
        return null;
    }
    /// <summary>
    /// 这个函数可以生成多个子弹
    /// </summary>
    /// <param name="data"></param>
    /// <param name="sendObj"></param>
    /// <param name="specialPos"></param>
    /// <param name="param1"></param>
    /// <param name="param2"></param>
    /// <param name="param3"></param>
    /// <param name="param4"></param>
    /// <param name="param5"></param>
    /// <param name="param6"></param>
    /// <param name="param7"></param>
    /// <param name="param8"></param>
    public static Bullet CreateMultiBullet(Actor accepter, ActorData actorData, GameObject SendObj, Vector3 specialPos, string param1, string param2, string param3, string param4, string param5, string param6, string param7, string param8, string param9, string param10)
    {
        // Without ActorData or a launch object no bullet is made.
        if (actorData == null)
        {
            return null;
        }
        if (SendObj == null)
        {
            return null;
        }
        //子弹获取从什么位置射出
        int missileId = 0;
        float speed = 0;
        float range = 0;
        int sense = 0;
        int bongNumPenetrate = 0;
        int bongNumlevel = 0; //（技能可以有多个角度的偏移产生多个投射物）
        float numberAngleStart = 0;
        float bongNumSpace = 0;
        float xFixAngle = 0;
        float forwardOffset = 0;

        // Parse failures leave zero. A count (param6) of 0 fires nothing and returns null.
        int.TryParse(param1, out missileId); //子弹表的Id
        float.TryParse(param2, out speed); //投射物的飞行速度
        float.TryParse(param3, out range); //投射物的能飞行最大距离
        int.TryParse(param4, out sense); //自身的光源感应半径
        int.TryParse(param5, out bongNumPenetrate); //0为消失，1为继续穿透(永久赋静态值)
        int.TryParse(param6, out bongNumlevel); //产生多个角度投射物数量
        float.TryParse(param7, out numberAngleStart); //初始角度
        float.TryParse(param8, out bongNumSpace);//与下一子弹偏移的角度
        float.TryParse(param9, out xFixAngle);//子弹的俯仰修正角度
        float.TryParse(param10, out forwardOffset);//子弹沿前方的偏移距离

        //子弹参数-----------------------------------------
        Vector3 finalPos = Vector3.zero;
        Quaternion finalRotate = Quaternion.identity;
        GameObject resultObj = null;
        Tab_Missile missileItem = DataTables.GetMissileData(missileId);
        Bullet returnBullet = null;
        if (missileItem != null)
        {
            Tab_AnimationEffect effectData = DataTables.GetAnimationEffectData(missileItem.AnimationEffect, SendObj.GetComponent<Actor>());
            if (effectData != null)
            {
                Actor tempActor = SendObj.GetComponent<Actor>();
                if (tempActor)
                {
                    // The spawn point is the first bind node named by the effect row when the
                    // launcher is an actor with such a node, otherwise the launcher itself. That
                    // object is also passed to InitBullet.
                    List<GameObject> tempNodeList = tempActor.m_animationViewer.GetNodeListByName(effectData.NodeName);
                    if (tempNodeList != null && tempNodeList.Count > 0 && tempNodeList[0] != null)
                    {
                        finalPos = tempNodeList[0].gameObject.transform.position;
                        finalRotate = tempNodeList[0].gameObject.transform.rotation;
                        resultObj = tempNodeList[0].gameObject;
                        CountRoationForBullet(SendObj, missileItem.DirectionMode, finalPos, ref finalRotate, xFixAngle, accepter);
                    }
                    else
                    {
                        finalPos = SendObj.transform.position;
                        finalRotate = SendObj.transform.rotation;
                        resultObj = SendObj;
                        CountRoationForBullet(SendObj, missileItem.DirectionMode, finalPos, ref finalRotate, xFixAngle, accepter);
                    }
                }
                else
                {
                    finalPos = SendObj.transform.position;
                    finalRotate = SendObj.transform.rotation;
                    resultObj = SendObj;
                    CountRoationForBullet(SendObj, missileItem.DirectionMode, finalPos, ref finalRotate, xFixAngle, accepter);
                }
                // Rotations accumulate: the first bullet turns by numberAngleStart, each later one
                // by a further bongNumSpace. For example, 3 bullets with start -20 and space 20
                // fly at -20, 0 and +20 degrees of yaw from the base direction.
                for (int i = 0; i < bongNumlevel; i++)
                {
                    //取第一发子弹和第二个子弹的相对位置
                    if (i == 0)
                    {
                        finalRotate *= Quaternion.Euler(0, numberAngleStart, 0);//第一颗子弹的初始位置
                    }
                    else
                    {
                        finalRotate *= Quaternion.Euler(0, bongNumSpace, 0);//两颗子弹之间的间距
                    }
                    //如果有特殊位置的话就替换表里的值
                    if (specialPos != Vector3.zero)
                    {
                        finalPos = specialPos;
                    }
                    GameObject bulletObj = CreateEffectObj(effectData, finalPos, finalRotate);//子弹的生成和起始方向
                    if (bulletObj)
                    {
                        // Pushes the bullet forwardOffset along its own facing, in world space.
                        bulletObj.transform.Translate(bulletObj.transform.forward * forwardOffset, Space.World);
                        // Only the last bullet made is returned.
                        returnBullet = bulletObj.GetComponent<Bullet>();
                        if (returnBullet != null)
                        {
                            returnBullet.InitBullet(accepter,missileId, actorData, (Bullet.Type)missileItem.MovePath, missileItem.Penetrate, speed, range, sense, bongNumPenetrate, resultObj);
                        }
                    }
                }
            }
        }
        return returnBullet;
    }
    //生成特效
    public static GameObject CreateEffectObjFromResource(string path, int id)
    {
        // Loads the prefab from the Resources Effect folder and returns the asset itself, not an
        // instance.
        GameObject tempObj = (GameObject)Resources.Load("Effect/" + path);
        if (tempObj)
        {
        }
        return tempObj;
    }
    //生成Effect
    public static GameObject CreateEffectObj(Tab_AnimationEffect effectTab, Vector3 pos, Quaternion rotation)
    {
        // Matches the prefab by name against EffectPath in the spawner's effect list, so
        // Spawner.Active must exist. Identity rotation means "keep the prefab's rotation", so an
        // identity orientation cannot be forced through this call.
        GameObject obj = Spawner.Active.Effects.Find(s => s.name.Equals(effectTab.EffectPath));
        if (obj)
        {
            if(rotation == Quaternion.identity)
                return GameObject.Instantiate(obj, pos, obj.transform.rotation) as GameObject;
            else
                return GameObject.Instantiate(obj, pos, rotation) as GameObject;
        }
        // An unknown name logs the row id and returns null.
        Debug.Log("not find effectObj:" + effectTab.ID);
        return null;
    }
    //计算子弹的朝向
    public static void CountRoationForBullet(GameObject sendObj, int type, Vector3 pos, ref Quaternion rotation, float xFixAngel, Actor accepter)
    {
        // Type 0 keeps the launcher's yaw and adds xFixAngel as pitch; 1 keeps the incoming node
        // rotation; 2 aims yaw-only at the target; 3 aims fully, pitch included, but only at
        // targets with a collider. Other types leave the rotation as it was.
        switch (type)
        {
            case 0:
                rotation = sendObj.transform.rotation;
                rotation = Quaternion.Euler(0, rotation.eulerAngles.y, 0);
                rotation = rotation * Quaternion.Euler(xFixAngel, 0, 0);
                break;
            case 1:
                break;
            case 2:
                if (accepter)//寻找目标方向
                {
                    Vector3 direction = Vector3.zero;
                    if (accepter.transform.GetComponent<Collider>())
                    {
                        // The collider's bounds center is the aim point when there is one;
                        // otherwise the target's transform position is used.
                        direction = (accepter.transform.GetComponent<Collider>().bounds.center - pos).normalized;
                    }
                    else
                    {
                        direction = (accepter.transform.position - pos).normalized;
                    }
                    rotation = Quaternion.LookRotation(direction);
                    rotation = Quaternion.Euler(0, rotation.eulerAngles.y, 0);
                }
                break;
            case 3:
                if (accepter && accepter.transform.GetComponent<Collider>())
                {
                    Vector3 direction = Vector3.zero;
                    if (accepter.transform.GetComponent<Collider>())
                    {
                        direction = (accepter.transform.GetComponent<Collider>().bounds.center - pos).normalized;
                    }
                    else
                    {
                        direction = (accepter.transform.position - pos).normalized;
                    }
                    rotation = Quaternion.LookRotation(direction);
                }
                break;
        }
    }
    //加密int将要使用的cheaterCode
    public static int EncodeInt(int num, ref int cheatCode)
    {
        // On a 0..9 roll below 5 (half the time) the value is raised by Global.UnCheatCode and the
        // LEFT code recorded; otherwise it is lowered and RIGHT recorded. With a constant k, 10
        // comes back as 10 + k or 10 - k.
        int x = UnityEngine.Random.Range(0, 10);
        if (x < 5)
        {
            cheatCode = Global.CHEAT_CODE_LEFT;
            return num + Global.UnCheatCode;
        }
        cheatCode = Global.CHEAT_CODE_RIGHT;
        return num - Global.UnCheatCode;
    }
    //解密，只有知道usecheaterCode的情况才能破解算法
    public static int DecodeInt(int num, int cheatCode)
    {
        // Reverses EncodeInt using the recorded code. Any other code returns num unchanged.
        if (cheatCode == Global.CHEAT_CODE_LEFT)
        {
            num = num - Global.UnCheatCode;
        }
        else if (cheatCode == Global.CHEAT_CODE_RIGHT)
        {
            num = num + Global.UnCheatCode;
        }
        return num;
    }
    //加密float将要使用的cheaterCode
    public static float EncodeFloat(float num, ref float cheatCode)
    {
        // Same scheme as EncodeInt, with the float constant and the code stored as a float.
        int randomCheckCode = UnityEngine.Random.Range(0, 10);
        if (randomCheckCode < 5)
        {
            cheatCode = Global.CHEAT_CODE_LEFT;
            return num + Global.UnCheatCodeFloat;
        }
        cheatCode = Global.CHEAT_CODE_RIGHT;
        return num - Global.UnCheatCodeFloat;
    }
    //解密，只有知道usecheaterCode的情况才能破解算法
    public static float DecodeFloat(float num, float cheatCode)
    {
        // The code is compared with == as a float. It matches because EncodeFloat stores exactly
        // the same constants.
        if (cheatCode == Global.CHEAT_CODE_LEFT)
        {
            num = num - Global.UnCheatCodeFloat;
        }
        else if (cheatCode == Global.CHEAT_CODE_RIGHT)
        {
            num = num + Global.UnCheatCodeFloat;
        }
        return num;
    }
    public static UIManager GetUIManager()
    {
        // Builds the manager and its UI roots on first use.
        if (UIManager.Active == null)
        {
            InitUIManager();
        }
        return UIManager.Active;
    }
    
    public static void InitUIManager()
    {
        // The loop right after reads UIManager.Active, so the instantiated prefab must set it
        // during Instantiate.
        if (UIManager.Active == null)
        {
            GameObject.Instantiate(Resources.Load("DynamicManager/UIManager"));
        }
        foreach (UIManager.UIGroup group in UIManager.Active.m_groupList)
        {
            // Each group's roots are instantiated once per process. They are parented under the
            // manager, placed at the root's offset in X and Y with Z kept, and left inactive.
            if (!loadedUIId.Contains(group.id))
            {
                foreach (UIManager.UIRoot root in group.uiRootList)
                {
                    GameObject obj = GameObject.Instantiate(Resources.Load(root.path)) as GameObject;
                    if (obj)
                    {
                        obj.transform.parent = UIManager.Active.transform;
                        obj.transform.position = new Vector3(root.offset.x, root.offset.y, obj.transform.position.z);
                        obj.SetActive(false);
                        group.rootObjList.Add(obj);
                    }
                }
                loadedUIId.Add(group.id);
            }
        }
    }
    public static void DestroyUIManager()
    {
        if (UIManager.Active)
        {
            // Releases memory, destroys the object at once and clears the static reference, so
            // GetUIManager builds a new one next time.
            UIManager.Active.ReleaseMemory();
            GameObject.DestroyImmediate(UIManager.Active.gameObject);
            UIManager.Active = null;
        }
    }
    public static SoundManager GetSoundManager()
    {
        if (SoundManager.Active == null)
        {
            // On first creation this returns the new instance.
            GameObject go = GameObject.Instantiate(Resources.Load("DynamicManager/SoundManager")) as GameObject;
            SoundManager sound = go.GetComponent<SoundManager>();
            return sound;
        }
        // Once a manager exists, the registered instance is returned.
        return SoundManager.Active;
    }

    public static AnalysisManager GetAnalysisManager()
    {
        // Same lazy pattern: a new instance comes from Resources when none is active, and its
        // component is returned directly.
        if (AnalysisManager.Active == null)
        {
            GameObject go = GameObject.Instantiate(Resources.Load("DynamicManager/AnalysisManager")) as GameObject;
            AnalysisManager analysisManager = go.GetComponent<AnalysisManager>();
            return analysisManager;
        }
        return AnalysisManager.Active;
    }
	
	public static UI_VersionUpdateTips GetVersionUpdateTips()
    {
        // Same lazy pattern for the version update tips screen.
        if (UI_VersionUpdateTips.Active == null)
        {
            GameObject go = GameObject.Instantiate(Resources.Load("UI/UI_ROOT/UI_VersionUpdateTips")) as GameObject;
			UI_VersionUpdateTips update = go.GetComponent<UI_VersionUpdateTips>();
            return update;
        }
        return UI_VersionUpdateTips.Active;
    }

    public static DataTables GetDataTables()
    {
        // Same lazy pattern for the data tables object.
        if (DataTables.Active == null)
        {
            GameObject go = GameObject.Instantiate(Resources.Load("Global/DataTable")) as GameObject;
            DataTables dataTables = go.GetComponent<DataTables>();
            return dataTables;
        }
        return DataTables.Active;
    }

    public static void InitSoundManager()
    {
        // Creates the sound manager without returning it, and does nothing when one exists.
        if (SoundManager.Active == null)
        {
            GameObject.Instantiate(Resources.Load("DynamicManager/SoundManager"));
        }
    }
    
    // For high device high effect
    public static bool IsNeedHightEffect()
    {
        return true;
    }
    
    public static string GetOutputArrayString<T>(T[] array, string name)
    {
        // Builds "name: a, b, c" from each element's ToString; a null or empty array gives "name:
        // null or empty.".
        string output = name + ": ";
        if (array != null && array.Length > 0)
        {
            for (int i = 0; i < array.Length; i++)
            {
                output += array[i].ToString();
                if (i < array.Length - 1)
                {
                    output += ", ";
                }
            }
        }
        else
        {
            output += "null or empty.";
        }

        return output;
    }
    /// <summary>
    /// 生成战斗相关的数值数据
    /// </summary>
    /// <param name="targetActor"></param>
    /// <param name="text"></param>
    public static void CreateAndShowBattleInfoText(Actor targetActor, string text, int id, int layer)
    {
        // Needs the actor's head node, an active BattleScene and its info panel; otherwise nothing
        // shows. The panel takes the head's layer.
        var head = targetActor.m_animationViewer.GetNodeObjByName(Global.NodeHeadName);
        if (head != null && BattleScene.Active && null != BattleScene.Active.BattleInfoPanel)
        {
            //增加数值表现的层
            BattleScene.Active.BattleInfoPanel.layer = head.layer;
        }
        else
        {
            return;
        }
        // The text object comes from the scene by id and layer. The same id selects the
        // DynamicTextEffect row whose Type sets the style.
        var battleInfoObj = BattleScene.Active.GetBattleInfoText(id, layer);
        Tab_DynamicTextEffect dynamicText = TableManager.GetDynamicTextEffectByID(id);
        
        if (battleInfoObj != null && dynamicText != null)
        {
            UITools.SetLayer(battleInfoObj, head.layer);
            UnityEngine.UI.Text label = battleInfoObj.GetComponentInChildren<UnityEngine.UI.Text>();
            if (label != null)
            {
                // Placed at the head's screen position from Camera.main, 10 pixels higher.
                var screenPos = Camera.main.WorldToScreenPoint(head.transform.position);
                battleInfoObj.transform.position = screenPos + new Vector3(0, 10, 0);
                // Type 2 formats string 162 around the text in yellow; 3 puts '+' before it in
                // green; 8 shows the row's localized text in yellow with one of three animations;
                // anything else shows the text in white.
                if (dynamicText.Type == 2)
                {
                    label.color = Color.yellow;
                    label.text = string.Format(Global.GetString(162), text);
                }
                else if (dynamicText.Type == 3)
                {
                    label.color = Color.green;
                    label.text = "+" + text;
                }
                else if (dynamicText.Type == 8)
                {
                    
                    label.color = Color.yellow;
                    label.text = Global.GetString(dynamicText.LanguageId);
                    // Roll 1..999: below 300 plays the first clip, below 600 the second, and the
                    // rest the third, roughly 30, 30 and 40 percent.
                    var randomNumer = UnityEngine.Random.Range(1, 1000);
                    if (randomNumer < 300)
                    {
                        battleInfoObj.GetComponent<Animator>().Play("damageAnim", 0,0f);
                    }
                    else if (randomNumer < 600)
                    {
                        battleInfoObj.GetComponent<Animator>().Play("damageAnim 1", 0,0f);
                    }
                    else
                    {
                        battleInfoObj.GetComponent<Animator>().Play("damageAnim 2", 0,0f);
                    }
                }
                else
                {
                    label.color = Color.white;
                    label.text = text;
                }
            }
            Animator temp = battleInfoObj.GetComponent<Animator>();
            if (temp)
            {
                // The actor's index steps through the controller's clips and wraps. With 3 clips
                // and a start at 0, successive texts on one actor play 1, 2, 0, 1 and so on.
                if ((targetActor.battleInfoAnimIndex += 1) >= temp.runtimeAnimatorController.animationClips.Length)
                {
                    targetActor.battleInfoAnimIndex = 0;
                }
                temp.Play(temp.runtimeAnimatorController.animationClips[targetActor.battleInfoAnimIndex].name, 0, 0f);
            }
        }
    }
    /// <summary>
    /// param1客户端调用泡泡id（这个泡泡id可以在npcAction里面找到）
    /// param2强制对话对方说话（传入的组id）(没有使用，0？)
    /// param3关闭战斗的一段类别（传入的组id）(目前只有故事人物之间的对白使用)
    /// param4一段对话过后对方直接发生战斗（传入的组id）(目前没有使用)
    /// </summary>
    /// <param name="targetActor"></param>
    /// <param name="text"></param>
    public static void CreateAndShowBubbleText(int dialogueId)
    {
        // With no speaker the bubble cannot show, but the area manager is still told that the
        // bubble event finished.
        Actor targetActor = GetBubbleTargetActor(dialogueId);
        if (targetActor == null)
        {
            if (AreaManager.Active)
            {
                AreaManager.Active.InvokeFinishCurrentEventInArea(Global.TouchType.Bubble);
            }
            return;
        }
        var head = targetActor.m_animationViewer.GetNodeObjByName(Global.NodeHeadName);
        if (BattleScene.uiBubblePrefab != null)
        {
            // The bubble is a child of the head node and takes its layer.
            GameObject battleInfoObj = UITools.AddChild(head, BattleScene.uiBubblePrefab);
           
            UITools.SetLayer(battleInfoObj, head.layer);
            UnityEngine.UI.Text label = battleInfoObj.GetComponentInChildren<UnityEngine.UI.Text>();
            if (label != null)
            {
                Transform cameraTransform = Camera.main.transform;
                Vector3 pos = head.transform.position;
                // The label's parent sits one unit above the head and faces the same way as the
                // camera.
                label.transform.parent.position = new Vector3(pos.x, pos.y + 1, pos.z);
                label.transform.parent.forward = cameraTransform.forward;
                
                Vector3 scale = targetActor.m_animationViewer.m_actionGuider.gameObject.transform.localScale;
                // Divides out the model's guider scale so the bubble keeps its size: a scale of 2
                // gives 0.5.
                if (scale != Vector3.one)
                {
                    label.transform.parent.GetComponent<RectTransform>().localScale =
                        new Vector3(1 / scale.x, 1 / scale.y, 1 / scale.z);
                }
                else
                {
                    label.transform.parent.GetComponent<RectTransform>().localScale = Vector3.one;
                }
            }
            UIBubble bubble = battleInfoObj.GetComponent<UIBubble>();
            bubble.InitDialogueMsg(targetActor, dialogueId);
        }
    }

    static Actor GetBubbleTargetActor(int dialogueId)
    {
        Actor targetActor = null;
        Tab_Dialogue tableData = TableManager.GetDialogueByID(dialogueId);
        if (tableData == null)
        {
            return null;
        }
        // Dialogue parameter 1 above 0 names an NPC number whose first battle actor speaks; 0 or
        // below means the hero speaks. No actor with that number logs an error and returns null.
        int npcAllyNumber = tableData.GetParbyIndex(1);
        if (npcAllyNumber > 0)
        {
            List<Actor> actors = BattleScene.Active.GetNpcListByNumber((NpcNumber)npcAllyNumber);
            if (actors.Count == 0)
            {
                Debug.LogError("not find npc:" + npcAllyNumber);
                return null;
            }
            targetActor = actors[0];
        }
        else
        {
            targetActor = Spawner.Active.GetHeroActor();
        }
        return targetActor;
    }

    public static void SetLayerRecursively(GameObject go, int layerNumber)
    {
        // GetComponentsInChildren with true includes inactive children and the object itself.
        foreach (Transform trans in go.GetComponentsInChildren<Transform>(true))
        {
            trans.gameObject.layer = layerNumber;
        }
    }

    public static int StringTrueLength(string str)
    {
        int l = 0;
        int length = str.Length;
        string tempStr = string.Empty;// 存放当前字符
        int charAscii;
        // Characters outside ASCII 0..127 count as 2 and others as 1, so "ab" plus one CJK
        // character measures 4.
        for (int i = 0; i < length; i++)
        {
            tempStr = str.Substring(i, 1);
            charAscii = System.Convert.ToChar(tempStr);
            if (charAscii < 0 || charAscii > 127)
            {
                // 当前字符为非ASCII时
                l += 2;
            }
            else
            {
                // 当前字符为ASCII时
                l += 1;
            }
        }
        return l;
    }
	
    public static string ColorToUIHex(Color color)
    {
        // Channels are scaled to 0..255 and truncated; alpha is computed but left out of the
        // string. (1, 0.5, 0) gives [FF7F00], since 127.5 truncates to 127.
        Color32 col32 = new Color32((byte)(color.r * 255), (byte)(color.g * 255), (byte)(color.b * 255), (byte)(color.a * 255));
        string head = "[" + col32.r.ToString("X2") + col32.g.ToString("X2") + col32.b.ToString("X2") + "]";
        return head;
    }

    /// <summary>
    /// 获取绿色颜色字符串[00FF00]
    /// </summary>
    /// <returns></returns>
    public static string GetGreenColorString()
    {
        // Reads the positive color from GameConst and wraps it in the bracket form.
        string greenStr = ColorToUIHex(DataTables.GameConst.Color_Green_Positive);
        return greenStr;
    }

    /// <summary>
    /// 获取红色颜色字符串[FF0000]
    /// </summary>
    /// <returns></returns>
    public static string GetRedColorString()
    {
        // Reads the negative color from GameConst and wraps it in the bracket form.
        string redStr = ColorToUIHex(DataTables.GameConst.Color_Red_Negative);
        return redStr;
    }

    /// <summary>
    /// 获取Prefab名字通过npc id
    /// </summary>
    /// <param name="unitId"></param>
    /// <returns></returns>
    public static string GetNpcPrefabName(int unitId)
    {
        // An unknown unit id returns an empty name.
        string prefabName = string.Empty;
        Tab_NpcUnitAttribute npc = TableManager.GetNpcUnitAttributeByID(unitId);
        if (npc != null)
        {
            prefabName = npc.ActorPrefab;
        }
        return prefabName;
    }

    /// <summary>
    /// 获取Prefab名字通过player id
    /// </summary>
    /// <param name="unitId"></param>
    /// <returns></returns>
    public static string GetPlayerPrefabName(int unitId)
    {
        string prefabName = string.Empty;
        Tab_PlayerUnitAttribute player = TableManager.GetPlayerUnitAttributeByID(unitId);
        if (player != null)
        {
            prefabName = player.ActorPrefab;
        }
        return prefabName;
    }

    public static string GetTimeStr(int leftTime)
    {
        // Hours are neither padded nor wrapped at 24: 3725 gives 1:02:05 and 90000 gives 25:00:00.
        int hour = leftTime / 3600;
        int minute = (leftTime / 60) % 60;
        string minuteStr = minute < 10 ? "0" + minute : minute.ToString();
        int second = leftTime % 60;
        string secondStr = second < 10 ? "0" + second : second.ToString();
        return hour + ":" + minuteStr + ":" + secondStr;
    }

    /// <summary>
    /// 获取带 时间前缀的时间字符串
    /// </summary>
    /// <param name="leftTime"></param>
    /// <returns></returns>
    public static string GetTimeStrWithPrefix(int leftTime)
    {
        // No zero padding; the units come from strings 397, 398 and 399. With hours all three
        // parts show, with minutes two, and under a minute only seconds.
        int hour = leftTime / 3600;
        int minute = (leftTime / 60) % 60;
        int second = leftTime % 60;
        if (hour > 0)
        {
            return hour + Global.GetString(397) + ":" + minute + Global.GetString(398) + ":" + second + Global.GetString(399);
        }
        else if (minute > 0)
        {
            return minute + Global.GetString(398) + ":" + second + Global.GetString(399);
        }
        else
        {
            return second + Global.GetString(399);
        }
    }
    /// <summary>
    /// 获取带冒号的时间字符串
    /// </summary>
    /// <param name="leftTime"></param>
    /// <returns></returns>
    public static string GetTimeStrMS(int leftTime)
    {
        // Hours appear only when non-zero: 125 gives 02:05 and 3725 gives 1:02:05.
        int hour = leftTime / 3600;
        int minute = (leftTime / 60) % 60;
        string minuteStr = minute < 10 ? "0" + minute : minute.ToString();
        int second = leftTime % 60;
        string secondStr = second < 10 ? "0" + second : second.ToString();
        if (hour > 0)
        {
            return hour + ":" + minuteStr + ":" + secondStr;
        }
        else
        {
            return minuteStr + ":" + secondStr;
        }
    }
    /// <summary>
    /// 获取带 时间前缀的时间字符串（时，分，秒忽略0的值）
    /// </summary>
    /// <param name="leftTime"></param>
    /// <returns></returns>
    public static string GetTimeStrWithPrefixIgnoreZero(int leftTime)
    {
        // Zero minutes or seconds are left out: 3605 gives the hours, then ":5" with the seconds
        // unit, skipping minutes.
        int hour = leftTime / 3600;
        int minute = (leftTime / 60) % 60;
        int second = leftTime % 60;
        if (hour > 0)
        {
            return hour + Global.GetString(21012) + (minute > 0 ? ":" + minute + Global.GetString(21013) : string.Empty) + (second > 0 ? ":" + second + Global.GetString(399) : string.Empty);
        }
        else if (minute > 0)
        {
            return minute + Global.GetString(21013) + (second > 0 ? ":" + second + Global.GetString(399) : string.Empty);
        }
        else
        {
            return second + Global.GetString(399);
        }
    }

    /// <summary>
    /// 获取格子冷却显示格式字符串
    /// 显示组合：天，小时，分，秒，小时以下采用 : 形式显示
    /// </summary>
    /// <param name="leftTime"></param>
    /// <returns></returns>
    public static string GetCommandSlotTimeStr(int leftTime,bool isTiming)
    {
        // A full day or more shows only whole days: 90000 seconds gives 1 day.
        int daySeconds = 86400;
        int day = leftTime / daySeconds;
        string resultStr = string.Empty;

        if (day > 0)
        {
            string dayStr = Global.GetString(400);
            resultStr = day + dayStr;
        }
        else
        {
            int hour = (leftTime % daySeconds) / 3600;
            int minute = (leftTime / 60) % 60;
            int second = leftTime % 60;

            // isTiming gives h:mm:ss. Otherwise the non-zero parts are joined without separators,
            // so 3605 gives the hour part followed by the seconds part.
            if (isTiming)
            {
                string minuteStr = minute < 10 ? "0" + minute : minute.ToString();
                string secondStr = second < 10 ? "0" + second : second.ToString();
                resultStr = hour + ":" + minuteStr + ":" + secondStr;
            }
            else
            {
                resultStr += hour > 0 ? hour + Global.GetString(21012) : string.Empty;
                resultStr += minute > 0 ? minute + Global.GetString(21013) : string.Empty;
                resultStr += second > 0 ? second + Global.GetString(399) : string.Empty;
            }
        }

        return resultStr;
    }

    public static string GetVersionNumber()
    {
        string cur_version = string.Empty;
        return cur_version;
    }
    /// <summary>
    /// 剔除文字的颜色标记字符串
    /// 主要应用：屏蔽字判断敏感词，因为颜色的数值会影响判断
    /// </summary>
    /// <param name="name">输入语句</param>
    /// <returns>返回没有Color的语句</returns>
    public static string GetNameWithoutColor(string name)
    {
        string text = name;
        // Each pass removes the first bracketed span and every identical copy of it, repeating
        // until no '[' has a later ']'. "[FF0000]Bob[-]" becomes "Bob", and any bracketed text
        // goes, not only colors.
        while (true)
        {
            int firstPos = -1;
            int lastPos = -1;
            firstPos = text.IndexOf('[', 0);
            if (firstPos != -1)
            {
                lastPos = text.IndexOf(']', firstPos);
            }
            if (lastPos > firstPos)
            {
                string hash = text.Substring(firstPos, lastPos - firstPos + 1);
                text = text.Replace(hash, string.Empty);
            }
            else
            {
                return text;
            }
        }
    }
    //由字符串生成color类型
    public static Color GetColorFromString(string hex)
    {
        // Accepts exactly 6 or 8 hex digits, RRGGBB or RRGGBBAA, with alpha 255 when absent; other
        // lengths give Color.clear. Non-hex digits make byte.Parse throw, and "FF8000" is full
        // red, about half green, no blue.
        if (hex.Length == 6 || hex.Length == 8)
        {
            byte r = byte.Parse(hex.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
            byte g = byte.Parse(hex.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
            byte b = byte.Parse(hex.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
            if (hex.Length == 8)
            {
                byte a = byte.Parse(hex.Substring(6, 2), System.Globalization.NumberStyles.HexNumber);
                return new Color32(r, g, b, a);
            }
            else
            {
                return new Color32(r, g, b, 255);
            }
        }
        else
        {
            return Color.clear;
        }
    }
    
    /// <summary>
    /// 计算综合攻击伤害
    /// </summary>
    /// <param name="basePower"></param>
    /// <param name="critRate"></param>
    /// <param name="critDamage"></param>
    /// <returns></returns>
    public static float CountGeneralPower(float basePower, float critRate, float critDamage)
    {
        // For example, power 100 with crit rate 0.2 and crit damage 1.5 gives 100 * 1.3 = 130.
        return basePower * (1 + critRate * critDamage);
    }
    /// <summary>
    /// 计算综合生存
    /// </summary>
    /// <param name="dodge"></param>
    /// <param name="offset"></param>
    /// <param name="hp"></param>
    /// <param name="defMelee"></param>
    /// <param name="defRange"></param>
    /// <param name="defMagic"></param>
    /// <returns></returns>
    public static float CountGeneralSurvive(float dodge, float offset, float hp, float defMelee, float defRange, float defMagic)
    {
        // Worked through: dodge 0.5 gives 0.35; offset 0.2 gives min(0.65 * 0.2, 1) * 0.9 = 0.117.
        // An average defence of 0.3 scaled by 0.533 is about 0.16, and hp 1000 becomes 1000 /
        // 0.533 / 0.84, about 2233.
        float mCirDodge = Mathf.Min(dodge, 1f) * 0.7f;  //近身闪避概率
        float mArcDodge = Mathf.Min((1 - mCirDodge) * offset, 1f) * 0.9f; //远程闪避概率
        float mDefend = (defMelee + defRange + defMagic) / 3 * (1 - mCirDodge - mArcDodge);//怪物防御概率
        return hp / (1 - mCirDodge - mArcDodge) / (1 - mDefend);
    }
    /// <summary>
    /// Just for debug
    /// </summary>
    /// <param name="actor"></param>
    /// <param name="info"></param>
    public static void DebugActorInfo(Actor actor, string info)
    {
        // Logs only for the object named Main_Player.
        if (actor.name.Equals("Main_Player"))
        {
            Debug.Log(info);
        }
    }
    public static void CalculateActivityScope(GameObject obj, ref float leftLimit, ref float rightLimit)
    {
        if (obj)
        {
            // Needs a BoxCollider; left is the bounds' largest Z and right the smallest.
            BoxCollider boxCollider = obj.GetComponent<BoxCollider>();
            Bounds bounds = boxCollider.bounds;
            leftLimit = bounds.max.z;
            rightLimit = bounds.min.z;
        }
    }
    public static void SetSprite(UnityEngine.UI.Image image, int iconID)
    {
        // A null image or an unknown icon id logs an error and leaves the image unchanged.
        if (image == null)
        {
            Debug.LogError("sprite == null");
            return;
        }
        Tab_Icon tab_data = TableManager.GetIconByID(iconID);
        if (tab_data == null)
        {
            Debug.LogError("change sprite error : icon id not exist!! icon id = " + iconID);
            return;
        }
        image.sprite = GetSprite(tab_data.IconPath);
    }

    static Sprite GetSprite(string spriteName)
    {
        // The atlas object loads once. The last found child is reused when the same name is asked
        // for again; otherwise FindChild searches the direct children again.
        if (spritObj == null)
        {
            spritObj = Resources.Load<GameObject>(Global.SpritePath + "/" + Global.SpriteObjName);
        }
        if (spritObj)
        {
            if (find == null)
            {
                find = spritObj.transform.FindChild(spriteName);
            }
            else if (find.name != spriteName)
            {
                find = spritObj.transform.FindChild(spriteName);
            }
            if (find)
            {
                // Returns the sprite of that child's SpriteRenderer. A missing name logs an error
                // and returns null.
                return find.GetComponent<SpriteRenderer>().sprite;
            }
            Debug.LogError("not find sprite:" + spriteName);
        }
        else
        {
            Debug.LogError("not find spritObj,you need click Tools/AtlasMaker");
        }
        return null;
    }
    public static void LoadScene(string sceneName)
    {
        // The scene name is stored before either path reaches InitAndShowUi. A new loader is
        // instantiated and Init run only when none is active, which relies on the new instance
        // setting UiLoading.Active during Instantiate.
        UiLoading.LOAD_SCENE_NAME = sceneName;
        if (!UiLoading.Active)
        {
            GameObject.Instantiate(Resources.Load("UI/UI_ROOT/UI_Loading"));
            UiLoading.Active.Init();           
        }
        UiLoading.Active.InitAndShowUi();
    }

    /// <summary>
    /// 根据权重值得到权重中的索引
    /// </summary>
    /// <param name="weights"></param>
    /// <returns></returns>
    public static int GetWeightIndex(List<int> weights)
    {
        int retIndex = -1;
        int totalWeightValue = 0;
        // Totals the weights, rolls 1..total inclusive and walks down subtracting. With [2, 0, 3],
        // a roll of 4 passes index 0 (4 - 2 = 2), skips the zero weight and lands on index 2; zero
        // weights are never chosen.
        for (int i = 0; i < weights.Count; i++)
        {
            totalWeightValue += weights[i];
        }
        int currValue = GetRandomInt(1, totalWeightValue);
        for (int i = 0; i < weights.Count; i++)
        {
            int weightValue = weights[i];
            if (currValue <= weightValue && weightValue != 0)
            {
                retIndex = i;
                break;
            }
            else
            {
                currValue -= weightValue;
            }
        }
        // An empty or all-zero list leaves -1, since the 1..0 roll returns 1 and no weight
        // matches. The error is logged and -1 returned.
        if (retIndex < 0)
        {
            Debug.LogError("get right error");
        }
        return retIndex;
    }
    /// <summary>
    /// 根据章节数值，和当前的进度判断关卡的解锁状态
    /// </summary>
    /// <param name="chapter">章节id</param>
    /// <param name="gateorder">关卡所在的排序</param>
    /// <param name="difficulty">关卡的难度</param>
    /// <returns></returns>
    public static Global.GateState GetGateState(int chapter, int gateOrder, Global.GameDifficulty difficulty, Tab_Gate gateTab)
    {
        // The default result is BeforeFirstClearGate, and a null gate row returns it at once.
        Global.GateState state = Global.GateState.BeforeFirstClearGate;
        if(gateTab == null)
        {
            Debug.LogError("gateTab is null");
            return state;
        }
        string normalProcess, hardProcess, masterProcess;
        // Progress is kept per difficulty. The chosen difficulty's part gives the chapter and
        // order reached.
        PlayerData.Inst.playerGate.GetProgress(out normalProcess, out hardProcess, out masterProcess);
        int allProcessChapterId = 0, allProcessOrderId = 0;
        //一个个检查解锁状态，获取关卡解锁状态，依次找到最高的解锁状态
        List<int> gates = new List<int>();
        Tab_Chapter chapterTab = TableManager.GetChapterByID(chapter);
        switch (difficulty)
        {
            case Global.GameDifficulty.Normal:
                PlayerData.Inst.playerGate.GetInfoByOneGateProgress(normalProcess, ref allProcessChapterId, ref allProcessOrderId);
                if (chapterTab != null)
                {
                    // Only positive gate ids count toward the chapter's gate list.
                    for (int i = 0; i < chapterTab.GetNormalGateCount(); i++)
                    {
                        int tempGateId = chapterTab.GetNormalGatebyIndex(i);
                        if (tempGateId > 0)
                        {
                            gates.Add(tempGateId);
                        }
                    }
                }
                break;
            case Global.GameDifficulty.Hard:
                PlayerData.Inst.playerGate.GetInfoByOneGateProgress(hardProcess, ref allProcessChapterId, ref allProcessOrderId);
                if (chapterTab != null)
                {
                    for (int i = 0; i < chapterTab.GetHardGateCount(); i++)
                    {
                        int tempGateId = chapterTab.GetHardGatebyIndex(i);
                        if (tempGateId > 0)
                        {
                            gates.Add(tempGateId);
                        }
                    }
                }
                break;
            case Global.GameDifficulty.Master:
                PlayerData.Inst.playerGate.GetInfoByOneGateProgress(masterProcess, ref allProcessChapterId, ref allProcessOrderId);
                if (chapterTab != null)
                {

                    for (int i = 0; i < chapterTab.GetMasterGateCount(); i++)
                    {
                        int tempGateId = chapterTab.GetMasterGatebyIndex(i);
                        if (tempGateId > 0)
                        {
                            gates.Add(tempGateId);
                        }
                    }
                }
                break;
            default:
                break;
        }
        // A later chapter reached means this one is finished. In the same chapter, reaching the
        // last listed gate also counts as finished, and reaching gateOrder with the first gate
        // passed gives Default.
        if(allProcessChapterId > chapter)
        {
            state = Global.GateState.ChapterFinish;
            return state;
        }
        else if(allProcessChapterId == chapter)
        {
            // For example, with five gates, progress order 4 gives ChapterFinish, order 2 with
            // gateOrder 2 gives Default, and order 1 gives BeforeFirstClearGate.
            if (allProcessOrderId == gates.Count - 1)
            {
                state = Global.GateState.ChapterFinish;
                return state;
            }
            else if (allProcessOrderId >= gateOrder && PlayerData.Inst.playerGate.FirstGateHasPass)//比如：进度是chapter1gate3，如果要请的话，需要进度是第一章的最后一关
            {
                state = Global.GateState.Default;               
                return state;
            }
            state = Global.GateState.BeforeFirstClearGate;
            return state;
        }
        state = Global.GateState.BeforeFirstClearGate;
        return state;
        
    }
    /// <summary>
    /// 解锁条件：
    /// 1、上一个难度的最后一个关卡打过。
    /// 2、上一大关的最后一个难度的最后关卡打过。
    /// 3、总星数已经达到要求。
    /// </summary>
    /// <param name="chapterId">关卡所属章节</param>
    /// <param name="difficulty">关卡难度</param>
    /// <param name="order">关卡排序</param>
    /// <returns></returns>
    public static bool IsGateUnlock(int chapterId, Global.GameDifficulty difficulty, int order,out string unlockText)
    {
        unlockText = string.Empty;
        // The unlock-all flag opens every gate and skips all checks.
        if (ClientMgr.IsUnLockAllLevel)
        {
            return true;
        }
        //find the the game difficulty and level progress
        string currentProgress = PlayerData.Inst.playerGate.CurrentGateProgress;
        Tab_Chapter chapterTab = TableManager.GetChapterByID(chapterId);
        if (chapterTab == null)
        {
            Debug.LogError("chapterId is error:" + chapterId);
            return false;
        }

        // Progress without '|' counts as a fresh start, where only chapter 1, Normal, order 0 is
        // open.
        if (!string.IsNullOrEmpty(currentProgress) && currentProgress.Contains("|"))
        {
            //get the game process
            Global.GameDifficulty difficultyProgress;
            int chapterProgress, orderProgress, unlockStars;
            int normalChapterProgress, normalOrderProgress, hardChapterProgress, hardlOrderProgress;
            // Checks run in order: previous chapter on this difficulty, this chapter on the
            // previous difficulty, the previous gate in this chapter, then the star total.
            // unlockText names the first that fails, with the literal "star" for the last check.
            GetGameProgress(difficulty, order, currentProgress, chapterTab, out difficultyProgress,out chapterProgress, out orderProgress, out unlockStars,
                out normalChapterProgress,out normalOrderProgress,out hardChapterProgress,out hardlOrderProgress);

            //上一章
            if (IsLastChapterSameDifficultyHasPass(chapterId, chapterProgress, orderProgress,difficulty,difficultyProgress))
            {
                if (IsThisChapterLastDifficultyHasPass(chapterId, difficulty, chapterTab, normalChapterProgress, normalOrderProgress, hardChapterProgress, hardlOrderProgress))
                {
                    if (IsThisChapterLastGateHasPass(chapterId, order, chapterProgress, orderProgress))
                    {
                        if (CheckUnlockStar(unlockStars))
                        {
                            return true;
                        }
                        else
                        {
                            unlockText = "star";
                        }                     
                    }
                    else
                    {
                        int tempGateId = 0;
                        //自己的上一关没通关
                        int tempIndex = order - 1 > 0 ? order - 1 : 0;
                        switch (difficulty)
                        {
                            case Global.GameDifficulty.Normal:
                                tempGateId = chapterTab.GetNormalGatebyIndex(tempIndex);
                                break;
                            case Global.GameDifficulty.Hard:
                                tempGateId = chapterTab.GetHardGatebyIndex(tempIndex);
                                break;
                            case Global.GameDifficulty.Master:
                                tempGateId = chapterTab.GetMasterGatebyIndex(tempIndex);
                                break;
                            default:
                                break;
                        }
                        Tab_Gate gateData = TableManager.GetGateByID(tempGateId);
                        if (gateData != null)
                        {
                            unlockText = GetUnlockGateText(difficulty, chapterId, gateData);
                        }
                    }
                }
                else
                {
                    // The text names the last gate of this chapter one difficulty lower, held at
                    // the lowest difficulty.
                    Global.GameDifficulty tempDifficulty = (Global.GameDifficulty)((int)difficulty - 1 >= 0 ? (int)difficulty - 1 : 0);
                    unlockText = GetUnlockGateTextByDifficultyAndChapter(tempDifficulty, chapterId);
                }
            }
            else
            {
                // The text names the last gate of the previous chapter on this difficulty.
                unlockText = GetUnlockGateTextByDifficultyAndChapter(difficulty, chapterId - 1);              
            }
            return false;

        }
        else
        {
            //注意：和服务器上制定的开启0-0-0关卡解除关卡锁定状态
            if (chapterId == 1 && difficulty == Global.GameDifficulty.Normal && order == 0)
            {
                return true;
            }
        }
        return false;
    }

    //上一副本（副本是一类的关卡的集合上）难度最后一次关卡通关
    static string GetUnlockGateTextByDifficultyAndChapter(Global.GameDifficulty difficulty, int chapterId)
    {
        // Collects the positive gate ids of that difficulty and names the last one. An unknown
        // chapter or an empty list leaves the result empty.
        List<int> gates = new List<int>();
        Tab_Chapter chapterTab = TableManager.GetChapterByID(chapterId);
        string result = string.Empty;
        if (chapterTab != null)
        {                    
            switch (difficulty)
            {
                case Global.GameDifficulty.Normal:
                    for (int i = 0; i < chapterTab.GetNormalGateCount(); i++)
                    {
                        if (chapterTab.GetNormalGatebyIndex(i) > 0)
                        {
                            gates.Add(chapterTab.GetNormalGatebyIndex(i));
                        }
                    }
                    break;
                case Global.GameDifficulty.Hard:
                    for (int i = 0; i < chapterTab.GetHardGateCount(); i++)
                    {
                        if (chapterTab.GetHardGatebyIndex(i) > 0)
                        {
                            gates.Add(chapterTab.GetHardGatebyIndex(i));
                        }
                    }
                    break;
                case Global.GameDifficulty.Master:
                    for (int i = 0; i < chapterTab.GetMasterGateCount(); i++)
                    {
                        if (chapterTab.GetMasterGatebyIndex(i) > 0)
                        {
                            gates.Add(chapterTab.GetMasterGatebyIndex(i));
                        }                        
                    }
                    break;
                default:
                    break;
            }

            if (gates.Count > 0)
            {
                int gateId = gates[gates.Count - 1];
                Tab_Gate gateTab = TableManager.GetGateByID(gateId);
                if (gateTab != null)
                {
                    result = GetUnlockGateText(difficulty, chapterId, gateTab);
                }
            }
        }
        return result;
    }

    static void GetGameProgress(Global.GameDifficulty difficulty, int order, string process,Tab_Chapter chapterTab,out Global.GameDifficulty difficultyProgress, out int chapterProgress, out int orderProgress,out int unlockStars,
        out int normalChapterProgress,out int normalOrderProgress,out int hardChapterProgress,out int hardlOrderProgress)
    {
        //获取当前进度
        string normalProcess = process.Split('|')[0];
        // Expects three parts, normal|hard|master; the [1] and [2] lookups throw when fewer parts
        // are present.
        string hardProcess = process.Split('|')[1];
        string masterProcess = process.Split('|')[2];

        
        difficultyProgress = Global.GameDifficulty.Normal;
        chapterProgress = 0;
        orderProgress = 0;
        unlockStars = 0;

        Global.GameDifficulty normalDifficulty = Global.GameDifficulty.Normal;
        normalChapterProgress = 0;
        normalOrderProgress = 0;
        PlayerData.Inst.playerGate.GetInfoByOneGateProgress(normalProcess, ref normalChapterProgress, ref normalOrderProgress);

        Global.GameDifficulty hardDifficulty = Global.GameDifficulty.Hard;
        hardChapterProgress = 0;
        hardlOrderProgress = 0;
        PlayerData.Inst.playerGate.GetInfoByOneGateProgress(hardProcess, ref hardChapterProgress, ref hardlOrderProgress);

        Global.GameDifficulty masterDifficulty = Global.GameDifficulty.Master;
        int masterChapeterProgress = 0;
        int masterOrderProgress = 0;
        PlayerData.Inst.playerGate.GetInfoByOneGateProgress(masterProcess, ref masterChapeterProgress, ref masterOrderProgress);

        
        
        // The requested difficulty decides which part becomes the main progress and which star
        // requirement, indexed by order, applies. The normal and hard parts are also returned for
        // the previous-difficulty check.
        switch (difficulty)
        {
            case Global.GameDifficulty.Normal:
                unlockStars = chapterTab.GetNormalUnlockStarbyIndex(order);
                difficultyProgress = normalDifficulty;
                chapterProgress = normalChapterProgress;
                orderProgress = normalOrderProgress;
                break;
            case Global.GameDifficulty.Hard:
                unlockStars = chapterTab.GetHardUnlockStarbyIndex(order);
                difficultyProgress = hardDifficulty;
                chapterProgress = hardChapterProgress;
                orderProgress = hardlOrderProgress;
                break;
            case Global.GameDifficulty.Master:
                unlockStars = chapterTab.GetMasterUnlockStarbyIndex(order);
                difficultyProgress = masterDifficulty;
                chapterProgress = masterChapeterProgress;
                orderProgress = masterOrderProgress;
                break;
            default:
                break;
        }        
    }

    static string GetUnlockGateText(Global.GameDifficulty difficulty, int chapterId, Tab_Gate gateTab)
    {
        // Format string 2 receives the difficulty name, the chapter number and the gate's
        // localized name.
        return string.Format(Global.GetString(2), GetGameDifficultyText(difficulty), chapterId, Global.GetString(gateTab.Name));
    }

    static string GetGameDifficultyText(Global.GameDifficulty difficulty)
    {
        // Config maps the difficulty's int value to a string id.
        return Global.GetString(Global.GetGameConfigInt(Global.GameConfigType.GameDifficultyText, (int)difficulty));
    }

    
    

    
    //本章节上一关是否通过了
    static bool IsThisChapterLastGateHasPass(int chapterId, int order, int chapterProgress, int orderProgress)
    {
        bool state = false;
        // The first gate (order 0) always counts as having a passed predecessor. Otherwise a later
        // chapter in progress passes, as does the same chapter with progress of at least order - 1
        // and the first gate passed.
        if (order > 0)
        {
            int tempOrder = order - 1;

            if (chapterProgress > chapterId)
            {
                state = true;
            }
            else if (chapterProgress == chapterId)
            {
                if (orderProgress >= tempOrder && PlayerData.Inst.playerGate.FirstGateHasPass)
                {
                    state = true;
                }
                else
                {
                    state = false;
                }
            }
            else
            {
                state = false;
            }

        }
        else
        {
            state = true;
        }
        return state;
    }
    //判断本章节前一个难度是否通过
    static bool IsThisChapterLastDifficultyHasPass(int chapterId, Global.GameDifficulty difficulty, Tab_Chapter chapterTab, int normalChapterProgress, int normalOrderProgress, int hardChapterProgress, int hardlOrderProgress)
    {
        bool state = false;
        switch (difficulty)
        {
            // Normal has no lower difficulty. Hard needs normal progress past this chapter or
            // exactly at its last gate, and Master checks hard progress the same way.
            case Global.GameDifficulty.Normal:
                //上个难度是与本难度同级，默认通过
                state = true;
                break;
            case Global.GameDifficulty.Hard:
                if (normalChapterProgress > chapterId)
                {
                    state = true;
                }
                else if (normalChapterProgress == chapterId)
                {
                    int maxOrder = GetGateNormalMaxOrder(chapterTab);
                    state = IsOrderProgressIsReachMaxOrder(normalOrderProgress, maxOrder);   
                }
                else
                {
                    state = false;
                }
                break;
            case Global.GameDifficulty.Master:
                if (hardChapterProgress > chapterId)
                {
                    state = true;
                }
                else if (hardChapterProgress == chapterId)
                {
                    int maxOrder = GetGateHardMaxOrder(chapterTab);
                    state = IsOrderProgressIsReachMaxOrder(hardlOrderProgress, maxOrder);
                }
                else
                {
                    state = false;
                }
                break;
            default:
                break;
        }
        return state;
    }
    //判断上个章节是否通过
    static bool IsLastChapterSameDifficultyHasPass(int chapterId, int chapterProgress, int orderProgress, Global.GameDifficulty difficulty, Global.GameDifficulty difficultyProgress)
    {
        
        // Chapter 1 has no predecessor. Otherwise progress past the previous chapter passes;
        // progress inside the previous chapter passes only at its last gate on the same
        // difficulty, and a missing previous-chapter row ends in false.
        if (chapterId > 1)
        {
            int lastChapter = chapterId - 1;
            if (chapterProgress > lastChapter)
            {
                return true;
            }
            else if (chapterProgress == lastChapter)
            {
                if (difficultyProgress > difficulty)
                {
                    return true;
                }
                else if (difficultyProgress == difficulty)
                {
                    Tab_Chapter lastChapterTab = TableManager.GetChapterByID(lastChapter);
                    if (lastChapterTab != null)
                    {
                        int maxOrder = 0;
                        switch (difficulty)
                        {
                            case Global.GameDifficulty.Normal:
                                maxOrder = GetGateNormalMaxOrder(lastChapterTab);
                                break;
                            case Global.GameDifficulty.Hard:
                                maxOrder = GetGateHardMaxOrder(lastChapterTab);
                                break;
                            case Global.GameDifficulty.Master:
                                maxOrder = GetGateMasterMaxOrder(lastChapterTab);
                                break;
                            default:
                                break;
                        }
                        return IsOrderProgressIsReachMaxOrder(orderProgress, maxOrder);
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        else
        {
            return true;
        }
        return false;
    }
    static bool IsOrderProgressIsReachMaxOrder(int orderProgress, int maxOrder)
    {
        // Only an exact match with the last gate passes. Progress above the last index logs an
        // error and fails.
        if (maxOrder > orderProgress)
        {
            return false;
        }
        else if (maxOrder == orderProgress)
        {
            return true;
        }
        else
        {
            Debug.LogError("maxOrder is error");
            return false;
        }
    }    
    //这么获取上个难度的关卡进度，和这个难度逻辑一致
    static int GetGateNormalMaxOrder(Tab_Chapter chapter)
    {
        // Returns the index of the last non-zero gate id, skipping holes: ids [11, 12, 0, 14] give
        // 3, and all zeros give 0.
        int maxOrder = 0;
        for (int i = 0; i < chapter.GetNormalGateCount(); i++)
        {
            if (chapter.GetNormalGatebyIndex(i) == 0)
            {
                continue;
            }
            maxOrder = i;
        }
        return maxOrder;
    }

    static int GetGateHardMaxOrder(Tab_Chapter chapter)
    {
        int maxOrder = 0;
        for (int i = 0; i < chapter.GetHardGateCount(); i++)
        {
            if (chapter.GetHardGatebyIndex(i) == 0)
            {
                continue;
            }
            maxOrder = i;
        }
        return maxOrder;
    }

    static int GetGateMasterMaxOrder(Tab_Chapter chapter)
    {
        int maxOrder = 0;
        for (int i = 0; i < chapter.GetMasterGateCount(); i++)
        {
            if (chapter.GetMasterGatebyIndex(i) == 0)
            {
                continue;
            }
            maxOrder = i;
        }
        return maxOrder;
    }

    static bool CheckUnlockStar(int unlockStars)
    {
        // The total star count must reach the requirement, so a requirement of 0 is always met.
        int currStarts = PlayerData.Inst.playerGate.TotalStar;
        if (currStarts >= unlockStars)
        {
            return true;
        }
        return false;
    }

    public static bool IsThisGateHasPass(int chapterId, Global.GameDifficulty difficulty, int order)
    {
        //find the the game difficulty and level progress
        string currentProgress = PlayerData.Inst.playerGate.CurrentGateProgress;
        Tab_Chapter chapterTab = TableManager.GetChapterByID(chapterId);
        if (chapterTab == null)
        {
            Debug.LogError("chapterId is error:" + chapterId);
            return false;
        }

        if (!string.IsNullOrEmpty(currentProgress) && currentProgress.Contains("|"))
        {
            //get the game process
            Global.GameDifficulty difficultyProgress;
            int chapterProgress, orderProgress, unlockStars;
            int normalChapterProgress, normalOrderProgress, hardChapterProgress, hardlOrderProgress;
            GetGameProgress(difficulty, order, currentProgress, chapterTab, out difficultyProgress, out chapterProgress, out orderProgress, out unlockStars,
                out normalChapterProgress, out normalOrderProgress, out hardChapterProgress, out hardlOrderProgress);

            // Asking whether order + 1 has a passed predecessor asks whether this gate itself is
            // passed: order 2 needs progress of at least 2 in this chapter.
            return IsThisChapterLastGateHasPass(chapterId, order + 1, chapterProgress, orderProgress);

        }       
        return false;
    }

    public static int GetGatePowerLevel(Tab_Gate gateTab)
    {
        // Positive table values are fixed. Zero or negative values add their magnitude to the
        // player's level: -3 at level 20 gives 23, and 0 gives the level itself.
        if (gateTab != null)
        {
            int powerlevel = gateTab.PowerLevel;
            if (powerlevel > 0)
            {
                return powerlevel;
            }
            else
            {
                return PlayerData.Inst.Level + Mathf.Abs(powerlevel);
            }
        }
        Debug.LogError("gateTab is null");
        return 0;
    }
    
    public static int GetCurrentTimeSenconds()
    {
        // Milliseconds from Environment.TickCount with the sign bit cleared, rounded to seconds;
        // the count wraps after about 24.8 days.
        int tick = GetCurrentTimeTickCount();
        return (int)Mathf.Round(tick / 1000f);
    }
    
    static int GetCurrentTimeTickCount()
    {
        return System.Environment.TickCount & Int32.MaxValue;
    }

    public static string GetStarInfo(Tab_Gate gateTab, int starCount)
    {
        if (gateTab != null)
        {
            // starCount is 1-based, so 1 reads star slot 0. The slot's type picks a string id from
            // config, and the slot's parameter fills the format.
            int textId = Global.GetGameConfigInt(Global.GameConfigType.GateStarText, gateTab.GetStarbyIndex(starCount - 1));
            int tempValue = gateTab.GetStarParbyIndex(starCount - 1);
            return string.Format(Global.GetString(textId), tempValue);
        }
        return string.Empty;
    }

    public static void ShowGateStar(GameObject star1,GameObject star2,GameObject star3)
    {
        // Lights the "Image_2" child of the first N stars for N from 0 to 3. Other counts leave
        // the images untouched.
        int curStarCount = PlayerData.Inst.playerGate.GetCurrentGateHistoryStar();
        string imageStr = "Image_2";
        GameObject image1 = star1.transform.FindChild(imageStr).gameObject;
        GameObject image2 = star2.transform.FindChild(imageStr).gameObject;
        GameObject image3 = star3.transform.FindChild(imageStr).gameObject;
        switch (curStarCount)
        {
            case 0:
                image1.SetActive(false);
                image2.SetActive(false);
                image3.SetActive(false);
                break;
            case 1:
                image1.SetActive(true);
                image2.SetActive(false);
                image3.SetActive(false);
                break;
            case 2:
                image1.SetActive(true);
                image2.SetActive(true);
                image3.SetActive(false);
                break;
            case 3:
                image1.SetActive(true);
                image2.SetActive(true);
                image3.SetActive(true);
                break;
            default:
                break;
        }
    }
    public static void LoadChooseLevelScene()
    {
        LoadScene("SelectChapterTest");
    }
    
    static string GetGateSenceName(int gateId)
    {
        // An unknown gate id gives an empty name, which LoadCurrentGateScene treats as nothing to
        // load.
        Tab_Gate tempGate = TableManager.GetGateByID(gateId);
        if (tempGate != null)
        {
            return tempGate.Sences;
        }
        return string.Empty;
    }

    public static bool IsBossGate(int gateId)
    {
        // A gate counts as a boss gate when its default NPC team has a non-zero first boss.
        Tab_Gate tempGate = TableManager.GetGateByID(gateId);
        if (tempGate != null)
        {
            Tab_NpcTeam npcTeam = TableManager.GetNpcTeamByID(tempGate.DefaultNpcTeam);
            if (npcTeam != null)
            {
                if (npcTeam.GetBossbyIndex(0) != 0)
                {
                    return true;
                }
            }
        }
        return false;
    }

    public static string GetScenceConfigDir(int gateId)
    {
        // An unknown gate logs an error and returns null.
        Tab_Gate tempGate = TableManager.GetGateByID(gateId);
        if (tempGate != null)
        {
            return "SceneConfig/" + tempGate.SencesSetting + "/";

        }
        Debug.LogError("gateId is error:" + gateId);
        return null;
    }
    public static void LoadCurrentGateScene()
    {
        //重置使用的技能以及物品
        PlayerData.Inst.playerItem.ResetBattleReady();
        // Battle items are reset before the scene name is checked, so the reset happens even when
        // no scene loads.
        string sceneName = GlobalFunction.GetGateSenceName(PlayerData.Inst.playerGate.CurrentGateId);
        if (!string.IsNullOrEmpty(sceneName))
        {
            LoadScene(sceneName);
        }
    }

    /// <summary>
    /// 生成随机整数[min, max]
    /// </summary>
    /// <param name="min"></param>
    /// <param name="max"></param>
    /// <returns></returns>
    public static int GetRandomInt(int min, int max)
    {
        return GetRandomInt(min, max, 0);
    }
    public static int GetRandomInt(int min, int max, int i)
    {
        // Inclusive at both ends: (1, 6) spans 6 values. When max is below min, min is returned.
        int dis = max - min + 1;
        if (dis > 0)
        {
            // A new System.Random is made on every call and seeded from the clock, so two calls
            // with the same i and the same masked tick value return the same number; i shifts the
            // seed.
            System.Random ra = new System.Random(GetRandomSeed(i));
            int r = min + ra.Next(dis);
            return r;
        }
        return min;
    }
    /// <summary>
    /// 生成Seed
    /// </summary>
    /// <param name="i"></param>
    /// <returns></returns>
    static int GetRandomSeed(int i)
    {
        // Because + binds tighter than &, the tick count is masked with 0xFFFF + i * 0x10000; for
        // i = 0 this keeps the low 16 bits of the ticks.
        return (int)System.DateTime.Now.Ticks & 0x0000ffff + (i * 0x00010000);
    }

    /// <summary>
    /// 生成随机浮点数[min, max]
    /// </summary>
    /// <param name="min"></param>
    /// <param name="max"></param>
    /// <returns></returns>
    public static float GetRandomFloat(float min, float max)
    {
        return GetRandomFloat(min, max, 0);
    }

    public static float GetRandomFloat(float min, float max, int i)
    {
        // NextDouble stays below 1, so the result runs from min up to but not including max. When
        // max is not above min, min is returned.
        float dis = max - min;
        if (dis > 0)
        {
            // Uses the same clock-based seed expression as GetRandomSeed.
            System.Random ra = new System.Random((int)System.DateTime.Now.Ticks & 0x0000ffff + (i * 0x00010000));
            float r = min + (float)ra.NextDouble() * dis;
            return r;
        }
        return min;
    }
    /// <summary>
    /// 播放动画
    /// 用法小功能 让图节点完成图片逐渐缩小的动作
    /// 每一个Bottom都执行一个动做。
    /// </summary>
    /// <param name="go"></param>
    /// <param name="animationName"></param>
    /// <param name="finishMethod"></param>
    public static void PlayAnimation(GameObject go,string animationName,ActiveAnimation.OnFinished finishMethod = null)
    {
        // Rewinds the named clip, then plays it forward, adding the optional callback to the
        // play's finish event. Objects without an Animation component are skipped.
        var animation = go.GetComponent<UnityEngine.Animation>();
        if(animation)
        {
            ActiveAnimation.Recover(animation, animationName);
            ActiveAnimation active = ActiveAnimation.Play(animation, animationName, AnimationOrTween.Direction.Forward);
            if (finishMethod != null)
            {
                active.onFinished += finishMethod;
            }
        }
    }
    public static void RecoverAnimaion(GameObject go, string animationName)
    {
        var animation = go.GetComponent<UnityEngine.Animation>();
        if (animation)
        {
            // Rewinds the named clip without playing it.
            ActiveAnimation.Recover(animation, animationName);
        }
    }

    /// <summary>
    /// 获取返回的列表
    /// </summary>
    /// <param name="list"></param>
    /// <returns></returns>
    public static string IntListToString(List<int> list)
    {
        string result = string.Empty;
        // Joins with commas and no spaces: [1, 2, 3] gives "1,2,3". StringToIntList reads this
        // form back.
        for (int i = 0; i < list.Count; i++)
        {
            result += list[i];
            if (i != list.Count - 1)
            {
                result += ",";
            }
        }
        return result;
    }

    /// <summary>
    /// 将字符转化为列表
    /// </summary>
    /// <param name="listStr"></param>
    /// <returns></returns>
    public static List<int> StringToIntList(string listStr)
    {
        List<int> result= new List<int>();
        // Splits on commas and drops empty pieces, so "1,,2," gives [1, 2]. A piece that is not a
        // number makes int.Parse throw.
        string[] tempSplit = listStr.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        foreach (var item in tempSplit)
        {   
            result.Add(int.Parse(item));
        }
        return result;
    }
    /// <summary>
    /// 将protodrawitem转化为字典
    /// </summary>
    /// <param name="itemlist"></param>
    /// <returns></returns>
    public static Dictionary<int, int> ProtoIntListToDictionary(List<ProtoMsg.DrawItem_> itemlist)
    {
        Dictionary<int, int> result = new Dictionary<int, int>();
        foreach (var drawitem in itemlist)
        {
            // Dictionary.Add throws on a repeated item id.
            result.Add(drawitem.itemid, drawitem.count);
        }
        return result;
    }
    /// <summary>
    /// 将iteminfo列表转化为id列表
    /// </summary>
    /// <param name="infolist"></param>
    /// <returns></returns>
    public static List<int> ItemInfoListToIntList(List<ProtoMsg.ItemInfo_> infolist)
    {
        List<int> result = new List<int>();
        foreach (var iteminfo in infolist)
        {
            result.Add(iteminfo.ItemId);
        }
        return result;
    }

    static bool UIActive(MonoBehaviour mb)
    {
        // Unity's object check plus activeInHierarchy, so a destroyed or hidden screen counts as
        // inactive.
        return mb && mb.gameObject.activeInHierarchy;
    }
    /// <summary>
    /// 在非战斗界面中刷新UI中钱相关的地方
    /// </summary>
    public static void RefreshRes()
    {
        // Only screens that exist and are shown refresh their resource display.
        if (UIActive(UIMain.Active))
        {
            UIMain.Active.RefreshRes();
        }
        if (UIActive(UIReady.Active))
        {
            UIReady.Active.RefreshRes();
        }
        if (UIActive(UISkill.Active))
        {
            UISkill.Active.RefreshRes();
        }
        if (UIActive(UIChooseLevel.Active))
        {
            UIChooseLevel.Active.RefreshRes();
        }
        if (UIActive(UIShop.Active))
        {
            UIShop.Active.RefreshRes();
        }
        if (UIActive(UIDraw.Active))
        {
            UIDraw.Active.RefreshRes();
        }   
    }
    /// <summary>
    /// 根据暂停前后cd差，更新CD时间
    /// </summary>
    /// <param name="curCD"></param>
    public static void UpdateCDTime(ref int curCD, ref int lastUpdateTime)
    {
        // Advances the cooldown by the seconds since the last update: cd 30, last 100 and now 112
        // leave 18, with last set to 112. A clock that did not move forward, such as after a tick
        // wrap, only resyncs; a zero cooldown leaves both values untouched.
        if (curCD > 0)
        {
            int currTime = GetCurrentTimeSenconds();
            if(currTime > lastUpdateTime)
            {
                curCD -= (currTime - lastUpdateTime);
                curCD = Mathf.Max(curCD, 0);
            }
            lastUpdateTime = currTime;
        }
    }
    /// <summary>
    /// 是否ios
    /// </summary>
    /// <returns></returns>
    public static bool DefineIos()
    {
        // Fixed platform flags: iOS false, Android true, and the three carrier checks below false.
        return false;
    }
    /// <summary>
    /// 是否android
    /// </summary>
    /// <returns></returns>
    public static bool DefineAndroid()
    {
        return true;
    }

    /// <summary>
    /// 是否移动
    /// </summary>
    /// <returns></returns>
    public static bool DefineCMCC()
    {
        return false;
    }
    /// <summary>
    /// 是否电信
    /// </summary>
    /// <returns></returns>
    public static bool DefineCHA()
    {
        return false;
    }
    public static bool DefineCHU()
    {
        return false;
    }
    /// <summary>
    /// 设置btn的canvasgroup
    /// </summary>
    /// <param name="btn"></param>
    public static void ResetBtnCanClick(GameObject btn)
    {
        CanvasGroup canvasGroup = btn.GetComponent<CanvasGroup>();
        if (canvasGroup)
        {
            // Lets the button receive clicks again and stops it inheriting its parent groups'
            // settings.
            canvasGroup.blocksRaycasts = true;
            canvasGroup.ignoreParentGroups = false;
        }
    }

    public static void CloseTip()
    {
        if (UITips.Active)
        {
            // Confirms the open tip when a tips screen exists.
            UITips.Active.ConfirmTipInfo();
        }
    }
    /// <summary>
    /// 设置玩家数据
    /// </summary>
    /// <param name="playerdata"></param>
    public static void SetPlayerData(ProtoMsg.PlayerData_ playerdata)
    {
        // PlayerData.SetPlayerData runs first; each setter after it goes through PlayerData.Inst.
        PlayerData.SetPlayerData(playerdata);
        PlayerData.Inst.playerGate.SetGateTotalStar(playerdata.GateTotalStar);
        PlayerData.Inst.SetGold(playerdata.Player_Gold);
        PlayerData.Inst.SetHC(playerdata.Player_HC);
        PlayerData.Inst.playerShop.SetIsRmb(playerdata.Player_IsRmb == 1);
        PlayerData.Inst.playerTeach.SetCurrentTeachType(playerdata.Player_TeachType);
        PlayerData.Inst.SetSelectTempID(playerdata.Player_SelectTempId);
        PlayerData.Inst.playerShop.SetResurrectionFreeCD(playerdata.Player_ResurrectionFreeCD);
        PlayerData.Inst.playerShop.SetLastResurrctionCDUpdateTime(playerdata.Player_LastResurrctionCDUpdateTime);
    }
}
