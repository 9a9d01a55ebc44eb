/*
 * Turns touches into pointer messages by raycasting from this object's Camera for each touch. A
 * touch that begins on an object sends OnPointerDown and remembers that object. When a touch ends
 * on an object, that object gets OnPointerUp, preceded by OnPointerUpAsButton if it is the
 * remembered object.
 */
using UnityEngine;

public class OnTouch : MonoBehaviour 
{

	GameObject lastHitObject;

	void Update () 
	{
		RaycastHit hit = new RaycastHit();
		for (var i = 0; i < Input.touchCount; ++i) 
		{
			Ray ray = GetComponent<Camera>().ScreenPointToRay(Input.GetTouch(i).position);
			if (Physics.Raycast(ray, out hit)) 
			{
				GameObject hitObject = hit.transform.gameObject;
				if (Input.GetTouch(i).phase == TouchPhase.Began) 
				{
				    lastHitObject = hitObject;
				    hitObject.SendMessage("OnPointerDown");
				}
				if (Input.GetTouch(i).phase == TouchPhase.Ended) 
				{
					if (lastHitObject == hitObject) hitObject.SendMessage("OnPointerUpAsButton");
					hitObject.SendMessage("OnPointerUp");
					lastHitObject = null;
				}
			}
		}	
	}

}
