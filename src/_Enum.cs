/*
 * Declares the shared enums that game, camera, button and menu code switch on. AudioType and
 * ChooseClubOrConutry are the ones the shown menu code uses: AudioType selects a sound in
 * UISceneAudioControl.PlaySound, and ChooseClubOrConutry tells the choose screens which mode to
 * open in.
 */
using UnityEngine;

// Enum List


public enum CatchBallCommonStates
{
    initState,
    runToDestination,
    waitBallArrive,
    playAnimaition,
    reachTouchBall, 
    playRestAnimation,
    finishCatchBall,
}

public enum ArriveMoveType
{
    MoveLeft,
    MoveRight,
    MoveFront,
    MoveBack,
}

public enum AttackLineStates
{
    AttackFrontCompress,
    AttackNormal,
    AttackBackCompress,
}

public enum DefendStates
{
    ArriveToDestination,
    MantomanDefend,
}

/// <summary>
/// Explicit values make a larger number mean slower: casting to int gives slow 3, normal 2, fast 1.
/// </summary>
public enum Deceleration
{
    slow = 3,
    normal = 2,
    fast = 1

}

public enum BallArea
{
    WeRestrictedArea,
    WeBackcourtArea,
    MidfielderArea,
    Frontcourt,
    OppsRestrictedArea,
}

public enum CameraState
{
    walk_to_pitch1,
    walk_to_pitch2,
    show_left_formation,
    show_right_formation,
    follow_ball,
    follow_ball_reset_position,
    goal_serve,
    goal_serve_left_top,
    goal_serve_left_down,
    goal_serve_right_top,
    goal_serve_right_down,
    corner_serve_left_top,
    corner_serve_left_down,
    corner_serve_right_top,
    corner_serve_right_down,
    game_penalties_left,
    game_penalties_right,
    offside,
}

public enum CameraRunState
{
    do_not_move,
    walk_to_pitch,
    follow_ball,
    corner_goal_serve,
    offside,
}

public enum CurrentRunState
{
    ShowNull,
    ShowArrow,
}

public enum ArrowShowState
{
    ShowNull,
    ShowSlow,
    ShowQuick,
}

public enum CommonGameCornerNotServeState
{
    WaitTime,
    NotifyAttackPlayerRun,
    NotifyDefendPlayerRun,
    AfterRun,
    SPECIAL,
}

public enum BeStealState
{
    InitState,
    PlayAnimationBeStealed,
    NotPlayAnimationDecTime,
    AfterAnimaitionWaitingTime,
    FinshedBeStealedState,
}

public enum CurrentGameTimeStage
{
    half_time,
    half_time_add_time,
    half_time_add_time_waiting_whistle,
    half_time_rest,
    second_half,
    second_half_add_time,
    second_half_add_time_waiting_whistle,
    add_time_begin_rest, //添加加时谁先开球，之后每次开球进入休息
    add_time_half_Time,
    add_time_half_Time_waiting_whistle,
    add_time_half_rest,
    add_time_Second_Time,
    add_time_Second_Time_waiting_whistle,
    second_half_over,
}

public enum BlewWhistleState
{
    WaitingGameOverTime,
    WaitingWhistle_shoot1,
    WaitingWhistle_shoot2,
    WaitingWhistle_Long,
    NULL,
}

//Choose A Button
public enum ButtonActivedType
{
    None,
    ChangeScale,
    ChangeColor,
    ChangeTexture,
    Animated,
    Extend,
    ChangeMainGUITexture,
}

//button type
public enum ButtonType
{
    NULL,
    Single,
    Double,
}

//button State
public enum ButtonState
{
    Normal,
    Disable,
    Actived,
}

//Button Sound
public enum ButtonSound
{
    /// <summary>
    /// ButtonSound and AudioType are separate enums with different numbering, such as Button_Back 2
    /// here against 10 in AudioType, so casting one to the other picks the wrong sound.
    /// </summary>
    Button_Null,
    Button_AddCapacity,
    Button_Back,
    Button_Menu,
    Button_PayMoney,
}

//Action Button EX
public enum BeFocusedAniType
{
    NULL,
    ChangeColor,
    ChangeScale,
    ChangeScaleAni,
    ChangeScaleAndAniColor,
    SetTextureEnable,
}

public enum ButtonMoveState
{
    MoveLeft,
    MoveRight,
    MoveStop,
}

//Audio Type
public enum AudioType
{
    /// <summary>
    /// UISceneAudioControl handles only MenuMusic and the four Button_* members; the Acclaim, Ball
    /// and Whistle members produce no sound there.
    /// </summary>
    MenuMusic,

    Acclaim_Regretful,
    Acclaim_Audience,
    Acclaim_GetGoal,
    Acclaim_WinGame,

    Ball_Shoot,
    Ball_Touch,

    Whistle_Long,
    Whistle_Shoot,

    Button_Menu,
    Button_Back,
    Button_Pay,
    Button_AddCapacity,
}

//Choose Club Or Country
public enum ChooseClubOrConutry
{
    /// <summary>
    /// UI_Manage passes the first four members to the choose screens' Show, choosing club, country,
    /// left-team or right-team mode.
    /// </summary>
    ChooseClubOrCountry_ChooseClub,
    ChooseClubOrCountry_ChooseCountry,
    SelectTeam_SelectLeft,
    SelectTeam_SelectRight,
    NoExist,
}

public enum ChooseWhitchButton
{
    Starting,
    Substutates,
    otherTeamMates,
}

public enum ChoosedHowMuchButton
{
    Zero,
    One,

}
