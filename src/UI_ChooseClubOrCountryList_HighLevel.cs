/*
 * Fills a 32-slot club or country picker. CreateItems clamps the remembered index, loads a flag
 * and two kit textures per item, and hands the flags to guiChangeThreeGUITexture. MoveLeft and
 * MoveRight let that component compute the new index, then SetCurrentInfo refreshes the kit pair
 * and the name text from that same index. Show must run before any other call, because every
 * method reads listItemPara.
 */
using UnityEngine;

public class UI_ChooseClubOrCountryList_HighLevel : MonoBehaviour {
    public LeftToRightIteamPara listItemPara;
    public ChangeThreeGUITexture guiChangeThreeGUITexture;
    public GUIText textCountryOrClubName;
    public ChangeTextureGraduateDisapear teamClothes;
    /// <summary>
    /// First and second kit textures per item, indexed like the flags; the arrays are fixed at 32
    /// slots, which ShowCurrentClothes checks against.
    /// </summary>
    private Texture2D[] Clothes1=new Texture2D[32];
    private Texture2D[] Clothes2=new Texture2D[32];
    /// <summary>
    /// Shared across instances and shows; CreateItems starts from it and writes it back whenever it
    /// has to clamp.
    /// </summary>
    public static int CurrentShowNumber=0;
    public void Show(LeftToRightIteamPara _listItemPara){
        listItemPara=_listItemPara;
        // Narrows the passed-in render camera to a fixed band of the screen before the items are
        // built.
        listItemPara.renderCamera.rect=new Rect(0.320f,0.2f,0.34f,0.2f);
        CreateItems();
    }
    public void CreateItems(){
        // Clamps the start index into 0..ItemNumber-1: with 32 items a stored 40 becomes 31 and a
        // stored -3 becomes 0, in both the list and the static copy.
        listItemPara.currentShowNumber=CurrentShowNumber;
        if(listItemPara.currentShowNumber<0){
            listItemPara.currentShowNumber=0;
            CurrentShowNumber=0;
        }
        else if(listItemPara.currentShowNumber>listItemPara.ItemNumber-1){
            listItemPara.currentShowNumber=listItemPara.ItemNumber-1;
            CurrentShowNumber=listItemPara.ItemNumber-1;
        }
        listItemPara.MoveSpeed=3.0f;
        listItemPara.ShowXPos=0;
        listItemPara.MinX=-5.0f;
        // Rightmost scroll bound is the last item's x; for example start x 0, 32 items and spacing
        // 1.0 give 0 + 31*1 = 31.
        listItemPara.MaxX=listItemPara.StartPostion.x+(listItemPara.ItemNumber-1)*listItemPara.IteamSpacing;
        listItemPara.currentMoveState=MoveState.Move_Stop;

        guiChangeThreeGUITexture.textures=new Texture2D[listItemPara.ItemNumber];
        for(int i=0;i<listItemPara.ItemNumber;i++){
            switch(listItemPara.chooseWhitch){
                case ChooseClubOrConutry.ChooseClubOrCountry_ChooseClub:
                    guiChangeThreeGUITexture.textures[i]=Resources.Load(ResourcesName.ClubFlagDir+ResourcesName.ClubFlagString[i])as Texture2D;
                    Clothes1[i]=Resources.Load("UI/Clothes/Club/"+ResourcesName.ClubFlagString[i]+"1")as Texture2D;
                    Clothes2[i]=Resources.Load("UI/Clothes/Club/"+ResourcesName.ClubFlagString[i]+"2")as Texture2D;
                break;
                case ChooseClubOrConutry.ChooseClubOrCountry_ChooseCountry:
                    guiChangeThreeGUITexture.textures[i]=Resources.Load(ResourcesName.CountryFlagDir+ResourcesName.ForResourceCountryFlagString[i])as Texture2D;
                    Clothes1[i]=Resources.Load("UI/Clothes/Country/"+ResourcesName.ForResourceCountryFlagString[i]+"1")as Texture2D;
                    Clothes2[i]=Resources.Load("UI/Clothes/Country/"+ResourcesName.ForResourceCountryFlagString[i]+"2")as Texture2D;
                break;
            }
        }
        // The flag array is complete before the component is told which index to show.
        guiChangeThreeGUITexture.Show(listItemPara.currentShowNumber);

        ShowCurrentClothes(listItemPara.currentShowNumber);
        teamClothes.Show(ShowWhichSide.Left);
        switch(listItemPara.chooseWhitch){
        case ChooseClubOrConutry.ChooseClubOrCountry_ChooseClub:
            textCountryOrClubName.text=ResourcesName.ClubFlagString[listItemPara.currentShowNumber];
            break;
        case ChooseClubOrConutry.ChooseClubOrCountry_ChooseCountry:
            textCountryOrClubName.text=ResourcesName.CountryFlagString[listItemPara.currentShowNumber];
            break;
        }
        
    }

    void Update () {
        
    }

    public void MoveLeft(){
       // The texture component decides the new index; SetCurrentInfo then syncs the kits and the
       // name to it.
       listItemPara.currentShowNumber= guiChangeThreeGUITexture.MoveLeft(listItemPara.currentShowNumber);
      SetCurrentInfo();
    }
    public void MoveRight(){
        listItemPara.currentShowNumber= guiChangeThreeGUITexture.MoveRight(listItemPara.currentShowNumber);
       SetCurrentInfo();
    }

    public void DisableButtons(){

    }

    public void EnableButtons(){

    }

    public void ChangeCurrentShowingClothes(){
        teamClothes.ExchangeClothes();
    }

    public void ShowCurrentClothes(int index){
	   // Indexes outside 0..31 leave the current kit textures as they are instead of reading past
	   // the arrays.
	   if(index<0|| index>=32){
           return;
       }
        teamClothes.LeftClothes.texture=Clothes1[index];
        teamClothes.RightClothes.texture=Clothes2[index];
    }
    public void SetCurrentInfo(){
        ShowCurrentClothes(listItemPara.currentShowNumber);
        switch(listItemPara.chooseWhitch){
        case ChooseClubOrConutry.ChooseClubOrCountry_ChooseClub:
            textCountryOrClubName.text=ResourcesName.ClubFlagString[listItemPara.currentShowNumber];
            break;
        case ChooseClubOrConutry.ChooseClubOrCountry_ChooseCountry:
            textCountryOrClubName.text=ResourcesName.CountryFlagString[listItemPara.currentShowNumber];
            break;
        }
    }
}
