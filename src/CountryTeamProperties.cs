/*
 * Holds one national team's roster record and picks store players that have not been bought yet
 * for display. The two constructors build either an empty record or a copy with its own arrays.
 * GetTeamCurrentShowingPlayer takes its grade odds from GetTeamCurrentStage, shuffles the store
 * IDs in GameData and keeps the ones not already bought. It then draws a grade for each slot,
 * takes a matching player and sorts the picks by grade, highest first.
 */
using System;
using System.Linq;
using UnityEngine;
using Random = UnityEngine.Random;

public class CountryTeamProperties
{
		public int ID;
		public string name;
		public int teamSquad;
		public int teammatesNumber;
		public int teammatesNumberHighest;
		/// <summary>
		/// There are 11 starting slots and 7 substitute slots, and the constructors and the debug
		/// dump loop over exactly these sizes.
		/// </summary>
		public int[] teammatesStarting=new int[11];
		public int[] teammatesSubstitutes=new int[7];
		public int otherTeammatesNumber;
		/// <summary>
		/// Only the first otherTeammatesNumber entries are read, so the null left by the default
		/// constructor does no harm while that count is 0.
		/// </summary>
		public int[] otherTeammates;

		public CountryTeamProperties()
		{
				ID=0;
				name=string.Empty;
				teamSquad=0;
				teammatesNumber=0;
				teammatesNumberHighest=30;
				for(int i=0;i<11;i++)
				{
						teammatesStarting[i]=0;
				}
				for(int i=0;i<7;i++)
				{
						teammatesSubstitutes[i]=0;
				}
				otherTeammatesNumber=0;
				otherTeammates=null;
		}
		/// <summary>
		/// Copies element by element into this object's own arrays, so a later edit to one object
		/// does not reach the other.
		/// </summary>
		public CountryTeamProperties(CountryTeamProperties copy)
		{
				ID=copy.ID;
				name=copy.name;
				teamSquad=copy.teamSquad;
				teammatesNumber=copy.teammatesNumber;
				teammatesNumberHighest=copy.teammatesNumberHighest;				
				for(int i=0;i<11;i++)
				{
						teammatesStarting[i]=copy.teammatesStarting[i];
				}
				for(int i=0;i<7;i++)
				{
						teammatesSubstitutes[i]=copy.teammatesSubstitutes[i];
				}
				// The count is clamped to 0..10000 before the array is allocated, and
				// copy.otherTeammates must hold at least that many entries.
				otherTeammatesNumber=Mathf.Clamp(copy.otherTeammatesNumber,0,10000);
				otherTeammates=new int[otherTeammatesNumber];
				for(int i=0;i<otherTeammatesNumber;i++)
				{
						otherTeammates[i]=copy.otherTeammates[i];
				}
		}

		/// <summary>
		/// Maps the bought-player grade total to a stage using the thresholds 20, 60 and 150, so 59
		/// gives stage 2 and 150 gives stage 4.
		/// </summary>
		public int GetTeamCurrentStage()
		{
				int nowGrades = GameData.ReadClubBuyedPlayerGrades();
				if(nowGrades<20)
						return 1;
				if(nowGrades<60)
						return 2;
				if(nowGrades<150)
						return 3;
				return 4;
		}


		/// <summary>
		/// Fills playerID with up to maxNumber IDs and sets PlayerNumber to that count, so playerID
		/// needs at least min(unbought players, maxNumber) slots.
		/// </summary>
		public void GetTeamCurrentShowingPlayer(int[] playerID,ref int PlayerNumber, int maxNumber)
		{
				PlayerNumber = 0;
				DateTime time = System.DateTime.Now;

				// Reseeds Unity's generator from the clock ticks, truncated to int, so each call
				// draws a different sequence.
				Random.seed = (int)time.Ticks;


				float score1Radio = 0f;
				float score2Radio = 0f;
				float score3Radio = 0f;
				float score4Radio = 0f;
				// These are the odds for grades 0 to 3, and whatever lies above their sum goes to
				// grade 4. In stage 4 they sum to 0.98, so a draw of 0.99 gives grade 4.
				switch(GetTeamCurrentStage())
				{
				case 1:
						score1Radio = 0.6f;
						score2Radio = 0.35f;
						score3Radio = 0.05f;
						score4Radio = 0f;
						break;
				case 2:
						score1Radio = 0.5f;
						score2Radio = 0.35f;
						score3Radio = 0.14f;
						score4Radio = 0.01f;
						break;
				case 3:
						score1Radio = 0.4f;
						score2Radio = 0.35f;
						score3Radio = 0.22f;
						score4Radio = 0.025f;
						break;
				case 4:
						score1Radio = 0.2f;
						score2Radio = 0.35f;
						score3Radio = 0.35f;
						score4Radio = 0.08f;
						break;
				}


				int buyNumber = GameData.ReadClubModeBuyPlayerNumber();
				GameData.ReadClubModeBuyPlayers();
				int StoreNumber = GameData.ReadClubModeStorePlayerNumber();
				GameData.ReadClubModeStorePlayers();

				int[] noBuyPlayer = new int[StoreNumber];
				int arrayCount = 0;


				// Runs a Fisher-Yates style pass: step i picks a random index from i onward and
				// keeps that ID if no bought ID matches it. It then moves the ID at i into the
				// picked slot so that ID can still be drawn later. This rewrites the shared store
				// array in place.
				int randomOffset = 0;
				for(int i=0;i<StoreNumber;i++)
				{
						randomOffset = Random.Range(i,StoreNumber);
						bool isBuyed=false;
						for(int j=0;j<buyNumber;j++)
						{
								if(GameData.Club_Mode_Store_Players_ID[randomOffset]==GameData.Club_Mode_Buy_Players[j])
								{
										isBuyed=true;
										break;
								}

						}
						if(!isBuyed)
						{
								noBuyPlayer[arrayCount++]=GameData.Club_Mode_Store_Players_ID[randomOffset];
						}
						GameData.Club_Mode_Store_Players_ID[randomOffset]=GameData.Club_Mode_Store_Players_ID[i];
				}


				int[] gradesShow=new int[arrayCount];
				for(int i=0;i<arrayCount;i++)
				{
						gradesShow[i]=ReadTeamAndPlayerData.GetPlayerInitialData(noBuyPlayer[i]).grade;
				}

				int[] shownGrades=new int[maxNumber];


				int showPlayerNumber=Mathf.Min(arrayCount,maxNumber);
				for(int i=0;i<showPlayerNumber;i++)
				{
						// The odds are cumulative: with the stage 1 odds 0.6, 0.35 and 0.05, a
						// draw of 0.97 passes 0.95 but not 1.0 and asks for grade 2.
						float tempRandom=Random.Range(0f,1f);
						int show_grade=0;
						if(tempRandom<score1Radio)
						{
								show_grade=0 ;
						}
						else if(tempRandom<(score1Radio+score2Radio))
						{
								show_grade=1 ;
						}
						else if(tempRandom<(score1Radio+score2Radio+score3Radio))
						{
								show_grade=2 ;
						}
						else if(tempRandom<(score1Radio+score2Radio+score3Radio+score4Radio))
						{
								show_grade=3 ;
						}
						else
						{
								show_grade=4 ;
						}
						bool isMatch=false;
						for(int j=0;j<arrayCount;j++)
						{
								if(gradesShow[j]==show_grade)
								{
										shownGrades[PlayerNumber]=gradesShow[j];
										playerID[PlayerNumber]=noBuyPlayer[j];
										PlayerNumber++;
										isMatch=true;
										// Swap-remove: the last candidate fills slot j and the
										// pool shrinks, so the same player can't be picked twice.
										noBuyPlayer[j]=noBuyPlayer[arrayCount-1];
										gradesShow[j]=gradesShow[arrayCount-1];
										arrayCount--;
										break;
								}
						}
						// When no candidate has the drawn grade, the last one in the pool is
						// taken, and the pool is never empty here because the loop runs at most
						// arrayCount times.
						if(!isMatch)
						{
								shownGrades[PlayerNumber]=gradesShow[arrayCount-1];
								playerID[PlayerNumber]=noBuyPlayer[arrayCount-1];
								PlayerNumber++;
								arrayCount--;
						}

				}
				// Bubble sorts the picks by grade in descending order, swapping playerID at the
				// same time so each ID stays beside its grade.
				for(int i=0;i<PlayerNumber-1;i++)
				{
						for(int j=0;j< PlayerNumber-1 - i;j++)
						{
								if(shownGrades[j]<shownGrades[j+1])
								{
										int temp = shownGrades[j+1];
										shownGrades[j+1]=shownGrades[j];
										shownGrades[j]=temp; 

										temp = playerID[j+1];
										playerID[j+1]=playerID[j];
										playerID[j]=temp;
								}
						}
				}
		}
		public void DebugCountryTeamProperties()
		{
				Debug.Log("ID:"+ID.ToString());
				Debug.Log("name:"+name);
		
				Debug.Log("teamSquad:"+teamSquad.ToString());
				Debug.Log("teammatesNumber:"+teammatesNumber.ToString());
				Debug.Log("teammatesNumberHighest:"+teammatesNumberHighest.ToString());
				string result="teammatesStarting:";
				for(int i=0;i<11;i++)
				{
						result=result+" "+teammatesStarting[i].ToString();
				}
				Debug.Log(result);
				result="teammatesSubstitutes";
				for(int i=0;i<7;i++)
				{
						result=result+" "+teammatesSubstitutes[i].ToString();
				}
				Debug.Log(result);
				Debug.Log("otherTeammatesNumber:"+otherTeammatesNumber.ToString());
				result="otherTeammates:";
				for(int i=0;i<otherTeammatesNumber;i++)
				{
						result=result+" "+otherTeammates[i].ToString();
				}
				Debug.Log(result);
		}
}
