/*
 * Holds shared screen and touch constants plus helpers that turn finger positions in pixels into
 * screen fractions, physical lengths and angles. Static fields initialize in textual order, so
 * TwoPi, HalfPi and rockButtonRadioWidthSqr are fixed from the fields above them when the type
 * loads. heighWidthRadio, widthHeightRadio and screenScale stay zero until init runs.
 */
using UnityEngine;

public class GlobalDefine
{

		public static float ForceMinFloat = 0.01f;
		public static float velocityMinFloat = 0.01f;

		public const int TeamMatesNumber = 11;
		public const int MaxSumPlayers = 100;
		public const float TouchFingerMinDis = 0.1f;

	
		public const float TouchFingerXDis = 0.1f;
		public const float TouchFingerSampling = 0.03f;
		public const float TouchFingerMinActLength = 0.1f;

		public static float PI=3.14159f;
		public static float TwoPi = PI * 2.0f;
		public static float HalfPi = PI / 2.0f;
		public static float QuarterPi = PI / 4.0f;

		public static float g = 9.81f;

		public static float e = 2.718f;


	
		public static float rockButtonRadioWidth=0.06f;
		public static float rockButtonRadioWidthSqr=rockButtonRadioWidth*rockButtonRadioWidth;
		public static float rockButtonRadioSensitiveSqr=0.0009f;
		public static float DEAULT_SCREEN_DPI=235.3703f;
		public static float STANDARD_SCREEN_WIDETH=800f;
		public static float STANDARD_SCREEN_HEIGHT=480f;

		public static float heighWidthRadio = 0.0f;
		public static float widthHeightRadio = 0.0f;
		
		private static float singerRelLength=0.0001f;

		public static float leftAreaForRock=0.5f;
		public static float topAreaForRock=0.8f;
		public static float leftMoveAreaForRock=1f;
		public static float topMoveAreaForRock=1f;

		public static float buttonATouchedMaxTime=1.4f;

		public static Vector2 screenScale=new Vector2();
		private static bool hasInit=false;
		public static float GetDPI()
		{
				// Screen.dpi reports 0 when the DPI is unknown, in which case the fixed default is
				// used.
				return Screen.dpi==0?DEAULT_SCREEN_DPI:Screen.dpi;
		}
		/// <summary>
		/// Pixels divided by dots per inch gives inches, so 470.74 pixels at the default DPI is 2
		/// inches.
		/// </summary>
		public static float GetActualLength(float pixLength)
		{
				return pixLength / GetDPI();
		}
		public static Vector2 GetScreenRelatively(Vector2 screenPixPos)
		{
				screenPixPos.x=screenPixPos.x/Screen.width;
				screenPixPos.y=screenPixPos.y/Screen.height;
				return screenPixPos;
		}
		public static float GetScreenRelativelyLength(Vector2 screenVec)
		{
				return Mathf.Sqrt(Mathf.Pow(screenVec.x/Screen.width, 2f)+Mathf.Pow(screenVec.y/Screen.height,2f));
		}
		public static Vector2 GetRealDistanceWidthNoChange(Vector2 realPos)
		{
				// Scales y by height/width so both axes are measured in screen widths, and on an
				// 800x480 screen a y of 0.5 becomes 0.3.
				realPos.y=realPos.y*Screen.height/Screen.width;
				return realPos;
		}
		public static float GetFingerPixelAngle(Vector2 fingerDirection)
		{
				return GetFingerRelativeAngle(GetScreenRelatively(fingerDirection));
		}
		/// <summary>
		/// Returns degrees clockwise from straight up: (1,1) gives 45, (1,-1) gives 180-45 = 135,
		/// (-1,-1) gives 225 and (-1,1) gives 360-45 = 315. A component smaller than
		/// singerRelLength counts as lying on an axis, which also keeps the division away from a
		/// zero y.
		/// </summary>
		public static float GetFingerRelativeAngle(Vector2 fingerDirection)
		{
				fingerDirection=GetRealDistanceWidthNoChange(fingerDirection);
				if(Mathf.Abs(fingerDirection.x)<singerRelLength)
				{
						return fingerDirection.y<0f?180f:0f;
				}
				if(Mathf.Abs(fingerDirection.y)<singerRelLength)
				{
						return fingerDirection.x<0f?270f:90f;
				}
				if(fingerDirection.x>0)
				{
						if(fingerDirection.y>0)
						{
								return Mathf.Atan(fingerDirection.x/fingerDirection.y)*Mathf.Rad2Deg;
						}
						else
						{
								return 180f+Mathf.Atan(fingerDirection.x/fingerDirection.y)*Mathf.Rad2Deg;
				
						}
			
				}
				else
				{
						if(fingerDirection.y>0)
						{
								return 360f+Mathf.Atan(fingerDirection.x/fingerDirection.y)*Mathf.Rad2Deg;
						}
						else
						{
								return 180f+Mathf.Atan(fingerDirection.x/fingerDirection.y)*Mathf.Rad2Deg;
					
						}
			
				}
		}

		public static void init()
		{
				// Runs only once, and later calls return early even if the screen size has changed
				// since.
				if(hasInit)
						return;
				heighWidthRadio=(float)Screen.height/(float)Screen.width;
				widthHeightRadio=(float)Screen.width/(float)Screen.height;

				// Scales against the 800x480 reference layout, so a 1600x960 screen gives (2,2).
				screenScale.x=Screen.width/STANDARD_SCREEN_WIDETH;
				screenScale.y=Screen.height/STANDARD_SCREEN_HEIGHT;
		
				hasInit=true;
		}
}
