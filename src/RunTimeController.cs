/*
 * Limits how long a player can run at top speed and decides when top speed is allowed again; it is
 * driven by UpdateTime with the frame time. Top-speed types build up run time until the limit,
 * which clears canMaxRun and sets the steering max speed through SetCurrentMaxSpeed. Walking and
 * slow types count rest time and drain run time at m_dRetryRadio per second. Once rest reaches
 * m_dRestTimeToRetry, both counters reset and top speed is allowed again; other speed types change
 * nothing.
 */
using UnityEngine;

public class RunTimeController{
	private Player m_pPlayer;
	private float m_dMaxCanRuntime;
	private float m_dMaxCurrentRuntime;
	private float m_dRestTimeToRetry;
	private float m_dCurrentRestTime;
	private float m_dRetryRadio;
	//运行最高速标志
	private bool canMaxRun = true;

	public RunTimeController(Player player, float maxCanRuntime, float retryRuntime, float retryRadioa){
		m_pPlayer = player;
		m_dMaxCanRuntime = maxCanRuntime;
		m_dMaxCurrentRuntime = 0;
		m_dRestTimeToRetry = retryRuntime;
		m_dCurrentRestTime = 0.1f;
		canMaxRun = true;
		m_dRetryRadio = retryRadioa;
	}

	public RunTimeController(RunTimeController copy){
		m_pPlayer = copy.m_pPlayer;
		m_dMaxCanRuntime = copy.m_dMaxCanRuntime;
		m_dMaxCurrentRuntime = copy.m_dMaxCurrentRuntime;
		m_dRestTimeToRetry = copy.m_dRestTimeToRetry;
		m_dCurrentRestTime = copy.m_dCurrentRestTime;
		m_dRetryRadio = copy.m_dRetryRadio;
		canMaxRun = copy.canMaxRun;
	}

	public void UpdateTime(float time){
		switch(m_pPlayer.m_dPlayerData.steering.m_dMySteeringBehaviorsData.m_pCurrentSpeedType){
		case SpeedType.Null:
		case SpeedType.SlowSpeedRunWithoutBall:
		case SpeedType.Walk:
			m_dCurrentRestTime += time;
			m_dMaxCurrentRuntime -= m_dRetryRadio * time;
			// Run time never drops below zero; e.g. with a rate of 2, one second of walking
			// removes 2 seconds of it.
			if(m_dMaxCurrentRuntime < 0) m_dMaxCurrentRuntime = 0;
			if(m_dCurrentRestTime >= m_dRestTimeToRetry){
				SetCanMaxRunning();
			}
			break;
		case SpeedType.MaxSpeedRunWithBall:
		case SpeedType.MaxSpeedRunWithoutBall:
			m_dMaxCurrentRuntime += time;
			if(m_dMaxCurrentRuntime >= m_dMaxCanRuntime){
				SetStopMaxRunning();
			}
			break;
		}
	}

	private void SetCanMaxRunning(){
		m_dCurrentRestTime = 0;
		canMaxRun = true;
		m_dMaxCurrentRuntime = 0;
	}

	private void SetStopMaxRunning(){
		canMaxRun = false;
		m_dCurrentRestTime = 0;
		m_pPlayer.m_dPlayerData.steering.SetCurrentMaxSpeed(true, SpeedType.Null);
	}

	public bool CanMaxRunning(){
		return canMaxRun;
	}
}
