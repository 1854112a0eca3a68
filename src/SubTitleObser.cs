/*
 * Slides this subtitle toward x 0 while WanderPlaneManager.lastPlaneFoundNum equals titleNum, and
 * toward x -10 otherwise, easing through CustomFunctions.LerpEase every frame.
 */
using UnityEngine;

[System.Serializable]
public class SubTitleObser : MonoBehaviour
{
	public GameObject planeManager;
	public int titleNum;

	public void Start ()
	{
		planeManager = GameObject.Find("WanderPlaneManager");
		// Reads the name's sixth character as a digit, so a '2' there matches lastPlaneFoundNum 2;
		// a shorter name or a non-digit makes this throw.
		titleNum = int.Parse(gameObject.name.Substring(5,1));

	}

	public void Update ()
	{
		if((planeManager.GetComponent(typeof(WanderPlaneManager)) as WanderPlaneManager).lastPlaneFoundNum == titleNum){
			float xWhere;
			xWhere = CustomFunctions.LerpEase(transform.position.x, 0, 0.05f);
			Vector3 position = transform.position;
			position.x = xWhere;
			transform.position = position;
		}
		else{
			float xWhere;
			xWhere = CustomFunctions.LerpEase(transform.position.x, -10, 0.05f);
			Vector3 position = transform.position;
			position.x = xWhere;
			transform.position = position;
		}
	}

}
