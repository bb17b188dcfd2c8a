/*
 * Drags this object with the left mouse button. While the button is held, each frame places the
 * object at the cursor, measured as fractions of screen width and height, with the height fraction
 * clamped and z fixed at 10.
 */
using UnityEngine;

[System.Serializable]
public class Move : MonoBehaviour
{
    public float speed = 1.50f;
    public float rotationSpeed = 90.0f;
    private Vector3 pos;
    private Quaternion qTo;
    public bool down = false;


    public virtual void Start()
    {
        pos = transform.position;
        qTo = transform.rotation;
    }

    public virtual void Update()
    {
		if (Input.GetMouseButtonDown(0) || Input.GetMouseButton(0))
		{
			pos = Input.mousePosition;
			down = true;
			pos.z = transform.position.z - Camera.main.transform.position.z;
			pos = Camera.main.ScreenToWorldPoint(pos);
		}

		if (Input.GetMouseButtonUp(0))
		{
			down = false;
		}

		if (down)
		{
			pos.x = pos.x + 3;
			if (transform.position.y < 7)
			{
				pos.y = pos.y + 1;
			}
			else if (transform.position.y > 7)
			{
				pos.y = 7;
			}
			// Example: cursor y 50 on a 1000-pixel-high screen gives 0.05, which is raised to the
			// 0.09 floor.
			var ypos = Mathf.Clamp(Input.mousePosition.y / Screen.height, 0.09f, 0.94f);
			transform.position = new Vector3(Input.mousePosition.x / Screen.width, ypos, 10);
		}

    }
}
