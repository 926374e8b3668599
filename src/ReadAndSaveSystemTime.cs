/*
 * Saves a single date and time as JSON holding six integer fields, through GameData's limited-time
 * first-show storage, and rebuilds a DateTime from it when read back.
 */
using UnityEngine;
using LitJson;

public class ReadAndSaveSystemTime
{
    public ReadAndSaveSystemTime()
    {}
    public static System.DateTime GetSavedSystemTime()
    {
        string jsonStr=GameData.ReadLimitedTimeFirstTimeShowTime();
        
        //年月日时分秒
        DateTimeStruct dateTimeStruct = JsonMapper.ToObject<DateTimeStruct>(jsonStr);
        
        // The rebuilt value keeps only whole seconds and has DateTimeKind.Unspecified, whatever
        // precision or kind the saved DateTime had.
        return new System.DateTime(dateTimeStruct.year, dateTimeStruct.month, dateTimeStruct.day, dateTimeStruct.hour, dateTimeStruct.minute, dateTimeStruct.second);
    }
	
	public static void SetSavedSystemTime( System.DateTime dateTime)
    {	
	    DateTimeStruct dateTimeStruct = new DateTimeStruct (dateTime);
        string jsonStr=JsonMapper.ToJson(dateTimeStruct);
        GameData.SaveLimitedTimeFirstTimeShowTime(jsonStr);
    }
}

/// <summary>
/// Holds only the year through second, so milliseconds and the DateTime kind are dropped when a
/// value is saved.
/// </summary>
public struct DateTimeStruct 
{
	public int year;
	public int month;
	public int day;
	public int hour;
	public int minute;
	public int second;

	/// <summary>
	/// Constructors the time.
	/// </summary>
	/// <param name="now">Now.</param>

	public DateTimeStruct (System.DateTime now)
	{
		year = now.Year;
		month = now.Month;
		day = now.Day;
		hour = now.Hour;
		minute = now.Minute;
		second = now.Second;
	}
}
