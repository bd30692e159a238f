using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[Serializable]
public class ObjRotation_Script : MonoBehaviour
{
    /// <summary>
    /// Accumulated yaw angle in degrees, static so other scripts can read and reset it; the
    /// object's rotation is rebuilt from scratch from this and yRotation rather than rotated step
    /// by step.
    /// </summary>
    public static float xRotation;
    public static float yRotation;
    /// <summary>
    /// Snapshot of the angles taken when a mouse press or touch begins, used to measure how far the
    /// current gesture has turned.
    /// </summary>
    float xRotationOld;
    float yRotationOld;

    /// <summary>
    /// Set by the touch loop below. While it is true, single-finger rotation is skipped.
    /// </summary>
    public bool touchOverInterface;

    bool isTouchDevice;

    /// <summary>
    /// Multiplies the raw mouse axis delta, so 0.4 axis units in a frame adds 2 degrees.
    /// </summary>
    float rotSpeedMouse = 5f;
    /// <summary>
    /// Multiplies a fraction of the screen size, so a swipe across the full screen width turns the
    /// object 250 degrees.
    /// </summary>
    float rotSpeedTouch = 250f;

    Vector2 touchPos = Vector2.zero;
    Vector2 touchLastPos = Vector2.zero;
    Vector2 touchOldPos = Vector2.zero;
    Vector2 touchDeltaPosition = Vector2.zero;
    /// <summary>
    /// Share of the screen width the finger moved in the latest frame. It is zeroed when the finger
    /// is stationary or lifted, so rotation stops.
    /// </summary>
    public static float dragMagnitudeX;
    public static float dragMagnitudeY;
    /// <summary>
    /// Becomes true once more than one finger is down and stays true until all fingers lift, so the
    /// finger left over from a multi-touch gesture cannot start a rotation.
    /// </summary>
    bool drag;
    Touch touch;
    public static bool isRotating;
    public bool paused;

    // OnAwake
    public void Awake()
    {
        //Select platform touch/mouse
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
            isTouchDevice = true;
        else
            isTouchDevice = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (!paused && Camera_Script.regionsIndex == false && Camera_Script.interactivity3d)
        {
            //Mouse Controll
            if (isTouchDevice == false)
            {
                // Mouse input over a UI element is ignored entirely, including press and release.
                if (EventSystem.current.IsPointerOverGameObject() == false)
                {
                    if (Input.GetMouseButtonDown(0))
                    {
                        xRotationOld = xRotation;
                        yRotationOld = yRotation;

                        isRotating = false;
                    }

                    if (Input.GetMouseButtonUp(0))
                    {
                        isRotating = false;
                    }

                    // Holding either Ctrl key suppresses rotation while the left button is held.
                    if (Input.GetMouseButton(0) && !Input.GetKey(KeyCode.RightControl) && !Input.GetKey(KeyCode.LeftControl))
                    {
                        Camera_Script.orthoViewAni = false;

                        xRotation += -Input.GetAxis("Mouse X") * rotSpeedMouse;
                        yRotation += Input.GetAxis("Mouse Y") * rotSpeedMouse;
                        // Small jitter is ignored: the rotation is applied only after either angle
                        // has moved more than 1 degree since the press. After that, every frame
                        // applies.
                        if (Mathf.Abs(xRotation - xRotationOld) > 1 || Mathf.Abs(yRotation - yRotationOld) > 1)
                        {
                            // Quaternion products apply right to left, so the yaw about world up
                            // is applied first and the pitch about world right second. Vertical
                            // drags therefore always tilt about the screen's horizontal axis.
                            transform.rotation = Quaternion.AngleAxis(yRotation, Vector3.right) * Quaternion.AngleAxis(xRotation, Vector3.up);

                            if (xRotation != xRotationOld || yRotation != yRotationOld)
                            {
                                isRotating = true;

                                // Any manual rotation clears the camera's framed and preset-view
                                // flags, because the object no longer matches those views.
                                Camera_Script.allFramed = false;

                                Camera_Script.antView = false;
                                Camera_Script.posView = false;

                                Camera_Script.latView = false;
                                Camera_Script.medView = false;
                                Camera_Script.supView = false;
                                Camera_Script.infView = false;
                            }
                            else
                            {
                                isRotating = false;
                            }
                        }
                    }
                }
            }
            else
            {
                //Touch Controll

                //Check if touch over UI Interface
                if (Input.touchCount > 0)
                {
                    // Each touch overwrites the flag, so the last touch checked decides it. The
                    // exception is a touch that lifts or is cancelled off the UI while the flag is
                    // still true: it leaves the flag true, so that release does not start a
                    // rotation.
                    foreach (Touch t in Input.touches)
                    {
                        int idFinger = t.fingerId;

                        if (EventSystem.current.IsPointerOverGameObject(idFinger) == true)
                        {
                            touchOverInterface = true;
                        }
                        else
                        {
                            if (touchOverInterface == true)
                            {
                                //if finger release while over the UI
                                if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled)
                                {
                                    touchOverInterface = true;
                                    continue;
                                }
                            }

                            touchOverInterface = false;
                        }
                    }
                }

                if (touchOverInterface == false)
                {
                    if (Input.touchCount == 1 && drag == false)
                    {
                        // Only the first touch drives rotation, and only while exactly one finger
                        // is down.
                        touch = Input.GetTouch(0);

                        if (touch.phase == TouchPhase.Began)
                        {
                            Camera_Script.orthoViewAni = false;

                            xRotationOld = xRotation;
                            yRotationOld = yRotation;

                            // All gesture state is reset at touch start so deltas from an earlier
                            // gesture cannot carry over.
                            touchPos = Vector2.zero;
                            touchLastPos = Vector2.zero;
                            touchOldPos = Vector2.zero;
                            touchDeltaPosition = Vector2.zero;
                            dragMagnitudeX = 0;
                            dragMagnitudeY = 0;

                            touchPos = touch.position;
                            touchOldPos = touchPos;

                            isRotating = false;
                        }
                        else if (touch.phase == TouchPhase.Moved)
                        {
                            // The delta is measured from the previous frame's position, not from
                            // the gesture start.
                            touchDeltaPosition = touch.position - touchPos;

                            touchLastPos = touchPos;
                            touchPos = touch.position;

                            // Normalising by screen size keeps the turn speed independent of
                            // resolution. For example, a 108-pixel move on a 1080-pixel-wide
                            // screen gives 0.1, which subtracts 25 degrees from xRotation.
                            dragMagnitudeX = touchDeltaPosition.x / Screen.width;
                            dragMagnitudeY = touchDeltaPosition.y / Screen.height;
                        }
                        else if (touch.phase == TouchPhase.Stationary)
                        {
                            touchLastPos = touchPos;
                            touchPos = touch.position;

                            dragMagnitudeX = 0;
                            dragMagnitudeY = 0;

                            isRotating = false;
                        }
                        else if (touch.phase == TouchPhase.Canceled || touch.phase == TouchPhase.Ended)
                        {
                            dragMagnitudeX = 0;
                            dragMagnitudeY = 0;

                            isRotating = false;
                        }


                        // This runs in every phase. In the Began, Stationary and Ended phases both
                        // magnitudes are zero, so the angles do not change.
                        xRotation += -dragMagnitudeX * rotSpeedTouch;
                        yRotation += dragMagnitudeY * rotSpeedTouch;

                        //Smaller changes are ignored (slower)
                        if (Mathf.Abs(xRotation - xRotationOld) > 2 || Mathf.Abs(yRotation - yRotationOld) > 2)
                        {
                            transform.rotation = Quaternion.AngleAxis(yRotation, Vector3.right) * Quaternion.AngleAxis(xRotation, Vector3.up);

                            // touchOldPos holds the position where the gesture began, so the
                            // preset flags are cleared only once the finger has left its starting
                            // point.
                            if (touchPos != touchOldPos)
                            {
                                isRotating = true;

                                Camera_Script.allFramed = false;

                                Camera_Script.antView = false;
                                Camera_Script.posView = false;

                                Camera_Script.latView = false;
                                Camera_Script.medView = false;
                                Camera_Script.supView = false;
                                Camera_Script.infView = false;
                            }
                        }
                    }
                    else if (Input.touchCount > 1)
                        drag = true;
                    else if (Input.touchCount == 0)
                    {
                        // With no fingers down, the multi-touch lock is released so the next
                        // single touch can rotate again.
                        drag = false;
                        isRotating = false;
                    }
                }
            }
        }
    }

    // Resume
    void OnApplicationPause(bool pauseStatus)
    {
        // While the application is paused, Update skips all input handling.
        paused = pauseStatus;
    }
}
