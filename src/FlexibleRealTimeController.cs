using UnityEngine;

/// <summary>
/// A period timer on real time, so it runs while the game is paused (Time.timeScale 0). A new
/// timer has a period of 0 and ends at once; a disabled one does not end until ResetPeriodTime.
/// </summary>
public class FlexibleRealTimeController
{
    private float m_dPeriodTime;
    private float m_dStartTime;
    private bool enable;

    public FlexibleRealTimeController()
    {
        m_dPeriodTime = 0f;
        m_dStartTime = Time.realtimeSinceStartup;
        enable = true;
    }

    /// <summary>Starts a new period of the given length from now.</summary>
    public void ResetPeriodTime(float periodTime)
    {
        m_dPeriodTime = periodTime;
        m_dStartTime = Time.realtimeSinceStartup;
        enable = true;
    }

    /// <summary>Starts the same period again from now.</summary>
    public void ReEnableRegulator()
    {
        m_dStartTime = Time.realtimeSinceStartup;
        enable = true;
    }

    public void DisableRegulator()
    {
        enable = false;
    }

    public bool IsTimeEnd()
    {
        return enable && Time.realtimeSinceStartup - m_dStartTime >= m_dPeriodTime;
    }
}
