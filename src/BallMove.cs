/*
 * Each frame the left button is held, this object follows the cursor's raycast hit on an object
 * named Ball or Ball1.
 */
using UnityEngine;

[System.Serializable]
public class BallMove : MonoBehaviour 
{
	Ray ray;
	RaycastHit rayCastHit;

	void Update()
	{
		if (Input.GetMouseButton(0))
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out rayCastHit))
            {
        		if(rayCastHit.transform.name == "Ball" || rayCastHit.transform.name == "Ball1")
        			{
        				// Only x and y change, and z keeps its current value.
        				Vector3 position = transform.position;
        				position.x = rayCastHit.point.x;
        				position.y = rayCastHit.point.y;
        				transform.position = position;
        			}
            }
		}	
	}
}
