/*
 * Animates a two-item carousel that swaps which of two GUI textures stands in front. Show captures
 * the front look (the right texture's current inset with srcColor) and the side look (the left
 * texture's inset with desColor). It then places the chosen texture at MiddleXPos and the other at
 * its outer end, and works out a speed for each side. ClickedLeftButton, ClickedRightButton and
 * ExchangeClothes only set the shared move states. Update then slides both textures one step per
 * frame in the same direction, blending size and colour through InsertTextureState and snapping at
 * the end point through SetArriveMiddle or SetArriveSide.
 */
using UnityEngine;

public class UI_ChooseKitsChangeClothes : MonoBehaviour
{
    /// <summary>
    /// Travels between MinXPos and MiddleXPos, and is in front when currentShowWhichSide is Left.
    /// </summary>
    public GUITexture LeftClothes;
    /// <summary>
    /// Travels between MiddleXPos and MaxXPos, and is in front when currentShowWhichSide is Right.
    /// </summary>
    public GUITexture RightClothes;
    //用来存储至左边衣服位置的图片在所有 的属性
    Rect srcRect, desRect;

    /// <summary>
    /// Front colour. InsertTextureState blends from it toward desColor, so with these defaults
    /// alpha falls from 0.5 to 0.25 as a texture leaves the middle.
    /// </summary>
    public Color srcColor = new Color(0.5f, 0.5f, 0.5f, 0.5f);
    public Color desColor = new Color(0.5f, 0.5f, 0.5f, 0.25f);

    /// <summary>
    /// MinXPos &lt; MiddleXPos &lt; MaxXPos is expected, because the two gaps are the divisors for
    /// the speed ratio and for the blend factor k.
    /// </summary>
    public float MinXPos, MaxXPos, MiddleXPos;
    /// <summary>
    /// Distance per frame for the left texture, multiplied by Time.timeScale rather than frame
    /// time, so a move takes a fixed number of frames.
    /// </summary>
    public float MoveSpeed;
    float LeftSideMoveSpeed, RightSideMoveSpeed;

    /// <summary>
    /// z values written on arrival: ZLayerMax for the texture reaching the middle, ZLayerMin for
    /// one reaching its outer end.
    /// </summary>
    public int ZLayerMax, ZLayerMin;


    public MoveState currentLeftClothesMoveState, currentRightClothesMoveState;

    public ShowWhichSide currentShowWhichSide;

    //纪录左右边到中间的距离
    float leftLengh, rightLength;
    //目前左右边的代数值
    float k;

    /// <summary>
    /// Scratch values reused by every InsertTextureState call. All four fields of rect are
    /// rewritten before it is assigned.
    /// </summary>
    Color color;
    Rect rect;

    /// <summary>
    /// Both move states are reset, so a slide in progress is dropped and the textures jump straight
    /// to their rest spots.
    /// </summary>
    public void Show(ShowWhichSide whichSide)
    {
        // The front and side looks are read from the textures as they are now, so this needs the
        // right texture to hold the front inset and the left one the side inset at the time of the
        // call.
        srcRect = RightClothes.pixelInset;
        desRect = LeftClothes.pixelInset;

        currentLeftClothesMoveState = MoveState.Move_Stop;
        currentRightClothesMoveState = MoveState.Move_Stop;

        leftLengh = MiddleXPos - MinXPos;
        rightLength = MaxXPos - MiddleXPos;

        currentShowWhichSide = whichSide;

        //初将位置不能直接套用函数
        switch (whichSide)
        {
            // Left in front: the left texture sits at the middle with the front look, and the
            // right one at MaxXPos with the side look. The z values are not changed here.
            case ShowWhichSide.Left:
                LeftClothes.color = srcColor;
                LeftClothes.pixelInset = srcRect;
                LeftClothes.gameObject.transform.position = new Vector3(MiddleXPos, LeftClothes.gameObject.transform.position.y, LeftClothes.gameObject.transform.position.z);

                RightClothes.color = desColor;
                RightClothes.pixelInset = desRect;
                RightClothes.gameObject.transform.position = new Vector3(MaxXPos, RightClothes.gameObject.transform.position.y, RightClothes.gameObject.transform.position.z);
                break;
            case ShowWhichSide.Right:
                RightClothes.color = srcColor;
                RightClothes.pixelInset = srcRect;
                RightClothes.gameObject.transform.position = new Vector3(MiddleXPos, RightClothes.gameObject.transform.position.y, RightClothes.gameObject.transform.position.z);

                LeftClothes.color = desColor;
                LeftClothes.pixelInset = desRect;
                LeftClothes.gameObject.transform.position = new Vector3(MinXPos, LeftClothes.gameObject.transform.position.y, LeftClothes.gameObject.transform.position.z);
                break;
        }

        //右边的移速按照比例在中间点到两端之间按照纪录的距离和给左边的速度计算得到
        LeftSideMoveSpeed = MoveSpeed;

        // Scaling by the gap ratio makes both textures finish in the same number of frames. With
        // Min 0.2, Middle 0.5, Max 0.9 and MoveSpeed 0.01, the gaps are 0.3 and 0.4, the right
        // speed is about 0.0133, and each side takes 30 frames.
        RightSideMoveSpeed = rightLength / leftLengh * LeftSideMoveSpeed;
    }

    void Update()
    {
        // Each texture's state stays set until its end point is reached, then turns to Move_Stop,
        // so the slide runs over many frames without further calls.
        switch (currentLeftClothesMoveState)
        {
            case MoveState.Move_Left:

                LeftClothes.gameObject.transform.Translate(-LeftSideMoveSpeed * Time.timeScale, 0, 0);

                if (LeftClothes.gameObject.transform.position.x <= MinXPos)
                {
                    currentLeftClothesMoveState = MoveState.Move_Stop;
                    // Any overshoot is undone by translating back by the difference, so the
                    // texture rests exactly on MinXPos. At x 0.195 with MinXPos 0.2, it moves by
                    // +0.005.
                    LeftClothes.gameObject.transform.Translate(MinXPos - LeftClothes.gameObject.transform.position.x, 0, 0);
                    SetArriveSide(LeftClothes);
                }
                else
                {
                    // Still between the ends, so the look is blended by the distance from the
                    // middle.
                    InsertTextureState(LeftClothes);
                }

                break;

            case MoveState.Move_Right:

                LeftClothes.gameObject.transform.Translate(LeftSideMoveSpeed * Time.timeScale, 0, 0);

                // Reaching the middle brings the left texture to the front, with the same
                // snap-back as above.
                if (LeftClothes.gameObject.transform.position.x >= MiddleXPos)
                {
                    currentLeftClothesMoveState = MoveState.Move_Stop;
                    LeftClothes.gameObject.transform.Translate(MiddleXPos - LeftClothes.gameObject.transform.position.x, 0, 0);
                    SetArriveMiddle(LeftClothes);
                }
                else
                {
                    InsertTextureState(LeftClothes);
                }

                break;

            case MoveState.Move_Stop:

                break;
        }

        // The right texture mirrors the left: moving left brings it to the middle, and moving
        // right sends it back to MaxXPos, both at RightSideMoveSpeed.
        switch (currentRightClothesMoveState)
        {
            case MoveState.Move_Left:
                RightClothes.gameObject.transform.Translate(-RightSideMoveSpeed * Time.timeScale, 0, 0);

                if (RightClothes.gameObject.transform.position.x <= MiddleXPos)
                {
                    currentRightClothesMoveState = MoveState.Move_Stop;
                    RightClothes.gameObject.transform.Translate(MiddleXPos - RightClothes.gameObject.transform.position.x, 0, 0);
                    SetArriveMiddle(RightClothes);
                }
                else
                {
                    InsertTextureState(RightClothes);
                }

                break;

            case MoveState.Move_Right:

                RightClothes.gameObject.transform.Translate(RightSideMoveSpeed * Time.timeScale, 0, 0);

                if (RightClothes.gameObject.transform.position.x >= MaxXPos)
                {
                    currentRightClothesMoveState = MoveState.Move_Stop;
                    RightClothes.gameObject.transform.Translate(MaxXPos - RightClothes.gameObject.transform.position.x, 0, 0);
                    SetArriveSide(RightClothes);
                }
                else
                {
                    InsertTextureState(RightClothes);
                }

                break;
            case MoveState.Move_Stop:
                break;
        }
    }

    //在什么都不做的情形下
    //当足记左右展示的时候
    //点击左边按钮的情形
    public ShowWhichSide ClickedLeftButton()
    {
        // Only a Right-to-Left change starts motion. Both textures move right, pulling the left
        // one to the middle and pushing the right one out to MaxXPos. A press while already Left
        // does nothing and still returns Left.
        switch (currentShowWhichSide)
        {
            case ShowWhichSide.Right:
                currentShowWhichSide = ShowWhichSide.Left;

                currentLeftClothesMoveState = MoveState.Move_Right;
                currentRightClothesMoveState = MoveState.Move_Right;

                break;

            case ShowWhichSide.Left:

                break;
        }
        return currentShowWhichSide;
    }

    //当足记左右展示的时候
    //点击右边按钮的情形
    public ShowWhichSide ClickedRightButton()
    {
        // Mirror of ClickedLeftButton: only a Left-to-Right change starts both textures moving
        // left.
        switch (currentShowWhichSide)
        {
            case ShowWhichSide.Right:

                break;

            case ShowWhichSide.Left:
                currentShowWhichSide = ShowWhichSide.Right;

                currentLeftClothesMoveState = MoveState.Move_Left;
                currentRightClothesMoveState = MoveState.Move_Left;

                break;
        }
        return currentShowWhichSide;
    }

    //用来切换左右展示衣服的情形
    public ShowWhichSide ExchangeClothes()
    {
        // Always toggles the side. The move states are simply overwritten, so a call mid-slide
        // reverses both textures from where they are.
        switch (currentShowWhichSide)
        {
            case ShowWhichSide.Right:

                currentShowWhichSide = ShowWhichSide.Left;

                currentLeftClothesMoveState = MoveState.Move_Right;
                currentRightClothesMoveState = MoveState.Move_Right;

                break;
            case ShowWhichSide.Left:

                currentShowWhichSide = ShowWhichSide.Right;

                currentLeftClothesMoveState = MoveState.Move_Left;
                currentRightClothesMoveState = MoveState.Move_Left;

                break;
        }

        return currentShowWhichSide;
    }

    /// <summary>
    /// Final state of a texture in front: front colour and inset, with z set to ZLayerMax. The x it
    /// was snapped to is kept.
    /// </summary>
    public void SetArriveMiddle(GUITexture texture)
    {
        texture.color = srcColor;
        texture.pixelInset = srcRect;
        texture.gameObject.transform.position = new Vector3(texture.gameObject.transform.position.x,
            texture.gameObject.transform.position.y, ZLayerMax);
    }

    /// <summary>
    /// Final state of a texture at its outer end: side colour and inset, with z set to ZLayerMin.
    /// </summary>
    public void SetArriveSide(GUITexture texture)
    {
        texture.color = desColor;
        texture.pixelInset = desRect;
        texture.gameObject.transform.position = new Vector3(texture.gameObject.transform.position.x,
            texture.gameObject.transform.position.y, ZLayerMin);
    }

    public void InsertTextureState(GUITexture texture)
    {
        // k is the fraction of the way from the middle to this side's end: 0 at MiddleXPos, 1 at
        // MinXPos or MaxXPos. With Middle 0.5, Min 0.2 and x 0.35, k = 0.15 / 0.3 = 0.5.
        if (texture.transform.position.x < MiddleXPos)
        {
            k = (MiddleXPos - texture.transform.position.x) / leftLengh;
        }
        else
        {
            k = (texture.transform.position.x - MiddleXPos) / rightLength;
        }

        // Linear blend per channel. With the default colours and k 0.5, alpha is 0.5 - 0.5 * 0.25
        // = 0.375. When called from Update, k stays between 0 and 1, because the end checks run
        // first.
        color = srcColor - k * (srcColor - desColor);
        texture.color = color;

        // The inset is blended the same way, field by field, between srcRect and desRect.
        rect.x = srcRect.x - k * (srcRect.x - desRect.x);
        rect.width = srcRect.width - k * (srcRect.width - desRect.width);
        rect.height = srcRect.height - k * (srcRect.height - desRect.height);
        rect.y = srcRect.y - k * (srcRect.y - desRect.y);
        texture.pixelInset = rect;
    }
}
