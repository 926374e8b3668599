/*
 * Builds the game's initial player and team records from text tables loaded through Resources and
 * stores each record as a JSON string through GameData. ReadConfigureText reads the player table,
 * the country and club team tables, and then the list of club-mode store player IDs. For each
 * table it saves a leading count and passes each later line to ParsePlayerProperties or
 * ParseTeamProperties, which fill one reused object that is serialized before the next line
 * overwrites it. InitPlayerAddData depends on the player count saved earlier, and
 * GenerateTeammates builds squads from the tables and writes them out as text files.
 */
using UnityEngine;
using System.IO;
using LitJson;

public class ReadConfigure
{
	/// <summary>
	/// Resources.Load paths, given without a file extension.
	/// </summary>
	private string teamCountryTextName="Configure/teamCountry";		//国家队
	private string teamClubTextName="Configure/teamClub";		//俱乐部队
	private string playersTextName="Configure/players";
	private string clubCanBuyPlayer = "Configure/CanBuyPlayers";
	/// <summary>
	/// Tokens in a table line are split on commas, spaces or tabs, and with RemoveEmptyEntries a
	/// run such as ", " counts as one separator.
	/// </summary>
	private char[] splitChar=new char[]{',',' ','\t'};
	public ReadConfigure():base()
	{}
	public void ReadConfigureText()//读表
	{
		//玩家球员表
		TextAsset mTextAsset;
		// If no text asset exists at this path, the cast gives null and the Split below throws.
		mTextAsset = Resources.Load(playersTextName) as TextAsset;

		string[] t_tempStrArray = mTextAsset.text.Split(new char[]{'\n'});

		PlayerProperties tempPlayerProperties = new PlayerProperties();

		// Table layout: optional blank lines, a line holding the record count, optional blank
		// lines, one further line that is skipped without parsing, then one record per line.
		int line = 0;
		while(t_tempStrArray[line]==string.Empty)	//跳过空行
			line++;

		int PlayerSumNumber;
		// A bad count is only logged and loading continues, so the 0 that TryParse leaves is what
		// gets saved.
		if(!int.TryParse(t_tempStrArray[line],out PlayerSumNumber))
		{
			Debug.LogError("Player number is invalid!");
		}
		GameData.SavePlayersSumNumber(PlayerSumNumber);

		line++;
		while(t_tempStrArray[line]==string.Empty)	//跳过空行
			line++;
		
		// Skips the line after the count block; that line is never parsed.
		line++;
		// Every remaining line is tried, whatever the saved count says, and a line that fails to
		// parse is simply not stored.
		while(line<t_tempStrArray.Length)
		{
			if(this.ParsePlayerProperties(t_tempStrArray[line],tempPlayerProperties))
			{
				// Serializing at once matters because the same object is refilled by the next
				// line; the record is keyed by the ID parsed from the line, not by its position.
				string playerDataJsonStr=JsonMapper.ToJson(tempPlayerProperties);
				GameData.SavePlayersInitialData(tempPlayerProperties.ID, playerDataJsonStr);
			}
			line++;
		}
        
		//球队表
		mTextAsset =  Resources.Load(teamCountryTextName) as TextAsset;
		// The country team table uses the same layout as the player table.
		string[] t_tempCountryStrArray = mTextAsset.text.Split(new char[]{'\n'});
        
		CountryTeamProperties tempCountryTeamProperties=new CountryTeamProperties();
        
		line=0;
		while(t_tempCountryStrArray[line]==string.Empty)	//跳过空行
			line++;

		int teamsSumNumber=0;
		if(!int.TryParse(t_tempCountryStrArray[line],out teamsSumNumber))
		{
			Debug.LogError("Player number is invalid!");
		}
		
		GameData.SaveTeamsCountrySumNumber(teamsSumNumber);
        
		line++;
		while(t_tempCountryStrArray[line]==string.Empty)	//跳过空行
			line++;
		
		line++;
		while(line<t_tempCountryStrArray.Length)
		{
			// Team lines follow the same reused-object pattern, with ParseTeamProperties filling
			// the object.
			if(this.ParseTeamProperties(t_tempCountryStrArray[line],tempCountryTeamProperties))
			{
				string teamDataJsonStr=JsonMapper.ToJson(tempCountryTeamProperties);
				GameData.SaveTeamsCountryInitialData(tempCountryTeamProperties.ID, teamDataJsonStr);
			}
			line++;
		}

		//俱乐部队表
		mTextAsset =  Resources.Load(teamClubTextName) as TextAsset;
		t_tempCountryStrArray = mTextAsset.text.Split(new char[]{'\n'});
		
		tempCountryTeamProperties=new CountryTeamProperties();
		
		line=0;
		while(t_tempCountryStrArray[line]==string.Empty)	//跳过空行
			line++;
		
		teamsSumNumber=0;
		if(!int.TryParse(t_tempCountryStrArray[line],out teamsSumNumber))
		{
			Debug.LogError("Player number is invalid!");
		}
		
		// Club teams have their own count and storage, separate from the country teams.
		GameData.SaveTeamsClubSumNumber(teamsSumNumber);
		
		line++;
		while(t_tempCountryStrArray[line]==string.Empty)	//跳过空行
			line++;
		
		line++;
		while(line<t_tempCountryStrArray.Length)
		{
			if(this.ParseTeamProperties(t_tempCountryStrArray[line],tempCountryTeamProperties))
			{
				string teamDataJsonStr=JsonMapper.ToJson(tempCountryTeamProperties);
				GameData.SaveTeamsClubInitialData(tempCountryTeamProperties.ID, teamDataJsonStr);
			}
			line++;
		}
		
		//解析俱乐部可购买球员表
		mTextAsset = Resources.Load(clubCanBuyPlayer) as TextAsset;
		// The store table holds the count and every store player ID on one line.
		string[] strArray = mTextAsset.text.Split(new char[]{'\n'});
		line=0;
		while(strArray[line]==string.Empty)	//跳过空行
			line++;
		string[] listArray = strArray[line].Split(splitChar,System.StringSplitOptions.RemoveEmptyEntries);
		int storePlayerNum = 0;
		// line serves here as a token index into listArray: with no blank lines before it, token 0
		// is the count and the tokens after it are the IDs, so "3 10 25 7" gives a count of 3 and
		// IDs 10, 25 and 7.
		if (!int.TryParse(listArray[line], out storePlayerNum))
		{
			Debug.LogError("store player SumNumber is invalid!");
			return;
		}
		line++;
		// IDs are parsed straight into GameData.Club_Mode_Store_Players_ID, which needs at least
		// storePlayerNum slots. A failure returns before the count and list are saved, although
		// the slots parsed before it have already been overwritten.
		for (int i = 0; i < storePlayerNum; i++)
		{
			if (!int.TryParse(listArray[line], out GameData.Club_Mode_Store_Players_ID[i]))
			{
				Debug.LogError("Teammate Starting " + i.ToString() + " is invalid!");
				return;
			}
			line++;
		}
		GameData.SaveClubModeStorePlayerNumber(storePlayerNum);
		GameData.SaveClubModeStorePlayers();
	}
	
	/// <summary>
	/// Writes a default add-data record for every player in both club and world-cup storage, using
	/// the player count saved by ReadConfigureText or GenerateTeammates, so one of those must run
	/// first. A single object is reused and only its ID changes before each serialization.
	/// </summary>
	public void InitPlayerAddData()
	{
		int playerSumNum = GameData.ReadPlayersSumNumber();
		PlayerAddProperties PlayerAdd = new PlayerAddProperties();
		for (int i = 0; i < playerSumNum; ++i)
		{
			PlayerAdd.ID = i;
			string JsonStr = JsonMapper.ToJson(PlayerAdd);
			GameData.SaveClubPlayersAddData(PlayerAdd.ID, JsonStr);
			GameData.SaveWorldCupPlayersAddData(PlayerAdd.ID, JsonStr);
		}
	}
	
	
	/// <summary>
	/// Parses one player line into the given object and returns true when all fields are read.
	/// Token order: ID, a name of one or more tokens, number, stand, then speed, shoot, defend,
	/// pass, power and GK each followed by its highest value, then buyMoney, buyPoint, grade and
	/// buyType. When a field fails it logs and returns false, but fields already read stay written
	/// in the shared object.
	/// </summary>
	public bool ParsePlayerProperties(string playerStr,PlayerProperties tempPlayerProperties)
	{
		if(playerStr==string.Empty)
		{	return false;}
		
		string[] strArray = playerStr.Split(splitChar,System.StringSplitOptions.RemoveEmptyEntries);
		
		if(strArray.Length<=0) 
		{	return false;}
		
		int index=0;
		if(!int.TryParse(strArray[index], out tempPlayerProperties.ID))
		{
			Debug.LogError("Player ID is invalid!");
			return false;
		}
		index++;

		tempPlayerProperties.name=strArray[index];
		index++;
		// The name takes tokens until it reaches one made only of digits, so "7 Juan Carlos 10
		// ..." gives the name "Juan Carlos" and the number 10. A line with fewer tokens than
		// fields pushes index past the array and throws.
		while(isAllNumber(strArray[index])==false){
			tempPlayerProperties.name=tempPlayerProperties.name+" "+strArray[index];
			index++;
		}

		if(!int.TryParse(strArray[index], out tempPlayerProperties.number))
		{
			Debug.LogError("Player number is invalid!");
			return false;
		}
		
		index++;
		// stand is kept as raw text; GenerateTeammates matches it against the squad's position
		// names.
		tempPlayerProperties.stand=strArray[index];	
		
		index++;
		if(!int.TryParse(strArray[index], out tempPlayerProperties.speed))
		{
			Debug.LogError("Player speed is invalid!");
			return false;
		}
		
		index++;
		if(!int.TryParse(strArray[index], out tempPlayerProperties.speedHighest))
		{
			Debug.LogError("Player speed highest is invalid!");
			return false;
		}
				
		index++;
		if(!int.TryParse(strArray[index], out tempPlayerProperties.shoot))
		{
			Debug.LogError("Player shoot is invalid!");
			return false;
		}
		
		index++;
		if(!int.TryParse(strArray[index], out tempPlayerProperties.shootHighest))
		{
			Debug.LogError("Player speed highest is invalid!");
			return false;
		}
		
		index++;
		if(!int.TryParse(strArray[index], out tempPlayerProperties.defend))
		{
			Debug.LogError("Player defend is invalid!");
			return false;
		}	
		
		index++;
		if(!int.TryParse(strArray[index], out tempPlayerProperties.defendHighest))
		{
			Debug.LogError("Player defend highest is invalid!");
			return false;
		}
		
		index++;
		if(!int.TryParse(strArray[index], out tempPlayerProperties.pass))
		{
			Debug.LogError("Player pass is invalid!");
			return false;
		}
		
		index++;
		if(!int.TryParse(strArray[index], out tempPlayerProperties.passHighest))
		{
			Debug.LogError("Player pass highest is invalid!");
			return false;
		}
		
		index++;
		if(!int.TryParse(strArray[index], out tempPlayerProperties.power))
		{
			Debug.LogError("Player power is invalid!");
			return false;
		}
		
		index++;
		if(!int.TryParse(strArray[index], out tempPlayerProperties.powerHighest))
		{
			Debug.LogError("Player power highest is invalid!");
			return false;
		}
		
		index++;
		if(!int.TryParse(strArray[index], out tempPlayerProperties.GK))
		{
			Debug.LogError("Player power is invalid!");
			return false;
		}
		
		index++;
		if(!int.TryParse(strArray[index], out tempPlayerProperties.GKHighest))
		{
			Debug.LogError("Player power highest is invalid!");
			return false;
		}
		
		index++;
		if(!int.TryParse(strArray[index], out tempPlayerProperties.buyMoney))
		{
			Debug.LogError("Player power highest is invalid!");
			return false;
		}
        
		index++;
		if(!int.TryParse(strArray[index], out tempPlayerProperties.buyPoint))
		{
			Debug.LogError("Player power highest is invalid!");
			return false;
		}
		
		index++;
		if(!int.TryParse(strArray[index], out tempPlayerProperties.grade))
		{
			Debug.LogError("Player grade highest is invalid!");
			return false;
		}
		
		index++;
		if(!int.TryParse(strArray[index], out tempPlayerProperties.buyType))
		{
			Debug.LogError("Player buyType highest is invalid!");
			return false;
		}
		
		index++;
		return true;
	}
	
	/// <summary>
	/// Token order: ID, a name of one or more tokens, teamSquad, teammatesNumber,
	/// teammatesNumberHighest, 11 starting IDs, 7 substitute IDs, then any extra IDs. The starting
	/// and substitute arrays are filled in place, so they must already have at least 11 and 7
	/// slots.
	/// </summary>
	public bool ParseTeamProperties(string teamStr,CountryTeamProperties tempCountryTeamProperties)
	{
		if(teamStr==string.Empty)
		{	return false;}
		
		string[] strArray=teamStr.Split(splitChar,System.StringSplitOptions.RemoveEmptyEntries);
		if(strArray.Length<=0) 
		{	return false;}
		
		int index=0;
		if(!int.TryParse(strArray[index], out tempCountryTeamProperties.ID))
		{
			Debug.LogError("Team ID is invalid!");
			return false;
		}
		
		index++;
		tempCountryTeamProperties.name=strArray[index];
		index++;
		while(isAllNumber(strArray[index])==false){
			tempCountryTeamProperties.name=tempCountryTeamProperties.name+" "+strArray[index];
			index++;
		}
		
		if(!int.TryParse(strArray[index], out tempCountryTeamProperties.teamSquad))
		{
			Debug.LogError("Team squad is invalid!");
			return false;
		}
		
		index++;
		if(!int.TryParse(strArray[index], out tempCountryTeamProperties.teammatesNumber))
		{
			Debug.LogError("Team number is invalid!");
			return false;
		}
		
		index++;
		if(!int.TryParse(strArray[index], out tempCountryTeamProperties.teammatesNumberHighest))
		{
			Debug.LogError("Team NumberHighest is invalid!");
			return false;
		}

		index++;
		for(int i = 0; i < 11; i++){
			if(!int.TryParse(strArray[index], out tempCountryTeamProperties.teammatesStarting[i]))
			{
				Debug.LogError("Teammate Starting " + i.ToString() + " is invalid!");
				return false;
			}
			index++;
		}
        
		for(int i = 0; i < 7; i++){
			if(!int.TryParse(strArray[index], out tempCountryTeamProperties.teammatesSubstitutes[i]))
			{
				Debug.LogError("Teammate Substitutes" + i.ToString() + " is invalid!");
				return false;
			}
			index++;
		}
        // The number of extra IDs is teammatesNumber minus the 18 starters and substitutes, never
        // below 0: 22 gives 4 extra tokens and 15 gives none. otherTeammates is replaced by a new
        // array on every call.
        tempCountryTeamProperties.otherTeammatesNumber = Mathf.Clamp((tempCountryTeamProperties.teammatesNumber - 18), 0, 10000);
		tempCountryTeamProperties.otherTeammates = new int[tempCountryTeamProperties.otherTeammatesNumber];
		for(int i = 0; i < tempCountryTeamProperties.otherTeammatesNumber; i++)
	    {
		   if(!int.TryParse(strArray[index], out tempCountryTeamProperties.otherTeammates[i]))
		   {
			   Debug.LogError("Teammate otherTeammates" + i.ToString() + " is invalid!");
			   return false;
		   }
		   index++;
	    }

        return true;
	}
	
	/// <summary>
	/// Returns true when every character passes char.IsNumber, which makes an empty string true and
	/// a sign or decimal point false.
	/// </summary>
	private bool isAllNumber(string str){
		int len=str.Length;
		for(int i=0;i<len;i++){
			if(char.IsNumber(str[i])==false){
				return false;
			}
			
		}
		
		return true;
	}
	
	/// <summary>
	/// Builds 18-player squads for up to 32 teams from the player table and Configure/team, then
	/// writes them, along with the IDs of unplaced players, to text files under
	/// Application.dataPath/Txt. Like ReadConfigureText, it also saves the player count and the
	/// country team count.
	/// </summary>
	public void GenerateTeammates(){
		TextAsset mTextAsset;
		string[] t_tempStrArray;
		PlayerProperties tempPlayerProperties = new PlayerProperties();
		
		
		//玩家球员表
		mTextAsset = Resources.Load(playersTextName) as TextAsset;
		
		t_tempStrArray = mTextAsset.text.Split(new char[]{'\n'});

		int line = 0;
		while(t_tempStrArray[line]==string.Empty)	//跳过空行
			line++;
		
		int PlayerSumNumber;
		if(!int.TryParse(t_tempStrArray[line],out PlayerSumNumber))
		{
			Debug.LogError("Player number is invalid!");
		}
		GameData.SavePlayersSumNumber(PlayerSumNumber);
		
		line++;
		while(t_tempStrArray[line]==string.Empty)	//跳过空行
			line++;
		
		line++;
		//球队表
		mTextAsset = Resources.Load("Configure/team") as TextAsset;
		string[] t_tempTeamStrArray = mTextAsset.text.Split(new char[]{'\n'});
		
		CountryTeamProperties tempCountryTeamProperties=new CountryTeamProperties();
		
		int teamLine=0;
		while(t_tempTeamStrArray[teamLine]==string.Empty)	//跳过空行
			teamLine++;
		
		int teamsSumNumber=0;
		if(!int.TryParse(t_tempTeamStrArray[teamLine],out teamsSumNumber))
		{
			Debug.LogError("Player number is invalid!");
		}
		
		GameData.SaveTeamsCountrySumNumber(teamsSumNumber);
		
		teamLine++;
		while(t_tempTeamStrArray[teamLine]==string.Empty)	//跳过空行
			teamLine++;
		
		teamLine++;
		// Indexed by player ID, so every ID in the table must be below PlayerSumNumber, and each
		// player is placed in at most one slot across all teams.
		bool[] TeammatesSelected=new bool[PlayerSumNumber];
		for(int i=0;i<PlayerSumNumber;i++){
			TeammatesSelected[i]=false;
		}
		
		// Has one row per team line after the header block. A row is used even when its line fails
		// to parse, so at most 32 lines may follow the header. Columns 0-10 hold starters and
		// 11-17 hold substitutes.
		int[,] TeammatesOfTeams=new int[32,18];
		
		SquadData mSquadData=new SquadData();
		int TempLine=teamLine;
		int additionalLine=0;
		while(TempLine<t_tempTeamStrArray.Length)
		{
			if(this.ParseTeamProperties(t_tempTeamStrArray[TempLine],tempCountryTeamProperties))
			{
				// For each of the 11 starter positions, the slot takes the first grade-0 player in
				// table order whose stand equals the squad's position name at that index and who
				// is still free. Earlier teams therefore choose first, and a slot with no match
				// stays 0.
				for(int i = 0;i < 11;i++){
					for(int j=line;j<t_tempStrArray.Length;j++){
						if(this.ParsePlayerProperties(t_tempStrArray[j],tempPlayerProperties)){
							if(tempPlayerProperties.grade==0) {
								if(mSquadData.MySquadName[tempCountryTeamProperties.teamSquad,i].Equals(tempPlayerProperties.stand)
									&&TeammatesSelected[tempPlayerProperties.ID]==false){
									TeammatesOfTeams[additionalLine,i]=tempPlayerProperties.ID;
									TeammatesSelected[tempPlayerProperties.ID]=true;
									break;
								}
							}
						}
					}
				}
			}
			TempLine++;
			additionalLine++;
		}
		
		TempLine=teamLine;
		additionalLine=0;
		while(TempLine<t_tempTeamStrArray.Length)
		{
			if(this.ParseTeamProperties(t_tempTeamStrArray[TempLine],tempCountryTeamProperties))
			{
				// Substitutes repeat the same matching with position names 0-6 of the squad,
				// filling columns 11-17 only after every team has its starters.
				for(int i = 0;i < 7;i++){
					for(int j=line;j<t_tempStrArray.Length;j++){
						if(this.ParsePlayerProperties(t_tempStrArray[j],tempPlayerProperties)){
							if(tempPlayerProperties.grade==0) {
								if(mSquadData.MySquadName[tempCountryTeamProperties.teamSquad,i].Equals(tempPlayerProperties.stand)
									&&TeammatesSelected[tempPlayerProperties.ID]==false){
									TeammatesOfTeams[additionalLine,11+i]=tempPlayerProperties.ID;
									TeammatesSelected[tempPlayerProperties.ID]=true;
									break;
								}
							}
						}
					}
				}
				
			}
			TempLine++;
			additionalLine++;
		}
		
		// Any slot still 0 takes the first free grade-0 player, whatever the position; a value of
		// 0 counts as unfilled, and all 32 rows are visited even when fewer teams were read.
		for(int i=0;i<32;i++){
			for(int k=0;k<18;k++){
				if(TeammatesOfTeams[i,k]==0){
					for(int j=line;j<t_tempStrArray.Length;j++){
						if(this.ParsePlayerProperties(t_tempStrArray[j],tempPlayerProperties)){
							if(tempPlayerProperties.grade==0) {
								if(TeammatesSelected[tempPlayerProperties.ID]==false){
									TeammatesOfTeams[i,k]=tempPlayerProperties.ID;
									TeammatesSelected[tempPlayerProperties.ID]=true;
									break;
								}
							}
						}
					}
				}
			}
		}
		
		
		// Each row has 11 starter IDs, each preceded by two spaces, then seven spaces, then the 7
		// substitute IDs.
		StreamWriter sw=new StreamWriter(Application.dataPath+"/Txt/teammates.txt");
        string writeString=string.Empty;
        for(int i=0;i<32;i++){
			writeString=string.Empty;
			for(int j=0;j<11;j++){
				writeString=writeString+"  "+TeammatesOfTeams[i,j].ToString();
			}
			writeString+="       ";
			for(int j=0;j<7;j++){
				writeString=writeString+"  "+TeammatesOfTeams[i,11+j].ToString();
			}
			sw.WriteLine(writeString);
			sw.Flush();
		}
		
		// Lists every player not placed in a squad, of any grade, as a count followed by the IDs.
		// For example, free players 1 and 3 give "2  1  3", the same layout the store parsing in
		// ReadConfigureText reads.
		StreamWriter sw1=new StreamWriter(Application.dataPath+"/Txt/CanBuyPlayers.txt");
		writeString=string.Empty;
		int canbuyNum=0;
		for(int i=0;i<PlayerSumNumber;i++){
			if(TeammatesSelected[i]==false){
			canbuyNum++;
				writeString=writeString+"  "+i.ToString();
			}
		}
		writeString=canbuyNum.ToString()+writeString;
		sw1.WriteLine(writeString);
		sw1.Flush();
	}
	
	
}
