/*
 * Base record for one player, holding identity and position code, the current and highest value of
 * six abilities, and the purchase fields buyMoney, buyPoint, grade and buyType.
 */
using UnityEngine;

public class PlayerProperties
{
		public int ID;
		public string name;
		public int number;
		public string stand;
		public int speed;
		public int speedHighest;
		public int shoot;
		public int shootHighest;
		public int defend;
		public int defendHighest;
		public int pass;
		public int passHighest;
		public int power;
		public int powerHighest;
		public int GK;
		public int GKHighest;

		public int buyMoney;
		public int buyPoint;
		public int grade;
		public int buyType;


		/// <summary>
		/// Writes ID, name, number, stand, the five outfield abilities with their highest values,
		/// and grade to the Unity console, one line each.
		/// </summary>
		public void DebugPlayerProperties()
		{
				Debug.Log("ID:"+ID.ToString());
				Debug.Log("name:"+name);
		
				Debug.Log("number:"+number.ToString());
				Debug.Log("stand:"+stand);
				Debug.Log("speed:"+speed.ToString());
				Debug.Log("speedHighest:"+speedHighest.ToString());
				Debug.Log("shoot:"+shoot.ToString());
				Debug.Log("shootHighest:"+shootHighest.ToString());
				Debug.Log("defend:"+defend.ToString());
				Debug.Log("defendHighest:"+defendHighest.ToString());
				Debug.Log("pass:"+pass.ToString());
				Debug.Log("passHighest:"+passHighest.ToString());
				Debug.Log("power:"+power.ToString());
				Debug.Log("powerHighest:"+powerHighest.ToString());
				Debug.Log("grade:"+grade.ToString());
				
			
		}


}
