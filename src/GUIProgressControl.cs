/*
 * Sets a progress bar's width as a fraction of the screen span between two offsets. AddProgress
 * nudges that fraction, clamps it to 0..1 and saves it as the menu music volume.
 */
using UnityEngine;

public class GUIProgressControl : MonoBehaviour
{
	public GUITexture guiProgress;
	public float minXOffset,maxXOffset;
	
	private float screenLength;
	private float currentProgress;
	
	public void Show(int progress)
	{
		screenLength=maxXOffset-minXOffset;
		
		currentProgress=progress/100.0f;
		
		guiProgress.pixelInset=new Rect(guiProgress.pixelInset.x,guiProgress.pixelInset.y,
			Screen.width*screenLength*currentProgress,guiProgress.pixelInset.height);
	}
	public void AddProgress(float addLength)
	{
		// screenLength is only set in Show, so Show must run first. For example, 0.5 plus 0.25
		// gives 0.75, which is saved as volume 75.
		currentProgress+=addLength;
		if(currentProgress>1.0f)
		{
			currentProgress=1.0f;
		}
		if(currentProgress<0)
		{
			currentProgress=0;
		}
			
		guiProgress.pixelInset=new Rect(guiProgress.pixelInset.x,guiProgress.pixelInset.y,
			Screen.width*screenLength*currentProgress,guiProgress.pixelInset.height);
		
		int musicVolume=(int)(currentProgress*100);
		
		GameData.SaveSettingMenuMusic(musicVolume);
		
		if(GameLoadingControl.loadingWhichScene==LoadGameScene.Loading_UI)
		{
			UISceneAudioControl.GetInstance().SetMusicVolume(musicVolume);	
		}
	}
}
