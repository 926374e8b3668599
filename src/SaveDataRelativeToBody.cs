using System.Collections.Generic;

/// <summary>
/// Records the outcome of each body-contact test so that a replay (SoccerPitch.isPlayingBack)
/// reads back the same outcomes in the same order, as MyRange does for random draws.
/// </summary>
public class SaveDataRelativeToBody
{
    public static List<bool> boolData = new List<bool>();
    public static int boolDataCurrentIndex = 0;

    public static void AddBoolDataRelativeToBody(bool data)
    {
        boolData.Add(data);
    }

    /// <summary>The next recorded outcome; past the end of the recording there was no contact.</summary>
    public static bool GetBoolDataRelativeToBody()
    {
        if (boolDataCurrentIndex >= boolData.Count)
            return false;
        return boolData[boolDataCurrentIndex++];
    }
}
