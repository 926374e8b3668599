using UnityEngine;

/// <summary>
/// 越位的状态比例
/// </summary>
public enum OffsideStates
{
    /// <summary>
    /// Offside runs in this order: place the player, move the camera, draw the line, finish.
    /// </summary>
    SetPlayerToOffsidePos,//设置球员到越位位置
    MoveCameraAndShowBackGround,//镜头移动显示背景版
    WaitToDrawLine,//等待画线
    FinishedOffside//越位结束
}
