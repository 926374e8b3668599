/*
 * Pairs a target position for a supporting player with its score; copying from null leaves the
 * defaults.
 */
using UnityEngine;
//该类描述球员需要达到的最有支援点
public class SupportSpot{
	public Vector3 m_vPos;
	//记录该支持点相应的分值
	public float m_dScore;

	public SupportSpot(Vector3 pos, float score){
		m_vPos = pos;
		m_dScore = score;
	}

	public SupportSpot(SupportSpot copy){
		if(copy == null) return;
		m_vPos = copy.m_vPos;
		m_dScore = copy.m_dScore;
	}
}
