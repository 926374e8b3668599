/*
 * Stores bonus attributes that are added to a base PlayerProperties and computes a
 * position-weighted score from the sums. GetPlayerScore chooses six weights from a GameParam table
 * by position code. It multiplies each weight by base plus bonus for speed, shoot, defend, pass,
 * power and GK. ClearData zeroes the six bonuses but keeps ID.
 */
using UnityEngine;
public class PlayerAddProperties
{
		public int ID;
		public int speed;
		public int shoot;
		public int defend;
		public int pass;
		public int power;
		public int GK;

		/// <summary>
		/// Scores the player at their own listed position.
		/// </summary>
		public int GetPlayerScore(PlayerProperties initialPlayer)
		{
				return GetPlayerScore(initialPlayer, initialPlayer.stand);
		}

		public int GetPlayerScore(PlayerProperties initialPlayer,string standPos)
		{
				// Fallback weights of 0.2 for each outfield attribute and 0 for GK apply when no
				// case matches, and any table copied over them needs at least six entries.
				float[] radio={0.2f, 0.2f, 0.2f, 0.2f, 0.2f, 0f};
				// Upper-casing lets "cb" match "CB", and a null position throws at this call.
				standPos = standPos.ToUpper(); 
				switch(standPos)
				{
				case "GK":
						for(int i=0;i<6;i++)
						{
								radio[i]=GameParam.GK_Radio[i];
						}
						break;
				// Left, right and centre backs share the CB weights.
				case "LCB":
				case "RCB":
				case "CB":
						for(int i=0;i<6;i++)
						{
								radio[i]=GameParam.CB_Radio[i];
						}
						break;
				case "RB":
						for(int i=0;i<6;i++)
						{
								radio[i]=GameParam.RB_Radio[i];
						}
						break;
				case "LB":
						for(int i=0;i<6;i++)
						{
								radio[i]=GameParam.LB_Radio[i];
						}
						break;
				case "RWB":
						for(int i=0;i<6;i++)
						{
								radio[i]=GameParam.RWB_Radio[i];
						}
						break;
				case "LWB":
						for(int i=0;i<6;i++)
						{
								radio[i]=GameParam.LWB_Radio[i];
						}
						break;
				case "CDM":
						for(int i=0;i<6;i++)
						{
								radio[i]=GameParam.CDM_Radio[i];
						}
						break;
				case "RDM":
						for(int i=0;i<6;i++)
						{
								radio[i]=GameParam.RDM_Radio[i];
						}
						break;
				case "LDM":
						for(int i=0;i<6;i++)
						{
								radio[i]=GameParam.LDM_Radio[i];
						}
						break;
				case "CM":
						for(int i=0;i<6;i++)
						{
								radio[i]=GameParam.CM_Radio[i];
						}
						break;
				case "RM":
						for(int i=0;i<6;i++)
						{
								radio[i]=GameParam.RM_Radio[i];
						}
						break;
				case "LM":
						for(int i=0;i<6;i++)
						{
								radio[i]=GameParam.LM_Radio[i];
						}
						break;
				case "CAM":
						for(int i=0;i<6;i++)
						{
								radio[i]=GameParam.CAM_Radio[i];
						}
						break;
				case "RAM":
						for(int i=0;i<6;i++)
						{
								radio[i]=GameParam.RAM_Radio[i];
						}
						break;
				case "LAM":
						for(int i=0;i<6;i++)
						{
								radio[i]=GameParam.LAM_Radio[i];
						}
						break;
				case "RW":
						for(int i=0;i<6;i++)
						{
								radio[i]=GameParam.RW_Radio[i];
						}
						break;
				case "LW":
						for(int i=0;i<6;i++)
						{
								radio[i]=GameParam.LW_Radio[i];
						}
						break;
				case "RF":
						for(int i=0;i<6;i++)
						{
								radio[i]=GameParam.RF_Radio[i];
						}
						break;
				case "LF":
						for(int i=0;i<6;i++)
						{
								radio[i]=GameParam.LF_Radio[i];
						}
						break;
				case "CF":
						for(int i=0;i<6;i++)
						{
								radio[i]=GameParam.CF_Radio[i];
						}
						break;
				case "ST":
						for(int i=0;i<6;i++)
						{
								radio[i]=GameParam.ST_Radio[i];
						}
						break;
				// An unknown position is logged and scored with the fallback weights.
				default:
						Debug.Log("Not Find "+standPos+" !");
						break;

				}
				float score=radio[0]*(initialPlayer.speed+speed)+radio[1]*(initialPlayer.shoot+shoot)+radio[2]*(initialPlayer.defend+defend)+radio[3]*(initialPlayer.pass+pass)+radio[4]*(initialPlayer.power+power)+radio[5]*(initialPlayer.GK+GK);
				// The cast truncates toward zero: with the fallback weights and totals 75, 61, 50,
				// 65 and 80, the score is 331 × 0.2 = 66.2, which returns 66.
				return (int)score;
		}
		public void ClearData()
		{
				speed=0;
				shoot=0;
				defend=0;
				pass=0;
				power=0;
				GK=0;
		}
}
