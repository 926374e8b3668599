/*
 * Picks where a supporting player should stand while a teammate dribbles, and provides two timers
 * that measure waits against SoccerPitchData.LogicTime. The constructor binds a team to one of two
 * shared static spot lists, so those lists must be filled before construction. Each
 * GetBestSupportingPosition call first finds the opponents' offside line, then scores every spot
 * on pass safety, goal angle, pass distance, side of the pitch and nearness to a preferred
 * attacking line, and returns the highest-scoring position. Scores are written into the shared
 * SupportSpot objects, so other calculators using the same list see the latest values.
 */
using System.Collections.Generic;
using UnityEngine;
public class SupportSpotCalculator {

    /// <summary>
    /// Preferred attacking depth for a left-region team; a right-region team uses the mirror at
    /// -37.49. Spots within BestSupportZLineRange of it earn a bonus that shrinks linearly with
    /// distance.
    /// </summary>
    float BestSupportZLine = 37.49027f;
    float BestSupportZLineRange = 30f;

    public static List<SupportSpot> m_LeftSpots;
    public static List<SupportSpot> m_RightSpots;
    SoccerTeam m_pTeam;
    List<SupportSpot> m_Spots;
    SupportSpot m_pBestSupportingSpot;

    Vector3 dribblePos;
    float BestScoreSoFar;
    Vector3 homeGoalHeading;
    Vector3 oppoGoalCenter;
    
    float Spot_CloseToPlayerScore = 2f;
    float Spot_PassSafeScore = 2f;
    float Spot_CanScoreFromPositionScore = 4f;
    float Spot_DistFromControllingPlayerScore = 4f;
    float Spot_CloseToOffsideLineScore = 10f;

    float bestPassDisSqr;
    float tempBestSupportZLineDistance = 0f;
    float longestPassDisSqr;

    float ZOffsidePos;
    float ZminPos;
    float tempFloat;
    List<MyPlayerBase> tempPlayersList;

    /// <summary>
    /// Shares the source's spot list and team, but builds a separate SupportSpot from the source's
    /// best spot.
    /// </summary>
    public SupportSpotCalculator(SupportSpotCalculator copy) {
        m_pTeam = copy.m_pTeam;
        m_Spots = copy.m_Spots;

        m_pBestSupportingSpot = new SupportSpot(copy.m_pBestSupportingSpot);
    }

    /// <summary>
    /// A team uses the opposite side's list: left takes m_RightSpots and right takes m_LeftSpots.
    /// Any other region leaves m_Spots null. The list reference is captured here, so a static list
    /// reassigned later is not seen.
    /// </summary>
    public SupportSpotCalculator(team_region teamRegion, SoccerTeam team) {
        m_pTeam = team;
        switch (teamRegion) {
            case team_region.left:
                m_Spots = m_RightSpots;
                break;
            case team_region.right:
                m_Spots = m_LeftSpots;
                break;
        }
        m_pBestSupportingSpot = null;
    }

    public Vector3 GetBestSupportingPosition(MyPlayerBase dribblePlayer, MyPlayerBase supportPlayer) {
        m_pBestSupportingSpot = null;
        dribblePos = dribblePlayer.Pos();
        BestScoreSoFar = float.NegativeInfinity;
        homeGoalHeading = m_pTeam.HomeGoal().Facing();
        oppoGoalCenter = m_pTeam.OpponentsGoal().Center();
        oppoGoalCenter.y = 0;
        // Squared distances are compared so no square root is needed: 16 is the ideal pass length
        // and 30 sets how far the distance score falls off.
        bestPassDisSqr = 16f * 16f;
        longestPassDisSqr = 30f * 30f;

        switch (m_pTeam.m_dSoccerTeamData.m_pTeamRegion) {
            case team_region.left:
                ZOffsidePos = float.NegativeInfinity;
                ZminPos = float.NegativeInfinity;
                // Tracks the two largest opponent z values: ZminPos ends as the deepest and
                // ZOffsidePos as the second deepest. For opponents at z 10, 40 and 30 the swaps
                // give ZminPos 40 and ZOffsidePos 30.
                tempPlayersList = m_pTeam.GetOpponents().GetMembers();
                MyPlayerBase tempPlayer;
                for (int i = 0; i < tempPlayersList.Count; i++) {
                    tempPlayer = tempPlayersList[i];
                    if (tempPlayer.Pos().z > ZOffsidePos) {
                        ZOffsidePos = tempPlayer.Pos().z;
                        if (ZOffsidePos > ZminPos) {
                            tempFloat = ZminPos;
                            ZminPos = ZOffsidePos;
                            ZOffsidePos = tempFloat;
                        }
                    }
                }
                // The line never sits behind the dribbler. With fewer than two opponents it stays
                // at negative infinity, so the dribbler's z is used.
                if (ZOffsidePos < dribblePos.z) {
                    ZOffsidePos = dribblePos.z;
                }
                break;
            case team_region.right:
                ZOffsidePos = float.PositiveInfinity;
                ZminPos = float.PositiveInfinity;
                // Mirror of the left case: this finds the two smallest z values, and the line is
                // clamped to the dribbler from the other side.
                tempPlayersList = m_pTeam.GetOpponents().GetMembers();
                for (int i = 0; i < tempPlayersList.Count; i++) {
                    tempPlayer = tempPlayersList[i];
                    if (tempPlayer.Pos().z < ZOffsidePos) {
                        ZOffsidePos = tempPlayer.Pos().z;
                        if (ZOffsidePos < ZminPos) {
                            tempFloat = ZminPos;
                            ZminPos = ZOffsidePos;
                            ZOffsidePos = tempFloat;
                        }
                    }
                }
                if (ZOffsidePos > dribblePos.z) {
                    ZOffsidePos = dribblePos.z;
                }
                break;
        }

        foreach(SupportSpot spot in m_Spots) {
            // The score is reset on every call because the spot objects keep their score from
            // earlier calls.
            spot.m_dScore = 0.1f;
            if (m_pTeam.isShootSafeFromAllOpponents(dribblePos, spot.m_vPos, ParamLoader.shootSafeRadiuWithOpps) == true) {
                spot.m_dScore += Spot_PassSafeScore;
            }

            // Adds 4 when the home goal's facing points straight at the opponent goal from the
            // spot, and 0 at 180 degrees. At 90 degrees it adds 2.
            spot.m_dScore += Spot_CanScoreFromPositionScore * (1f - Vector3.Angle(homeGoalHeading, oppoGoalCenter - spot.m_vPos) / 180f);
            // Peaks at 4 for a spot exactly 16 units away. At distance 0 it adds 4 × (1 −
            // 256/900), about 2.86. The score reaches 0 at 34 units (1156 = 900 + 256), and the
            // clamp keeps every spot farther away at 0.
            spot.m_dScore += Spot_DistFromControllingPlayerScore * Mathf.Abs(1f - Mathf.Abs(Mathf.Clamp((spot.m_vPos - dribblePos).sqrMagnitude, 0f, longestPassDisSqr + bestPassDisSqr) - bestPassDisSqr) / longestPassDisSqr);
            // When the dribbler is more than 5 units off the centre line, spots on the other half
            // of x are favoured. A central dribbler favours spots on the same side of it as the
            // support player, and an equal x matches the first of those branches.
            if (dribblePos.x < -5) {
                if (spot.m_vPos.x > 0) {
                    spot.m_dScore +=
                    Spot_CloseToPlayerScore;
                }
            } else if (dribblePos.x > 5) {
                if (spot.m_vPos.x < 0) {
                    spot.m_dScore +=
                    Spot_CloseToPlayerScore;
                }
            } else if (
            (supportPlayer.Pos().x <= dribblePos.x) && (spot.m_vPos.x <= dribblePos.x)
            ) {
                spot.m_dScore +=
                Spot_CloseToPlayerScore;
            } else if (
            (supportPlayer.Pos().x >= dribblePos.x) &&
            (spot.m_vPos.x >= dribblePos.x)
            ) {
                spot.m_dScore +=
                Spot_CloseToPlayerScore;
            }

            switch (m_pTeam.m_dSoccerTeamData.m_pTeamRegion) {
                case team_region.left:
                    // A spot in the opponent half beyond the offside line is penalised 3 plus 0.3
                    // per unit; 10 units beyond costs 6. The depth bonus applies only once the
                    // dribbler has reached z ≥ 0. A spot at z 22.49 is 15 from the line and gets
                    // 10 × 15/30 = 5.
                    if (spot.m_vPos.z > 0 && spot.m_vPos.z > ZOffsidePos) {
                        spot.m_dScore -= 3f + (spot.m_vPos.z - ZOffsidePos) * 0.3f;
                    } else {
                        if (dribblePos.z < 0) {
                        } else {
                            tempBestSupportZLineDistance = Mathf.Abs(spot.m_vPos.z - BestSupportZLine);
                            if (!(tempBestSupportZLineDistance > BestSupportZLineRange)) {
                                spot.m_dScore +=
                                Spot_CloseToOffsideLineScore * (BestSupportZLineRange - tempBestSupportZLineDistance) / BestSupportZLineRange;
                            }
                        }
                    }
                    break;

                case team_region.right:
                    // Mirror of the left case, with the preferred line at z −37.49 and the bonus
                    // only while the dribbler is at z ≤ 0.
                    if (spot.m_vPos.z < 0 && spot.m_vPos.z < ZOffsidePos) {
                        spot.m_dScore -= 3f + (ZOffsidePos - spot.m_vPos.z) * 0.3f;
                    } else {
                        if (dribblePos.z > 0) {
                        } else {
                            tempBestSupportZLineDistance = Mathf.Abs(spot.m_vPos.z + BestSupportZLine);
                            if (!(tempBestSupportZLineDistance > BestSupportZLineRange)) {
                                spot.m_dScore +=
                                Spot_CloseToOffsideLineScore * (BestSupportZLineRange - tempBestSupportZLineDistance) / BestSupportZLineRange;
                            }
                        }
                    }
                    break;
            }

            // The strict comparison lets the earliest spot in the list win a tie.
            if (spot.m_dScore > BestScoreSoFar) {
                m_pBestSupportingSpot = spot;
                BestScoreSoFar = spot.m_dScore;
            }
        }

        // Needs at least one spot; with an empty list no best spot is set and this dereference
        // throws.
        return m_pBestSupportingSpot.m_vPos;
    }

}





/// <summary>
/// Gates an action by elapsed LogicTime. Starting at negative infinity makes the first check pass
/// at once while enabled, ReEnableRegulator restarts the full wait from now, and DisableRegulator
/// forces false until re-enabled.
/// </summary>
public class TimeRegulatorAfterFirst {

    private float m_dWaitTime;
    private float m_dStartTime;
    private bool enable;
    public TimeRegulatorAfterFirst(float waitTime) {
        m_dWaitTime = waitTime;
        m_dStartTime = float.NegativeInfinity;
        enable = true;
    }

    public TimeRegulatorAfterFirst(TimeRegulatorAfterFirst copy) {
        m_dWaitTime = copy.m_dWaitTime;
        m_dStartTime = copy.m_dStartTime;
        enable = copy.enable;
    }

    public bool IsTimeEnd() {
        // With a start of negative infinity the difference is positive infinity, so any finite
        // wait counts as over.
        return enable && (SoccerPitchData.LogicTime - m_dStartTime >= m_dWaitTime);
    }

    public void ReEnableRegulator() {
        enable = true;
        m_dStartTime = SoccerPitchData.LogicTime;
    }

    public void DisableRegulator() {
        enable = false;
    }

    /// <summary>
    /// Returns to the fire-immediately state, unlike ReEnableRegulator, which starts a fresh wait.
    /// </summary>
    public void ReSetTimeRegulator() {
        m_dStartTime = float.NegativeInfinity;
        enable = true;
    }

}



/// <summary>
/// Keeps its own clock, advanced only by UpdateTime, instead of reading LogicTime on each check.
/// The wait is 0 after construction, so IsTimeEnd is true until SetTimeRegualatorTime sets a wait.
/// </summary>
public class TimeRegulatorUpdate {

    float m_dWaitTime;
    float m_dStartTime;
    float m_dCurrentTime;
    public TimeRegulatorUpdate() {
        m_dWaitTime = 0;
        m_dCurrentTime = SoccerPitchData.LogicTime;
        m_dStartTime = SoccerPitchData.LogicTime;
    }

    public TimeRegulatorUpdate(TimeRegulatorUpdate copy) {
        m_dWaitTime = copy.m_dWaitTime;
        m_dStartTime = copy.m_dStartTime;
        m_dCurrentTime = copy.m_dCurrentTime;
    }

    /// <summary>
    /// The caller must feed elapsed time here; without it a positive wait never ends.
    /// </summary>
    public void UpdateTime(float time) {
        m_dCurrentTime += time;
    }

    public bool IsTimeEnd() {
        return m_dCurrentTime - m_dStartTime >= m_dWaitTime;
    }

    public void SetTimeRegualatorTime(float waitTime) {
        m_dWaitTime = waitTime;
        m_dStartTime = SoccerPitchData.LogicTime;
        m_dCurrentTime = m_dStartTime;
    }

    /// <summary>
    /// Restarts the clock from LogicTime but keeps the current wait length.
    /// </summary>
    public void ResetTimeRegualator() {
        m_dStartTime = SoccerPitchData.LogicTime;
        m_dCurrentTime = m_dStartTime;
    }

}
