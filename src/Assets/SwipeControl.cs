/*
 * Steps currentValue within 0 to maxValue by horizontal swipes of mouse button 0: a release at
 * least minSwipe left of the press adds one, at least minSwipe right subtracts one.
 */
using UnityEngine;

[System.Serializable]
public class SwipeControl : MonoBehaviour
{
    public int currentValue = 0;
    public int maxValue = 0;
    public float minSwipe = 100;
    private Vector3 downPos;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            downPos = Input.mousePosition;
        }

        if (Input.GetMouseButtonUp(0))
        {
            // E.g. press at x 500 and release at 300 gives -200, one step up; a release at 201
            // from 300 gives -99 and no step.
            var swipe = Input.mousePosition.x - downPos.x;
            if (swipe <= -minSwipe)
                currentValue = (int)Mathf.Clamp(currentValue + 1, 0, maxValue);
            else if (swipe >= minSwipe)
                currentValue = (int)Mathf.Clamp(currentValue - 1, 0, maxValue);
        }
    }
}
