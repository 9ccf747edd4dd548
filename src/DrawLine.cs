using UnityEngine;

public class DrawLine : MonoBehaviour {
	
	
	//one line drawn per mouse drag
	
	LineRenderer line;
	Vector3 mousePos;
	public Material material;
	int currLines=0;
	
	void Update () {
		//if mouse button (left hand side) pressed instantiate a line
		if (Input.GetMouseButtonDown(0))
		{
			// A line whose drag never ended is reused and not replaced.
			if(line == null)
			{
				createLine();
			}
			
			// With a perspective main camera the point lands on the near plane; the z is flattened
			// afterwards so all lines lie on z = 0.
			mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			//flatten z coordinate
			mousePos.z = 0f;
			
			line.SetPosition(0, mousePos);
			line.SetPosition(1, mousePos);
		}
		else if(Input.GetMouseButtonUp(0) && line)
		{
			//set line position
			mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			mousePos.z = 0f;
			line.SetPosition(1, mousePos);
			// Dropping the reference makes the next press create a new object; currLines keeps the
			// object names unique.
			line = null;
			currLines++;
		}
		//mouse button is held down
		else if(Input.GetMouseButton(0) && line)
		{
			//set line position
			mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			mousePos.z = 0f;
			line.SetPosition(1, mousePos);
		}
		
	}
	
	void createLine()
	{
		//create empty object and add line render component
		line = (new GameObject("Line"+ currLines)).AddComponent<LineRenderer>();
		line.material = material;
		// Each line has exactly two points, the press point and the current or release point.
		line.SetVertexCount(2);
		line.SetWidth(50.15f,50.15f);
		line.useWorldSpace = true;
		
		
	}
}
