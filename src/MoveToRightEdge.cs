/*
 * At start, moves the object to y zero and x at half the camera's visible width plus the offset,
 * measured from world origin.
 */
using UnityEngine;

public class MoveToRightEdge : MonoBehaviour
{
    public float distanceFromTheRightEdgeOfCamera;

    // Use this for initialization
    void Start()
    {
        // Visible world width from orthographic height times aspect ratio, e.g. size 5 at
        // 1920x1080 gives about 17.8.
        float cameraWidth = Camera.main.orthographicSize * 2.0f / Screen.height * Screen.width;
        Vector2 newPosition = new Vector2(cameraWidth / 2 + distanceFromTheRightEdgeOfCamera, 0);
        transform.position = newPosition;
    }
}
