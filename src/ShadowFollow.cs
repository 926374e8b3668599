using UnityEngine;

public class ShadowFollow:MonoBehaviour
{
	public Transform follow = null;
	private Vector3 followPos = Vector3.zero;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        if (follow != null)
        {
            followPos = follow.position;
            // The target's height is ignored, so the shadow stays just above the ground plane.
            followPos.y = 0.008f;
            this.transform.position = followPos;
        }
	}
}
