/*
 * Builds the club fixture list from saved GameData and scrolls it vertically by touch. Show stores
 * the layout parameters, sets the camera's viewport rect and calls CreateItems, so it must run
 * before any touch arrives, because Update reads listItemPara. CreateItems parents every row to
 * this object, which lets MoveAll scroll all rows with one Translate. Update works as a small
 * state machine: a touch drag moves the list directly, and on release the list either slides back
 * inside [MinY, MaxY] at a steady speed or runs the decelerating block if beginAccRunTrigger is
 * set.
 */
using UnityEngine;

public class UI_FixtureItemList : MonoBehaviour
{
    TopToDownIteamPara listItemPara;
    public UI_FixtureItem[] uiFixtureItemList;
    private Vector3 touchBeginPosition = Vector3.zero;
    private Vector3 touchEndPosition = Vector3.zero;
    private Vector3 accSpeed = Vector3.zero;
    /// <summary>
    /// Deceleration magnitude. Its sign is set against the flick direction on release, so the speed
    /// falls toward zero.
    /// </summary>
    private Vector3 acc = new Vector3(0.0f, 0.5f, 0.0f);
    private bool beginAccRunTrigger = false;
    private bool beginUniformRunTrigger = false;
    private bool touchPictureArea = false;
    private float accTime = 0;
    private float accCurrentTime = 0;
    private float touchTime = 0;
    /// <summary>
    /// Which bound the steady slide is returning to: Move_Top for MaxY, Move_Down for MinY.
    /// </summary>
    private MoveTopDownState uniformMoveState;


    public void Show (TopToDownIteamPara _listItemPara)
    {

        listItemPara = _listItemPara;
        // The touch hit test in JudgeIfTouchInCamera reads this same rect, so touches only count
        // inside the list's viewport.
        listItemPara.renderCamera.rect = listItemPara.camNormalizedViewPortRect;
        uiFixtureItemList = new UI_FixtureItem[listItemPara.ItemNumber];
        CreateItems ();
        
    }

    public void CreateItems ()
    {

        //get Prefab resource
        Object objPrefab = Resources.Load ("UIPrefab/UI_FixtureItem");
        // These values overwrite anything the caller passed in. MaxY gives 8 rows of scroll range:
        // YSpacing 0.2 gives 8 * 0.2 - 1 = 0.6. The clamp keeps it between 0.001 and 1000.
        listItemPara.StartPostion = new Vector2 (0, 0);
        listItemPara.MoveSpeed = 3f;
        listItemPara.MinY = 0;
        listItemPara.MaxY = Mathf.Clamp (8 * listItemPara.YSpacing - 1f, 0.001f, 1000);
        listItemPara.MoveMinYOffset = -0.2f;
        listItemPara.MoveMaxYOffset = 0.2f;

        // Rounds are indexed from 1 in the GameData arrays, so row i reads index i + 1. Rows with
        // i >= playedRoundNumber show "-". For example, a value of 3 keeps scores on rows 0 to 2
        // only.
        int playedRoundNumber = GameData.ReadClubModePlayedSumNumber () % 31;
        // The return values are discarded; the loop reads the GameData arrays
        // Club_We_Is_Home_Field, Club_We_Score_My and Club_We_Score_Opp directly.
        GameData.ReadClubWeIsHomeField ();
        GameData.ReadClubWeScoreMy ();
        GameData.ReadClubWeScoreOpp ();

        for (int i=0; i<listItemPara.ItemNumber; i++) {
            //create and put it to the scene, so instantiate as GameObject
            uiFixtureItemList [i] = (Object.Instantiate (objPrefab) as GameObject).GetComponent<UI_FixtureItem> ();
            uiFixtureItemList [i].renderCamera = listItemPara.renderCamera;
            // Parenting to this object makes MoveAll's Translate carry every row.
            uiFixtureItemList [i].transform.parent = gameObject.transform;

            uiFixtureItemList [i].guiRoundNumber.text = (i + 1).ToString ();

            // Club_Team_Group[0] is our side. When the flag is true it fills slot 1 and our score
            // goes first; otherwise slot 1 holds the round's opponent and the scores are swapped
            // to match.
            if (GameData.Club_We_Is_Home_Field [i + 1]) {
                //我们主场
                uiFixtureItemList [i].guiTeamFlag1.texture = Resources.Load (
                    ResourcesName.ClubFlagDir + ResourcesName.ClubFlagString [GameData.Club_Team_Group [0]]) as Texture2D;
                uiFixtureItemList [i].guiTeamFlag2.texture = Resources.Load (
                    ResourcesName.ClubFlagDir + ResourcesName.ClubFlagString [GameData.Club_Team_Group [i + 1]]) as Texture2D;
                uiFixtureItemList [i].guiTextName1.text = ResourcesName.ClubFlagString [GameData.Club_Team_Group [0]];
                uiFixtureItemList [i].guiTextName2.text = ResourcesName.ClubFlagString [GameData.Club_Team_Group [i + 1]];

                uiFixtureItemList [i].guiTextScore1.text = GameData.Club_We_Score_My [i + 1].ToString ();
                uiFixtureItemList [i].guiTextScore2.text = GameData.Club_We_Score_Opp [i + 1].ToString ();


            } else {
                //我们客场
                uiFixtureItemList [i].guiTeamFlag1.texture = Resources.Load (
                    ResourcesName.ClubFlagDir + ResourcesName.ClubFlagString [GameData.Club_Team_Group [i + 1]]) as Texture2D;
                uiFixtureItemList [i].guiTeamFlag2.texture = Resources.Load (
                    ResourcesName.ClubFlagDir + ResourcesName.ClubFlagString [GameData.Club_Team_Group [0]]) as Texture2D;
                uiFixtureItemList [i].guiTextName1.text = ResourcesName.ClubFlagString [GameData.Club_Team_Group [i + 1]];
                uiFixtureItemList [i].guiTextName2.text = ResourcesName.ClubFlagString [GameData.Club_Team_Group [0]];

                uiFixtureItemList [i].guiTextScore1.text = GameData.Club_We_Score_Opp [i + 1].ToString ();
                uiFixtureItemList [i].guiTextScore2.text = GameData.Club_We_Score_My [i + 1].ToString ();

            }

            if (playedRoundNumber <= i) {
                uiFixtureItemList [i].guiTextScore1.text = "-";
                uiFixtureItemList [i].guiTextScore2.text = "-";
            }

            // Rows are laid out four per line. Item 5 goes to column 5 % 4 = 1 and row 5 / 4 = 1,
            // one YSpacing below the start.
            uiFixtureItemList [i].transform.position = new Vector3 (listItemPara.StartPostion.x + listItemPara.XSpacing * (i % 4),
                                                                    listItemPara.StartPostion.y - listItemPara.YSpacing * (i / 4),
                                                                    uiFixtureItemList [i].transform.position.z);

        }

    }

    #region   MoveHandler
    void Update ()
    {
        if (Input.touchCount > 0) {
            if (Input.GetTouch (0).phase == TouchPhase.Began) {
                // Only a touch that begins inside the camera viewport arms dragging. It also
                // cancels any slide already in progress.
                if (JudgeIfTouchInCamera (Input.GetTouch (0).position)) {
                    touchTime = 0;
                    touchPictureArea = true;
                    touchBeginPosition = Input.GetTouch (0).position;
                    beginAccRunTrigger = false;
                    beginUniformRunTrigger = false;
                }
            }
        }


        if (Input.touchCount > 0) {
            if (Input.GetTouch (0).phase == TouchPhase.Moved && touchPictureArea) {
                touchTime += Time.deltaTime;
                touchEndPosition = Input.GetTouch (0).position;


                // Drag distance is a fraction of screen height times MoveSpeed. 48 px on a 960 px
                // screen gives 0.05 * 3 = 0.15 units. The list may overshoot each bound by up to
                // the 0.2 offsets; once past them, moving further that way is ignored.
                float distanceMoveY = Input.GetTouch (0).deltaPosition.y / Screen.height;
                if (Mathf.Abs (distanceMoveY) > 0) {
                    if (distanceMoveY > 0) {
                        if (transform.position.y < listItemPara.MaxY +listItemPara.MoveMaxYOffset) {
                            MoveAll (0, listItemPara.MoveSpeed * distanceMoveY, 0);
                        }
                    } else {
                        if (transform.position.y > listItemPara.MinY+listItemPara.MoveMinYOffset) {
                            MoveAll (0, listItemPara.MoveSpeed * distanceMoveY, 0);
                        }
                    }
                }
            }
        }

        if (Input.touchCount > 0) {
            if (Input.GetTouch (0).phase == TouchPhase.Ended && touchPictureArea) {
                touchTime += Time.deltaTime;
                touchPictureArea = false;
                touchEndPosition = Input.GetTouch (0).position;

                //匀速进入边界才启动
                if (transform.position.y > listItemPara.MaxY) {
                    uniformMoveState = MoveTopDownState.Move_Top;
                    beginUniformRunTrigger = true;
                    beginAccRunTrigger = false;
                } else if (transform.position.y < listItemPara.MinY) {
                    uniformMoveState = MoveTopDownState.Move_Down;
                    beginUniformRunTrigger = true;
                    beginAccRunTrigger = false;
                } else {
                    // A floor of 0.1 s on touchTime keeps a very short tap from giving a huge
                    // speed.
                    if (touchTime <= 0.1f) {
                        touchTime = 0.1f;
                    }
                    float deltaPositionY = Mathf.Abs (touchEndPosition.y - touchBeginPosition.y) / Screen.height;
                    float deltaSpeedY = deltaPositionY / touchTime;


                    if (deltaSpeedY > 1f) {
                        // The speed is a fraction of screen height per second. 480 px over 0.2 s
                        // on 960 px gives 0.5 / 0.2 = 2.5, so accSpeed.y = 0.75. With acc 0.5,
                        // accTime = 1.5 s, the time for the speed to reach zero.
                        accSpeed.y = (touchEndPosition.y - touchBeginPosition.y) > 0 ? (0.5f + deltaSpeedY / 10.0f) : (-(0.5f + deltaSpeedY / 10.0f));
                        if (accSpeed.y < 0) {
                            acc.y = Mathf.Abs (acc.y);
                        } else {
                            acc.y = -Mathf.Abs (acc.y);
                        }
                        accTime = Mathf.Abs (accSpeed.y / acc.y);
                        accCurrentTime = 0;
                        //启动加速运动，不过现在是不进行加速运动的
                        beginAccRunTrigger = false;
                    }
                }
            }
        }



        if (beginUniformRunTrigger) {
            switch (uniformMoveState) {
            case MoveTopDownState.Move_Top:
                // The list steps by MoveSpeed per second. Once y passes MaxY, the overshoot is
                // translated back so y lands exactly on MaxY, and the slide stops.
                MoveAll (0, listItemPara.MoveSpeed * Time.deltaTime, 0);
                if (transform.position.y > listItemPara.MaxY) {
                    MoveAll (0, listItemPara.MaxY - transform.position.y, 0);
                    beginUniformRunTrigger = false;
                }
                break;
            case MoveTopDownState.Move_Down:
                MoveAll (0, -listItemPara.MoveSpeed * Time.deltaTime, 0);
                if (transform.position.y < listItemPara.MinY) {
                    MoveAll (0, listItemPara.MinY - transform.position.y, 0);
                    beginUniformRunTrigger = false;
                }
                break;
            }
        }

        //加速运动
        if (beginAccRunTrigger) {
            accCurrentTime += Time.deltaTime;

            // The list moves at accSpeed, which shrinks by acc each frame until accTime is used
            // up. Positive acc means it is moving down, so MinY is the bound checked; negative acc
            // checks MaxY. Hitting a bound snaps to it and ends the run.
            if (accCurrentTime < accTime) {
                if (acc.y > 0) {
                    MoveAll (0, accSpeed.y * Time.deltaTime, 0);
                    if (transform.position.y < listItemPara.MinY) {
                        MoveAll (0, listItemPara.MinY - transform.position.y, 0);
                        beginAccRunTrigger = false;
                    }
                } else {
                    MoveAll (0, accSpeed.y * Time.deltaTime, 0);
                    if (transform.position.y > listItemPara.MaxY) {
                        MoveAll (0, listItemPara.MaxY - transform.position.y, 0);
                        beginAccRunTrigger = false;
                    }
                }

                accSpeed.y += acc.y * Time.deltaTime;
            } else {
                beginAccRunTrigger = false;
            }
        }
    }


    //移动列表
    private void MoveAll (float dx, float dy, float dz)
    {
        transform.Translate (new Vector3 (dx, dy, dz));
    }
    #endregion

    public bool JudgeIfTouchInCamera (Vector3 pos)
    {
        // The camera's normalized rect is converted to pixels. For rect (0, 0.1, 1, 0.8) on a 960
        // px high screen, y runs from 96 to 864. Both edges are inclusive.
        Vector2 leftBottom = new Vector2 (listItemPara.renderCamera.rect.x * Screen.width, listItemPara.renderCamera.rect.y * Screen.height);
        Vector2 rightTop = new Vector2 ((listItemPara.renderCamera.rect.x + listItemPara.renderCamera.rect.width) * Screen.width, 
                                        (listItemPara.renderCamera.rect.y + listItemPara.renderCamera.rect.height) * Screen.height);
        return pos.x >= leftBottom.x && pos.x <= rightTop.x && pos.y >= leftBottom.y && pos.y <= rightTop.y;
    }
	

}
