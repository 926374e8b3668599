/*
 * Mirrors the live positions of both teams' players and of the ball onto a flat minimap every
 * frame. Start caches the team lists and the ball from the pitch singleton and derives scale
 * factors from the pitch and minimap half sizes. Update then maps world z to minimap x and negated
 * world x to minimap y, and keeps each icon's own depth.
 */
using UnityEngine;
using System.Collections.Generic;


public class LittlePitchCtrl : MonoBehaviour {
	private float pitchHalfZLength = GameRegion.pitchRightTop.z;
	private float pitchHalfXLength = GameRegion.pitchRightTop.x;
	private float UIpitchHalfXLength = 2.5f;
	private float UIpitchHalfYLength = 1.48f;
	private float xRatio;
	private float yRatio;
	private List<MyPlayerBase> blueTeamPlayers;
	private List<MyPlayerBase> redTeamPlayers;
	private SoccerBall ball;

	public GameObject BallUI;
	public GameObject[] blueTeamUI = new GameObject[GlobalDefine.TeamMatesNumber];
	public GameObject[] RedTeamUI = new GameObject[GlobalDefine.TeamMatesNumber];
	private int tempIndex = 0;
	private int playerCount = 0;
	private Vector3 tempPosition = Vector3.zero;
	
	void Start () {
		blueTeamPlayers = SoccerPitch.GetInstance().GetBlueTeam().GetMembers();
		redTeamPlayers = SoccerPitch.GetInstance().GetRedTeam().GetMembers();
		ball = SoccerPitch.GetInstance().Ball();
		// Example: if the pitch half length were 50, xRatio would be 0.05, so a player at world z
		// = 20 lands at minimap x = 1.0.
		xRatio = UIpitchHalfXLength / pitchHalfZLength;
		yRatio = UIpitchHalfYLength / pitchHalfXLength;
	}
	
	void Update () {
		playerCount = blueTeamPlayers.Count;
		// Icon i follows player i, so each icon array needs at least as many entries as the team
		// has members.
		for (tempIndex=0; tempIndex<playerCount; ++tempIndex) {
			tempPosition = blueTeamPlayers[tempIndex].Pos();
			tempPosition.y = - tempPosition.x * yRatio;
			tempPosition.x = tempPosition.z * xRatio;
			tempPosition.z = blueTeamUI[tempIndex].transform.position.z;
			blueTeamUI[tempIndex].transform.position = tempPosition;
		}
		
		// The loop above leaves tempIndex at playerCount, so only the unused icon slots are moved
		// to x = -1000, off the minimap.
		tempPosition.x = -1000.0f;
		while (tempIndex<GlobalDefine.TeamMatesNumber) {
			tempPosition.z = blueTeamUI[tempIndex].transform.position.z;
			blueTeamUI[tempIndex].transform.position = tempPosition;
			tempIndex++;
		}
		
		playerCount = redTeamPlayers.Count;
		for (tempIndex=0; tempIndex<playerCount; ++tempIndex) {
			tempPosition = redTeamPlayers[tempIndex].Pos();
			tempPosition.y = - tempPosition.x * yRatio;
			tempPosition.x = tempPosition.z * xRatio;
			tempPosition.z = RedTeamUI[tempIndex].transform.position.z;
			RedTeamUI[tempIndex].transform.position = tempPosition;
		}
		
		tempPosition.x = -1000.0f;
		while (tempIndex<GlobalDefine.TeamMatesNumber) {
			tempPosition.z = RedTeamUI[tempIndex].transform.position.z;
			RedTeamUI[tempIndex].transform.position = tempPosition;
			tempIndex++;
		}
		
		tempPosition = ball.GetPosition();
		tempPosition.y = - tempPosition.x* yRatio;
		tempPosition.x = tempPosition.z * xRatio;
		// The ball uses a fixed depth instead of its icon's own z.
		tempPosition.z = 6.0f;
		BallUI.transform.position = tempPosition;
		
	}
}
