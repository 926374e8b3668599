/*
 * Fills a five-row standings preview around the player's club. Show picks a window of five teams
 * from GameData.club_mode_current_ranking, then writes the flag, position, name, points and rank
 * change into each UI_StandingItem. It relies on the club-mode arrays having been read beforehand,
 * as UI_Career.Show does.
 */
using UnityEngine;

public class UI_CareerStandingList : MonoBehaviour
{
	
    public UI_StandingItem[] uiStandingItems = new UI_StandingItem[5];

    public UI_CareerStandingList()
    {
    }
	
	public void Show()
	{
		int[] needShowTeamNumber = new int[5];
		// This is the zero-based position of the player's club. Below 2, the top five are shown;
		// at 30 or more, the last five before GameConst.ClubModeSumNumber are shown. Otherwise
		// positions rank-2 to rank+2 are shown, so with rank 10 the rows hold positions 8 to 12
		// and the club sits in the middle row.
		int currentMyTeamRanking = GameData.club_mode_team_current_ranking[GameData.Club_Team_Group[0]];
		
		if(currentMyTeamRanking < 2)
		{
			for(int i = 0; i < 5; i++)
			{
				needShowTeamNumber[i] = GameData.club_mode_current_ranking[i];
			}
		}
		else if(currentMyTeamRanking >= 30)
		{
			for(int i = 0; i < 5; i++)
			{
				needShowTeamNumber[i] = GameData.club_mode_current_ranking[GameConst.ClubModeSumNumber-5+i];
			}
		}
		else
		{
			for(int i = 0; i < 5; i++)
			{
				needShowTeamNumber[i] = GameData.club_mode_current_ranking[currentMyTeamRanking-2+i];
			}
		}
        //Reload Club Data
        for (int u = 0; u < uiStandingItems.Length; u++)
        {

            uiStandingItems[u].guiTeamFlag.texture = Resources.Load(ResourcesName.ClubFlagDir + ResourcesName.ClubFlagString[needShowTeamNumber[u]]) as Texture2D;
            uiStandingItems[u].textRanking.text = (GameData.club_mode_team_current_ranking[needShowTeamNumber[u]] + 1).ToString();
            uiStandingItems[u].textTeamName.text = ResourcesName.ClubFlagString[needShowTeamNumber[u]];
            // Points are three per win plus one per draw, so 5 wins and 2 draws give 17.
            uiStandingItems[u].textPoints.text = (GameData.club_mode_W[needShowTeamNumber[u]] * 3 + GameData.club_mode_D[needShowTeamNumber[u]]).ToString();
            // Computed as last ranking minus current ranking, and a positive value means the club
            // climbed. For example, last 7 and current 4 give 3, shown as an up marker with 3.
            int ranking = -(GameData.club_mode_team_current_ranking[needShowTeamNumber[u]] - GameData.club_mode_team_last_ranking[needShowTeamNumber[u]]);

            if (ranking > 0)
            {
                uiStandingItems[u].showUpDown = ShowRankingUpDown.ShowUp;
                uiStandingItems[u].textRankingLittle.text = ranking.ToString();
            }
            else if (ranking < 0)
            {
                uiStandingItems[u].showUpDown = ShowRankingUpDown.ShowDown;
                uiStandingItems[u].textRankingLittle.text = Mathf.Abs(ranking).ToString();
            }
            else
            {
                uiStandingItems[u].showUpDown = ShowRankingUpDown.ShowNull;
                uiStandingItems[u].textRankingLittle.text = string.Empty;
            }

            // Even rows get the background, which gives alternate striping; the player's club row
            // also gets its own highlight below.
            if (u % 2 == 0)
            {
                uiStandingItems[u].showBackground = true;
            }
            else
            {
                uiStandingItems[u].showBackground = false;
            }

            if (GameData.Club_Team_Group[0] == needShowTeamNumber[u])
            {
                uiStandingItems[u].ShowMyTeamBack = true;
            }
            else
            {
                uiStandingItems[u].ShowMyTeamBack = false;
            }

            uiStandingItems[u].ShowGameObject();
        }
	}
}
