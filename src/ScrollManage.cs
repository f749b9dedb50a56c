using UnityEngine;

/// <summary>
/// Start writes back the content's own position, so nothing moves.
/// </summary>
public class ScrollManage : MonoBehaviour {
	
	public GameObject content;

	

	// Use this for initialization
	void Start () {
		content.transform.position = new Vector3(content.transform.position.x, content.transform.position.y,content.transform.position.z);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
