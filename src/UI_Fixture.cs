/*
 * Shows the fixture list screen. Show lays out a non-recycling grid of 31 items, four per row,
 * drawn by the camera tagged CameraLayer2 inside a normalized viewport rect. It then sets up TV
 * navigation or turns its helper off. Update, gated by bt_Enable, sends Back or Escape to
 * UI_Manage to hide fixtures and show the career screen.
 */
using UnityEngine;

public class UI_Fixture : MonoInstance<UI_Fixture>, UIBase
{
    public UI_FixtureItemList uiFixtureList;
    public MyButton bt_Back;

    public UI_Fixture_MIRIZO uiFixtureMIRIZO;

    bool bt_Enable = true;


    public void Show(UI_Fixture_Creator _uiParent)
    {
        gameObject.SetActiveRecursively(true);

        TopToDownIteamPara iteamPara = new TopToDownIteamPara();
        iteamPara.camNormalizedViewPortRect = new Rect(0.02f, 0.13f, 0.96f, 0.74f);
        iteamPara.isRecycle = false;
        // With four per row, 31 items fill eight rows, and the last row holds three.
        iteamPara.XItemNumber = 4;
        iteamPara.ItemNumber = 31;
        iteamPara.renderCamera = GameObject.FindWithTag("CameraLayer2").camera;
        iteamPara.XSpacing = 0.25f;
        iteamPara.YSpacing = 0.47f;

        uiFixtureList.Show(iteamPara);

        if (AndroidUnityInteract.IsTVModeGame)
        {
            uiFixtureMIRIZO.CreateButtonRelative();
        }
        else
        {
            uiFixtureMIRIZO.SetGameobjectActive(false);
        }
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        if (!bt_Enable)
        { return; }

        if (AndroidUnityInteract.IsTVModeGame)
        {
            uiFixtureMIRIZO.MyUpdate();
        }

        if (bt_Back.isClick || Input.GetKeyDown(KeyCode.Escape))
        {
            bt_Back.isClick = false;
            UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_Fixtures,
                                                  UI_Manage_Message.UMM_Show_UICareer);
        }
    }

    public void Hide()
    {
        gameObject.SetActiveRecursively(false);
    }

    /// <summary>
    /// Only the Update gate changes; bt_Back's buttonState is not touched.
    /// </summary>
    public void EnableButtons()
    {
        bt_Enable = true;
    }

    public void DisableButtons()
    {
        bt_Enable = false;
    }

    public bool IsShowing()
    {
        return gameObject.active;
    }
}
