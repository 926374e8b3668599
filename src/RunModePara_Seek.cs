using UnityEngine;

/// <summary>Seek run mode: run at full speed to a target, steering round the closest player.</summary>
public class RunModePara_Seek
{
    public MyPlayerBase myself;
    public MyPlayerBase CloestPlayer;
    public Vector3 target;
}
