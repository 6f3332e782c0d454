/*
 * Checks the menu scripts: the title screen while a key is held, the play button and the two
 * in-game buttons. Each is judged by the scene index afterward, since LoadScene destroys every
 * object.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void TitleScreenPublishesWhileAKeyIsHeldAndLoadsTheNextSceneAfterTheCutscene()
    {
        // Starting from scene 3 shows that the cutscene's end leads to index 4.
        SceneManager.LoadScene(3);
        new GameObject("Title").AddComponent<AnyButtonPlay>();
        List<BegunGameEvent> begun = Hear<BegunGameEvent>();
        Input.anyKey = false;
        Run(2);
        Input.anyKey = true;
        Run(3);
        Input.anyKey = false;
        // None come while no key is held, so all three come from the Run(3) with a key down.
        Assert.Equal(3, begun.Count);
        EventBus.Publish(new CutsceneComplete());
        Assert.Equal(4, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void PlayButtonLoadsSceneOne()
    {
        SceneManager.LoadScene(4);
        new GameObject("Play").AddComponent<ClickPlay>().OnPointerClick(new PointerEventData());
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    [Theory]
    [InlineData(typeof(ExitMainMenu), 0)]
    [InlineData(typeof(RestartLevel), 2)]
    public void MenuButtonsSwitchTheWeaponOffWhileHoveredAndLoadTheirScene(System.Type script, int scene)
    {
        SceneManager.LoadScene(2);
        GameObject button = new GameObject("Button");
        typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(script).Invoke(button, null);
        List<ToggleWeaponEnabledEvent> toggles = Hear<ToggleWeaponEnabledEvent>();
        // Reached as an event system reaches it, through the handlers found on the object.
        button.GetComponent<IPointerEnterHandler>().OnPointerEnter(null);
        button.GetComponent<IPointerExitHandler>().OnPointerExit(null);
        button.GetComponent<IPointerClickHandler>().OnPointerClick(null);
        // Hovering turns the weapon off, leaving turns it back on, and the click turns it off
        // again before its scene loads.
        Assert.Equal(new[] { false, true, false }, toggles.ConvertAll(t => t.weaponEnabled));
        Assert.Equal(scene, SceneManager.GetActiveScene().buildIndex);
        // The button is gone because loading the scene destroyed every object.
        Assert.False(button);
    }
}
