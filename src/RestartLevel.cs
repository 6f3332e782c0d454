/*
 * A UI button that disables the weapon while hovered and re-enables it when the pointer leaves. On
 * click it disables the weapon and reloads the current scene.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class RestartLevel : MonoBehaviour, IPointerClickHandler, IPointerEnterHandler, IPointerExitHandler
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

        // Loading the active scene's own build index restarts it, dropping any changes made while
        // it ran.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
    
}
