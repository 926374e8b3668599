/*
 * Displays one substitute player entry in a squad list and switches its children off while it lies
 * outside the visible area. Start caches the texture size as a fraction of the screen or camera.
 * Update tests the position against that each frame and shows or hides the children only when the
 * state changes. UpdatePlayerInfo fills the name, position, score and icons from player data and
 * from the parent list's texture arrays.
 */
using UnityEngine;

public class UI_Mysquad_SubstuteItem : MonoBehaviour
{
    public MyButton bt_Choose;	//选择球员按钮
    public GUITexture guiPlayerColor;	//球员位置
    public GUITexture guiPlayerBlackBack;
    public GUITexture guiBKForInputJoystick;
    public GUITexture guiPlayerGrade; //球员等级
    public GUIText textPlayerStand;//球员站位
    public GUIText textPlayerName;//球员名字
    public GUIText textPlayerScore;//球员分数
    public int score;//该球员目前分数
    public int ID;

    public GameObject objectBackground;
    public GameObject objectButtonChoosed;
    public bool showBackground = false;
    public GameObject objectEmptyObject;

    /// <summary>
    /// Texture whose placement decides visibility; when left unset, Start falls back to the
    /// GUITexture on this object.
    /// </summary>
    public GUITexture mainChildTexture;
    public Camera renderCamera;
    /// <summary>
    /// Inset width and height as fractions of the screen or camera pixel size, so they can be added
    /// to viewport-space positions; computed once in Start.
    /// </summary>
    private Vector2 relativeWidthHeight;
    void Start()
    {
        if (mainChildTexture == null)
        {
            mainChildTexture = guiTexture;
        }
        if (mainChildTexture == null)
        {
            Debug.LogError("add guitexture to "+name);
            return;
        }

        // Negative sizes only produce a warning; the values are still used for the fractions
        // below.
        if (mainChildTexture.pixelInset.width < 0 || mainChildTexture.pixelInset.height < 0)
        {
            Debug.LogWarning(mainChildTexture.name + "'s  pixelInset.width or height could't < 0");
        }
        // Example: a 200 by 60 pixel inset on an 800 by 480 screen gives (0.25, 0.125).
        if (renderCamera==null)
        {
            relativeWidthHeight = new Vector2(mainChildTexture.pixelInset.width / Screen.width,
                mainChildTexture.pixelInset.height / Screen.height);
        }
        else
        {
            relativeWidthHeight = new Vector2(mainChildTexture.pixelInset.width / renderCamera.pixelWidth,
              mainChildTexture.pixelInset.height / renderCamera.pixelHeight);
        }

    }

    // Update is called once per frame
    void Update()
    {
        // The active flag of objectEmptyObject serves as the record of the current state, so the
        // recursive activation runs only on a change and not every frame.
        if (isInScreen())
        {
            if (objectEmptyObject.active == false)
            {
                ShowGameObject();
            }
        }
        else 
        {
            if (objectEmptyObject.active==true)
            {
                HideGameObject();
            }
        }
    }

    //更新球员信息
    public void UpdatePlayerInfo(int _ID, UI_MySquad_SubstuteList uiParent)
    {
        ID = _ID;
        // Base data comes from the player ID, and the added properties depend on the game mode; in
        // quick play, pap stays a freshly constructed PlayerAddProperties.
        PlayerProperties pp = ReadTeamAndPlayerData.GetPlayerInitialData(ID);
        PlayerAddProperties pap = new PlayerAddProperties();
        switch (GameData.ReadCurrentSelectWhichGameMode())
        {
            case GameMode.GM_Club:
                pap = ReadTeamAndPlayerData.GetClubPlayerAddData(ID);
               
                break;
            case GameMode.GM_Country:
                pap = ReadTeamAndPlayerData.GetWorldCupPlayerAddData(ID);
                break;
            case GameMode.GM_QuickPlay:
                break;
        }
        score = pap.GetPlayerScore(pp);
        textPlayerName.text = pp.name;
        textPlayerStand.text = pp.stand;
        textPlayerScore.text = score.ToString();
        // Both icons index arrays held by the parent list, so the stand index and pp.grade must
        // fall within those arrays.
        guiPlayerColor.texture = uiParent.guiStandTag[UI_MySquad_SubstuteList.GetStandIndex(pp.stand)];
        guiPlayerGrade.texture = uiParent.guiPlayerGrade[pp.grade];
    }

    public void ShowGameObject()
    {
        // Recursive activation turns every child back on, so the background and the chosen marker
        // are switched off afterwards; the background stays visible only when showBackground is
        // set.
        gameObject.SetActiveRecursively(true);
        if (showBackground==false)
        {
            objectBackground.active = false;
        }
        objectButtonChoosed.active = false;
    }
    public void HideGameObject()
    {
        gameObject.SetActiveRecursively(false);
        // Re-enabling the root after the recursive deactivation keeps this component's Update
        // running, so the item can reappear when it moves back on screen.
        gameObject.active = true;
        
    }

    private bool isInScreen()
    {
        // Works in viewport space, where 0 to 1 spans the screen. Each edge is widened by half the
        // transform scale, and the inset is treated as extending right and up from the position.
        // Example: x = -0.3, scale 0 and width fraction 0.25 give a right edge of -0.05, which is
        // below 0, so the item counts as off screen.
        float w = mainChildTexture.transform.localScale.x* 0.5f;
        float h = mainChildTexture.transform.localScale.y * 0.5f;
        if (mainChildTexture.transform.position.x - w> 1||
            mainChildTexture.transform.position.y - h> 1||
            mainChildTexture.transform.position.x +relativeWidthHeight.x +w < 0||
            mainChildTexture.transform.position.y +relativeWidthHeight.y + h < 0)
        {
            return false;
        }
        else
            return true;
    }
 
}
