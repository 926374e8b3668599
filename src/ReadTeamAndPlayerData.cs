/*
 * Static accessors that move data between the JSON strings held by GameData and PlayerProperties,
 * PlayerAddProperties and CountryTeamProperties objects through LitJson. Initial player and team
 * records are read by ID from what ReadConfigure stored. Club and world-cup player add data, and
 * the current club, country and quick-play team, each have a getter and a matching setter. Each
 * getter deserializes a new object, so a change is kept only once the matching setter writes it
 * back.
 */
using UnityEngine;
using LitJson;

public class ReadTeamAndPlayerData 
{
	public ReadTeamAndPlayerData ()
	{}
	
	//int ID, structure PlayerProperties
	//ID:0~PlayerSumNumber
	public static PlayerProperties GetPlayerInitialData(int ID)
	{
		// An ID at or above the saved count is only logged, and the read still goes ahead with
		// that ID.
		if(ID>=GameData.ReadPlayersSumNumber())
		{
			Debug.LogError("GetPlayerInitialData:ID is big than GameData.ReadPlayersSumNumber!");
		}
		
		string jsonStr=GameData.ReadPlayersInitialData(ID);
		return JsonMapper.ToObject<PlayerProperties>(jsonStr);
	}

	public static PlayerAddProperties GetClubPlayerAddData(int ID)
	{
		if(ID>=GameData.ReadPlayersSumNumber())
		{
			Debug.LogError("GetPlayerAddData:ID is big than GameData.ReadPlayersSumNumber!");
		}
		
		string jsonStr=GameData.ReadClubPlayersAddData(ID);
		return JsonMapper.ToObject<PlayerAddProperties>(jsonStr);
	}
	
	/// <summary>
	/// Stored under playerAdd.ID, so the object must carry the ID of the player it belongs to.
	/// </summary>
	public static void SetClubPlayerAddData(PlayerAddProperties playerAdd)
	{
		string jsonStr=JsonMapper.ToJson(playerAdd);
		GameData.SaveClubPlayersAddData(playerAdd.ID,jsonStr);
	}

	public static PlayerAddProperties GetWorldCupPlayerAddData(int ID)
	{
		if(ID>=GameData.ReadPlayersSumNumber())
		{
			Debug.LogError("GetPlayerAddData:ID is big than GameData.ReadPlayersSumNumber!");
		}
		
		string jsonStr=GameData.ReadWorldCupPlayersAddData(ID);
		return JsonMapper.ToObject<PlayerAddProperties>(jsonStr);
	}
	
	public static void SetWorldCupPlayerAddData(PlayerAddProperties playerAdd)
	{
		string jsonStr=JsonMapper.ToJson(playerAdd);
		GameData.SaveWorldCupPlayersAddData(playerAdd.ID,jsonStr);
	}
	
	//int ID, structure CountryTeamProperties
	//ID:0~CountryTeamSumNumber
	public static CountryTeamProperties GetTeamClubInitialData(int ID)
	{
		// Checked against the club team count, the count saved when the club table was loaded.
		if(ID>=GameData.ReadTeamsClubSumNumber())
		{
			Debug.LogError("CountryTeamProperties:ID is big than GameData.ReadPlayersSumNumber!");
		}
		
		string jsonStr=GameData.ReadTeamsClubInitialData(ID);
		return JsonMapper.ToObject<CountryTeamProperties>(jsonStr);
	}
	
	/// <summary>
	/// The current club team is a single record, not keyed by ID.
	/// </summary>
	public static CountryTeamProperties GetTeamClubCurrentData()
	{
		string jsonStr=GameData.ReadMyClubTeamCurrentData();
		return JsonMapper.ToObject<CountryTeamProperties>(jsonStr);
	}
	
	public static void SetTeamClubCurrentData(CountryTeamProperties temp)
	{
		string jsonStr=JsonMapper.ToJson(temp);
		GameData.SaveMyClubTeamCurrentData(jsonStr);
	}
    
	/// <summary>
	/// Checked against the country team count, which GenerateTeammates also saves.
	/// </summary>
	public static CountryTeamProperties GetTeamCountryInitialData(int ID)
	{
		if(ID>=GameData.ReadTeamsCountrySumNumber())
		{
			Debug.LogError("GetTeamCountryInitialData:ID is big than GameData.ReadPlayersSumNumber!");
		}
		
		string jsonStr=GameData.ReadTeamsCountryInitialData(ID);
		return JsonMapper.ToObject<CountryTeamProperties>(jsonStr);
	}
	
	public static CountryTeamProperties GetTeamCountryCurrentData()
	{
		string jsonStr=GameData.ReadMyCountryTeamCurrentData();
		return JsonMapper.ToObject<CountryTeamProperties>(jsonStr);
	}
	
	public static void SetTeamCountryCurrentData(CountryTeamProperties temp)
	{
		string jsonStr=JsonMapper.ToJson(temp);
		GameData.SaveMyCountryTeamCurrentData(jsonStr);
	}
    
	/// <summary>
	/// Quick-play current team data has no initial-data counterpart here, only this getter and its
	/// setter.
	/// </summary>
	public static CountryTeamProperties GetTeamQuickPlayCurrentData()
	{
		string jsonStr=GameData.ReadMyQuickPlayTeamCurrentData();
		return JsonMapper.ToObject<CountryTeamProperties>(jsonStr);
	}
	
	public static void SetTeamQuickPlayCurrentData(CountryTeamProperties temp)
	{
		string jsonStr=JsonMapper.ToJson(temp);
		GameData.SaveMyQuickPlayTeamCurrentData(jsonStr);
	}
}
