/*
 * Drives a camera GameObject from touch input and scripted flights, with CameraMove as the
 * per-frame entry point that dispatches to whichever modes are active. One finger pans the camera
 * over the ground plane, and two fingers either dolly it along its view direction or tilt its
 * pitch. Lifting a finger can start a one-second spring-back that re-centres the view on a target
 * area. StartMovIn flies the camera to a point and leaves touch input locked until StartMovOut
 * flies it back to where the flight began. Touch-driven positions are clamped to the box passed to
 * the constructor.
 */
using UnityEngine;

public class CameraMoveInterface
{
    public delegate void OnCamMoveDelegate();
    /// <summary>
    /// Both finish events are invoked without a null check, so each needs a subscriber before its
    /// flight ends.
    /// </summary>
    public event OnCamMoveDelegate MovInFinish;
    public event OnCamMoveDelegate MovOutFinish;

    /// <summary>
    /// In OneFingerMove the four direction locks act on world axes: left blocks +x, right blocks
    /// -x, up blocks +z and down blocks -z.
    /// </summary>
    private bool lockLeftMov; // whether to lock left operation
    private bool lockRightMov;
    private bool lockUpMov;
    private bool lockDownMov;

    private bool lockRotation;
    private bool lockTwoFingerMov;
    /// <summary>
    /// When set, the vertical part of each touch step is dropped, so two-finger dollies keep the
    /// current height.
    /// </summary>
    private bool locakScaling;
    private bool lockOneFingerMov;

    /// <summary>
    /// These gate MoveIn and MoveOut in CameraMove, and each is cleared when its flight finishes.
    /// </summary>
    private bool canMoveIn;
    private bool canMovOut;

    private Touch curTouch1;
    private Touch curTouch2;
    /// <summary>
    /// Touches from the last processed frame; gesture deltas are measured against them.
    /// </summary>
    private Touch oldTouch1;
    private Touch oldTouch2;

    private float xMinLimit;
    private float xMaxLimit;
    private float yMinLimit;
    private float yMaxLimit;
    private float zMinLimit;
    private float zMaxLimit;
    public float xMinEulerLimit;
    public float xMaxEulerLimit;
    public float yMinEulerLimit;
    public float yMaxEulerLimit;

    private Vector3 tarMovInPos;
    private Vector3 startMovInPos;
    public Vector3 tarMovOutPos;
    private Vector3 movInAngle;
    /// <summary>
    /// Flight clock in seconds, shared by MoveIn and MoveOut; both start methods reset it, and one
    /// accumulated second ends a flight.
    /// </summary>
    private float t;

    // move speed
    public float moveSpeed;
    public float rotateSpeed;
    public GameObject camObj;
    /// <summary>
    /// Step multiplier shared by both finger paths, set only on frames where a finger moved.
    /// </summary>
    float speed;

    public bool isMoving;
    private Vector3 moveInForward;

    public Vector3 startMovInEulerAngle;

    private Vector3 midMovInPos;

    private Ray ray;
    private RaycastHit hit;

    /// <summary>
    /// targetPos is the centre of the tool's target area, fetched on the first spring-back and
    /// reused for the rest of this instance's life.
    /// </summary>
    bool hasInitTargetPos;
    Vector3 targetPos;

    //镜头播放动画
    bool bMoveBack;
    /// <summary>
    /// Spring-back progress, running from 0 to 1 over one second.
    /// </summary>
    float fMoveBackCtl;
    Vector3 moveBackPos;
    Vector3 moveStartPos;

    /// <summary>
    /// the value equals 1 means camera operation reached limit in y axis.
    /// </summary>
    /// <param name="ceof"></param>
    public delegate void OnCamMoveFloatDelegate(float ceof);
    public event OnCamMoveFloatDelegate OnCamMove;

    /// <summary>
    /// camPosLimit must hold at least six values in the order xMin, xMax, yMin, yMax, zMin, zMax;
    /// calling LockRotation leaves all four direction locks cleared.
    /// </summary>
    public CameraMoveInterface(GameObject obj, float[] camPosLimit)
    {
        camObj = obj;
        moveSpeed = 4; // default

        xMinLimit = camPosLimit[0];
        xMaxLimit = camPosLimit[1];
        yMinLimit = camPosLimit[2];
        yMaxLimit = camPosLimit[3];
        zMinLimit = camPosLimit[4];
        zMaxLimit = camPosLimit[5];

        xMinEulerLimit = 20f;
        xMaxEulerLimit = 70f;

        yMinEulerLimit = 140f;
        yMaxEulerLimit = 220f;

        LockRotation();

        lockOneFingerMov = false;
        lockTwoFingerMov = false;
        canMoveIn = false;
        canMovOut = false;

        ray = new Ray();

        isMoving = false;
    }

    // left is locked
    public void LockLeft()
    {
        lockLeftMov = true;
    }

    // right is locked 
    public void LockRight()
    {
        lockRightMov = true;
    }

    // up is locked 
    public void LockUp()
    {
        lockUpMov = true;
    }

    // down is locked 
    public void LockDown()
    {
        lockDownMov = true;
    }

    // unlock the right
     public void UnlockRight()
     {
         lockRightMov = false;
     }

    // unlock the left side
    public void UnlockLeft()
    {
        lockLeftMov = false;
    }

    // unlock up
    public void UnlockUp()
    {
        lockUpMov = false;
    }

    // unlock down
    public void UnlockDown()
    {
        lockDownMov = false;
    }

    // lock Scaling
    public void LockScaling()
    {
        locakScaling = true;
    }

    // unlock scaling
    public void UnlockScaling()
    {
        locakScaling = false;
    }

    public void LockOneFingerMov()
    {
        lockOneFingerMov = true;
    }

    public void UnlockOneFingerMov()
    {
        lockOneFingerMov = false;
    }

    public void LockTwoFingerMov()
    {
        lockTwoFingerMov = true;
    }

    public void UnlockTwoFingerMov()
    {
        lockTwoFingerMov = false;
    }

    /// <summary>
    /// Sets all four direction locks, blocking panning on both horizontal axes; LockRotation clears
    /// them again.
    /// </summary>
    public void UnlockRotation()
    {
        LockLeft();
        LockRight();
        LockUp();
        LockDown();
        lockRotation = false;
    }

    public void LockRotation()
    {
        UnlockLeft();
        UnlockRight();
        UnlockUp();
        UnlockDown();
        lockRotation = true;
    }

    /// <summary>
    /// Locks both finger modes so CameraMove skips touch handling, which stays off until MoveOut
    /// completes. Records the current pose for StartMovOut to return to. The camera lerps towards
    /// midPos and is snapped to tarPos at the end.
    /// </summary>
    public void StartMovIn(Vector3 startPos, Vector3 tarPos, Vector3 midPos)
    {
        LockTwoFingerMov();//two-finger is locked.
        LockOneFingerMov();//one-finger is locked.
        tarMovInPos = tarPos;
        t = 0;   // time is set zero at the begging.

        tarMovOutPos = camObj.transform.position;
        startMovInPos = camObj.transform.position;
        startMovInEulerAngle = camObj.transform.eulerAngles;
        midMovInPos = midPos;
        movInAngle = new Vector3(90f, 180f, 0f);
        canMoveIn = true;
        isMoving = true;
    }

    /// <summary>
    /// Returns to tarMovOutPos and startMovInEulerAngle as StartMovIn recorded them, or as assigned
    /// directly.
    /// </summary>
    public void StartMovOut()
    {
        t = 0f;
        canMovOut = true;
        isMoving = true;
    }
    void MoveIn()
    {
        // Roll is re-read from OperationCamMov every frame, so it can change mid-flight.
        movInAngle.z = OperationCamMov.Instance.moveInZAngle;
        // Because t counts seconds, the lerp to midMovInPos and to pitch 90, yaw 180 takes about
        // one second; at t 0.5 the camera is halfway.
        camObj.transform.position = Vector3.Lerp(startMovInPos, midMovInPos, t);
        camObj.transform.eulerAngles = Vector3.Lerp(startMovInEulerAngle, movInAngle, t);
        t += Time.deltaTime;
        if (t > 1f)
        {
            camObj.transform.position = tarMovInPos;
            camObj.transform.eulerAngles = movInAngle;
        }

        if (UIPlaying.Instance != null)
        {
            Color col = Color.black;
            // The back button fades from nearly transparent to opaque black during the flight and
            // drops back to 0.01 alpha when it ends.
            col.a = Mathf.Lerp(0.01f, 1.0f, Mathf.Clamp01(t));
            UIPlaying.Instance.backButton.color = col;
        }
        // addition condition: moving to destination or Raycast has reached destination
        ray.origin = camObj.transform.position;
        ray.direction = camObj.transform.forward;
        // The flight ends at whichever comes first: one second elapsed, the camera within 0.1
        // units of the target, or a collider within 0.1 units ahead. The camera is then snapped to
        // the exact target pose.
        if (t > 1f || Vector3.Distance(camObj.transform.position, tarMovInPos) < 0.1f || Physics.Raycast(ray, out hit, 0.1f) )
        {
            camObj.transform.position = tarMovInPos;
            camObj.transform.eulerAngles = movInAngle; 
            MovInFinish();

            if (UIPlaying.Instance != null)
            {
                Color col = Color.black;
                col.a = 0.01f;
                UIPlaying.Instance.backButton.color = col;
            }

            isMoving = false;
            canMoveIn = false;
        }
    }

    void MoveOut()
    {

        // Backs away along the current view direction at 5 units per second instead of retracing
        // the inbound path.
        camObj.transform.position -= camObj.transform.forward * Time.deltaTime * 5;
        t += Time.deltaTime;
        // After one second the pose is snapped to the recorded start on every frame, so the
        // distance test below passes on that same frame.
        if (t > 1f)
        {
            camObj.transform.position = tarMovOutPos;
            camObj.transform.eulerAngles = startMovInEulerAngle;

        }

        if (UIPlaying.Instance != null)
        {
            Color col = Color.black;
            col.a = Mathf.Lerp(0.01f, 1.0f, t);
            UIPlaying.Instance.backButton.color = col;
        }

        // Completion is decided by distance alone, and this is the only place that unlocks the
        // finger modes StartMovIn locked.
        if (Vector3.Distance(camObj.transform.position, tarMovOutPos) < 0.1f)
        {
            UnlockTwoFingerMov();
            UnlockOneFingerMov();
            MovOutFinish();

            if (UIPlaying.Instance != null)
            {
                Color col = Color.black;
                col.a = 0.01f;
                UIPlaying.Instance.backButton.color = col;
            }

            isMoving = false;
            canMovOut = false;
        }
    }

    void MoveBack()
    {
        fMoveBackCtl += Time.deltaTime;
        if (fMoveBackCtl > 1f)
        {
            bMoveBack = false;
            fMoveBackCtl = 1f;
        }
        // Squaring the progress gives an ease-in: after 0.5 s the camera has covered a quarter of
        // the way.
        camObj.transform.position = Vector3.Lerp(moveStartPos, moveBackPos, fMoveBackCtl * fMoveBackCtl);
    }

    public void CameraMove()
    {
        // The spring-back steps before touch handling, so a touch that clears bMoveBack this frame
        // still leaves this frame's step applied.
        if (bMoveBack) { MoveBack(); }
        // Each finger path returns unless touchCount equals its own count, so at most one of them
        // moves the camera in a frame.
        if (!lockTwoFingerMov) TwoFingerMove();

        if (!lockOneFingerMov) OneFingerMove();

        if (canMoveIn) MoveIn();

        if (canMovOut) MoveOut();
    }

    public void OneFingerMove()
    {
        if (SelectTool.Instance.ToolIndex > -1) return;//tool is used, camera stop moving.

        Vector3 movingDirection = Vector3.zero;
        // The pan axes are the camera's negated right and up vectors, flattened onto the ground,
        // so a drag moves the camera against the finger and never changes its height.
        Vector3 tempR = -camObj.transform.right;
        tempR.y = 0;
        Vector3 tempU = -camObj.transform.up;
        tempU.y = 0;
        //one finger move
        if (Input.touchCount == 1)
        {

            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                // Lifting the finger starts a spring-back only if none is running, the camera is
                // not moved in, and the level index is 0, 1 or 2. Otherwise the lift falls through
                // with a zero step.
                if (!bMoveBack && !OperationCamMov.Instance.isIn && DataManager.Instance.curLevelIndex >= 0 && DataManager.Instance.curLevelIndex < 3)
                {
                    if (!hasInitTargetPos)
                    {
                        hasInitTargetPos = true;
                        Vector3 startPos, endPos;
                        SelectTool.Instance.GetTarAreaStartEndPos(out startPos, out endPos);
                        targetPos = (startPos + endPos) / 2f;
                    }

                    bMoveBack = true;
                    fMoveBackCtl = 0;
                    Vector3 moveAngle = -camObj.transform.forward;
                    Vector3 orgPos = targetPos;
                    float moveBackHeight = camObj.transform.position.y;
                    // Finds the point on the line from targetPos along -forward at the camera's
                    // height, so the camera slides level until it faces the target. For example, a
                    // target at the origin, forward (0, -0.6, 0.8) and height 6 give (0, 6, -8).
                    // moveAngle.y must be nonzero.
                    float xx = orgPos.x + moveAngle.x / moveAngle.y * (moveBackHeight - orgPos.y);
                    float yy = orgPos.z + moveAngle.z / moveAngle.y * (moveBackHeight - orgPos.y);
                    moveBackPos = new Vector3(xx, moveBackHeight, yy);
                    moveStartPos = camObj.transform.position;
                    return;
                }
            }

            if (UIPlaying.Instance.CanToolUsed)
            {
                // A fresh touch cancels any running spring-back.
                bMoveBack = false;
                curTouch1 = Input.GetTouch(0);
                if (curTouch1.phase == TouchPhase.Began)
                {
                    oldTouch1 = curTouch1;
                }
                else if (curTouch1.phase == TouchPhase.Moved)
                {
                    // With moveSpeed 4, a 100-pixel drag to the right gives speed 1.6 and a step
                    // of 100 × 0.01 × 1.6 = 1.6 units along -right.
                    movingDirection = curTouch1.position - oldTouch1.position;
                    movingDirection = tempR * movingDirection.x + tempU * movingDirection.y;
                    speed = moveSpeed * 0.4f;
                }
            }
            else return;
        }
        else return;

        // Frames that are not Moved also reach this point, with a zero step, so the clamp below
        // still pulls the camera back inside the box.
        oldTouch1 = curTouch1;
        // if moving to forbidden area, block it.
        if (lockDownMov && movingDirection.z < 0f) movingDirection.z = 0;
        if (lockUpMov && movingDirection.z > 0f) movingDirection.z = 0;
        if (lockLeftMov && movingDirection.x > 0f) movingDirection.x = 0;
        if (lockRightMov && movingDirection.x < 0f) movingDirection.x = 0;
        if (locakScaling) movingDirection.y = 0f;
        //update position
        movingDirection = camObj.transform.position + movingDirection * 0.01f * speed;
        // boundary box
        if (movingDirection.x > xMaxLimit) movingDirection.x = xMaxLimit;
        else if (movingDirection.x < xMinLimit) movingDirection.x = xMinLimit;

        if (movingDirection.y > yMaxLimit) movingDirection.y = yMaxLimit;
        else if (movingDirection.y < yMinLimit) movingDirection.y = yMinLimit;
        
        if (movingDirection.z > zMaxLimit) movingDirection.z = zMaxLimit;
        else if (movingDirection.z < zMinLimit) movingDirection.z = zMinLimit;

        // In the Elevator scene the whole step is skipped if a collider on layer 16 lies between
        // the current and new positions.
        if (OperationCamMov.Instance.curScence == OperationCamMov.ScenceName.Elevator)
        {
            ray = new Ray(camObj.transform.position, (movingDirection - camObj.transform.position));
            if (Physics.Raycast(ray, out hit, Vector3.Distance(camObj.transform.position, movingDirection), 1 << 16))
            {
                return;
            }
        }
        camObj.transform.position = movingDirection;

    }


    /// <summary>
    /// two finger operation for the moving up/down and tilt camera.
    /// </summary>
    public void TwoFingerMove()
    {

        Vector3 fingerMovingDirection = Vector3.zero;
        Vector3 fingerRotateEuler = camObj.transform.eulerAngles;

        if (Input.touchCount == 2)
        {
            // Lifting either finger starts the same spring-back as in OneFingerMove, under the
            // same conditions.
            if (Input.GetTouch(1).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                if (!bMoveBack && !OperationCamMov.Instance.isIn && DataManager.Instance.curLevelIndex >= 0 && DataManager.Instance.curLevelIndex < 3)
                {
                    if (!hasInitTargetPos)
                    {
                        hasInitTargetPos = true;
                        Vector3 startPos, endPos;
                        SelectTool.Instance.GetTarAreaStartEndPos(out startPos, out endPos);
                        targetPos = (startPos + endPos) / 2f;
                    }

                    bMoveBack = true;
                    fMoveBackCtl = 0;
                    Vector3 moveAngle = -camObj.transform.forward;
                    Vector3 orgPos = targetPos;
                    float moveBackHeight = camObj.transform.position.y;
                    float xx = orgPos.x + moveAngle.x / moveAngle.y * (moveBackHeight - orgPos.y);
                    float yy = orgPos.z + moveAngle.z / moveAngle.y * (moveBackHeight - orgPos.y);
                    moveBackPos = new Vector3(xx, moveBackHeight, yy);
                    moveStartPos = camObj.transform.position;
                    return;
                }
            }
            bMoveBack = false;


            curTouch1 = Input.GetTouch(0);
            curTouch2 = Input.GetTouch(1);

            if (curTouch1.phase == TouchPhase.Moved &&
                curTouch2.phase == TouchPhase.Moved)
            {
                // A positive dot product means both fingers moved roughly the same way, which
                // tilts the camera; otherwise, as in a pinch or spread, the camera dollies along
                // its forward vector.
                bool isScaling = Vector3.Dot(curTouch1.position - oldTouch1.position,
                                    curTouch2.position - oldTouch2.position) > 0;
                if (!isScaling)
                {
                    fingerMovingDirection = camObj.transform.forward;
                    // Spreading the fingers by 50 pixels with moveSpeed 4 gives speed 200 and a
                    // step of 0.01 × 200 = 2 units forward; pinching gives a negative speed and
                    // moves backward.
                    float distanceCeof = Vector3.Distance(curTouch1.position, curTouch2.position) -
                                         Vector3.Distance(oldTouch1.position, oldTouch2.position);
                    speed = moveSpeed * distanceCeof;
                }
                else
                {
                    // Pitch changes by the midpoint's vertical pixel movement scaled by frame
                    // time; 30 pixels up at 60 fps adds about 30 × 0.0167 × 2 = 1 degree.
                    float rotateCeof = ((curTouch1.position + curTouch2.position) / 2f).y - ((oldTouch1.position + oldTouch2.position) / 2f).y;
                    fingerRotateEuler.x += rotateCeof * Time.deltaTime * 2f;
                }
            }
          
        }
        else return;

        // Updated on every two-touch frame, so the next frame's deltas span exactly one frame.
        oldTouch1 = curTouch1;
        oldTouch2 = curTouch2;
        // if moving to forbidden area, block it.
        if (lockDownMov && fingerMovingDirection.y < 0f) fingerMovingDirection.z = 0;
        if (lockUpMov && fingerMovingDirection.y > 0f) fingerMovingDirection.z = 0;
        if (lockLeftMov && fingerMovingDirection.x > 0f) fingerMovingDirection.x = 0;
        if (lockRightMov && fingerMovingDirection.x < 0f) fingerMovingDirection.x = 0;
        if (locakScaling) fingerMovingDirection.y = 0f;
        //update position
        fingerMovingDirection = camObj.transform.position + fingerMovingDirection * 0.01f * speed;
        // boundary box
        if (fingerMovingDirection.x > xMaxLimit) fingerMovingDirection.x = xMaxLimit;
        else if (fingerMovingDirection.x < xMinLimit) fingerMovingDirection.x = xMinLimit;

        if (fingerMovingDirection.y > yMaxLimit) fingerMovingDirection.y = yMaxLimit;
        else if (fingerMovingDirection.y < yMinLimit) fingerMovingDirection.y = yMinLimit;

        if (fingerMovingDirection.z > zMaxLimit) fingerMovingDirection.z = zMaxLimit;
        else if (fingerMovingDirection.z < zMinLimit) fingerMovingDirection.z = zMinLimit;

        // Reports height normalised over the y limits, 0 at yMinLimit and 1 at yMaxLimit; with
        // limits 2 and 10, a height of 6 reports 0.5. The limits must differ, and the test checks
        // the resulting height, not the step.
        if (OnCamMove != null && Mathf.Abs(fingerMovingDirection.y) > 0.001f)
        {
            OnCamMove((fingerMovingDirection.y - yMinLimit) / (yMaxLimit - yMinLimit));
        }
        //limit current camera angle  
        fingerRotateEuler.x = Mathf.Clamp(fingerRotateEuler.x, xMinEulerLimit, xMaxEulerLimit);
        camObj.transform.position = fingerMovingDirection;
        // Pitch is clamped on every two-touch frame, even without a tilt gesture, so the value
        // applied here lies between xMinEulerLimit and xMaxEulerLimit.
        camObj.transform.eulerAngles = fingerRotateEuler;

    }
}
