/*
 * Holds a ball's velocity and direction settings, plus static out-of-bounds prediction values
 * shared by all instances. The copy constructor snapshots those statics into instance fields, and
 * ResumeStateAndStaticData writes them back, so a copy acts as a restorable save point.
 */
using UnityEngine;

public class SoccerBallData {
   	

		public Vector3 m_vVelocity;

		public int horizontal=0;
		public int vertical=0;
		public MagenvlisiType currentMaType=MagenvlisiType.MT_null;
		public static Vector3  m_vOldPos;                        //记录记录球被控时模拟计算的小球起始速度

		public static Vector3  m_vPosition;                        //记录球被控时模拟计算的小球起始位置
		
		public static Vector3  m_vOutPos;                          //如果小球将要出界则表示从球门相交的坐标
		
		public static Vector3  m_vNotOutPos;                       //如果小球将要出界则表示在这之前小球未出界的坐标
		
		public static int ballRegion=0;                              //小球出界区域
		
		
		public  Vector3 m_vOldPos_NotStatic;
		
		public  Vector3 m_vPosition_NotStatic;
		
		public  Vector3 m_vOutPos_NotStatic;
		
		public  Vector3 m_vNotOutPos_NotStatic;
		
		public  int  ballRegion_NotStatic;

	public SoccerBallData()
		{
	
		}

		/// <summary>
		/// The per-instance fields come from copy, but the _NotStatic fields take the current
		/// static values rather than copy's, since the statics hold one value for all instances.
		/// </summary>
		public SoccerBallData( SoccerBallData copy)
		{
		
			m_vVelocity = copy.m_vVelocity;

			horizontal=copy.horizontal;
			vertical=copy.vertical;
			currentMaType=copy.currentMaType;

			
			
			
			m_vOldPos_NotStatic=m_vOldPos;
			
			m_vPosition_NotStatic=m_vPosition;
			
			m_vOutPos_NotStatic=m_vOutPos;
			
			
			
			m_vNotOutPos_NotStatic=m_vNotOutPos;
			
			
			ballRegion_NotStatic= ballRegion;
		
		}

		/// <summary>
		/// 还原状态和对象的静态数据.
		/// </summary>
		public void ResumeStateAndStaticData(){

		
			m_vOldPos=m_vOldPos_NotStatic;
			
			m_vPosition=m_vPosition_NotStatic;
			
			
			m_vOutPos=m_vOutPos_NotStatic;
			
			m_vNotOutPos=m_vNotOutPos_NotStatic;

			ballRegion=ballRegion_NotStatic;
		}

}
