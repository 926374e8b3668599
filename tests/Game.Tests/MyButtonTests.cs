using UnityEngine;
using Xunit;

/// <summary>The menus' button reads the touches itself; screens only poll isClick.</summary>
public class MyButtonTests : GameTest
{
    // A button over the middle fifth of the screen (320..480 x 192..288 on 800x480).
    private static MyButton MakeButton(Camera renderCam = null)
    {
        GameObject go = new GameObject("bt_Test");
        go.AddComponent<GUITexture>();
        go.transform.position = new Vector3(0.5f, 0.5f, 0f);
        go.transform.localScale = new Vector3(0.2f, 0.2f, 1f);
        MyButton button = go.AddComponent<MyButton>();
        button.renderCam = renderCam;
        return button;
    }

    private static void Tap(Vector2 pos)
    {
        EngineHost.AddTouch(TouchPhase.Began, pos, Vector2.zero);
        EngineHost.RunFrames(1);
        EngineHost.AddTouch(TouchPhase.Ended, pos, Vector2.zero);
        EngineHost.RunFrames(1);
    }

    [Fact]
    public void ATapInsideClicksOnceAndATapOutsideDoesNot()
    {
        MyButton button = MakeButton();

        Tap(new Vector2(100, 100));
        Assert.False(button.isClick);

        EngineHost.AddTouch(TouchPhase.Began, new Vector2(400, 240), Vector2.zero);
        EngineHost.RunFrames(1);
        Assert.True(button.isTouchEnter);
        Assert.False(button.isClick);
        EngineHost.AddTouch(TouchPhase.Ended, new Vector2(400, 240), Vector2.zero);
        EngineHost.RunFrames(1);
        Assert.True(button.isClick);
        Assert.False(button.isTouchEnter);

        // The screen clears the flag; no new click comes without a new tap.
        button.isClick = false;
        EngineHost.RunFrames(2);
        Assert.False(button.isClick);
    }

    [Fact]
    public void ADisabledButtonIgnoresTapsAndDropsItsPendingClick()
    {
        MyButton button = MakeButton();
        button.isClick = true;

        button.buttonState = ButtonState.Disable;
        Assert.False(button.isClick);
        Tap(new Vector2(400, 240));
        Assert.False(button.isClick);

        button.buttonState = ButtonState.Normal;
        Tap(new Vector2(400, 240));
        Assert.True(button.isClick);
    }

    [Fact]
    public void AButtonInAListCameraIsHitInsideThatCamerasViewport()
    {
        // The camera draws the right half of the screen, so the button's middle is at x = 600.
        Camera cam = new GameObject("renderCam").AddComponent<Camera>();
        cam.rect = new Rect(0.5f, 0f, 0.5f, 1f);
        MyButton button = MakeButton(cam);

        Assert.False(button.IsPosIn(new Vector2(400, 240)));
        Assert.True(button.IsPosIn(new Vector2(600, 240)));
    }
}
