/*
 * A UI button that turns the weapon off while the pointer is over it and back on when the pointer
 * leaves. On click it turns the weapon off and loads scene index 0.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class ExitMainMenu : MonoBehaviour, IPointerClickHandler, IPointerEnterHandler, IPointerExitHandler
{
    public void OnPointerEnter(PointerEventData eventData)
    {
        Debug.Log("mouse on ui, no weapon");
        EventBus.Publish<ToggleWeaponEnabledEvent>(new ToggleWeaponEnabledEvent(false));
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        Debug.Log("weapon back on");
        EventBus.Publish<ToggleWeaponEnabledEvent>(new ToggleWeaponEnabledEvent(true));
    }

    // This function is called when the UI element is clicked
    public void OnPointerClick(PointerEventData eventData)
    {
        Debug.Log("UI element clicked!");
        EventBus.Publish<ToggleWeaponEnabledEvent>(new ToggleWeaponEnabledEvent(false));

        // Index 0 is the first scene in the build settings list.
        SceneManager.LoadScene(0);
    }
}
