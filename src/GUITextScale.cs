/*
 * Calls GlobalDefine.init when its object wakes and does nothing else.
 */
using UnityEngine;

public class GUITextScale : MonoBehaviour 
{
	
	void Awake()
	{
		GlobalDefine.init();
	}
}
