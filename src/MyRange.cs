/*
 * Wraps Unity's random generator so that every drawn value is recorded in static lists and can be
 * replayed. While SoccerPitch.isPlayingBack is set, values come back in the order they were
 * recorded, and fresh ones are drawn and appended once the list runs out. Otherwise each draw is
 * simply appended. ClearMyRange empties both lists and rewinds the playback positions.
 */
using UnityEngine;
using System.Collections.Generic;

public class MyRange
{
    public static List<float> randomFloat = new List<float>();
    public static List<int> randomInt = new List<int>();
    public static int randomFloatCurrentIndex = 0;
    public static int randomIntCurrentIndex = 0;

    public static int GetRandomInt(int seed, int min, int max)
    {
        int tmp = 0;
        // A positive seed reseeds Unity's generator before the draw; zero or a negative seed
        // leaves it as it is.
        if (seed > 0)
        {
            UnityEngine.Random.seed = seed;
        }
        if (SoccerPitch.isPlayingBack)
        {
            if (randomIntCurrentIndex >= randomInt.Count)
            {
                // Advancing the index here keeps it equal to the list length while playback draws
                // fresh values.
                randomIntCurrentIndex++;
                // The integer overload of Range excludes its upper bound, so max + 1 makes max
                // reachable.
                randomInt.Add(UnityEngine.Random.Range(min, max + 1));
                tmp = randomInt[randomInt.Count - 1];
            }
            else
            {
                tmp = randomInt[randomIntCurrentIndex++];
            }
        }
        else
        {
            randomInt.Add(UnityEngine.Random.Range(min, max + 1));
            tmp = randomInt[randomInt.Count - 1];
        }
        return tmp;
    }

    public static float GetRandomFloat(int seed, float min, float max)
    {
        float tmp = 0;
        if (seed > 0)
        {
            UnityEngine.Random.seed = seed;
        }
        if (SoccerPitch.isPlayingBack)
        {
            if (randomFloatCurrentIndex >= randomFloat.Count)
            {
                randomFloatCurrentIndex++;
                // The float overload of Range includes both bounds, so no adjustment is made here.
                randomFloat.Add(UnityEngine.Random.Range(min, max));
                tmp = randomFloat[randomFloat.Count - 1];
            }
            else
            {
                tmp = randomFloat[randomFloatCurrentIndex++];
            }
        }
        else
        {
            randomFloat.Add(UnityEngine.Random.Range(min, max));
            tmp = randomFloat[randomFloat.Count - 1];
        }
        return tmp;
    }

    public static void ClearMyRange()
    {
        randomFloat.Clear();
        randomInt.Clear();
        randomFloatCurrentIndex = 0;
        randomIntCurrentIndex = 0;
    }
}
