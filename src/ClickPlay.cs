using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;


public class ClickPlay : MonoBehaviour, IPointerClickHandler
{
    // This function is called when the UI element is clicked
    public void OnPointerClick(PointerEventData eventData)
    {
        Debug.Log("click");
        // Depends on build settings placing the first level at index 1.
        SceneManager.LoadScene(1);
    }
}
