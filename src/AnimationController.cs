/*
 * Drives a character's legacy Animation component by mapping animation_type values to named clips
 * on charactorHolder. Layer 0 carries full-body movement and action clips through PlayAnimation.
 * Layer 1 carries look-around clips, masked to the head or upper body, through
 * PlayMixingAnimation, so the two can run together. The last requested type on each layer is kept
 * in currentAnimTypeLayer0 and currentAnimTypeLayer1; looping clips fade in only when that stored
 * type differs, so callers can repeat the same request every frame. PlayRun and
 * PlayRunWithHeadTurnning pick a movement clip from a speed and scale its rate, while the Get,
 * PlayAnimationWithName and ResumeMixAnimation methods read and restore a clip name and time for
 * each layer.
 */
using UnityEngine;
using System;
/// <summary>
/// 动画管理器.
/// </summary>

public class AnimationController : MonoBehaviour
{

    /// <summary>
    /// The Player on the same GameObject; its headTransform and upBodyTransform decide which bones
    /// the layer-1 look clips are allowed to move.
    /// </summary>
    private Player player;
    /// <summary>
    /// Owner of the Animation component that holds every clip named in this class; each string used
    /// below must match a clip on it, since the indexer returns null for an unknown name and the
    /// following member access then fails.
    /// </summary>
    public GameObject charactorHolder;

    /// <summary>
    /// 0层动画
    /// </summary>
    public animation_type currentAnimTypeLayer0 = animation_type.NULL;

    /// <summary>
    /// 独立的动画（混动动画）
    /// </summary>
    public animation_type currentAnimTypeLayer1 = animation_type.NULL;

    /// <summary>
    /// Rate reference for the "run" clip, set in Awake from the clip length; speeds in the run band
    /// are divided by it to get the clip's speed multiplier.
    /// </summary>
    private float RunSpeed;
    /// <summary>
    /// Divisor for the QuickRun clip rate: a speed of 7.5 plays it at 7.5 / 5 = 1.5x.
    /// </summary>
    private float quickSpeed;
    /// <summary>
    /// Divisor for the walk clips; a walking speed of 1.5 plays the clip at 1.5 / 1 = 1.5x.
    /// </summary>
    private float walkSpeed;

    /// <summary>
    /// Speeds strictly above this choose the quick-run clip.
    /// </summary>
    private float quickSpeedEdge = 6.0f;//6米至9米
    /// <summary>
    /// Speeds above this and up to quickSpeedEdge choose the normal run clip;
    /// PlayRunWithHeadTurnning also treats this band as the one where the upper-body look clips
    /// stay in use.
    /// </summary>
    private float slowRunEdge = 2.0f;//2米至6米
    /// <summary>
    /// Speeds at or below this, zero and negative values included, fall through to idle.
    /// </summary>
    private float WalkEdge = 0.1f;//走0.1米至2米

    /// <summary>
    /// Unity calls Awake once when the component loads; everything the other methods look up by
    /// name or divide by is prepared here, so they must not run before it.
    /// </summary>
    void Awake()
    {
        player = gameObject.GetComponent<Player>();
        if (player == null)
        {
            // Only logs; Awake carries on, and AddMixingAnimation then reads the head and
            // upper-body transforms through this reference.
            Debug.LogError(gameObject.name + " hasn't been added Player to.");
        }

        // Derived from the clip length so the rate follows the clip: a run clip 1.25 s long gives
        // RunSpeed 2.0, and a speed of 4 then plays it at 4 / 2 = 2x.
        RunSpeed = 2.5f / charactorHolder.animation["run"].length;
        quickSpeed = 5.0f;
        walkSpeed = 1.0f;
        // Has to come after player is fetched, because the masks it sets come from the player's
        // transforms.
        AddMixingAnimation();
    }

    /// <summary>
    /// Prepares the layer-1 look clips once; PlayMixingAnimation, StopMixingAnimation,
    /// GetCurrentMixAnimationInfo and ResumeMixAnimation all refer to the names set up here,
    /// including the two copies added with AddClip.
    /// </summary>
    void AddMixingAnimation()
    {
        // Layer 1 sits above the layer-0 movement clips, so a look clip blends over running
        // instead of replacing it.
        charactorHolder.animation["LookLeftFront"].layer = 1;
        charactorHolder.animation["LookLeftBack"].layer = 1;
        charactorHolder.animation["LookRightFront"].layer = 1;
        charactorHolder.animation["LookRightBack"].layer = 1;

        // Front looks are masked to the head and back looks to the upper body; with the default
        // recursive mixing transform, the child bones of each transform are included too.
        charactorHolder.animation["LookLeftFront"].AddMixingTransform(player.headTransform);
        charactorHolder.animation["LookLeftBack"].AddMixingTransform(player.upBodyTransform);
        charactorHolder.animation["LookRightFront"].AddMixingTransform(player.headTransform);
        charactorHolder.animation["LookRightBack"].AddMixingTransform(player.upBodyTransform);

        //向右顾后头转动
        charactorHolder.animation.AddClip(charactorHolder.animation["LookRightBack"].clip, "LookRightBackHead");
        // Copy of the LookRightBack clip under a new name, so the same motion can run with only
        // the head masked; ClampForever holds its last pose until the clip is stopped.
        charactorHolder.animation["LookRightBackHead"].wrapMode = WrapMode.ClampForever;
        charactorHolder.animation["LookRightBackHead"].layer = 1;
        charactorHolder.animation["LookRightBackHead"].AddMixingTransform(player.headTransform);
        //向左顾后头转动
        charactorHolder.animation.AddClip(charactorHolder.animation["LookLeftBack"].clip, "LookLeftBackHead");
        // The same head-only, hold-last-pose copy for the left side; PlayRunWithHeadTurnning
        // switches to these two when the speed leaves the normal run band.
        charactorHolder.animation["LookLeftBackHead"].wrapMode = WrapMode.ClampForever;
        charactorHolder.animation["LookLeftBackHead"].layer = 1;
        charactorHolder.animation["LookLeftBackHead"].AddMixingTransform(player.headTransform);
    }

    /// <summary>
    /// Starts the layer-0 clip for the given type, then records that type as the current layer-0
    /// state.
    /// </summary>
    public void PlayAnimation(animation_type animationType)
    {
        // Looping states such as idle, run, walk, side steps, goalkeeper movement and ball holding
        // are guarded by a comparison with currentAnimTypeLayer0, so repeated per-frame calls
        // don't restart their fade. One-shot actions have no guard and are faded in on each call.
        switch (animationType)
        {
            case animation_type.Run_idle:
                if (currentAnimTypeLayer0 != animation_type.Run_idle)
                {
                    // Crossfades over 0.2 s; calls that give no length use the Animation
                    // component's default fade length.
                    charactorHolder.animation.CrossFade("idle", 0.2f);
                }
                break;

            // Plays the same "idle" clip as Run_idle; because each case checks only its own type,
            // switching between the two still starts a new crossfade.
            case animation_type.Run_idleNoWait:
                if (currentAnimTypeLayer0 != animation_type.Run_idleNoWait)
                {
                    charactorHolder.animation.CrossFade("idle");
                }
                break;

            case animation_type.Run_qiPao://射门前
                charactorHolder.animation.CrossFade("QiPao", 0.1f);
                break;

            // The quick-run rate is set by the callers before this runs; here only the fade
            // starts.
            case animation_type.Run_quickRun://快速跑(6以上)
                if (currentAnimTypeLayer0 != animation_type.Run_quickRun)
                {
                    charactorHolder.animation.CrossFade("QuickRun", 0.2f);
                }
                break;

            // The "run" clip's rate is likewise set by the callers.
            case animation_type.Run_slowRun://跑步（2~6）
                if (currentAnimTypeLayer0 != animation_type.Run_slowRun)
                {
                    charactorHolder.animation.CrossFade("run", 0.2f);
                }
                break;

            case animation_type.Run_walk://走步
                // walk and Run_Walk2 count as one state: moving from one to the other fades
                // nothing in, so the clip already playing continues while the stored type changes.
                if (currentAnimTypeLayer0 != animation_type.Run_walk &&
                    currentAnimTypeLayer0 != animation_type.Run_Walk2)
                {
                    charactorHolder.animation.CrossFade("walk", 0.2f);
                }
                break;

            case animation_type.Run_Walk2:
                if (currentAnimTypeLayer0 != animation_type.Run_Walk2 &&
                    currentAnimTypeLayer0 != animation_type.Run_walk)
                {
                    charactorHolder.animation.CrossFade("Run_Walk2", 0.2f);
                }
                break;

            // The three idle variants here are the ones RandAnIdleAnimation picks from; each one
            // is guarded only against itself.
            case animation_type.Run_Idle_TipToe:
                if (currentAnimTypeLayer0 != animation_type.Run_Idle_TipToe)
                {
                    charactorHolder.animation.CrossFade("Run_Idle_TipToe", 0.2f);
                }
                break;

            case animation_type.Run_Idle_MoveLeftAndRight:
                if (currentAnimTypeLayer0 != animation_type.Run_Idle_MoveLeftAndRight)
                {
                    charactorHolder.animation.CrossFade("Run_Idle_MoveLeftAndRight", 0.2f);
                }
                break;

            case animation_type.Run_Idle_Backhand:
                if (currentAnimTypeLayer0 != animation_type.Run_Idle_Backhand)
                {
                    charactorHolder.animation.CrossFade("Run_Idle_Backhand", 0.2f);
                }
                break;

            // Side-step clips are guarded like the other looping states, so holding a direction
            // does not restart the fade.
            case animation_type.Run_MoveLeft:
                if (currentAnimTypeLayer0 != animation_type.Run_MoveLeft)
                {
                    charactorHolder.animation.CrossFade("Run_MoveLeft", 0.2f);
                }
                break;


            case animation_type.Run_MoveRight:
                if (currentAnimTypeLayer0 != animation_type.Run_MoveRight)
                {
                    charactorHolder.animation.CrossFade("Run_MoveRight", 0.2f);
                }
                break;

            case animation_type.Kick_passBall://传球
                charactorHolder.animation.CrossFade("PassBall");
                break;

            case animation_type.Steal_slidingBall://铲球带倒
                // Rates for action clips come from AnimationPara and are written just before the
                // clip starts, so changes there take effect on the next play.
                charactorHolder.animation["SlidingBall"].speed = AnimationPara.SlidingSpeed;
                charactorHolder.animation.CrossFade("SlidingBall");
                break;
            case animation_type.Steal_slidingDropDown:
                charactorHolder.animation.CrossFade("Steal_slidingDropDown");
                break;

            // Unlike the other action clips with a set rate, this one fades over a fixed 0.2 s.
            case animation_type.Steal_BeStealDropDown:
                charactorHolder.animation["Steal_BeStealDropDown"].speed = AnimationPara.BeStealedFropDownSpeed;
                charactorHolder.animation.CrossFade("Steal_BeStealDropDown", 0.2f);
                break;

            case animation_type.Serve_jieWaiQiu://界外球
                charactorHolder.animation.CrossFade("JieWaiQiu");
                break;

            case animation_type.Serve_jieWaiQiuWait://界外球等待
                charactorHolder.animation.CrossFade("JieWaiQiuWait");
                break;

            // Kick-off, both corner clips and the facing header share a 0.3 s fade.
            case animation_type.Serve_zhongChangKaiQiu://中场开球
                charactorHolder.animation.CrossFade("ZhongChangKaiQiu", 0.3f);
                break;

            case animation_type.Serve_cornerBall_L://角球动画左
                charactorHolder.animation.CrossFade("CornerBall_L", 0.3f);
                break;

            case animation_type.Serve_cornerBall_R://角球动画右(着有重复动画)
                charactorHolder.animation.CrossFade("CornerBall_R", 0.3f);
                break;
            case animation_type.HeadKick_touQiuFace://头球正对(停球->铲球)
                charactorHolder.animation.CrossFade("TouQiuFace", 0.3f);
                break;

            case animation_type.HeadKick_touQiuLeft://头球向左（停球->铲球）
                charactorHolder.animation.CrossFade("TouQiuLeft");
                break;

            case animation_type.HeadKick_touQiuRight://头球向右（停球->铲球）
                charactorHolder.animation.CrossFade("TouQiuRight");
                break;

            case animation_type.StopBall_stopBallLow://地趟
                charactorHolder.animation["StopBallLow"].speed = AnimationPara.StopBallLowSpeed;
                charactorHolder.animation.CrossFade("StopBallLow");
                break;
            case animation_type.StopBall_stopBallHigh://高趟
                charactorHolder.animation["StopBallHigh"].speed = AnimationPara.StopBallHighSpeed;
                charactorHolder.animation.CrossFade("StopBallHigh");
                break;
            case animation_type.StopBall_stopBallChest://胸部停球
                charactorHolder.animation["StopBallChest"].speed = AnimationPara.StopBallChestSpeed;
                charactorHolder.animation.CrossFade("StopBallChest");
                break;
            case animation_type.Shoot_Idle://定位球射门
                charactorHolder.animation["Shoot_Idle"].speed = AnimationPara.IdleShootPlaySpeed;
                charactorHolder.animation.CrossFade("Shoot_Idle");
                break;
            case animation_type.Shoot_Running://跑位射门
                charactorHolder.animation["Shoot_Running"].speed = AnimationPara.RunningShootPlaySpeed;
                charactorHolder.animation.CrossFade("Shoot_Running");
                break;

            // Goalkeeper idle fades over 0.3 s, while the goalkeeper movement clips below use a
            // faster 0.1 s fade.
            case animation_type.GK_Idle://门将->站立--------------------------------
                {
                    if (currentAnimTypeLayer0 != animation_type.GK_Idle)
                    {
                        charactorHolder.animation.CrossFade("GK_Idle", 0.3f);
                    }

                }
                break;
            case animation_type.GK_MoveLeft://门将->左移
                {
                    if (currentAnimTypeLayer0 != animation_type.GK_MoveLeft)
                    {
                        charactorHolder.animation.CrossFade("GK_MoveLeft", 0.1f);
                    }

                }
                break;
            case animation_type.GK_MoveRight://门将->右移
                {
                    if (currentAnimTypeLayer0 != animation_type.GK_MoveRight)
                    {
                        charactorHolder.animation.CrossFade("GK_MoveRight", 0.1f);
                    }

                }
                break;
            case animation_type.GK_MoveForward://门将->前跑
                {
                    if (currentAnimTypeLayer0 != animation_type.GK_MoveForward)
                    {
                        charactorHolder.animation.CrossFade("GK_MoveForward", 0.1f);
                    }

                }
                break;
            case animation_type.GK_MoveBack://门将->后跑
                {
                    if (currentAnimTypeLayer0 != animation_type.GK_MoveBack)
                    {
                        charactorHolder.animation.CrossFade("GK_MoveBack", 0.1f);
                    }

                }
                break;
            // The goalkeeper pickup, catch and push clips start with Play rather than CrossFade,
            // so they cut in without blending; Play's default mode stops the other clips on the
            // same layer.
            case animation_type.GK_FacingPickUpLowBall://门将->面对拾取低球-------------
                charactorHolder.animation["GK_FacingPickUpLowBall"].speed = AnimationPara.GK_FacingPickUpLowBallSpeed;
                charactorHolder.animation.Play("GK_FacingPickUpLowBall");
                break;
            case animation_type.GK_FacingPickUpMiddleBall://门将->面对拾取正常球
                charactorHolder.animation["GK_FacingPickUpMiddleBall"].speed = AnimationPara.GK_FacingPickUpMiddleBallSpeed;
                charactorHolder.animation.Play("GK_FacingPickUpMiddleBall");
                break;
            case animation_type.GK_FacingPickUpHighBall://门将->面对拾取高球
                charactorHolder.animation["GK_FacingPickUpHighBall"].speed = AnimationPara.GK_FacingPickUpHighBallSpeed;
                charactorHolder.animation.Play("GK_FacingPickUpHighBall");
                break;
            case animation_type.GK_FacingCatchingBall://门将->面对接球
                charactorHolder.animation["GK_FacingCatchingBall"].speed = AnimationPara.GK_FacingCatchingBallSpeed;
                charactorHolder.animation.Play("GK_FacingCatchingBall");
                break;
            case animation_type.GK_FacingPushHighBall://门将->面对击打高球
                charactorHolder.animation["GK_FacingPushHighBall"].speed = AnimationPara.GK_FacingPushHighBallSpeed;
                charactorHolder.animation.Play("GK_FacingPushHighBall");
                break;
            case animation_type.GK_PushLeftDownBall://门将->拍左低球
                charactorHolder.animation["GK_PushLeftDownBall"].speed = AnimationPara.GK_PushLeftDownSpeed;
                charactorHolder.animation.Play("GK_PushLeftDownBall");
                break;
            case animation_type.GK_PushLeftUpBall://门将->拍左高球
                charactorHolder.animation["GK_PushLeftUpBall"].speed = AnimationPara.GK_PushLeftUpSpeed;
                charactorHolder.animation.Play("GK_PushLeftUpBall");
                break;
            case animation_type.GK_PushRightDownBall://门将->拍右低球
                charactorHolder.animation["GK_PushRightDownBall"].speed = AnimationPara.GK_PushRightDownSpeed;
                charactorHolder.animation.Play("GK_PushRightDownBall");
                break;
            case animation_type.GK_PushRightUpBall://门将->拍右高球
                charactorHolder.animation["GK_PushRightUpBall"].speed = AnimationPara.GK_PushRightUpSpeed;
                charactorHolder.animation.Play("GK_PushRightUpBall");
                break;

            // Holding the ball while running or standing is guarded like movement; running fades
            // with the default length, standing over 0.3 s.
            case animation_type.GK_HungBallRunning://门将->手持球跑动
                {
                    if (currentAnimTypeLayer0 != animation_type.GK_HungBallRunning)
                    {
                        charactorHolder.animation.CrossFade("GK_HungBallRunning");
                    }
                }
                break;

            case animation_type.GK_HungBallIdle://门将->手持球站立
                {
                    if (currentAnimTypeLayer0 != animation_type.GK_HungBallIdle)
                    {
                        charactorHolder.animation.CrossFade("GK_HungBallIdle", 0.3f);
                    }
                }
                break;

            // Throws and kicks are unguarded and fade with the default length.
            case animation_type.GK_ThrowBallHigh://门将->投递高球
                charactorHolder.animation.CrossFade("GK_ThrowBallHigh");
                break;
            case animation_type.GK_ThrowBallLow://门将->投递低球
                charactorHolder.animation.CrossFade("GK_ThrowBallLow");
                break;
            case animation_type.GK_ThrowBallKick://门将->投递脚球
                charactorHolder.animation.CrossFade("GK_ThrowBallKick");
                break;
            // The type name differs from the clip name here: GK_GoalBallServeKick plays
            // "GoalBallServe", and that clip name is what GetCurrentAnimationNameAndTime reports.
            case animation_type.GK_GoalBallServeKick://门将->球门球脚开球
                charactorHolder.animation.CrossFade("GoalBallServe");
                break;
            // Starts at once with Play, with no blend from the current pose.
            case animation_type.Dribble_StopBall://盘带动作-----------------------------
                charactorHolder.animation.Play("Dribble_StopBall");
                break;
            case animation_type.Dribble_TurnBack://回头
                // The turn clips start with Play and take their rates from AnimationPara; this one
                // is moved to layer 1 first.
                charactorHolder.animation["Dribble_TurnBack"].layer = 1;
                charactorHolder.animation["Dribble_TurnBack"].speed = AnimationPara.DribbleTurnBackPlaySpeed;
                charactorHolder.animation.Play("Dribble_TurnBack");
                break;
            case animation_type.Dribble_TurnLeft://左转身
                charactorHolder.animation["Dribble_TurnBack"].layer = 1;
                charactorHolder.animation["Dribble_TurnLeft"].speed = AnimationPara.DribbleTurnLeftPlaySpeed;
                charactorHolder.animation.Play("Dribble_TurnLeft");
                break;
            case animation_type.Dribble_TurnRight://右转身
                charactorHolder.animation["Dribble_TurnBack"].layer = 1;
                charactorHolder.animation["Dribble_TurnRight"].speed = AnimationPara.DribbleTurnRightPlaySpeed;
                charactorHolder.animation.Play("Dribble_TurnRight");
                break;

            // The referee signals and the two foul clips below all start with Play, with no rate
            // change.
            case animation_type.Referee_CornerBallR: //裁判->角球右手指（无动作）
                charactorHolder.animation.Play("Referee_CornerBallR");
                break;

            case animation_type.Referee_EdgeBallR: //裁判->边线球右手指（无动作）
                charactorHolder.animation.Play("Referee_EdgeBallR");
                break;

            case animation_type.Referee_EdgeBallL://裁判->边线球左手指（无动作）
                charactorHolder.animation.Play("Referee_EdgeBallL");
                break;

            case animation_type.Referee_TakeCard://裁判->掏卡（无动作）
                charactorHolder.animation.Play("Referee_TakeCard");
                break;

            case animation_type.Referee_Offside://裁判->2D左（无动作）
                charactorHolder.animation.Play("Referee_Offside");
                break;

            case animation_type.Foul_Foul1://代替普通踢击的铲球类似踹人的动作
                charactorHolder.animation.Play("Foul_Foul1");
                break;

            case animation_type.Foul_Foul2://代替普通踢击的铲球类似踹人的动作
                charactorHolder.animation.Play("Foul_Foul2");
                break;
        }

        // Recorded for every value, including ones with no case above such as NULL; with a
        // different value stored, the next guarded request always fades in.
        currentAnimTypeLayer0 = animationType;
    }

    /// <summary>
    /// 独立动画，不影响其他运动的协调动画.
    /// </summary>
    /// <param name="animationType">Animation type.</param>
    public void PlayMixingAnimation(animation_type animationType)
    {
        // Same guard pattern as PlayAnimation, but checked against currentAnimTypeLayer1 and only
        // for the look clips; any other value plays nothing yet is still recorded.
        switch (animationType)
        {
            case animation_type.Mixing_RunLookLeftBack:
                if (currentAnimTypeLayer1 != animation_type.Mixing_RunLookLeftBack)
                {
                    // LookLeftBack plays at whatever rate PlayRunWithHeadTurnning last gave it.
                    charactorHolder.animation.CrossFade("LookLeftBack");
                }
                break;
            case animation_type.Mixing_RunLookLeftFront:
                if (currentAnimTypeLayer1 != animation_type.Mixing_RunLookLeftFront)
                {
                    charactorHolder.animation.CrossFade("LookLeftFront");
                }
                break;
            case animation_type.Mixing_RunLookRightBack:
                if (currentAnimTypeLayer1 != animation_type.Mixing_RunLookRightBack)
                {
                    charactorHolder.animation.CrossFade("LookRightBack");
                }
                break;
            case animation_type.Mixing_RunLookRightFront:
                if (currentAnimTypeLayer1 != animation_type.Mixing_RunLookRightFront)
                {
                    charactorHolder.animation.CrossFade("LookRightFront");
                }
                break;
            case animation_type.Mixing_RunLookLeftBackHead:
                if (currentAnimTypeLayer1 != animation_type.Mixing_RunLookLeftBackHead)
                {
                    charactorHolder.animation.CrossFade("LookLeftBackHead");
                }
                break;
            case animation_type.Mixing_RunLookRightBackHead:
                if (currentAnimTypeLayer1 != animation_type.Mixing_RunLookRightBackHead)
                {
                    charactorHolder.animation.CrossFade("LookRightBackHead");
                }
                break;
        }
        currentAnimTypeLayer1 = animationType;
    }

    public void StopMixingAnimation()
    {
        // Stops only the clip that matches the stored layer-1 type; when the stored type is NULL
        // or a non-look value, nothing is stopped.
        switch (currentAnimTypeLayer1)
        {
            case animation_type.Mixing_RunLookLeftBack:
                charactorHolder.animation.Stop("LookLeftBack");
                break;
            case animation_type.Mixing_RunLookLeftFront:
                charactorHolder.animation.Stop("LookLeftFront");
                break;
            case animation_type.Mixing_RunLookRightBack:
                charactorHolder.animation.Stop("LookRightBack");
                break;
            case animation_type.Mixing_RunLookRightFront:
                charactorHolder.animation.Stop("LookRightFront");
                break;
            case animation_type.Mixing_RunLookLeftBackHead:
                charactorHolder.animation.Stop("LookLeftBackHead");
                break;
            case animation_type.Mixing_RunLookRightBackHead:
                charactorHolder.animation.Stop("LookRightBackHead");
                break;
        }
        // Cleared in every case, so the next PlayMixingAnimation call fades in again even for the
        // type that was just stopped.
        currentAnimTypeLayer1 = animation_type.NULL;
    }

    public void PlayRun(float speed)
    {

        // Edges are tested from highest to lowest, so each speed lands in exactly one band: above
        // 6 quick run, above 2 up to 6 run, above 0.1 up to 2 walk, otherwise idle.
        if (speed > quickSpeedEdge)//快速跑(6米至9米是小跑)
        {
            // The rate is written on every call before the guarded PlayAnimation, so it tracks the
            // speed even while the clip is already playing.
            charactorHolder.animation["QuickRun"].speed = speed / quickSpeed;
            PlayAnimation(animation_type.Run_quickRun);
        }
        else if (speed > slowRunEdge)//跑步（2米至6米）
        {
            // Written only when the speed exceeds RunSpeed; below that the clip keeps its last
            // rate. With RunSpeed 2.5, a speed of 5 sets 2x, and a later 2.2 leaves it at 2x.
            if (speed > RunSpeed)
            {
                charactorHolder.animation["run"].speed = speed / RunSpeed;
            }
            PlayAnimation(animation_type.Run_slowRun);
        }
        else if (speed > WalkEdge)//走步(0.1米至2米)
        {
            // Chooses between two walk clips: a result below 1 selects walk, any other Run_Walk2.
            // The seed is the current tick count cast to int.
            int randomInt = MyRange.GetRandomInt((int)System.DateTime.Now.Ticks, 0, 1);
            if (randomInt < 1)
            {
                // As with run, the walk rate is written only above walkSpeed; 1.5 gives 1.5x,
                // while 0.8 keeps the previous rate.
                if (speed > walkSpeed)
                {
                    charactorHolder.animation["walk"].speed = speed / walkSpeed;
                }
                PlayAnimation(animation_type.Run_walk);
            }
            else
            {
                if (speed > walkSpeed)
                {
                    charactorHolder.animation["Run_Walk2"].speed = speed / walkSpeed;
                }
                PlayAnimation(animation_type.Run_Walk2);
            }

        }
        else//待定
        {
            // Reached for speeds at or below 0.1, zero and negative speeds included.
            PlayAnimation(animation_type.Run_idle);
        }
    }

    /// <summary>
    /// 播放跑动动画，带头部转动
    /// </summary>
    /// <param name="speed">速度</param>
    /// <param name="animationType">混动动画类别</param>
    public void PlayRunWithHeadTurnning(float speed, animation_type animationType)
    {
        // Same speed bands as PlayRun, except that walking always uses the walk clip; afterwards a
        // layer-1 look clip is adjusted to the speed and played.
        if (speed > quickSpeedEdge)//6.0f
        {
            charactorHolder.animation["QuickRun"].speed = speed / quickSpeed;
            PlayAnimation(animation_type.Run_quickRun);
        }
        else if (speed > slowRunEdge)//2.0f
        {
            if (speed > RunSpeed)
            {
                charactorHolder.animation["run"].speed = speed / RunSpeed;
            }
            PlayAnimation(animation_type.Run_slowRun);
        }
        else if (speed > WalkEdge)
        {
            // Same walk-rate rule as PlayRun: only speeds above 1 change it.
            if (speed > walkSpeed)
            {
                charactorHolder.animation["walk"].speed = speed / walkSpeed;
            }
            PlayAnimation(animation_type.Run_walk);
        }
        else//待定
        {
            PlayAnimation(animation_type.Run_idle);
        }

        // Back-look requests follow the movement speed. Inside the run band the upper-body clip
        // matches the run rate; outside it the request becomes the head-only copy. With RunSpeed
        // 2.5, a speed of 4 plays LookLeftBack at 1.6x, while 7 or 1 switches to LookLeftBackHead.
        switch (animationType)
        {
            case animation_type.Mixing_RunLookLeftBack:
                // At the edges, a speed of exactly 2 plays walk on layer 0 but is not below
                // slowRunEdge, so it keeps the upper-body clip at 2 / RunSpeed; exactly 6 also
                // stays on the upper-body clip.
                if (speed > quickSpeedEdge || speed < slowRunEdge)
                {
                    animationType = animation_type.Mixing_RunLookLeftBackHead;
                }
                else
                {
                    charactorHolder.animation["LookLeftBack"].speed = speed / RunSpeed;
                }

                break;
            case animation_type.Mixing_RunLookRightBack:
                if (speed > quickSpeedEdge || speed < slowRunEdge)
                {
                    animationType = animation_type.Mixing_RunLookRightBackHead;
                }
                else
                {
                    charactorHolder.animation["LookRightBack"].speed = speed / RunSpeed;
                }

                break;
        }
        // Front looks and head-only requests pass through unchanged; the guard inside
        // PlayMixingAnimation keeps a repeated request from restarting the fade.
        PlayMixingAnimation(animationType);
    }

    /// <summary>
    /// 播放动画，从制定的动画时间开始.
    /// </summary>
    /// <param name="animationType">动画名</param>
    /// <param name="startTime">开始时间</param>
    public void PlayAnimationFromAppointTime(animation_type animationType, float startTime)
    {
        // Only sets the walk clip's time position; it starts no clip, leaves currentAnimTypeLayer0
        // unchanged and ignores all other types.
        switch (animationType)
        {
            case animation_type.Run_walk:
                charactorHolder.animation["walk"].time = startTime;
                break;
        }
    }

    /// <summary>
    /// 查询动画类型.
    /// </summary>
    public animation_type GetCurrentAnimationType()
    {
        // Returns what PlayAnimation or PlayAnimationWithName last recorded, which can differ from
        // what is actually playing, for example after TopAllAnimation.
        return currentAnimTypeLayer0;
    }

    /// <summary>
    /// 获取当前动画类型、动画的名字和时间.
    /// </summary>
    /// <param name="aniType">动画类型.</param>
    /// <FuncName>GetCurrentAnimationNameAndTime</FuncName>
    public void GetCurrentAnimationNameAndTime(ref animation_type aniType, ref string name, ref float time)
    {
        // aniType is always written, but name and time are written only for types with a case. For
        // Run_Walk2, the three idle variants and NULL they keep the values passed in, so callers
        // should set them beforehand.
        aniType = currentAnimTypeLayer0;
        switch (currentAnimTypeLayer0)
        {
            // Run_idle and Run_idleNoWait report the same clip name; only aniType tells them
            // apart.
            case animation_type.Run_idle:
                name = "idle";
                time = charactorHolder.animation["idle"].time;
                break;
            case animation_type.Run_idleNoWait:
                name = "idle";
                time = charactorHolder.animation["idle"].time;
                break;
            case animation_type.Run_qiPao:
                name = "QiPao";
                time = charactorHolder.animation["QiPao"].time;
                break;
            case animation_type.Run_quickRun:
                name = "QuickRun";
                time = charactorHolder.animation["QuickRun"].time;
                break;
            case animation_type.Run_slowRun:
                name = "run";
                time = charactorHolder.animation["run"].time;
                break;
            case animation_type.Run_walk:
                name = "walk";
                time = charactorHolder.animation["walk"].time;
                break;
            case animation_type.Run_MoveLeft:
                name = "Run_MoveLeft";
                time = charactorHolder.animation["Run_MoveLeft"].time;
                break;
            case animation_type.Run_MoveRight:
                name = "Run_MoveRight";
                time = charactorHolder.animation["Run_MoveRight"].time;
                break;
            case animation_type.Kick_passBall:
                name = "PassBall";
                time = charactorHolder.animation["PassBall"].time;
                break;
            case animation_type.Steal_slidingBall:
                name = "SlidingBall";
                time = charactorHolder.animation["SlidingBall"].time;
                break;
            case animation_type.Steal_BeStealDropDown:
                name = "Steal_BeStealDropDown";
                time = charactorHolder.animation["Steal_BeStealDropDown"].time;
                break;
            case animation_type.Steal_slidingDropDown:
                name = "Steal_slidingDropDown";
                time = charactorHolder.animation["Steal_slidingDropDown"].time;
                break;
            case animation_type.Serve_jieWaiQiu:
                name = "JieWaiQiu";
                time = charactorHolder.animation["JieWaiQiu"].time;
                break;
            case animation_type.Serve_jieWaiQiuWait:
                name = "JieWaiQiuWait";
                time = charactorHolder.animation["JieWaiQiuWait"].time;
                break;
            case animation_type.Serve_zhongChangKaiQiu:
                name = "ZhongChangKaiQiu";
                time = charactorHolder.animation["ZhongChangKaiQiu"].time;
                break;
            case animation_type.Serve_cornerBall_L:
                name = "CornerBall_L";
                time = charactorHolder.animation["CornerBall_L"].time;
                break;
            case animation_type.Serve_cornerBall_R:
                name = "CornerBall_R";
                time = charactorHolder.animation["CornerBall_R"].time;
                break;
            case animation_type.HeadKick_touQiuFace:
                name = "TouQiuFace";
                time = charactorHolder.animation["TouQiuFace"].time;
                break;
            case animation_type.HeadKick_touQiuLeft:
                name = "TouQiuLeft";
                time = charactorHolder.animation["TouQiuLeft"].time;
                break;
            case animation_type.HeadKick_touQiuRight:
                name = "TouQiuRight";
                time = charactorHolder.animation["TouQiuRight"].time;
                break;
            case animation_type.StopBall_stopBallLow:
                name = "StopBallLow";
                time = charactorHolder.animation["StopBallLow"].time;
                break;
            case animation_type.StopBall_stopBallHigh:
                name = "StopBallHigh";
                time = charactorHolder.animation["StopBallHigh"].time;
                break;
            case animation_type.StopBall_stopBallChest:
                name = "StopBallChest";
                time = charactorHolder.animation["StopBallChest"].time;
                break;
            case animation_type.Shoot_Idle:
                name = "Shoot_Idle";
                time = charactorHolder.animation["Shoot_Idle"].time;
                break;
            case animation_type.Shoot_Running:
                name = "Shoot_Running";
                time = charactorHolder.animation["Shoot_Running"].time;
                break;
            case animation_type.GK_Idle:
                name = "GK_Idle";
                time = charactorHolder.animation["GK_Idle"].time;
                break;
            case animation_type.GK_MoveLeft:
                name = "GK_MoveLeft";
                time = charactorHolder.animation["GK_MoveLeft"].time;
                break;
            case animation_type.GK_MoveRight:
                name = "GK_MoveRight";
                time = charactorHolder.animation["GK_MoveRight"].time;
                break;
            case animation_type.GK_MoveForward:
                name = "GK_MoveForward";
                time = charactorHolder.animation["GK_MoveForward"].time;
                break;
            case animation_type.GK_MoveBack:
                name = "GK_MoveBack";
                time = charactorHolder.animation["GK_MoveBack"].time;
                break;
            case animation_type.GK_FacingPickUpLowBall:
                name = "GK_FacingPickUpLowBall";
                time = charactorHolder.animation["GK_FacingPickUpLowBall"].time;
                break;
            case animation_type.GK_FacingPickUpMiddleBall:
                name = "GK_FacingPickUpMiddleBall";
                time = charactorHolder.animation["GK_FacingPickUpMiddleBall"].time;
                break;
            case animation_type.GK_FacingPickUpHighBall:
                name = "GK_FacingPickUpHighBall";
                time = charactorHolder.animation["GK_FacingPickUpHighBall"].time;
                break;
            case animation_type.GK_FacingCatchingBall:
                name = "GK_FacingCatchingBall";
                time = charactorHolder.animation["GK_FacingCatchingBall"].time;
                break;
            case animation_type.GK_FacingPushHighBall:
                name = "GK_FacingPushHighBall";
                time = charactorHolder.animation["GK_FacingPushHighBall"].time;
                break;
            case animation_type.GK_PushLeftDownBall:
                name = "GK_PushLeftDownBall";
                time = charactorHolder.animation["GK_PushLeftDownBall"].time;
                break;
            case animation_type.GK_PushLeftUpBall:
                name = "GK_PushLeftUpBall";
                time = charactorHolder.animation["GK_PushLeftUpBall"].time;
                break;
            case animation_type.GK_PushRightDownBall:
                name = "GK_PushRightDownBall";
                time = charactorHolder.animation["GK_PushRightDownBall"].time;
                break;
            case animation_type.GK_PushRightUpBall:
                name = "GK_PushRightUpBall";
                time = charactorHolder.animation["GK_PushRightUpBall"].time;
                break;
            case animation_type.GK_HungBallRunning:
                name = "GK_HungBallRunning";
                time = charactorHolder.animation["GK_HungBallRunning"].time;
                break;
            case animation_type.GK_HungBallIdle:
                name = "GK_HungBallIdle";
                time = charactorHolder.animation["GK_HungBallIdle"].time;
                break;
            case animation_type.GK_ThrowBallHigh:
                name = "GK_ThrowBallHigh";
                time = charactorHolder.animation["GK_ThrowBallHigh"].time;
                break;
            case animation_type.GK_ThrowBallLow:
                name = "GK_ThrowBallLow";
                time = charactorHolder.animation["GK_ThrowBallLow"].time;
                break;
            case animation_type.GK_ThrowBallKick:
                name = "GK_ThrowBallKick";
                time = charactorHolder.animation["GK_ThrowBallKick"].time;
                break;
            // The reported name is the clip name "GoalBallServe", which is the form
            // PlayAnimationWithName needs.
            case animation_type.GK_GoalBallServeKick:
                name = "GoalBallServe";
                time = charactorHolder.animation["GoalBallServe"].time;
                break;
            case animation_type.Dribble_StopBall:
                name = "Dribble_StopBall";
                time = charactorHolder.animation["Dribble_StopBall"].time;
                break;
            case animation_type.Dribble_TurnBack:
                name = "Dribble_TurnBack";
                time = charactorHolder.animation["Dribble_TurnBack"].time;
                break;
            case animation_type.Dribble_TurnLeft:
                name = "Dribble_TurnLeft";
                time = charactorHolder.animation["Dribble_TurnLeft"].time;
                break;
            case animation_type.Dribble_TurnRight:
                name = "Dribble_TurnRight";
                time = charactorHolder.animation["Dribble_TurnRight"].time;
                break;
            case animation_type.Referee_CornerBallR:
                name = "Referee_CornerBallR";
                time = charactorHolder.animation["Referee_CornerBallR"].time;
                break;
            case animation_type.Referee_EdgeBallR:
                name = "Referee_EdgeBallR";
                time = charactorHolder.animation["Referee_EdgeBallR"].time;
                break;
            case animation_type.Referee_EdgeBallL:
                name = "Referee_EdgeBallL";
                time = charactorHolder.animation["Referee_EdgeBallL"].time;
                break;
            case animation_type.Referee_TakeCard:
                name = "Referee_TakeCard";
                time = charactorHolder.animation["Referee_TakeCard"].time;
                break;
            case animation_type.Referee_Offside:
                name = "Referee_Offside";
                time = charactorHolder.animation["Referee_Offside"].time;
                break;
            case animation_type.Foul_Foul1:
                name = "Foul_Foul1";
                time = charactorHolder.animation["Foul_Foul1"].time;
                break;

            case animation_type.Foul_Foul2:
                name = "Foul_Foul2";
                time = charactorHolder.animation["Foul_Foul2"].time;
                break;
        }
    }

    /// <summary>
    /// 得到混合动画的类型和播放时间
    /// </summary>
    public void GetCurrentMixAnimationInfo(ref animation_type mixType, ref float mixTime)
    {
        // mixType is always set from the stored layer-1 state.
        mixType = currentAnimTypeLayer1;
        switch (currentAnimTypeLayer1)
        {
            case animation_type.Mixing_RunLookLeftBack:
                mixTime = charactorHolder.animation["LookLeftBack"].time;
                break;
            case animation_type.Mixing_RunLookLeftFront:
                mixTime = charactorHolder.animation["LookLeftFront"].time;
                break;
            case animation_type.Mixing_RunLookRightBack:
                mixTime = charactorHolder.animation["LookRightBack"].time;
                break;
            case animation_type.Mixing_RunLookRightFront:
                mixTime = charactorHolder.animation["LookRightFront"].time;
                break;
            case animation_type.Mixing_RunLookLeftBackHead:
                mixTime = charactorHolder.animation["LookLeftBackHead"].time;
                break;
            case animation_type.Mixing_RunLookRightBackHead:
                mixTime = charactorHolder.animation["LookRightBackHead"].time;
                break;
            // NULL and any non-look type report a time of 0.
            default:
                mixTime = 0.0f;
                break;
        }
    }

    /// <summary>
    /// 播放动画
    /// </summary>
    public void PlayAnimationWithNameWithStop(animation_type aniType, string name, float time)
    {
        // Clears the layer-0 state first, so the next guarded PlayAnimation call fades in whatever
        // it is given.
        currentAnimTypeLayer0 = animation_type.NULL;
        // A missing clip is only logged; the Stop at the end runs in either case.
        if (charactorHolder.animation[name] != null)
        {
            // The time is set before Play so playback starts from it; PlayMode.StopAll stops every
            // other clip on the component, layer 1 included.
            charactorHolder.animation[name].time = time;
            charactorHolder.animation.Play(name, PlayMode.StopAll);
        }
        else
        {
            Debug.Log("not exist name:" + name);
        }
        // Stops every clip right after, so nothing is left playing when this method returns.
        charactorHolder.animation.Stop();
    }

    /// <summary>
    /// Records aniType whether or not the clip exists, then sets the time and plays with StopAll.
    /// StopAll also halts layer-1 clips while currentAnimTypeLayer1 keeps its value, so a look clip
    /// must be restarted with ResumeMixAnimation. The parameters match what
    /// GetCurrentAnimationNameAndTime returns.
    /// </summary>
    public void PlayAnimationWithName(animation_type aniType, float time, string name)
    {
        currentAnimTypeLayer0 = aniType;
        if (charactorHolder.animation[name] != null)
        {
            charactorHolder.animation[name].time = time;
            charactorHolder.animation.Play(name, PlayMode.StopAll);
        }
    }

    /// <summary>
    /// 恢复动画播放
    /// </summary>
    public void ResumeMixAnimation(animation_type mixType, float mixTime)
    {
        // Restarts the look clip with Play and then sets its time to mixTime, so it continues from
        // the saved point; unlike PlayMixingAnimation there is no same-type guard and no
        // crossfade.
        switch (mixType)
        {
            case animation_type.Mixing_RunLookLeftBack:
                charactorHolder.animation.Play("LookLeftBack");
                charactorHolder.animation["LookLeftBack"].time = mixTime;
                break;
            case animation_type.Mixing_RunLookLeftFront:
                charactorHolder.animation.Play("LookLeftFront");
                charactorHolder.animation["LookLeftFront"].time = mixTime;
                break;
            case animation_type.Mixing_RunLookRightBack:
                charactorHolder.animation.Play("LookRightBack");
                charactorHolder.animation["LookRightBack"].time = mixTime;
                break;
            case animation_type.Mixing_RunLookRightFront:
                charactorHolder.animation.Play("LookRightFront");
                charactorHolder.animation["LookRightFront"].time = mixTime;
                break;
            case animation_type.Mixing_RunLookLeftBackHead:
                charactorHolder.animation.Play("LookLeftBackHead");
                charactorHolder.animation["LookLeftBackHead"].time = mixTime;
                break;
            case animation_type.Mixing_RunLookRightBackHead:
                charactorHolder.animation.Play("LookRightBackHead");
                charactorHolder.animation["LookRightBackHead"].time = mixTime;
                break;
            // Types with no case start nothing.
            default:
                break;
        }
        // Any mixType is stored, NULL and types with no case included.
        currentAnimTypeLayer1 = mixType;
    }

    public void TopAllAnimation()
    {
        // Stops every clip but leaves both stored types unchanged, so a later guarded request for
        // the same type sees no change and starts nothing.
        charactorHolder.animation.Stop();
    }

    /// <summary>
    /// Chooses one idle variant at random: results 1, 2 and 3 pick the variants below and any other
    /// value picks the plain idle. Which values GetRandomInt returns for 0 and 4 depends on
    /// MyRange.
    /// </summary>
    public void RandAnIdleAnimation()
    {
        int randomInt = MyRange.GetRandomInt((int)System.DateTime.Now.Ticks, 0, 4);
        switch (randomInt)
        {
            case 1:
                {
                    // Each choice goes through PlayAnimation's guard, so picking the variant
                    // already recorded changes nothing, while picking a different one fades to it.
                    PlayAnimation(animation_type.Run_Idle_TipToe);
                }
                break;
            case 2:
                {
                    PlayAnimation(animation_type.Run_Idle_Backhand);
                }
                break;
            case 3:
                {
                    PlayAnimation(animation_type.Run_Idle_MoveLeftAndRight);
                }
                break;
            // Catches every result outside 1 to 3, including 0.
            default:
                {
                    PlayAnimation(animation_type.Run_idle);
                }
                break;
        }
    }
}
