/*
 * In each LateUpdate, fits this camera's viewport to the screen rectangle that two world markers
 * span in a source camera, which defaults to the main camera, and scales its orthographic size by
 * that rectangle's height.
 */
using UnityEngine;

[RequireComponent(typeof (Camera))]
[ExecuteInEditMode]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
    // 原始摄像机
    public Camera sourceCamera;

    // 镜像摄像机的左上角对应源摄像机的点
    public Transform topLeft;//左上角

    // 镜像摄像机的右下角对应源摄像机的点
    public Transform bottomRight;//右下角

    // 镜像摄像机的大小等于源摄像机根据全局缩放而缩放的大小
    public float fullSize = 1f;

    // 当前摄像机
    private Camera mCam;

    void Start ()
    {
        mCam = camera;
        if (sourceCamera == null)
        sourceCamera = Camera.main;
    }

    void LateUpdate ()
    {
        if (topLeft != null && bottomRight != null)
        {
            Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
            Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);
            // Screen y grows upward, so the bottom-right marker sets the lower edge; markers at
            // (100, 500) and (300, 200) on a 1000 × 1000 screen give rect (0.1, 0.2, 0.2, 0.3) and
            // size fullSize × 0.3.
            Rect rect = new Rect(tl.x / Screen.width, br.y / Screen.height,
            (br.x - tl.x) / Screen.width, (tl.y - br.y) / Screen.height);

            float size = fullSize * rect.height;

            if (rect != mCam.rect) mCam.rect = rect;
            if(mCam.orthographicSize != size) mCam.orthographicSize = size;
            }
    }
}
