/*
 * Turns any key press into a BegunGameEvent and, once a CutsceneComplete event arrives, loads the
 * next scene in build order.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AnyButtonPlay : MonoBehaviour
{
    Subscription<CutsceneComplete> cutscene_subscription;

    private void Start()
    {
        cutscene_subscription = EventBus.Subscribe<CutsceneComplete>(_OnIntroAnimComplete);
    }
    private void Update()
    {
        // anyKey stays true while a key is held, so one press publishes an event on every frame
        // until it is released.
        if (Input.anyKey)
        {
            Debug.Log("clci");
            EventBus.Publish<BegunGameEvent>(new BegunGameEvent());
        }
    }

    void _OnIntroAnimComplete(CutsceneComplete e)
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }

    private void OnDestroy()
    {
        EventBus.Unsubscribe(cutscene_subscription);
    }
}
