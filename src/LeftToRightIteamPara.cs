/*
 * Carries the settings for one horizontally scrolling list of selectable items, such as count,
 * spacing, bounds, speed, camera and index shown, and a new instance starts in Move_Stop.
 */
using UnityEngine;

public class LeftToRightIteamPara {
    public Rect camNormalizedViewPortRect;
    public float IteamSpacing;
    public bool isRecycle;
    public int ItemNumber;
    public ChooseClubOrConutry chooseWhitch;
    public Camera renderCamera;
    public Vector2 StartPostion;
    public float MoveSpeed;
    public float ShowXPos;
    public float MinX;
    public float MaxX;
    public int currentShowNumber;
    public MoveState currentMoveState;
    public LeftToRightIteamPara(){
        currentMoveState=MoveState.Move_Stop;
    }
}
