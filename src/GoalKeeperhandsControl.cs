/*
 * Keeps one goalkeeper-hands object that starts hidden, is shown at one of two fixed world
 * positions for the left or right side on request, and is hidden again afterwards.
 */
using UnityEngine;

public class GoalKeeperhandsControl : MonoBehaviour {
	
	Vector3 leftSidePosition = new Vector3(0.34f,0.61f,2.0f);
	Vector3 rightSidePosition = new Vector3(0.54f,0.61f,2.0f);
	
	static GoalKeeperhandsControl instance;
	public static GoalKeeperhandsControl GetInstance()
	{
		return instance;	
	}
	
	void Awake()
	{
		instance = this;
	}
	
	// Use this for initialization
	void Start () {
		gameObject.SetActiveRecursively(false);
	}
	
	public void SetGoalKeeperhands(ShowWhichSide showWhichSide)
	{
		gameObject.SetActiveRecursively(true);
		// Any value other than Left or Right shows the object at its last position.
		switch(showWhichSide)
		{
		case ShowWhichSide.Left:
			gameObject.transform.position = leftSidePosition;
			break;
		case ShowWhichSide.Right:
			gameObject.transform.position = rightSidePosition;
			break;
		}
	}
	
	public void SetGoalKeeperhandsInvisable()
	{
		gameObject.SetActiveRecursively(false);	
	}
}
