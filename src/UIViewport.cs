/*
 * Fits this camera's viewport to a screen area marked by two world transforms, projected through a
 * source camera each frame, so the view follows those markers.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
    public Camera sourceCamera;
    public Transform topLeft;
    public Transform bottomRight;
    public float fullSize = 1f;
    private Camera mCam;

    private void Start()
    {
        mCam = this.GetComponent<Camera>();
        if (sourceCamera == null)
        {
            sourceCamera = Camera.main;
        }
    }

    private void LateUpdate()
    {
        // With either marker unset the camera is left exactly as it is.
        if ((topLeft != null) && (bottomRight != null))
        {
            if (topLeft.gameObject.activeInHierarchy)
            {
                Vector3 topLeftPoint = sourceCamera.WorldToScreenPoint(topLeft.position);
                Vector3 bottomRightPoint = sourceCamera.WorldToScreenPoint(bottomRight.position);
                // Screen y grows upward, so the lower marker gives the origin: on a 1000x500
                // screen, corners at (100,400) and (300,100) give (0.1, 0.2, 0.2, 0.6).
                Rect rect = new Rect(topLeftPoint.x / Screen.width, bottomRightPoint.y / Screen.height, (bottomRightPoint.x - topLeftPoint.x) / Screen.width, (topLeftPoint.y - bottomRightPoint.y) / Screen.height);
                // Scales the orthographic size by the rect height, so 0.6 of the screen with
                // fullSize 1 gives 0.6.
                float size = fullSize * rect.height;
                if (rect != mCam.rect)
                {
                    mCam.rect = rect;
                }
                if (mCam.orthographicSize != size)
                {
                    mCam.orthographicSize = size;
                }
                mCam.enabled = true;
            }
            else
            {
                mCam.enabled = false;
            }
        }
    }
}
