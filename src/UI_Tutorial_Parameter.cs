/*
 * Holds the settings for one tutorial overlay step: up to two highlighted screen areas given by
 * their corners, where the hint text goes, and the dimming alpha. It also records whether a finger
 * animation, circle, blue frame, and curved or straight arrow are shown, and where.
 */
using UnityEngine;

public class UI_Tutorial_Parameter
{
    public UITurialShowMode CurrentShowMode;

    public Vector2 ShowingArea1LeftDownPosition;
    public Vector2 ShowingArea1RightTopPosition;
    public Vector2 ShowingArea2LeftDownPosition;
    public Vector2 ShowingArea2RightTopPosition;

    //textnumber:1,2,3,4 是指位于下面的提示文本的位置
    //              -1   是指位于提示点击的下方的文本
    public int textNumber;
    public Vector2 textPosition;

    //GUIBackTexture
    public float guiBackAlpha = 0.72f;

    public bool ReShowFingerShow;
    public bool FingerShow;
    public int FingerAnimationType;
    public Vector2 FingerPosition;

    public bool CircleShow;
    public Vector2 CirclePosition;

    public bool BlueFrameShow;
    public Vector2 BlueFrameLeftDownPosition;
    public Vector2 BlueFrameRightTopPosition;

    //Arraow
    public bool ArrowCurveShow;
    public Vector2 ArrowCurvePosition;

    public bool ArrowStraightShow;
    public Vector2 ArrowStraightPosition;
}
