/*
 * Runs a pass by the player the user controls, as one shared state object. Execute advances
 * currentShootStates from InitState to PlayAnimation to EndState. In InitState it waits until the
 * player can kick, then picks direction, receiver, ball speed and kick type, and sets up the
 * animation timers. In PlayAnimation it kicks once at the reach-kick time, hands control to the
 * receiver, and moves and turns the player over their time windows. The pass strength reaches
 * Execute through the static MyControlPlayer.progress that GetInstance writes.
 */
using UnityEngine;
using MyControlPlayerStates;
namespace MyControlPlayerStates
{
    /// <summary>
    /// A singleton state. All per-pass data lives in player.m_dMyControlePlayerData, not in this
    /// object, so one instance can serve any MyControlPlayer.
    /// </summary>
    class ReadyToPass: State<MyControlPlayer>
    {
        /// <summary>
        /// 静态实例
        /// </summary>
        static ReadyToPass instance;

        /// <summary>
        /// 大于这个转动角度就要进行倒着转动
        /// </summary>
        float turnAngleEdge = 90f;

        /// <summary>
        /// Private, so GetInstance is the only way to obtain the state.
        /// </summary>
        private ReadyToPass()
        {
        }

        /// <summary>
        /// Lazily creates the single instance. Every call also overwrites the static
        /// MyControlPlayer.progress, so the latest caller's value is the one InitState uses for
        /// choosing the receiver and the no-receiver speed.
        /// </summary>
        public static ReadyToPass GetInstance(float _progress)
        {
            if (instance == null)
            {
                instance = new ReadyToPass();
            }
            MyControlPlayer.progress = _progress;
            return instance;
        }
        /// <summary>
        /// Resets the sub-phase to InitState so every entry starts a fresh pass, even after an
        /// earlier pass ended in EndState. It also faces the ball, selects RockControl mode and
        /// clears the pitch's offside flag.
        /// </summary>
        public override void Enter(MyControlPlayer player)
        {

            player.m_dMyControlePlayerData.currentShootStates = ShootStates.InitState;

            player.m_dMyControlePlayerData.controlPlayer.SetRotationToBall();
            player.m_dMyControlePlayerData.controlPlayer.SetCurrentRunMode(run_mode.RockControl ,Vector3.zero);
            SoccerPitch.GetInstance().m_dSoccerPitchData.m_dFoulParameter.hasOffside = false;
        }
        /// <summary>
        /// Called repeatedly while the state is active. It runs the branch for the current
        /// sub-phase stored on the player data.
        /// </summary>
        public override void Execute(MyControlPlayer player)
        {
            switch (player.m_dMyControlePlayerData.currentShootStates)
            {
                // Waits for the kick, then computes the whole pass in a single frame.
                case ShootStates.InitState:
                    // Both checks must pass. Until then the else branch keeps the player running
                    // toward the ball each frame.
                    if (player.m_dMyControlePlayerData.controlPlayer.IsReadyToKick() && player.m_dMyControlePlayerData.controlPlayer.CanPassBall())
                    {
                        // Switches to AppointVel mode. From here on, velocity is set explicitly by
                        // this state instead of by rocker control.
                        player.m_dMyControlePlayerData.controlPlayer.SetCurrentRunMode(run_mode.AppointVel, Vector3.zero);
                        //设置速度为零，让球员停止每帧自动增速
                        player.m_dMyControlePlayerData.controlPlayer.SetVelocity(Vector3.zero);
                        // While the stick is held, the pass follows the stick angle and rocker
                        // heading. Otherwise it follows the current facing, which makes turnAngle
                        // work out from a zero difference.
                        if (PlayerData.rockPara.isRocking)
                        {
                            player.m_dMyControlePlayerData.desAngle = PlayerData.rockPara.angle;
                            player.m_dMyControlePlayerData.hitDir = player.m_dMyControlePlayerData.controlPlayer.RockHeading();
                        }
                        else
                        {
                            player.m_dMyControlePlayerData.desAngle = player.m_dMyControlePlayerData.controlPlayer.Angle();
                            player.m_dMyControlePlayerData.hitDir = player.m_dMyControlePlayerData.controlPlayer.Heading();
                        }

                        // In the tutorial the receiver is fixed as element 10 of the team's member
                        // list, so that list needs at least 11 entries there.
                        if (SoccerPitchData.pitchCurrentState ==  pitch_state.GameTutorial) 		//进行游戏教学内容的测试
                        {
                            player.m_dMyControlePlayerData.receiver = player.m_dMyControlePlayerData.controlPlayer.m_player.Team().GetMembers()[10];
                        }
                        else
                        {
                            player.m_dMyControlePlayerData.receiver = player.m_dMyControlePlayerData.controlPlayer.m_player.Team().GetReceiverWhenControlling(MyControlPlayer.progress, player.m_dMyControlePlayerData.controlPlayer.m_player, player.m_dMyControlePlayerData.hitDir); //寻找接球者
                        }
                        
                        // With no receiver, the ball speed depends on progress and hitDir. With a
                        // receiver, it is computed from passer to receiver.
                        if (player.m_dMyControlePlayerData.receiver == null)
                        {
                            player.m_dMyControlePlayerData.speed = SoccerTeam.GetSpeedPassToNobody(player.m_dMyControlePlayerData.controlPlayer.m_player, MyControlPlayer.progress, player.m_dMyControlePlayerData.hitDir); //计算方向速度
                        }
                        else
                        {
                            player.m_dMyControlePlayerData.speed = SoccerTeam.GetSpeedPassToReceiver(player.m_dMyControlePlayerData.controlPlayer.m_player, player.m_dMyControlePlayerData.receiver); //计算给队友的速度

                        }
                        // turnAngle is the signed difference between the wanted angle and the
                        // current angle, wrapped by ChangeAngleIn180. It drives both the choice of
                        // kick type and the later turn.
                        player.m_dMyControlePlayerData.turnAngle = MathCal.ChangeAngleIn180(player.m_dMyControlePlayerData.desAngle - player.m_dMyControlePlayerData.controlPlayer.Angle());//转动角度
                        // A turn larger than turnAngleEdge (90) selects a back kick. A current
                        // speed above 0.1 selects the running version over the idle one.
                        if (Mathf.Abs(player.m_dMyControlePlayerData.turnAngle) > turnAngleEdge)
                        {
                            if (player.m_dMyControlePlayerData.controlPlayer.GetCurrentSpeed() > 0.1f)
                            {
                                player.m_dMyControlePlayerData.shootType = ShootType.RunShootBack;
                            }
                            else
                            {
                                player.m_dMyControlePlayerData.shootType = ShootType.IdleShootBack;
                            }
                        }
                        else
                        {
                            if (player.m_dMyControlePlayerData.controlPlayer.GetCurrentSpeed() > 0.1f)
                            {
                                player.m_dMyControlePlayerData.shootType = ShootType.RunShootFront;
                            }
                            else
                            {
                                player.m_dMyControlePlayerData.shootType = ShootType.IdleShootFront;
                            }
                            // A squared speed below 100 means a ball speed under 10. That replaces
                            // the front type with the slow pass. It is only checked here, so back
                            // kicks never become slow passes.
                            if (player.m_dMyControlePlayerData.speed.sqrMagnitude < 100f)
                            {
                                player.m_dMyControlePlayerData.shootType = ShootType.PassFrontSlowSpeed;
                            }
                        }

                        // Only a positive turn beyond 90 is shifted by -360; negative turns are
                        // left as they are. For example, 120 becomes -240, so the player turns the
                        // other way round.
                        if (player.m_dMyControlePlayerData.turnAngle > turnAngleEdge)
                        {
                            player.m_dMyControlePlayerData.turnAngle = -360f + player.m_dMyControlePlayerData.turnAngle;
                        }
                        // Copies the chosen type's timing into the player data. Both running types
                        // reuse the idle timing values and differ only in aniType.
                        switch (player.m_dMyControlePlayerData.shootType)
                        {   
                            case ShootType.IdleShootBack:
                                player.m_dMyControlePlayerData.aniType =  animation_type.Shoot_Idle;
                                player.m_dMyControlePlayerData.animationSumTime = AnimationPara.IdleShootSumTime;
                                player.m_dMyControlePlayerData.animationReachKickTime = AnimationPara.IdleShootReachTime;
                                player.m_dMyControlePlayerData.animationMoveBeginTime = AnimationPara.IdleShootMoveBeginTime;
                                player.m_dMyControlePlayerData.animationMoveEndTime = AnimationPara.IdleShootMoveEndTime;
                                player.m_dMyControlePlayerData.animationTurnBeginTime = AnimationPara.IdleShootTurnBeginTime;
                                player.m_dMyControlePlayerData.animationTurnEndTime = AnimationPara.IdleShootTurnEndTime;
                                player.m_dMyControlePlayerData.ballOffset = AnimationPara.IdleShootBallOffset;
                                player.m_dMyControlePlayerData.animationFinshTime = AnimationPara.IdleShootBeginNextAnimationTime;
                                break;
                            case ShootType.IdleShootFront:
                                player.m_dMyControlePlayerData.aniType =  animation_type.Shoot_Idle;
                                player.m_dMyControlePlayerData.animationSumTime = AnimationPara.IdleShootSumTime;
                                player.m_dMyControlePlayerData.animationReachKickTime = AnimationPara.IdleShootReachTime;
                                player.m_dMyControlePlayerData.animationMoveBeginTime = AnimationPara.IdleShootMoveBeginTime;
                                player.m_dMyControlePlayerData.animationMoveEndTime = AnimationPara.IdleShootMoveEndTime;
                                // Front kicks set the turn window to infinity, so the turn timer
                                // never ends and the turn code in PlayAnimation never rotates the
                                // player.
                                player.m_dMyControlePlayerData.animationTurnBeginTime = float.PositiveInfinity;
                                player.m_dMyControlePlayerData.animationTurnEndTime = float.PositiveInfinity;
                                player.m_dMyControlePlayerData.ballOffset = AnimationPara.IdleShootBallOffset;
                                player.m_dMyControlePlayerData.animationFinshTime = AnimationPara.IdleShootBeginNextAnimationTime;
                                break;
                            case ShootType.RunShootBack:
                                player.m_dMyControlePlayerData.aniType =  animation_type.Shoot_Running;
                                player.m_dMyControlePlayerData.animationSumTime = AnimationPara.IdleShootSumTime;
                                player.m_dMyControlePlayerData.animationReachKickTime = AnimationPara.IdleShootReachTime;
                                player.m_dMyControlePlayerData.animationMoveBeginTime = AnimationPara.IdleShootMoveBeginTime;
                                player.m_dMyControlePlayerData.animationMoveEndTime = AnimationPara.IdleShootMoveEndTime;
                                player.m_dMyControlePlayerData.animationTurnBeginTime = AnimationPara.IdleShootTurnBeginTime;
                                player.m_dMyControlePlayerData.animationTurnEndTime = AnimationPara.IdleShootTurnEndTime;
                                player.m_dMyControlePlayerData.ballOffset = AnimationPara.IdleShootBallOffset;
                                player.m_dMyControlePlayerData.animationFinshTime = AnimationPara.IdleShootBeginNextAnimationTime;
                                break;
                            case ShootType.RunShootFront: 
                                player.m_dMyControlePlayerData.aniType =  animation_type.Shoot_Running;
                                player.m_dMyControlePlayerData.animationSumTime = AnimationPara.IdleShootSumTime;
                                player.m_dMyControlePlayerData.animationReachKickTime = AnimationPara.IdleShootReachTime;
                                player.m_dMyControlePlayerData.animationMoveBeginTime = AnimationPara.IdleShootMoveBeginTime;
                                player.m_dMyControlePlayerData.animationMoveEndTime = AnimationPara.IdleShootMoveEndTime;
                                player.m_dMyControlePlayerData.animationTurnBeginTime = float.PositiveInfinity;
                                player.m_dMyControlePlayerData.animationTurnEndTime = float.PositiveInfinity;
                                player.m_dMyControlePlayerData.ballOffset = AnimationPara.IdleShootBallOffset;
                                player.m_dMyControlePlayerData.animationFinshTime = AnimationPara.IdleShootBeginNextAnimationTime;
                                break;
                            // The slow pass moves and turns from time 0 up to the reach-kick time.
                            // It finishes when the whole animation ends.
                            case ShootType.PassFrontSlowSpeed:
                                player.m_dMyControlePlayerData.aniType =  animation_type.Kick_passBall;
                                player.m_dMyControlePlayerData.animationSumTime = AnimationPara.ZhongChangKaiQiuSumTime;
                                player.m_dMyControlePlayerData.animationReachKickTime = AnimationPara.ZhongChangKaiQiuReachTime;
                                player.m_dMyControlePlayerData.animationMoveBeginTime = 0;
                                player.m_dMyControlePlayerData.animationMoveEndTime = player.m_dMyControlePlayerData.animationReachKickTime;
                                player.m_dMyControlePlayerData.animationTurnBeginTime = 0;
                                player.m_dMyControlePlayerData.animationTurnEndTime = player.m_dMyControlePlayerData.animationReachKickTime;
                                player.m_dMyControlePlayerData.ballOffset = AnimationPara.ZhongChangKaiQiuBallOffset;
                                player.m_dMyControlePlayerData.animationFinshTime = player.m_dMyControlePlayerData.animationSumTime;
                                break;
                        }
                        // Each timer is restarted with its period here. PlayAnimation then polls
                        // them with IsTimeEnd to know when the kick, move and turn windows open
                        // and close.
                        player.m_dMyControlePlayerData.animationSumTimeReg.ResetPeriodTime(player.m_dMyControlePlayerData.animationSumTime);
                        player.m_dMyControlePlayerData.animationReachKickTimeReg.ResetPeriodTime(player.m_dMyControlePlayerData.animationReachKickTime);
                        player.m_dMyControlePlayerData.animationMoveBeginTimeReg.ResetPeriodTime(player.m_dMyControlePlayerData.animationMoveBeginTime);
                        player.m_dMyControlePlayerData.animationMoveEndTimeReg.ResetPeriodTime(player.m_dMyControlePlayerData.animationMoveEndTime);
                        player.m_dMyControlePlayerData.animationTurnBeginTimeReg.ResetPeriodTime(player.m_dMyControlePlayerData.animationTurnBeginTime);
                        player.m_dMyControlePlayerData.animationTurnEndTimeReg.ResetPeriodTime(player.m_dMyControlePlayerData.animationTurnEndTime);
                        player.m_dMyControlePlayerData.animationFinshTimeRed.ResetPeriodTime(player.m_dMyControlePlayerData.animationFinshTime);


                        // Moving to PlayAnimation and resetting the move state, turn state and
                        // hasKickBall makes the next Execute call start the animation phase from
                        // the beginning.
                        player.m_dMyControlePlayerData.currentShootStates = ShootStates.PlayAnimation;
                        player.m_dMyControlePlayerData.moveState = ThreeStates.BeginState;
                        player.m_dMyControlePlayerData.turnState = ThreeStates.BeginState;
                        player.m_dMyControlePlayerData.hasKickBall = false;

                        player.m_dMyControlePlayerData.controlPlayer.animationCtrl.PlayAnimation(player.m_dMyControlePlayerData.aniType);
                    }
                    else
                    {
                        // Not ready yet: the player faces the ball, gets a velocity of heading
                        // times MaxSpeedRun, and plays the run animation at the current speed.
                        player.m_dMyControlePlayerData.controlPlayer.SetRotationToBall();
                        player.m_dMyControlePlayerData.controlPlayer.SetVelocity(player.m_dMyControlePlayerData.controlPlayer.Heading() * player.m_dMyControlePlayerData.controlPlayer.m_player.m_dMyPlayerBaseData.m_pPlayerCapacity.MaxSpeedRun);
                        player.m_dMyControlePlayerData.controlPlayer.animationCtrl.PlayRun(player.m_dMyControlePlayerData.controlPlayer.m_dPlayerData.m_pRunPara.m_dCurrentSpeed);
                        player.m_dMyControlePlayerData.controlPlayer.SetCurrentRunMode(run_mode.AppointVel, Vector3.zero);
                    }
                    break;
                // Kicks, moves and turns run independently each frame, each gated by its own
                // timer.
                case ShootStates.PlayAnimation:
                    // Either the total time or the finish time ends the phase. For the slow pass
                    // both are the same value.
                    if (player.m_dMyControlePlayerData.animationSumTimeReg.IsTimeEnd() || player.m_dMyControlePlayerData.animationFinshTimeRed.IsTimeEnd())
                    {
                        player.m_dMyControlePlayerData.currentShootStates = ShootStates.EndState;
                    }
                    else
                    {
                        // hasKickBall makes the kick and the control handoff happen only once, on
                        // the first frame after the reach-kick timer ends.
                        if (player.m_dMyControlePlayerData.animationReachKickTimeReg.IsTimeEnd() && !player.m_dMyControlePlayerData.hasKickBall)
                        {
                            player.m_dMyControlePlayerData.hasKickBall = true;
                            
                            // HitBall is skipped when the ball object is inactive. The frame save,
                            // sound and handoff below still run.
                            if (SoccerPitch.GetInstance().Ball().gameObject.active)
                            {
                                player.m_dMyControlePlayerData.controlPlayer.HitBall(player.m_dMyControlePlayerData.speed);
                            }
                            //控球射门后需要保存一帧记录状态
                            SoccerPitch.GetInstance().ShouldSaveCurrentFrameData();
                            //播放一下用脚踢球的声音
                            FootballAudioControl.GetInstance().PlaySound(AudioType.Ball_Shoot);
                            
                            // When no receiver was found before the kick, the team picks one now,
                            // so the handoff below has a target.
                            if (player.m_dMyControlePlayerData.receiver == null)
                            {
                                player.m_dMyControlePlayerData.receiver = player.m_dMyControlePlayerData.controlPlayer.m_player.Team().GetReceiverWhenWithoutReceiver(player.m_dMyControlePlayerData.controlPlayer.m_player);
                            }

                            // Hands user control to the receiver in RunToReceiveBall and marks it
                            // as the team's controlling player.
                            player.SetControlPlayer(player.m_dMyControlePlayerData.receiver.m_dMyPlayerBaseData.m_pPlayer, RunToReceiveBall.GetInstance()); 
                            player.m_dMyControlePlayerData.controlPlayer.m_player.Team().SetControllingPlayer(player.m_dMyControlePlayerData.receiver);
                            // Offside is only checked outside the tutorial. A positive result
                            // makes the pitch save an offside state for the receiver.
                            if (SoccerPitchData.pitchCurrentState != pitch_state.GameTutorial)
                            {
                                if (player.m_dMyControlePlayerData.controlPlayer.m_player.Team().HasOffSide(player.m_dMyControlePlayerData.controlPlayer.m_player, player.m_dMyControlePlayerData.receiver, player.m_dMyControlePlayerData.speed))
                                {
                                    SoccerPitch.GetInstance().HasOffsideSaveState(player.m_dMyControlePlayerData.receiver.m_dMyPlayerBaseData.m_pPlayer);
                                }
                            }
                        }
                        // The move window opens when the move-begin timer ends. BeginState
                        // computes the velocity once, RunningState holds it until the end timer,
                        // and EndState does nothing.
                        if (player.m_dMyControlePlayerData.animationMoveBeginTimeReg.IsTimeEnd())
                        {
                            switch (player.m_dMyControlePlayerData.moveState)
                            {
                                case ThreeStates.BeginState:
                                    // Predicts where the ball will be when the move window closes,
                                    // so the player arrives where the ball will be and not where
                                    // it is now.
                                    float sumTime = player.m_dMyControlePlayerData.animationMoveEndTime - player.m_dMyControlePlayerData.animationMoveBeginTime;
                                    player.m_dMyControlePlayerData.ballTempPos = player.m_dMyControlePlayerData.ball.GetBallFuturePosition(sumTime);
                                    Vector3 posOffset = Vector3.zero;
                                    // For a back kick, the target is the predicted ball position
                                    // minus ballOffset rotated to the final angle desAngle. The
                                    // offset is the displacement from the player to that point.
                                    if (Mathf.Abs(player.m_dMyControlePlayerData.turnAngle) > turnAngleEdge)
                                    {
                                        Vector3 offset = player.m_dMyControlePlayerData.ballTempPos + VectorCal.TurnVec3WithAngle(-player.m_dMyControlePlayerData.ballOffset, player.m_dMyControlePlayerData.desAngle, 2);
                                        posOffset = offset - player.m_dMyControlePlayerData.controlPlayer.Pos();

                                    }
                                    else
                                    {
                                        // For a front kick, the displacement is from the player's
                                        // foot point (position plus ballOffset at the current
                                        // angle) to the predicted ball.
                                        posOffset = player.m_dMyControlePlayerData.ballTempPos - (player.m_dMyControlePlayerData.controlPlayer.Pos() + VectorCal.TurnVec3WithAngle(player.m_dMyControlePlayerData.ballOffset, player.m_dMyControlePlayerData.controlPlayer.Angle(), 2));
                                    }
                                    player.m_dMyControlePlayerData.controlPlayer.SetCurrentRunMode(run_mode.AppointVel, Vector3.zero);
                                    // A constant velocity covering the displacement over the
                                    // window. For example, (2,0,1) over 0.5 gives (4,0,2).
                                    player.m_dMyControlePlayerData.moveSpeed = posOffset / (player.m_dMyControlePlayerData.animationMoveEndTime - player.m_dMyControlePlayerData.animationMoveBeginTime);
                                    player.m_dMyControlePlayerData.controlPlayer.SetVelocity(player.m_dMyControlePlayerData.moveSpeed);
                                    player.m_dMyControlePlayerData.moveState = ThreeStates.RunningState;
                                    break;
                                case ThreeStates.RunningState:
                                    if (player.m_dMyControlePlayerData.animationMoveEndTimeReg.IsTimeEnd())
                                    {
                                        player.m_dMyControlePlayerData.moveState = ThreeStates.EndState;
                                        // Stops the player at the end of the window so the move
                                        // does not overshoot.
                                        player.m_dMyControlePlayerData.controlPlayer.SetVelocity(Vector3.zero);
                                    }
                                    break;
                                case ThreeStates.EndState:
                                    break;

                            }
                        }
                        // The turn window works like the move window. Front kicks never enter it
                        // because their turn-begin time is infinite.
                        if (player.m_dMyControlePlayerData.animationTurnBeginTimeReg.IsTimeEnd())
                        {
                            switch (player.m_dMyControlePlayerData.turnState)
                            {
                                case ThreeStates.BeginState:
                                    // The target yaw is fixed here from the current yaw. The turn
                                    // speed spreads turnAngle over the window; for example, -240
                                    // over 0.8 gives -300 degrees per second. No rotation happens
                                    // on this frame.
                                    player.m_dMyControlePlayerData.endAngle = player.m_dMyControlePlayerData.controlPlayer.transform.rotation.eulerAngles.y + player.m_dMyControlePlayerData.turnAngle;
                                    float sumTime = player.m_dMyControlePlayerData.animationTurnEndTime - player.m_dMyControlePlayerData.animationTurnBeginTime;
                                    player.m_dMyControlePlayerData.turnSpeed = player.m_dMyControlePlayerData.turnAngle / sumTime;
                                    player.m_dMyControlePlayerData.turnState = ThreeStates.RunningState;
                                    break;
                                case ThreeStates.RunningState:

                                    // Adds one frame of rotation using the pitch's fixed
                                    // updateTime rather than the real frame time.
                                    player.m_dMyControlePlayerData.controlPlayer.SetRotation(player.m_dMyControlePlayerData.controlPlayer.transform.rotation.eulerAngles.y + player.m_dMyControlePlayerData.turnSpeed * SoccerPitchData.updateTime);

                                    if (player.m_dMyControlePlayerData.animationTurnEndTimeReg.IsTimeEnd())
                                    {
                                        player.m_dMyControlePlayerData.turnState = ThreeStates.EndState;
                                        // Snaps to the target yaw at the end so the step-by-step
                                        // rotation cannot leave a leftover error.
                                        player.m_dMyControlePlayerData.controlPlayer.SetRotation(player.m_dMyControlePlayerData.endAngle);
                                    }
                                    break;
                                case ThreeStates.EndState:
                                    break;
                            }

                        }

                    }
                    break;
                // Nothing happens in EndState. Leaving this state is up to the code that owns the
                // state machine.
                case ShootStates.EndState:
                    break;
            }
        }
        public override void Exit(MyControlPlayer player)
        {
            // Hides the pass display whenever the state is left, whatever sub-phase it was in.
            player.m_dMyControlePlayerData.playingControl.DisablePassShow();
        }
        public override bool OnMessage(MyControlPlayer player, Telegram telegram)
        {
            // Handles no messages: returning false for every telegram.
            return false;
        }
    }
   
}
