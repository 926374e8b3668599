using UnityEngine;

/// <summary>Arrive run mode: slow down onto a target, steering round the closest player.</summary>
public class RunModePara_Arrive
{
    public MyPlayerBase myself;
    public MyPlayerBase CloestPlayer;
    public bool RunQuick;
    public Deceleration deceleration = Deceleration.normal;
    public Vector3 target;
}
