/*
 * Exposes Hide, which deactivates the assigned subMenu object. Nothing else runs.
 */
using UnityEngine;

[System.Serializable]
public class StartSubMenu : MonoBehaviour
{
    public GameObject subMenu;
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
    public virtual void Hide()
    {
        subMenu.active = false;
    }
}
