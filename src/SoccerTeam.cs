/*
 * Builds, updates and makes decisions for one side of a soccer match as a Unity component.
 * InitCallBySoccerPitchAwake must run first: it creates the SoccerTeamData that every other method
 * reads. It then assigns goals and areas by side through SetRegionPara, spawns and skins the
 * players through CreatePlayers and LoadPlayerAndSetMaterials, and seeds the closest-player
 * search. MyUpdate then advances the team state machine and each player every frame. The decision
 * helpers rank teammates for support or passing, and pick shot targets into the static
 * ShootTarget, which are checked against opponents with a point-to-line distance test. Several
 * private fields are scratch space that these helpers overwrite on each call.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public partial class SoccerTeam:MonoBehaviour{
	public const int MAX_PUNISHMENT_NUMBER = 3;
	/// <summary>
	/// All per-team state lives here; it stays null until InitCallBySoccerPitchAwake creates it.
	/// </summary>
	public SoccerTeamData m_dSoccerTeamData;
	
	//射门的目标位置，由CanShoot和GetShootTargetDependCapacity计算
	public static Vector3 ShootTarget = Vector3.zero;
	
	/// <summary>
	/// Scratch for isShootSafeFromAllOpponents: the z range the shot covers, and the coefficients
	/// of the shot line A·x + B·z + C = 0 with the length of its normal.
	/// </summary>
	private float Zmin,ZMax,A,B,C,denominator;
	private Vector3 soccerPos = Vector3.zero;
	private float dist;//保存距离每个球员的距离，并且给予比较反馈是否是最近的
	/// <summary>
	/// GoalMinEdge, GoalMiddleEdge and GoalMaxEdge are absolute x bands written straight into
	/// ShootTarget.x: central [-2.1, 2.1], side 2.1 to 3.8 on either sign, and outer 3.8 to 5.
	/// </summary>
	private float GoalMinEdge = 2.1f;
	private float GoalMiddleEdge = 3.8f;
	private float GoalMaxEdge = 5f;
	private Vector3 shootDir = Vector3.zero;
	private Vector3 pos;//保存每个对手队员的位置
	/// <summary>
	/// These scoring fields are reset to the same literals at the start of every
	/// GetBestSupportingAttacker call, so changing only these initializers has no effect on the
	/// scoring.
	/// </summary>
	private float tempScores;
	private float maxScores;
	private float ZBestReceiveDis = 12f;
	private float XBestReceiveDis = 8f;
	private float ZLongestReceiveDis = 25f;
	private float XLongestReceiveDis = 20f;
	private float Xweight = 0.3f;
	private float Zweight = 0.7f;
	private float tempZdis;
	private float tempXdis;
	private float forwardScoreWeight = 10f;
	private float halfbackScoreWeight = 5f;
	private float rearguardScoreWeight = 1f;
	private Vector3 heading;//防守方球门的方向向量
	private MyPlayerBase BestPlayer;
	private float goalKeeperWeight;
	/// <summary>
	/// Reused by CalculateClosestPlayerToBall and isShootSafeFromAllOpponents; it holds whichever
	/// member list was fetched last.
	/// </summary>
	private List<MyPlayerBase> tempPlayersList;
	private MyPlayerBase tempPlayer;

	private float MinLength;
	private float teampLength;
	private Vector3 playerPos;
	private MyPlayerBase closestPlayer;

	private float HomeGoalZpos;
	private float tempPosDis;
	private MyPlayerBase tempMyPlayerBase; 

	private MyPlayerBase teamServer;
	
	//对手进攻线距离
	private float DefendLineDistance;
	private bool hasExtruded;
	private MyPlayerBase tempPlayerForEach;
	public float ZminPos;
	private float tempFloat;
	private float minPos = float.PositiveInfinity;

	private Vector3 dribblePlayerPos = Vector3.zero;
	private Vector3 tmpPlayerPos = Vector3.zero;
	private Vector3 tempPos = Vector3.zero;
	private float offsize = 0.4f;
	/// <summary>
	/// Rearguard back thresholds split the span from AttackBackDisatance to AttackNormalDistance
	/// into fifths; e.g. Back 10 and Normal 20 give 12, 14, 16, 18.
	/// </summary>
	public float RearguardAttackBackMinDisatance1_2=ParamLoader.AttackBackDisatance+(ParamLoader.AttackNormalDistance-ParamLoader.AttackBackDisatance)*1/5;
	public float RearguardAttackBackMinDisatance2_3=ParamLoader.AttackBackDisatance+(ParamLoader.AttackNormalDistance-ParamLoader.AttackBackDisatance)*2/5;
	public float RearguardAttackBackMinDisatance3_4=ParamLoader.AttackBackDisatance+(ParamLoader.AttackNormalDistance-ParamLoader.AttackBackDisatance)*3/5;
	public float RearguardAttackBackMinDisatance4_5=ParamLoader.AttackBackDisatance+(ParamLoader.AttackNormalDistance-ParamLoader.AttackBackDisatance)*4/5;
	/// <summary>
	/// These start from AttackBackDisatance and add fifths of AttackNormalDistance minus
	/// AttackForwardDisance, so they rise or fall depending on which of those two is larger.
	/// </summary>
	public float RearguardAttackFrontMinDisatance1_2=ParamLoader.AttackBackDisatance+(ParamLoader.AttackNormalDistance-ParamLoader.AttackForwardDisance)*1/5;
	public float RearguardAttackFrontMinDisatance2_3=ParamLoader.AttackBackDisatance+(ParamLoader.AttackNormalDistance-ParamLoader.AttackForwardDisance)*2/5;
	public float RearguardAttackFrontMinDisatance3_4=ParamLoader.AttackBackDisatance+(ParamLoader.AttackNormalDistance-ParamLoader.AttackForwardDisance)*3/5;
	public float RearguardAttackFrontMinDisatance4_5=ParamLoader.AttackBackDisatance+(ParamLoader.AttackNormalDistance-ParamLoader.AttackForwardDisance)*4/5;
	
	/// <summary>
	/// Forward and halfback thresholds use quarters starting at 0/4, so the first equals
	/// AttackBackDisatance; e.g. Back 10 and Normal 18 give 10, 12, 14, 16.
	/// </summary>
	public float ForwardAttackBackMinDisatance1_2=ParamLoader.AttackBackDisatance+(ParamLoader.AttackNormalDistance-ParamLoader.AttackBackDisatance)*0/4;
	public float ForwardAttackBackMinDisatance2_3=ParamLoader.AttackBackDisatance+(ParamLoader.AttackNormalDistance-ParamLoader.AttackBackDisatance)*1/4;
	public float ForwardAttackBackMinDisatance3_4=ParamLoader.AttackBackDisatance+(ParamLoader.AttackNormalDistance-ParamLoader.AttackBackDisatance)*2/4;
	public float ForwardAttackBackMinDisatance4_5=ParamLoader.AttackBackDisatance+(ParamLoader.AttackNormalDistance-ParamLoader.AttackBackDisatance)*3/4;
	public float ForwardAttackFrontMinDisatance1_2=ParamLoader.AttackBackDisatance+(ParamLoader.AttackNormalDistance-ParamLoader.AttackForwardDisance)*0/4;
	public float ForwardAttackFrontMinDisatance2_3=ParamLoader.AttackBackDisatance+(ParamLoader.AttackNormalDistance-ParamLoader.AttackForwardDisance)*1/4;
	public float ForwardAttackFrontMinDisatance3_4=ParamLoader.AttackBackDisatance+(ParamLoader.AttackNormalDistance-ParamLoader.AttackForwardDisance)*2/4;
	public float ForwardAttackFrontMinDisatance4_5=ParamLoader.AttackBackDisatance+(ParamLoader.AttackNormalDistance-ParamLoader.AttackForwardDisance)*3/4;
	
	public float HalfbackAttackBackMinDisatance1_2=ParamLoader.AttackBackDisatance+(ParamLoader.AttackNormalDistance-ParamLoader.AttackBackDisatance)*0/4;
	public float HalfbackAttackBackMinDisatance2_3=ParamLoader.AttackBackDisatance+(ParamLoader.AttackNormalDistance-ParamLoader.AttackBackDisatance)*1/4;
	public float HalfbackAttackBackMinDisatance3_4=ParamLoader.AttackBackDisatance+(ParamLoader.AttackNormalDistance-ParamLoader.AttackBackDisatance)*2/4;
	public float HalfbackAttackBackMinDisatance4_5=ParamLoader.AttackBackDisatance+(ParamLoader.AttackNormalDistance-ParamLoader.AttackBackDisatance)*3/4;
	public float HalfbackAttackFrontMinDisatance1_2=ParamLoader.AttackBackDisatance+(ParamLoader.AttackNormalDistance-ParamLoader.AttackForwardDisance)*0/4;
	public float HalfbackAttackFrontMinDisatance2_3=ParamLoader.AttackBackDisatance+(ParamLoader.AttackNormalDistance-ParamLoader.AttackForwardDisance)*1/4;
	public float HalfbackAttackFrontMinDisatance3_4=ParamLoader.AttackBackDisatance+(ParamLoader.AttackNormalDistance-ParamLoader.AttackForwardDisance)*2/4;
	public float HalfbackAttackFrontMinDisatance4_5=ParamLoader.AttackBackDisatance+(ParamLoader.AttackNormalDistance-ParamLoader.AttackForwardDisance)*3/4;

	public SoccerTeam() {
	}
	/********************************初始化函数***************
	 * 作用一：初始化SoccerTeamData类内的数据
	 * 作用二：设置球队的状态机状态
	 ********************/
	public void InitCallBySoccerPitchAwake(SoccerPitch pitch, team_color color, team_region region, CountryTeamProperties teamProperties){
        // Every call starts a fresh data object, so any earlier team state is dropped; team info
        // is kept through a new CountryTeamProperties built from the argument.
        m_dSoccerTeamData = new SoccerTeamData();
		m_dSoccerTeamData.TeamInfo = new CountryTeamProperties(teamProperties);
		m_dSoccerTeamData.TeamID = teamProperties.ID;

		// teamSquad is an integer index; it also selects the formation row and squad names in
		// CreatePlayers.
		m_dSoccerTeamData.m_pTeamFormation = (team_formation) teamProperties.teamSquad;
		
		//初始化值
		m_dSoccerTeamData.m_pPitch = pitch;
		m_dSoccerTeamData.m_Color = color;
		m_dSoccerTeamData.m_pTeamRegion = region;
		
		m_dSoccerTeamData.m_pPlayers = new List<MyPlayerBase>();
		m_dSoccerTeamData.m_pPlayersNotInRightRow = new List<MyPlayerBase>();
		m_dSoccerTeamData.m_pPlayersNotInRightPosRunOff = new List<MyPlayerBase>();
		m_dSoccerTeamData.m_pOppsPlayersInDangerousRegion = new List<MyPlayerBase>();
		m_dSoccerTeamData.m_pPlayersDefendOppsInDangerousRegion = new List<MyPlayerBase>();
		
		// Infinity makes the first measured distance win in CalculateClosestPlayerToBall.
		m_dSoccerTeamData.m_dDistSqToBallOfClosestPlayer = float.PositiveInfinity;
		
		// m_pOpponents is left null here; FindBestWayToAttack passes it on as is, so it has to be
		// set before that runs.
		m_dSoccerTeamData.m_pOpponents = null;
		m_dSoccerTeamData.m_pReceivingPlayer = null;
		m_dSoccerTeamData.m_pControllingPlayer = null;
		m_dSoccerTeamData.m_pPlayerClosestToBall = null;
		m_dSoccerTeamData.m_pSupportingPlayer = null;
		m_dSoccerTeamData.m_pPlayerStealing = null;
		
		transform.parent = m_dSoccerTeamData.m_pPitch.transform;
		
		//线列表每一个都是列表
		for (int i = 0; i <= 5; i++) {
			// Indices 0 through 5 inclusive are filled, so both arrays need at least six slots.
			m_dSoccerTeamData.m_pLinesPeople[i] = new List<MyPlayerBase>();
			m_dSoccerTeamData.m_dHasChangePlayerNum[i] = false;
		}
		
		//队游戏状态 
		
		switch (m_dSoccerTeamData.m_Color) {
		case team_color.blue:
			gameObject.name = "BlueTeam";
			// Both colors start in the GameStart state; any other color leaves m_pTeamEntity
			// unset, which MyUpdate dereferences.
			m_dSoccerTeamData.m_pTeamEntity = new SoccerTeamEntity(this, SoccerTeamStates.GameStart.GetInstance());
			break;
		case team_color.red:
			gameObject.name = "RedTeam";
			m_dSoccerTeamData.m_pTeamEntity = new SoccerTeamEntity(this, SoccerTeamStates.GameStart.GetInstance());
			break;
		default:
			break;
		}
		
		//设置球门等区域参数
		SetRegionPara(region);
		
		//创建球员
		CreatePlayers(teamProperties);
		
		// Runs after CreatePlayers so there are players to measure.
		CalculateClosestPlayerToBall();
	}

    public GameObject LoadPlayerAndSetMaterials(int teamID, int index, UnityEngine.Object objectPlayer , UnityEngine.Object objectClothes)
    {
        GameObject PlayerObject = null;
        Player cbObj = null;

        // The prefab is instantiated, then stripped and skinned; index selects the face, hair and
        // keeper look, and teamID with index selects the back number.
        PlayerObject = Instantiate(objectPlayer) as GameObject;
        cbObj = PlayerObject.GetComponent<Player>();
        int Number = SquadData.TeamInitalNumber[teamID, index];

		//隐藏球员脚边的球体
        cbObj.bodyBall.active = false;

        if (!SoccerPitch.UseRigidbody)	{
            // Unity's Destroy takes effect at the end of the frame, so the components still exist
            // for the rest of this call.
            Destroy(PlayerObject.GetComponent<Rigidbody>());
            Destroy(PlayerObject.GetComponent<CapsuleCollider>());
        }

        //按球队颜色加载相应的材质和图片
		switch (Color()) {
		case team_color.blue:
			//面貌不同区分
			cbObj.face.renderer.sharedMaterial = Resources.Load(ResourcesName.MaterialBlueTeamFaceString[index]) as Material;
			// Assigning mainTexture through sharedMaterial changes the asset for every renderer
			// that uses it. Face and hair materials are indexed per player, while textures cycle
			// through ten entries by index % 10.
			cbObj.face.renderer.sharedMaterial.mainTexture = Resources.Load(ResourcesName.TextureFaceString[index % 10]) as Texture2D;
			//头发不同区分
			cbObj.hair.renderer.sharedMaterial = Resources.Load(ResourcesName.MaterialHairString[index]) as Material;
			cbObj.hair.renderer.sharedMaterial.mainTexture = Resources.Load(ResourcesName.TextureHairString[index % 10]) as Texture2D;

			//球衣颜色不同区分
			if (index == 0) {
				//门将不同区别
				cbObj.jacket.renderer.sharedMaterial = Resources.Load(ResourcesName.MaterialGolaKeeperClothesString[0]) as Material;
				cbObj.jacket.renderer.sharedMaterial.mainTexture = Resources.Load(ResourcesName.TextureGoalKeeperClothString[0]) as Texture2D;
			} else {
				cbObj.jacket.renderer.sharedMaterial = Resources.Load(ResourcesName.MaterialClothesString[0]) as Material;
				// All outfield players of one color share material slot 0 and get the same
				// objectClothes texture.
				cbObj.jacket.renderer.sharedMaterial.mainTexture = (Texture2D)objectClothes;
			}
			//数字号码在后背上
			if (SoccerPitch.ShowBackNumber) {
				cbObj.number.active = true;
				// The back number uses .material, a per-renderer instance, so each player can show
				// a different digit on the same sheet.
				cbObj.number.renderer.material.mainTexture = Resources.Load(ResourcesName.TextureNumberString[0]) as Texture2D;
				//调节纹理大小
				cbObj.number.renderer.material.SetTextureScale("_MainTex", new Vector2(0.2f, 0.17f));
				//调节偏移量
				cbObj.number.renderer.material.SetTextureOffset("_MainTex", new Vector2((Number % 5) / 5.0f, (5 - Number / 5) / 6.0f));
			} else {
				cbObj.number.active = false;
			}
			//阴影显示与否
			if (!SoccerPitch.ShowShadow) {
				// The shadow is only turned off here, never back on.
				cbObj.shadow.active = false;
			}
			break;
		case team_color.red:
			//面貌
			cbObj.face.renderer.sharedMaterial = Resources.Load(ResourcesName.MaterialRedTeamFaceString[index]) as Material;
			cbObj.face.renderer.sharedMaterial.mainTexture = Resources.Load(ResourcesName.TextureFaceString[index % 10]) as Texture2D;
			//头发
			cbObj.hair.renderer.sharedMaterial = Resources.Load(ResourcesName.MaterialHairString[index]) as Material;
			cbObj.hair.renderer.sharedMaterial.mainTexture = Resources.Load(ResourcesName.TextureHairString[index % 10]) as Texture2D;
			// Red mirrors blue but uses slot 1 of the keeper, clothes and number arrays where blue
			// uses slot 0.
			if (index == 0) {
				cbObj.jacket.renderer.sharedMaterial = Resources.Load(ResourcesName.MaterialGolaKeeperClothesString[1]) as Material;
				cbObj.jacket.renderer.sharedMaterial.mainTexture = Resources.Load(ResourcesName.TextureGoalKeeperClothString[1]) as Texture2D;
			} else {
				cbObj.jacket.renderer.sharedMaterial = Resources.Load(ResourcesName.MaterialClothesString[1]) as Material;
				cbObj.jacket.renderer.sharedMaterial.mainTexture = (Texture2D)objectClothes;
			}
			//数字号码在后背上
			if (SoccerPitch.ShowBackNumber) {
				cbObj.number.active = true;
				cbObj.number.renderer.material.mainTexture = Resources.Load(ResourcesName.TextureNumberString[1]) as Texture2D;
				//调节纹理大小
				cbObj.number.renderer.material.SetTextureScale("_MainTex", new Vector2(0.2f, 0.17f));
				//调节偏移量
				cbObj.number.renderer.material.SetTextureOffset("_MainTex", new Vector2((Number % 5) / 5.0f, (5 - Number / 5) / 6.0f));
			} else {
				cbObj.number.active = false;
			}
			//阴影显示与否
			if (!SoccerPitch.ShowShadow) {
				cbObj.shadow.active = false;
			}
			break;
		default:
			break;
		}
        return PlayerObject;
    }

    //按当前游戏模式读取球队数据和球衣图片，然后创建11个球员
    public void CreatePlayers(CountryTeamProperties teamProperties){

		//球衣图片的资源路径
		String textureName = String.Empty;
        // The teamProperties argument is replaced by data read for the current game mode. Blue
        // reads the current data, and red reads initial data for the stored opponent number. In an
        // unmatched mode the argument is kept and textureName stays empty.
        switch (GameData.ReadCurrentSelectWhichGameMode())
        {
            case GameMode.GM_QuickPlay:
				switch (m_dSoccerTeamData.m_Color) {
				case team_color.blue:
					teamProperties = ReadTeamAndPlayerData.GetTeamQuickPlayCurrentData();
                    textureName = GameData.ReadQuick_PlayerMyTeamClothesNumber().ToString();
                    break;
				case team_color.red:
					teamProperties = ReadTeamAndPlayerData.GetTeamClubInitialData(GameData.ReadQuickPlayOppsTeamNumber());
                    textureName = GameData.ReadQuick_PlayerOppsTeamClothesNumber().ToString();
					break;
				default:
					break;
				}
                // The clothes path joins the directory, the flag name indexed by the loaded team's
                // ID, and the clothes number with no separator.
                textureName = ResourcesName.ClubTextureDir + ResourcesName.ClubFlagString[teamProperties.ID] + textureName;
                break;
            case GameMode.GM_Club:
				switch (m_dSoccerTeamData.m_Color) {
				case team_color.blue:
					teamProperties = ReadTeamAndPlayerData.GetTeamClubCurrentData();
					textureName = GameData.ReadClubMyTeamClothesNumber().ToString();
					break;
				case team_color.red:
					teamProperties = ReadTeamAndPlayerData.GetTeamClubInitialData(GameData.ReadClubOppsTeamNumber());
					textureName = GameData.ReadClubOppsTeamClothesNumber().ToString();
					break;
				default:
					break;
				}
				textureName = ResourcesName.ClubTextureDir + ResourcesName.ClubFlagString[teamProperties.ID] + textureName;
                break;
            case GameMode.GM_Country:
				switch (m_dSoccerTeamData.m_Color) {
				case team_color.blue:
					teamProperties = ReadTeamAndPlayerData.GetTeamCountryCurrentData();
					textureName = GameData.ReadCountryMyTeamClothesNumber().ToString();
					break;
				case team_color.red:
					teamProperties = ReadTeamAndPlayerData.GetTeamCountryInitialData(GameData.ReadCountryOppsTeamNumber());
					textureName = GameData.ReadCountryOppsTeamClothesNumber().ToString();
					break;
				default:
					break;
				}
				textureName = ResourcesName.CountryTextureDir + ResourcesName.ForResourceCountryFlagString[teamProperties.ID] + textureName;
                break;
            default:
                break;
        }
		// The prefab and clothes texture are loaded once and shared by every spawned player.
		UnityEngine.Object PlayerPrefabA = Resources.Load("Prefab/Player");
		UnityEngine.Object texobj = Resources.Load( textureName );

		GameObject tObj;
		Player cbObj;
		SquadData squad = new SquadData();

		//一共11个球员，第0个是门将
		for (int i = 0; i < GlobalDefine.TeamMatesNumber; i++){
            // Index 0 is the goalkeeper; the same index selects materials, formation slot, squad
            // name and starting player data.
            tObj = LoadPlayerAndSetMaterials(teamProperties.ID, i, PlayerPrefabA, texobj);

			cbObj = tObj.GetComponent<Player> ();
			// The formation position comes from GameFormationElevenPeople[teamSquad, i]; the name
			// comes from MySquadName with the same indices.
			cbObj.InitPlayer(teamProperties.teammatesStarting[i],GameParam.GameFormationElevenPeople[teamProperties.teamSquad,i], this, i, squad.MySquadName[teamProperties.teamSquad, i]);
			//将它的引用添加到球员列表中
			m_dSoccerTeamData.m_pPlayers.Add(cbObj.m_player);
			if (i == 0) {
				m_dSoccerTeamData.m_pGoalKeeper = cbObj.m_player;
			}
		}
	}
	
	/* 当有球队初始化的时候负责调用的函数
	 * 根据当前球队的划分区域不同而设置SoccerTeamData类中的设置*/
	public void SetRegionPara(team_region teamRegion){
		//支援点计算器
		m_dSoccerTeamData.m_pSupportSpotCalc = new SupportSpotCalculator(teamRegion, this);
		// A left team defends the left goal and attacks the right, and a right team does the
		// reverse. Any other region leaves the goals unset, and the CalculateH call below
		// dereferences the opponents' goal.
		switch (teamRegion){
		case team_region.left:
			m_dSoccerTeamData.m_pOpponentsGoal = m_dSoccerTeamData.m_pPitch.m_dSoccerPitchData.m_pRightGoal;
			m_dSoccerTeamData.m_pHomeGoal = m_dSoccerTeamData.m_pPitch.m_dSoccerPitchData.m_pLeftGoal;
			m_dSoccerTeamData.m_pHomeBigExclusionArea = m_dSoccerTeamData.m_pPitch.m_dSoccerPitchData.m_pLeftBigExclusionArea;
			m_dSoccerTeamData.m_pHomeSmallExclusionArea = m_dSoccerTeamData.m_pPitch.m_dSoccerPitchData.m_pLeftSmallExclusionArea;
			break;
		case team_region.right:
			m_dSoccerTeamData.m_pOpponentsGoal = m_dSoccerTeamData.m_pPitch.m_dSoccerPitchData.m_pLeftGoal;
			m_dSoccerTeamData.m_pHomeGoal = m_dSoccerTeamData.m_pPitch.m_dSoccerPitchData.m_pRightGoal;
			m_dSoccerTeamData.m_pHomeBigExclusionArea = m_dSoccerTeamData.m_pPitch.m_dSoccerPitchData.m_pRightBigExclusionArea;
			m_dSoccerTeamData.m_pHomeSmallExclusionArea = m_dSoccerTeamData.m_pPitch.m_dSoccerPitchData.m_pRightSmallExclusionArea;
			break;
		default:
			break;
		}

		/*设置找对手球门最好路线的类的参数*/
		m_dSoccerTeamData.m_pForcesFigureAssistCal = new ForcesFigureAssist();
		// Precomputed once from the opponents' goal center for the later path searches in
		// FindBestWayToAttack.
		m_dSoccerTeamData.m_pForcesFigureAssistCal.CalculateH(m_dSoccerTeamData.m_pOpponentsGoal.m_vCenter);

		m_dSoccerTeamData.m_pFigureFindWayUpdateTime = new FlexibleTimeController();
		m_dSoccerTeamData.m_pFigureFindWayUpdateTime.ResetPeriodTime(3);
		
		m_dSoccerTeamData.m_pFigureFindWayPathFollowing = new RunModePara_PathFollowing();
	}	
	//用于更新球队状态
	public void MyUpdate(){
		//对球队SoccerTeamEntity类进行更新 
		m_dSoccerTeamData.m_pTeamEntity.Update();
		
		
		// Players update after the team entity, so they act on team state already advanced this
		// frame.
		for (int i = 0; i < m_dSoccerTeamData.m_pPlayers.Count; i++){
			//调用队员
			m_dSoccerTeamData.m_pPlayers[i].m_dMyPlayerBaseData.m_pPlayer.MyUpdate();

		}
	}
	
	//取得球队里各个球员（门将除外）到足球位置之间的距离，找出离球最近的球员
	public void CalculateClosestPlayerToBall() {
		// Squared distances avoid square roots and keep the same ordering. Keepers are skipped,
		// and the strict < keeps the first of equally close players. The closest player is not
		// cleared first, so with no eligible player the previous value stays.
		soccerPos = SoccerBall.Pos();
		m_dSoccerTeamData.m_dDistSqToBallOfClosestPlayer = float.PositiveInfinity;
		dist = m_dSoccerTeamData.m_dDistSqToBallOfClosestPlayer;
		tempPlayersList = GetMembers();

		int num = tempPlayersList.Count;
		MyPlayerBase thePlayer;
		for (int i = 0; i < num; i++) {
			//对这个列表项目进行操作
			thePlayer = tempPlayersList[i];
			
			dist = (thePlayer.Pos() - soccerPos).sqrMagnitude;

			if (dist < m_dSoccerTeamData.m_dDistSqToBallOfClosestPlayer && thePlayer.m_dMyPlayerBaseData.m_PlayerRole != PlayerRole.goal_keeper) {
				m_dSoccerTeamData.m_dDistSqToBallOfClosestPlayer = dist;
				m_dSoccerTeamData.m_pPlayerClosestToBall = thePlayer;
			}
			
		}
	}
	
	/*根据球员的射门精度多次尝试选取射门目标，ParamLoader.NumAttemptsToFindValidStrike决定尝试次数，
	只要有一次射门路线不被对手阻挡就返回true*/
	public bool CanShoot(MyPlayerBase player){
		Vector3 bp = SoccerBall.Pos();
		int attemptTimeSet = ParamLoader.NumAttemptsToFindValidStrike;
		// Negative attempt counts are clamped to 0; with 0 attempts the method returns false and
		// ShootTarget stays at the goal center.
		if (attemptTimeSet < 0) {
			attemptTimeSet = 0;
		}
		ShootTarget = OpponentsGoal().Center();//points to (LeftPost +RightPost)/2 
		while (attemptTimeSet != 0){
			attemptTimeSet --;	
			//依据射门精度计算射门目标
			GetShootTargetDependCapacity(player.m_dMyPlayerBaseData.m_pPlayerCapacity.ShootPrecise);
			if (isShootSafeFromAllOpponents(bp, ShootTarget, ParamLoader.shootSafeRadiuWithOpps)){
				return true;
			}
		}
		return false;
	}
	
	public void GetShootTargetDependCapacity(float shootCapacity){
		float leftMin = -GoalMaxEdge;
		float leftMax = GoalMaxEdge;
		//对手门将的位置
		Vector3 keeperPos = GetOpponents().m_dSoccerTeamData.m_pPlayers[0].Pos();
		
		// shootCapacity acts as a probability. With c = 0.8 the target lands on the far side from
		// the keeper with chance 0.64, on the keeper's side 0.16, central 0.16 and outer 0.04; c ≥
		// 1 always aims far-side.
		float randVal = MyRange.GetRandomFloat(0,0,1);
		if (randVal < shootCapacity){//射门精度
			//第一次检验系数
			randVal = MyRange.GetRandomFloat(0,0,1);
			if (randVal < shootCapacity) {//射向远离门将的一侧
				// A keeper at negative x sends the accurate shot to the positive band 2.1 to 3.8,
				// and vice versa.
				if (keeperPos.x < 0){
					leftMin = GoalMinEdge;
					leftMax = GoalMiddleEdge;
				}else{
					leftMin = -GoalMiddleEdge;
					leftMax = -GoalMinEdge;
				}
			} else {
				if (keeperPos.x < 0) { //射门不稳时射向门将一侧
					leftMin = -GoalMiddleEdge;
					leftMax = -GoalMinEdge;
				}else{
					leftMin = GoalMinEdge;
					leftMax = GoalMiddleEdge;	
				}
			}
		}else{//射门精度不足
			//最终检验系数
			randVal = MyRange.GetRandomFloat(0,0,1);
			if (randVal < shootCapacity){
				leftMin = -GoalMinEdge;
				leftMax = GoalMinEdge;			
			}else{//随机检验
				randVal = MyRange.GetRandomFloat(0,0,1);
				// Off-target shots pick either outer band with equal chance.
				if (randVal < 0.5f){
					leftMin = GoalMiddleEdge;
					leftMax = GoalMaxEdge;
				}else{
					leftMin = -GoalMaxEdge;
					leftMax = -GoalMiddleEdge;
				}
			}
		}
		
		//射门目的坐标
		ShootTarget = OpponentsGoal().Center();//points to (LeftPost + RightPost)/2
		float BRad = Pitch().Ball().BRadius();
		Vector3 leftpost = OpponentsGoal().LeftPost ();
		// Only x and y are redrawn; z stays at the goal center. The height runs from the ball
		// radius above the left post's y up to the fixed cap.
		ShootTarget.x = MyRange.GetRandomFloat((int)DateTime.Now.Ticks, leftMin, leftMax);
		ShootTarget.y = MyRange.GetRandomFloat((int)DateTime.Now.Ticks, leftpost.y + BRad, 3.010133f);
	}

	//注意，shootDir这里是target - from；这也代表着射门的具体方位
	public bool isShootSafeFromAllOpponents(Vector3 from, Vector3 target, float radius) {
		// The test works in the xz plane. Only opponents whose z lies between shooter and target
		// are checked, and any one within radius of the infinite shot line blocks it. Shots
		// shorter than about 0.32 (squared length under 0.1) always pass.
		shootDir = target - from;
		Zmin = Mathf.Min(from.z, target.z);
		ZMax = Mathf.Max(from.z, target.z);

		shootDir.y = 0.0f;

		if (shootDir.sqrMagnitude < 0.1f) {
			return true;
		}
		A = 0.0f;
		B = 0.0f;
		C = 0.0f;
		
		denominator = 0.0f;
		
		// A nearly pure z shot uses the vertical line x = target.x to avoid dividing by a tiny dx.
		if (Mathf.Abs(shootDir.x) < 0.1f) {
			A = 1.0f;
			B = 0.0f;
			C = -target.x;
		}else{
			// Example: from (0,0,0) to (4,0,8) gives A = 2, B = −1, C = 0; an opponent at (2,0,2)
			// is |4 − 2| / √5 ≈ 0.89 away, so it blocks when radius > 0.89.
			A = shootDir.z / shootDir.x;
			B = -1.0f;
			C = target.z - A * target.x;
		}
		
		denominator = Mathf.Sqrt(A * A + B * B);

		pos = Vector3.zero;
		
		tempPlayersList =  GetOpponents().GetMembers();
		
		int num = tempPlayersList.Count;
		MyPlayerBase thePlayer;
		for (int i = 0; i < num; i++) {
			//对这个列表项目进行操作
			thePlayer = tempPlayersList[i];
			
			pos = thePlayer.Pos();
			
			//当对手的点位于射门点的小于min或者大于max范围的时候...
			if (pos.z < Zmin || pos.z > ZMax) {
				continue;
			}
			if (Mathf.Abs(A * pos.x + B * pos.z + C) / denominator < radius) {
				return false;
			}
			
		}
		
		return true;
	}	
	
	/*按位置角色和相对控球球员的位置为每个队友打分，返回得分最高的支援球员*/
	public MyPlayerBase GetBestSupportingAttacker() {
		// With no controlling player there is nothing to support, so null is returned.
		if (m_dSoccerTeamData.m_pControllingPlayer == null) {
			return null;
		}

		tempScores = 0;
		maxScores = 0;
		ZBestReceiveDis = 12;
		XBestReceiveDis = 8;
		ZLongestReceiveDis = 25;
		XLongestReceiveDis = 20;
		Xweight = 0.3f;
		Zweight = 0.7f;
		tempZdis = 0;
		tempXdis = 0;
		heading = HomeGoal().m_vFacing;//当前队伍防守的方向向量
		BestPlayer = null;
		forwardScoreWeight = 10;
		halfbackScoreWeight = 5;
		rearguardScoreWeight = 1;
		goalKeeperWeight = 0;
		foreach (MyPlayerBase p in m_dSoccerTeamData.m_pPlayers) {
			if (p != m_dSoccerTeamData.m_pControllingPlayer) {//控球者不参与
				//根据球员的位置战术角色确定权重
				tempScores = 0;
				switch(p.m_dMyPlayerBaseData.m_pStandPositionParameter.m_PlayerFourPosition) {
				case PlayerFourPosition.forward:	tempScores += forwardScoreWeight;
					break;
				case PlayerFourPosition.halfback:	tempScores += halfbackScoreWeight;
					break;
				case PlayerFourPosition.rearguard:	tempScores += rearguardScoreWeight;
					break;
				case PlayerFourPosition.goalKeeper:	tempScores += goalKeeperWeight;
					break;
				default:
					break;
				}
				
				//根据相对控球球员的位置来确定球员得分
				tempZdis = Mathf.Abs(p.Pos().z - (m_dSoccerTeamData.m_pControllingPlayer.Pos().z + ZBestReceiveDis * heading.z / Mathf.Abs(heading.z)));
				tempXdis = Mathf.Min(
					Mathf.Abs(p.Pos().x - (m_dSoccerTeamData.m_pControllingPlayer.Pos().x - XBestReceiveDis)), 
					Mathf.Abs(p.Pos().x - (m_dSoccerTeamData.m_pControllingPlayer.Pos().x + XBestReceiveDis))
				);
				tempScores += Zweight * (1 - tempZdis / ZLongestReceiveDis);
				tempScores += Xweight * (1 - tempXdis / XLongestReceiveDis);
				
				//得分超过maxScores就赋值给BestPlayer
				if (tempScores > maxScores) {
					maxScores = tempScores;
					BestPlayer = p;
				}
			}
		}
		//返回最好的支援球员
		return BestPlayer;
	}
	
	//设置新的支援球员，并通知之前和新的支援球员
	public void SetSupportingPlayer(MyPlayerBase plyr) {
		if (m_dSoccerTeamData.m_pSupportingPlayer != null){
			// The old supporter is told it is controlled only on the blue team while it holds the
			// ball. It returns to its common state when it is not controlling. A red supporter
			// that is controlling gets no message.
			if (m_dSoccerTeamData.m_Color == team_color.blue && m_dSoccerTeamData.m_pControllingPlayer == m_dSoccerTeamData.m_pSupportingPlayer) {
				MessageDispatcher.GetInstance().DispatchMsg(
					0,	
					m_dSoccerTeamData.m_pSupportingPlayer.ID(), MessageType.Msg_BeControlled);
			} else if (m_dSoccerTeamData.m_pControllingPlayer != m_dSoccerTeamData.m_pSupportingPlayer) {
				MessageDispatcher.GetInstance().DispatchMsg(
					0,	
					m_dSoccerTeamData.m_pSupportingPlayer.ID(), MessageType.Msg_ReturnCommonState);
			}
		}
		
		m_dSoccerTeamData.m_pSupportingPlayer = plyr;
		
		//如果支援球员不为空，发消息让他去支援进攻
		if (m_dSoccerTeamData.m_pSupportingPlayer != null){	
			// Passing the current supporter again first sends it the release message, then a fresh
			// support order.
			MessageDispatcher.GetInstance().DispatchMsg(
				0, 
				m_dSoccerTeamData.m_pSupportingPlayer.ID(), MessageType.Msg_SupportAttack);
		}
	}
	
	//寻找到达目标位置的最好路线，找不到时使用目标位置列表
	public void FindBestWayToAttack(Vector3 position){
		// When no best way is found, the calculator's target position list is followed instead.
		if (m_dSoccerTeamData.m_pForcesFigureAssistCal.FindBestWayToTarget(
			m_dSoccerTeamData.m_pOpponents, this, position)){
			m_dSoccerTeamData.m_pFigureFindWayPathFollowing
				.SetPath(m_dSoccerTeamData.m_pForcesFigureAssistCal.BestWayPosition);
		}else{
			m_dSoccerTeamData.m_pFigureFindWayPathFollowing
				.SetPath(m_dSoccerTeamData.m_pForcesFigureAssistCal.targetPositionList);
		}
	}
	
	/*得到可以传球的队友，touchProgress参数是传球力度的进度，heading是传球的方向向量*/
	public MyPlayerBase GetReceiverWhenControlling(float touchProgress , MyPlayerBase passer, Vector3 heading) {
		Vector3 passerPos = passer.Pos();
		float maxPassSpeed = PlayerCapacitySteeringClass.GetMaxPassXZSpeed(passer.m_dMyPlayerBaseData.m_pPlayerCapacity.PassPower);
		// This is the distance a pass covers under constant deceleration, v² / (2·drags); e.g.
		// speed 20 and drags 10 give 20.
		float maxDistance = maxPassSpeed * maxPassSpeed / (2 * SoccerBall.drags);
		float tempGap = 10000f;
		float vGap = 0f;
		MyPlayerBase bestReceiver = null;
		float Angle = ParamLoader.controlPassAngle;
		
		foreach (MyPlayerBase p in m_dSoccerTeamData.m_pPlayers){
			if (p != m_dSoccerTeamData.m_pControllingPlayer) {
				//在传球方向后方的队员不予考虑
				if (Vector3.Dot(heading , p.Pos() - passerPos) <= 0) {
					continue;
				}
				//接球者要在传球方向的夹角范围内
				if (Vector3.Angle(heading , p.Pos() - passerPos) <= Angle) {
					// The pick is the teammate whose distance, as a fraction of maxDistance, is
					// closest to touchProgress. With progress 0.5 and maxDistance 20, a teammate 9
					// away (gap 0.05) beats one 14 away (gap 0.2).
					vGap = Mathf.Abs(touchProgress - (p.Pos() - passerPos).magnitude / maxDistance);
					if (vGap < tempGap) {
						tempGap = vGap;
						bestReceiver = p;
					}
				}
			}
		}
		
		//传球者处于大禁区边缘时，放宽角度再找一次
		if (bestReceiver == null && passer.InBigExclusionEdgeArea()) {
			// At 90° the angle test adds nothing beyond the dot-product check, so any teammate in
			// front is accepted. tempGap is still 10000 here, so the first candidate always
			// qualifies.
			Angle = 90.0f;
			foreach (MyPlayerBase p in m_dSoccerTeamData.m_pPlayers){
				if (p != m_dSoccerTeamData.m_pControllingPlayer) {
					//在传球方向后方的队员不予考虑
					if (Vector3.Dot(heading , p.Pos() - passerPos) <= 0) {
						continue;
					}
					//接球者要在传球方向的夹角范围内
					if (Vector3.Angle(heading , p.Pos() - passerPos) <= Angle) {
						vGap = Mathf.Abs(touchProgress - (p.Pos() - passerPos).magnitude / maxDistance);
						if (vGap < tempGap) {
							tempGap = vGap;
							bestReceiver = p;
						}
					}
				}
			}
		}
		
		return bestReceiver;
	}
}
