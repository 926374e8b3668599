using UnityEngine;

public enum UseWitchAnimation
{
    /// <summary>
    /// NULL is 0; the rest match the three stop-ball animations.
    /// </summary>
    NULL,
    LowStopBall,//低球停球动画
    HighStopBall,//高球停球动画
    ChestStopBall//胸部停球动画
}
