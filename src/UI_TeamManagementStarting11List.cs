/*
 * Builds the starting-lineup column. Show stores the parent screen, and CreateItems spawns one row
 * per starting slot from a prefab, stacks the rows downward, stripes every second row and fills
 * each row with a starting player's data. EnableButtons and DisableButtons switch every row's
 * choose button and depend on Show having created the rows.
 */
using UnityEngine;

public class UI_TeamManagementStarting11List : MonoBehaviour {

	public UI_TeamManagement uiParent;
	
	/// <summary>
	/// Sized to GlobalDefine.TeamMatesNumber, so teammatesStarting needs at least that many
	/// entries.
	/// </summary>
	public UI_TeamManagementStarting11Item[] uiTeamManagementStarting11List=new UI_TeamManagementStarting11Item[GlobalDefine.TeamMatesNumber];

	private Vector3 startPosition=Vector3.zero;
	private float YSpacing=-0.061f; 

    public Texture2D[] playerGrade;

    public void Show(UI_TeamManagement _uiParent, CountryTeamProperties tempProperty)
    {
        uiParent = _uiParent;
        CreateItems(tempProperty);
    }

    private void CreateItems(CountryTeamProperties tempProperty)
    {
        Object prefab;
        prefab = Resources.Load("UIPrefab/UI_TeamManagementStarting11Item");

        for (int i = 0; i < uiTeamManagementStarting11List.Length; i++)
        {
            uiTeamManagementStarting11List[i] = (Instantiate(prefab) as GameObject).GetComponent<UI_TeamManagementStarting11Item>();
            uiTeamManagementStarting11List[i].transform.parent = gameObject.transform;
            // Row i sits 0.061 below the previous row, so row 3, for example, is at y = −0.183.
            // Its z keeps the prefab's value.
            uiTeamManagementStarting11List[i].transform.position = new Vector3(startPosition.x, startPosition.y + YSpacing * i, uiTeamManagementStarting11List[i].transform.position.z);
            if (i % 2 == 0)
            {
                uiTeamManagementStarting11List[i].showBackground = false;
            }
            else
            {
                uiTeamManagementStarting11List[i].showBackground = true;
            }

            uiTeamManagementStarting11List[i].ShowGameObject();
            // Visibility is applied before the data is filled. ShowGameObject only toggles
            // objects, so this order does not change what is shown.
            uiTeamManagementStarting11List[i].UpdatePlayerInfo(tempProperty.teammatesStarting[i],uiParent);
        }
    }
	
	public void EnableButtons()
	{
		for(int i=0;i<uiTeamManagementStarting11List.Length;i++)
		{
			uiTeamManagementStarting11List[i].bt_Choose.buttonState=ButtonState.Normal;
		}
	}
	
	public void DisableButtons()
	{
		for(int i=0;i<uiTeamManagementStarting11List.Length;i++)
		{
			uiTeamManagementStarting11List[i].bt_Choose.buttonState=ButtonState.Disable;
		}
	}
}
