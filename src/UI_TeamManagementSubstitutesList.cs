/*
 * Builds the substitutes column of the team management screen. Show stores the parent, then
 * instantiates one list item per slot from a Resources prefab, stacks the items vertically with
 * alternating backgrounds and fills each from the team's substitutes. EnableButtons and
 * DisableButtons then switch each item's choose button, so they rely on Show having filled the
 * array first.
 */
using UnityEngine;

public class UI_TeamManagementSubstitutesList : MonoBehaviour {
	
	public UI_TeamManagement uiParent;
	
	/// <summary>
	/// Seven slots. CreateItems reads teammatesSubstitutes[0] to [6], so the team needs at least
	/// this many substitutes.
	/// </summary>
	public UI_TeamManagementStarting11Item[] uiTeamManagementSubstituteList = new UI_TeamManagementStarting11Item[7];
		
	private Vector3 startPosition = new Vector3 (0.27f, 0, 0);
	private float YSpacing = -0.061f;
	
	public void Show (UI_TeamManagement _uiParent, CountryTeamProperties tempProperty)
	{		
		uiParent = _uiParent;
		
		CreateItems(tempProperty);
	}
	
	private void CreateItems (CountryTeamProperties tempProperty)
	{
		Object playerItemObject = Resources.Load("UIPrefab/UI_TeamManagementStarting11Item");
		
		for (int i = 0; i < uiTeamManagementSubstituteList.Length; i++)
		{
			uiTeamManagementSubstituteList[i] = ((GameObject) Object.Instantiate(playerItemObject)).GetComponent<UI_TeamManagementStarting11Item>();
			uiTeamManagementSubstituteList[i].transform.parent = gameObject.transform;
			// Item i sits at y = 0 + (-0.061 × i), so slot 3 lands at -0.183, and the prefab's own
			// z is kept.
			uiTeamManagementSubstituteList[i].transform.position = new Vector3(startPosition.x, startPosition.y + YSpacing*i, uiTeamManagementSubstituteList[i].transform.position.z);
			// Even slots have no background and odd ones do, which gives alternating rows.
			if (i%2 == 0)
			{
				uiTeamManagementSubstituteList[i].showBackground = false;
			}
			else
			{
				uiTeamManagementSubstituteList[i].showBackground = true;
			}
			uiTeamManagementSubstituteList[i].ShowGameObject();
			uiTeamManagementSubstituteList[i].UpdatePlayerInfo(tempProperty.teammatesSubstitutes[i],uiParent);
		}
	}
	
	public void EnableButtons ()
	{
		for (int i = 0; i < uiTeamManagementSubstituteList.Length; i++)
		{
			uiTeamManagementSubstituteList[i].bt_Choose.buttonState = ButtonState.Normal;
		}
	}
	
	public void DisableButtons ()
	{
		for (int i = 0; i < uiTeamManagementSubstituteList.Length; i++)
		{
			uiTeamManagementSubstituteList[i].bt_Choose.buttonState = ButtonState.Disable;
		}
	}
}
