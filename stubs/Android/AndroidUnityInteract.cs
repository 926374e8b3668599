// Stand-in for the Android side of the game (the Java bridge is not available here): the TV-box
// flag, ads, analytics, rating and more games. There is no TV box unless the host sets the flag;
// no ad is ever ready or shown; the other calls only log.
using UnityEngine;

public static class AndroidUnityInteract
{
    /// <summary>Analytics events.</summary>
    public enum FlurryType
    {
        chooseClub,
        chooseCountry,
        buyItem_pace,
        buyItem_shooting,
        buyItem_passing,
        buyItem_defending,
        buyItem_physical,
        buyItem_gk,
        useItem_pace,
        useItem_shooting,
        useItem_passing,
        useItem_defending,
        useItem_physical,
        useItem_gk,
        reset_league,
        reset_cup,
        refresh_pay,
        refresh_free,
        player_release,
        player_buy,
        match_quit,
        match_foul
    }

    /// <summary>Where a feature (banner) ad would sit.</summary>
    public enum FeatureViewPosType
    {
        MIDDLE
    }

    /// <summary>True on a TV box, where a remote drives the menus.</summary>
    public static bool IsTVModeGame = false;

    public static void FlurryTouched(FlurryType type, int value)
    {
        Debug.Log("Analytics: " + type + " " + value);
    }

    public static void BuyPlayerSuccess()
    {
        Debug.Log("Analytics: player bought");
    }

    public static void rating()
    {
        Debug.Log("Rating page: not available here");
    }

    public static void showMoreGames()
    {
        Debug.Log("More games: not available here");
    }

    public static bool CanShowAdsVersion()
    {
        return false;
    }

    public static bool IsUnityAdsReady()
    {
        return false;
    }

    public static void PlayUnityAds(MoneyType type)
    {
        Debug.Log("Rewarded ad: none ready");
    }

    public static void showFeatureView(FeatureViewPosType pos)
    {
    }

    public static void hideFeatureView()
    {
    }

    public static bool isFullScreenSmallReady()
    {
        return false;
    }

    public static bool isFullScreenSmallShowing()
    {
        return false;
    }

    public static void showFullScreenSmallExit()
    {
    }

    public static void hideFullScreenSmall()
    {
    }
}
