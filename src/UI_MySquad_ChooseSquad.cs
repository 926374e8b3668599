/*
 * Shows a scrollable picker of squads inside RendCamera's viewport and closes it on the cancel
 * button or Escape. Show stores the parent UI_MySquad and passes layout settings to the list,
 * which calls Hide and ShowParentSquad after a pick. Hide re-enables the parent's buttons.
 */
using UnityEngine;

public class UI_MySquad_ChooseSquad : MonoBehaviour {
	
	public UI_MySquad uiMySquad;
	
	public Camera RendCamera;
	
	public UI_MySquad_SquadList uiMySquadList;
	
	public MyButton bt_Cancel;
	
	public UI_MySquad_ChooseSquad ()
	{
	}
	
	public void Show (UI_MySquad _uiMySquad)
	{
		uiMySquad = _uiMySquad;
		
		this.gameObject.SetActiveRecursively(true);
		// The grid holds twelve items, four per row. ItemNumber is also the bound of the list's
		// click loop, so it must not exceed the list's item array.
		TopToDownIteamPara data = new TopToDownIteamPara();
		data.camNormalizedViewPortRect = new Rect(0.065f, 0.373f, 0.5305f, 0.48f);
		data.isRecycle = false;
		data.XItemNumber = 4;
		data.ItemNumber = 4*3;
		data.renderCamera = RendCamera;
		data.XSpacing = 0.23f;
		data.YSpacing = 0.5f;
		uiMySquadList.Show(data, this);
	}
	
	// Update is called once per frame
	void Update ()
	{
        if (AndroidUnityInteract.IsTVModeGame) //是TVMode,处理游戏键消息
        {
            uiMySquad.uiMySquadMIRIZO.MyUpdate();
        }
		if (bt_Cancel.isClick || Input.GetKeyDown(KeyCode.Escape))
		{
			// Clearing isClick stops one click from being handled again on the next frame.
			bt_Cancel.isClick = false;
			Hide();
            if (AndroidUnityInteract.IsTVModeGame) //是TVMode,处理游戏键消息
	        {
                 uiMySquad.uiMySquadMIRIZO.SetCurrentShowWindow(false);
            }
		}
	}
	
	public void ShowParentSquad ()
	{
		uiMySquad.ShowSquad();
	}
	
	public void Hide ()
	{
		this.gameObject.SetActiveRecursively(false);
		uiMySquad.EnableButtons();
	}
}
