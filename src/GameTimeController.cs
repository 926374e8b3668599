/*
 * Keeps the match clock as one running total and decides when the current period is over. Update
 * adds frame time only while enabled, and IsTimeOver compares the total against the cumulative end
 * of the current stage. SetCurrentState is called on each stage change. It works out stoppage
 * time, snaps the clock to a period boundary at rest stages, and records FinshedTime before the
 * stage field is overwritten.
 */
using UnityEngine;

public class GameTimeController{
	public CurrentGameTimeStage currentGameTimeStage;
	public bool enable;
	public float normalRunTime;
	public float HalfAddTime;
	public float SecondHalfAddTime;
	public float add_time_half_Time;
	public float add_time_Second_Time;
	public int FinshedTime;
	public float currentRunSumTime;
	public int WasteTimeSumTimes;

	public GameTimeController(float _sumRunTime){
		currentRunSumTime = 0f;
		normalRunTime = _sumRunTime;
		enable = false;
		HalfAddTime = 0;
		SecondHalfAddTime = 0;
		// Each extra-time period is one sixth of the normal running time, e.g. 15 of 90.
		add_time_half_Time = _sumRunTime / 6f;
		add_time_Second_Time = _sumRunTime / 6f;
		currentGameTimeStage = CurrentGameTimeStage.half_time;
		WasteTimeSumTimes = 0;
	}

	public GameTimeController(GameTimeController myself){
		currentRunSumTime = myself.currentRunSumTime;
		normalRunTime = myself.normalRunTime;
		enable = myself.enable;
		HalfAddTime = myself.HalfAddTime;
		SecondHalfAddTime = myself.SecondHalfAddTime;
		add_time_half_Time = myself.add_time_half_Time;
		add_time_Second_Time = myself.add_time_Second_Time;
		currentGameTimeStage = myself.currentGameTimeStage;
	}

	public void Update(float time){
		if(enable){
			currentRunSumTime += time;

		}
	}

	public bool IsTimeOver(){
		switch(currentGameTimeStage){
		case CurrentGameTimeStage.half_time:
			// Thresholds are cumulative from kick-off, so each stage adds its own length to the
			// lengths of the stages before it.
			if(currentRunSumTime >= normalRunTime / 2){
				return true;
			}
			break;
		case CurrentGameTimeStage.half_time_add_time:
			if(currentRunSumTime >= normalRunTime / 2 + HalfAddTime){
				return true;
			}
			break;
		case CurrentGameTimeStage.second_half:
			if(currentRunSumTime >= normalRunTime + HalfAddTime){
				return true;
			}
			
			break;
		case CurrentGameTimeStage.second_half_add_time:
			if(currentRunSumTime >= normalRunTime + SecondHalfAddTime + HalfAddTime){
				return true;
			}
			
			break;
		case CurrentGameTimeStage.add_time_half_Time:
			if(currentRunSumTime >= normalRunTime + SecondHalfAddTime + HalfAddTime+add_time_Second_Time){
				return true;
			}
			
			break;
		case CurrentGameTimeStage.add_time_Second_Time:
			if(currentRunSumTime >= normalRunTime + SecondHalfAddTime+ HalfAddTime + add_time_half_Time +add_time_Second_Time){
				return true;
			}
			break;
		// The whistle-waiting stages always report over, so the period stays closed until the
		// stage changes.
		case CurrentGameTimeStage.half_time_add_time_waiting_whistle:
		case CurrentGameTimeStage.second_half_add_time_waiting_whistle:
		case CurrentGameTimeStage.add_time_half_Time_waiting_whistle:
		case CurrentGameTimeStage.add_time_Second_Time_waiting_whistle:
			return true;
		}

		return false;
	}

	public void SetCurrentState(CurrentGameTimeStage CurrentState){
		switch(CurrentState){
		case CurrentGameTimeStage.half_time:
			break;
		case CurrentGameTimeStage.half_time_add_time:
			// Stoppage time is half of WasteTimeSumTimes, rounded up by integer division and
			// clamped to 1..5, then scaled as minutes of a 90-minute match; e.g. a count of 3
			// gives (3+1)/2 = 2, which is 2 when normalRunTime is 90.
			HalfAddTime = Mathf.Clamp((WasteTimeSumTimes + 1) / 2, 1, 5)/90f*normalRunTime;
			break;
		case CurrentGameTimeStage.half_time_rest:
			WasteTimeSumTimes = 0;
			// Snaps the clock to the end of the first half plus its stoppage time, and resets the
			// count for the second half.
			currentRunSumTime = normalRunTime / 2 + HalfAddTime;
			break;
		case CurrentGameTimeStage.second_half:
			break;
		case CurrentGameTimeStage.second_half_add_time:
			SecondHalfAddTime = Mathf.Clamp((WasteTimeSumTimes + 1)/2, 1, 5) / 90f * normalRunTime;
			break;
		case CurrentGameTimeStage.add_time_begin_rest:
			currentRunSumTime = normalRunTime + SecondHalfAddTime + HalfAddTime;
			break;
		case CurrentGameTimeStage.add_time_half_Time:
			break;
		case CurrentGameTimeStage.add_time_half_rest:
			currentRunSumTime = normalRunTime + SecondHalfAddTime+ HalfAddTime + add_time_Second_Time;
			break;
		case CurrentGameTimeStage.add_time_Second_Time:
			break;
		case CurrentGameTimeStage.second_half_over:
			// Reads the stage being left, so this has to run before currentGameTimeStage is
			// updated at the end.
			switch(currentGameTimeStage){
			case CurrentGameTimeStage.add_time_Second_Time:
				FinshedTime = 120;
				break;
			case CurrentGameTimeStage.second_half_add_time:
				FinshedTime = 90;
				break;
			}
			break;
		}
		currentGameTimeStage = CurrentState;
	}

	public void SetGameTimeEnable(bool _enable){
		enable = _enable;
	}
}
