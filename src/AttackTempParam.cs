using UnityEngine;

/// <summary>
/// Working values of a team's attacking shape: where the carrier is, how far the attack lines are
/// compressed, each line's offset from line 5, and the tuning that decides when the lines compress.
/// For each position group of the carrier (forward, halfback, rearguard) and each side, the lines
/// compress backwards once the carrier is behind the Back start (fully after Back length more), and
/// forwards once he is beyond the Front start. A left team attacks towards +z, a right team towards
/// -z, so the right-hand values are the left ones mirrored.
/// </summary>
public class AttackTempParam
{
    public Vector3 DribblePosition = Vector3.zero;
    public float CurrentCompressRadio;
    public float AttackLine1AddDistance;
    public float AttackLine2AddDistance;
    public float AttackLine3AddDistance;
    public float AttackLine4AddDistance;
    public float AttackLine5AddDistance;

    public float LeftForwardAttackBackStartPos = -10f;
    public float LeftForwardAttackBackLength = 20f;
    public float LeftForwardAttackFrontStartPos = 20f;
    public float LeftForwardAttackFrontLength = 15f;
    public float LeftHalfbackAttackBackStartPos = -15f;
    public float LeftHalfbackAttackBackLength = 20f;
    public float LeftHalfbackAttackFrontStartPos = 15f;
    public float LeftHalfbackAttackFrontLength = 20f;
    public float LeftRearguardAttackBackStartPos = -25f;
    public float LeftRearguardAttackBackLength = 15f;
    public float LeftRearguardAttackFrontStartPos = 5f;
    public float LeftRearguardAttackFrontLength = 20f;

    public float RightForwardAttackBackStartPos = 10f;
    public float RightForwardAttackBackLength = 20f;
    public float RightForwardAttackFrontStartPos = -20f;
    public float RightForwardAttackFrontLength = 15f;
    public float RightHalfbackAttackBackStartPos = 15f;
    public float RightHalfbackAttackBackLength = 20f;
    public float RightHalfbackAttackFrontStartPos = -15f;
    public float RightHalfbackAttackFrontLength = 20f;
    public float RightRearguardAttackBackStartPos = 25f;
    public float RightRearguardAttackBackLength = 15f;
    public float RightRearguardAttackFrontStartPos = -5f;
    public float RightRearguardAttackFrontLength = 20f;
}
