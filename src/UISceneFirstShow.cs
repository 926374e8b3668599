/*
 * Which UI scene shows first; UI_MainMenu is 0 and the default value.
 */
using UnityEngine;

public enum UISceneFirstShow
{
	UI_MainMenu,
	UI_Club,
	UI_Country,
	UI_QuickPlay,
    UI_ClubHintTraningPlayer//提示俱乐部训练球员的提示
}
