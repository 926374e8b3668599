using UnityEngine;

/// <summary>Walk run mode: walk to a target.</summary>
public class RunModePara_Walk
{
    public Vector3 target;
}
