public enum PickBallTypes
{
    /// <summary>
    /// Pick members are catches; Push members are parries. The default is PickUpLowBall.
    /// </summary>
    PickUpLowBall,//拾起低球
    PickUpMiddleBall,//拾起半高球
    PickUpHighBall,//拾起高球
    PushHighBall,//击后高球
    PushLeftDownBall,//击左下球
    PushLeftUpBall,     //击左上球
    PushRightDownBall,//击右下球
    PushRightUpBall,//击右上球
}
