using UnityEngine;

public partial class SoccerTeam : MonoBehaviour
{
    /// <summary>
    /// The sectors a shot can be aimed into, used when the human's shot direction is corrected
    /// towards the goal (GetLeftRegionBackcourtAngle and its siblings).
    /// </summary>
    public enum ShootDir
    {
        APC,
        CPI,
        DPI,
        BPD,
        OPA,
        OPB
    }

    /// <summary>
    /// Receiver score for a pass from the attacking third: players in a must-shoot spot come first,
    /// then those in the shooting area, those nearer the opponents' goal, those the passer faces,
    /// and those about 15 units away. Any teammate beats the start value, so a receiver is found
    /// whenever the passer has an outfield teammate.
    /// </summary>
    public MyPlayerBase FrontcourtAreaGetBestReceiver(MyPlayerBase passer)
    {
        float m_fMustShootWeight = 2f;
        float m_fShootAreaWeight = 1f;
        float m_fGoalNearWeight = 0.5f;
        float m_fFacingWeight = 0.2f;
        float m_fBestDistanceWeight = 0.3f;
        Vector3 passerFace = passer.Heading();
        Vector3 passerPos = passer.Pos();
        Vector3 goalCenter = m_dSoccerTeamData.m_pOpponentsGoal.Center();
        float maxValue = -1f;
        float tempMaxValue = 0f;
        MyPlayerBase tempPlayer = null;
        Vector3 tempPlayerPos = Vector3.zero;
        // Compared with plain magnitude, in units.
        float idealPassDis = 15f;
        tempPlayersList = m_dSoccerTeamData.m_pPlayers;
        for (int i = 0; i < tempPlayersList.Count; i++)
        {
            MyPlayerBase mpb = tempPlayersList[i];
            if (mpb != passer && mpb.Role() != PlayerRole.goal_keeper)
            {
                tempMaxValue = 0f;
                tempPlayerPos = mpb.Pos();
                if (mpb.InMustShootArea())
                {
                    tempMaxValue += m_fMustShootWeight;
                }
                else if (mpb.InShootArea())
                {
                    tempMaxValue += m_fShootAreaWeight;
                }
                // Nearer the goal line scores more, up to the length of the attacking third.
                tempMaxValue += m_fGoalNearWeight * (1 - Mathf.Clamp01(Mathf.Abs(tempPlayerPos.z - goalCenter.z) / GameRegion.WeRestrictedAndBackcourtEdge));
                if (Vector3.Dot(passerFace, tempPlayerPos - passerPos) > 0)
                {
                    tempMaxValue += m_fFacingWeight;
                }
                tempMaxValue += m_fBestDistanceWeight * (1 - Mathf.Abs(Mathf.Clamp((tempPlayerPos - passerPos).magnitude, 0f, 2 * idealPassDis) - idealPassDis) / idealPassDis);
                if (tempMaxValue > maxValue)
                {
                    maxValue = tempMaxValue;
                    tempPlayer = mpb;
                }
            }
        }
        return tempPlayer;
    }

    /// <summary>
    /// Receiver score for a pass inside the opponents' box: only teammates in a shooting position
    /// are worth the pass. A must-shoot spot scores most, then nearness to the goal centre, the
    /// passer's facing and a short distance. Returns null when no teammate can shoot, so the carrier
    /// keeps the ball.
    /// </summary>
    public MyPlayerBase OppsRestrictedAreaGetBestReceiver(MyPlayerBase passer)
    {
        float m_fMustShootWeight = 1.5f;
        float m_fGoalNearWeight = 1f;
        float m_fFacingWeight = 0.2f;
        float m_fBestDistanceWeight = 0.3f;
        Vector3 passerFace = passer.Heading();
        Vector3 passerPos = passer.Pos();
        Vector3 goalCenter = m_dSoccerTeamData.m_pOpponentsGoal.Center();
        float maxValue = -1f;
        float tempMaxValue = 0f;
        MyPlayerBase tempPlayer = null;
        Vector3 tempPlayerPos = Vector3.zero;
        float idealPassDis = 10f;
        tempPlayersList = m_dSoccerTeamData.m_pPlayers;
        for (int i = 0; i < tempPlayersList.Count; i++)
        {
            MyPlayerBase mpb = tempPlayersList[i];
            if (mpb != passer && mpb.Role() != PlayerRole.goal_keeper && mpb.InShootArea())
            {
                tempMaxValue = 0f;
                tempPlayerPos = mpb.Pos();
                if (mpb.InMustShootArea())
                {
                    tempMaxValue += m_fMustShootWeight;
                }
                // Full weight on the goal centre, none 20 units away or more.
                tempMaxValue += m_fGoalNearWeight * (1 - Mathf.Clamp01((tempPlayerPos - goalCenter).magnitude / 20f));
                if (Vector3.Dot(passerFace, tempPlayerPos - passerPos) > 0)
                {
                    tempMaxValue += m_fFacingWeight;
                }
                tempMaxValue += m_fBestDistanceWeight * (1 - Mathf.Abs(Mathf.Clamp((tempPlayerPos - passerPos).magnitude, 0f, 2 * idealPassDis) - idealPassDis) / idealPassDis);
                if (tempMaxValue > maxValue)
                {
                    maxValue = tempMaxValue;
                    tempPlayer = mpb;
                }
            }
        }
        return tempPlayer;
    }
}
