/*
 * Turns a press, drag and release on this collider into an accelerator. The press spawns one at
 * the touch point and removes the previously placed one, dragging sets its size and angle, and
 * release commits it, starts its lifetime timer and spends energy. isTouch links the three
 * handlers.
 */
using UnityEngine;

public class TouchScreen : MonoBehaviour {
    private GameObject goAccelerator;
    private GameObject currentAccelerator;
    private bool isTouch;
    private Vector3 mouseDownPosition;
    private Vector3 mousePosition;
    private Vector2 mouseDownPosition2D;
    private Vector2 mousePosition2D;

    private float distance;
    private float scale;
    private float degree;
    private float maxDistance = 4;
    private Vector2 xVector = new Vector2(1, 0);
    
	void Start () {
		goAccelerator = Resources.Load("Accelerator") as GameObject;
	}

	void Update () {
	}

    void OnMouseDown()
    {
        if (GameStatus.IsGameOver) {
            return;
        }
        isTouch = true;
        if (GameStatus.currentAccelerator != null) {
            Destroy(GameStatus.currentAccelerator);
        }

        mouseDownPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        mouseDownPosition2D = new Vector2(mouseDownPosition.x, mouseDownPosition.y);
        goAccelerator.transform.position = new Vector3(mouseDownPosition2D.x, mouseDownPosition2D.y, 0);

        currentAccelerator = Instantiate(goAccelerator) as GameObject;
    }

    void OnMouseOver()
    {
        if (!isTouch) {
            return;
        }

        mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        mousePosition2D = new Vector2(mousePosition.x, mousePosition.y);

        distance = Vector2.Distance(mousePosition2D, mouseDownPosition2D);
        if (distance > maxDistance) {
            distance = maxDistance;
        }
        // Drag distance is capped at 4, so scale 2/(2+d) runs from 1 down to 1/3. The
        // Accelerator's k is the inverse of this scale, so d = 2 gives scale 0.5 and k = 2.
        scale = 2f / (2f + distance);
        currentAccelerator.transform.localScale = new Vector3(scale,scale,scale);

        Vector2 vector = mousePosition2D - mouseDownPosition2D;
        // The angle is unsigned, from 0 to 180. Dragging right gives -90, dragging left gives 90,
        // and dragging straight up or down gives 0.
        float v = Vector2.Angle(vector, xVector);
        if (vector.y < 0) {
            degree = 90 - v;
        } else {
            degree = v - 90;
        }
       
        currentAccelerator.transform.localEulerAngles = new Vector3(0, 0, degree);
    }

    void OnMouseUp()
    {
        if (!isTouch) {
            return;
        }
        isTouch = false;
        GameStatus.currentAccelerator = currentAccelerator;
        // Each release lowers energy by two. The check between the two steps ends the game when
        // energy was 0 before the release.
        GameStatus.EnergyNumber--;
        if (GameStatus.EnergyNumber < 0) {
            GameStatus.GameOver();
        }
        currentAccelerator.GetComponent<AcceleratorDestructProgram>().enabled = true;

        GameStatus.Combo = 0;

        GameStatus.EnergyNumber--;
    }
}
