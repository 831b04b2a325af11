/*
 * Gives the game one index-based way to read pointer input, using touches on Android and iPhone
 * and the mouse and keyboard on every other platform. On mobile, idx is a position in this frame's
 * touch list, and an index at or past Input.touchCount returns false, Global.InvalidPosition or 0
 * rather than throwing. Elsewhere idx is passed to Unity as a mouse button number. Callers can
 * loop from 0 to GetInputCount(), and can use FindTouchIndexWithFingerId to follow one finger,
 * since a fingerId stays with its touch while the touch's index can change from frame to frame.
 */
using UnityEngine;

public class GameInput 
{
    //两个鼠标按键可以同时按,参数idx是用来验证鼠标当前按键
    public static bool OnHeld(int idx)
    {
        switch(Application.platform)
        {
            case RuntimePlatform.Android:
            case RuntimePlatform.IPhonePlayer:
                    if (idx < Input.touchCount)
                    {
                        // Held means Moved or Stationary, so on the frame a touch begins this is
                        // false, whereas GetMouseButton is already true on the frame a button goes
                        // down.
                        return Input.GetTouch(idx).phase == TouchPhase.Moved || Input.GetTouch(idx).phase  == TouchPhase.Stationary;
                    }

                    return false;
            default:
                return Input.GetMouseButton(idx);
        }
    }

    public static int GetInputCount()
    {
        switch (Application.platform)
        {
        case RuntimePlatform.Android:
        case RuntimePlatform.IPhonePlayer:
            return Input.touchCount;
        }

        // Desktop counts as a single pointer, so a loop over 0..count-1 only asks about mouse
        // button 0.
        return 1;
    }

    public static bool OnPressed(int idx)
    {
        switch (Application.platform)
        {
            case RuntimePlatform.Android:
            case RuntimePlatform.IPhonePlayer:
                    if (idx < Input.touchCount)
                    {
                        // True only on the one frame the touch starts, matching
                        // GetMouseButtonDown.
                        return Input.GetTouch(idx).phase == TouchPhase.Began;
                    }

                    return false;
            default:

                return Input.GetMouseButtonDown(idx);
        }
    }
    

    //两个鼠标按键可以同时按,参数idx是用来验证鼠标当前按键
    public static bool OnReleased(int idx)
    {
        switch(Application.platform)
        {
            case RuntimePlatform.Android:
            case RuntimePlatform.IPhonePlayer:

                    if (idx < Input.touchCount)
                    {
                        // Only the Ended phase counts as a release, so a touch that ends as
                        // TouchPhase.Canceled never reports true here.
                        return Input.GetTouch(idx).phase == TouchPhase.Ended;
                    }

                    return false;
            default:
                return Input.GetMouseButtonUp(idx);
        }
    }
    
    /// 键盘按键
    public static bool OnKeyPressed(KeyCode _key)
    {
        switch (Application.platform)
        {
            case RuntimePlatform.Android:
            case RuntimePlatform.IPhonePlayer:
                // Mobile has no keyboard path; the break falls through to the false below.
                break;
            default:
                return Input.GetKeyDown(_key);
        }

        return false;
    }

    public static bool OnKeyReleased(KeyCode _key)
    {
        switch (Application.platform)
        {
            case RuntimePlatform.Android:
            case RuntimePlatform.IPhonePlayer:
                return false;
            default:
                return Input.GetKeyUp(_key);
        }
    }

    //两个鼠标按键可以同时按,参数idx是用来验证鼠标当前按键
    public static Vector2 GetMousePoint(int idx)
    {
        switch(Application.platform)
        {
            case RuntimePlatform.Android:
            case RuntimePlatform.IPhonePlayer:

                    if (idx < Input.touchCount)
                    {
                        return Input.GetTouch(idx).position;
                    }

					// Global.InvalidPosition marks "no such touch", so callers compare against it
					// before using the point.
					return Global.InvalidPosition;
            default:

                // The same cursor position is returned for any idx, and the Vector3 is narrowed to
                // Vector2 by dropping z.
                return Input.mousePosition;
        }        
    }

    public static Vector2 GetTouchDeltaPosition(int idx)
    {
        switch (Application.platform)
        {
            case RuntimePlatform.Android:
            case RuntimePlatform.IPhonePlayer:
                if (idx < Input.touchCount)
                {
                    return Input.GetTouch(idx).deltaPosition;
                }
                else
                {
                    return Global.InvalidPosition;
                }
            default:
                // Desktop reports zero movement here rather than InvalidPosition.
                return Vector2.zero;
        }
    }

    public static float GetTouchDeltaTime(int idx)
    {
        switch (Application.platform)
        {
            case RuntimePlatform.Android:
            case RuntimePlatform.IPhonePlayer:
                if (idx < Input.touchCount)
                {
                    return Input.GetTouch(idx).deltaTime;
                }

                return 0.0f;
        }

        // Non-mobile platforms always report zero elapsed time.
        return 0.0f;
    }

    public static int FindTouchIndexWithFingerId(int fingerId)
    {
        switch (Application.platform)
        {
            case RuntimePlatform.Android:
            case RuntimePlatform.IPhonePlayer:

                // Linear scan of this frame's touches, for example with fingerIds [3, 5], asking
                // for 5 returns 1 and asking for 7 returns -1.
                for (int i = 0; i < Input.touchCount; ++i)
                {
                    if (Input.GetTouch(i).fingerId == fingerId)
                    {
                        return i;
                    }
                }

                return -1;
            default:
                return -1;
        }
    }
}
