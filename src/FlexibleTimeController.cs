/// <summary>
/// A period timer on the match's logic clock, SoccerPitchData.LogicTime. A new timer has a period
/// of 0, so IsTimeEnd is true at once; a period of infinity never ends.
/// </summary>
public class FlexibleTimeController
{
    private float m_dPeriodTime;
    private float m_dStartTime;

    public FlexibleTimeController()
    {
        m_dPeriodTime = 0f;
        m_dStartTime = SoccerPitchData.LogicTime;
    }

    public FlexibleTimeController(FlexibleTimeController copy)
    {
        m_dPeriodTime = copy.m_dPeriodTime;
        m_dStartTime = copy.m_dStartTime;
    }

    /// <summary>Starts a new period of the given length from now.</summary>
    public void ResetPeriodTime(float periodTime)
    {
        m_dPeriodTime = periodTime;
        m_dStartTime = SoccerPitchData.LogicTime;
    }

    /// <summary>Starts the same period again from now.</summary>
    public void ReEnableRegulator()
    {
        m_dStartTime = SoccerPitchData.LogicTime;
    }

    public bool IsTimeEnd()
    {
        return SoccerPitchData.LogicTime - m_dStartTime >= m_dPeriodTime;
    }
}
