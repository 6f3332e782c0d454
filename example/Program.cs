// Plays the engine's part for one level: builds its objects with the scripts of src/, runs the
// player loop at 50 frames a second, and delivers the contacts and the click that an engine would.
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Builds an active GameObject at x and adds each script type in the order given. AddComponent is
// generic, so reflection closes it over each runtime type. A type that is not a Component with a
// parameterless constructor throws.
GameObject Make(string name, float x, params System.Type[] scripts)
{
    GameObject made = new GameObject(name);
    made.transform.position = new Vector3(x, 0f, 0f);
    foreach (System.Type script in scripts)
    {
        typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(script).Invoke(made, null);
    }
    return made;
}
void Run(float seconds)
{
    // Each second is 50 frames of 0.02 s, so Run(1.5f) gives 75 frames.
    for (int frame = 0; frame < seconds * 50; frame++)
    {
        PlayerLoop.RunFrame(0.02f);
    }
}

GameObject player = Make("Player", 0f, typeof(BoxCollider));
Slider healthBar = Make("HealthBar", 0f, typeof(Slider), typeof(HealthBarUI)).GetComponent<Slider>();
Slider paintBar = Make("PaintBar", 0f, typeof(Slider), typeof(PaintGunUI)).GetComponent<Slider>();
GameObject patrol = Make("Patrol", 2f, typeof(BackAndForth));
GameObject camera = Make("Camera", -3f, typeof(Follow));
// SetField writes the named field, private or public. A misspelt name throws, because no field is
// found.
PlayerLoop.SetField(camera.GetComponent<Follow>(), "target", player.transform);
GameObject splatter = Make("Splatter", 0f, typeof(SpriteRenderer), typeof(BoxCollider), typeof(Rigidbody), typeof(Splatter));
splatter.layer = 8;
PlayerLoop.SetField(splatter.GetComponent<Splatter>(), "splats", new[] { new Sprite { name = "red" }, new Sprite { name = "blue" } });
GameObject shot = Make("PaintShot", 0f, typeof(Rigidbody), typeof(BoxCollider), typeof(Paint), typeof(ExplodesPaint));
shot.layer = 9;
PlayerLoop.SetField(shot.GetComponent<ExplodesPaint>(), "splatterPrefab", splatter);
// These are switched off so they act as prefabs: inactive objects get no frame calls and no query
// finds them, while Instantiate makes active copies.
splatter.SetActive(false);
shot.SetActive(false);
ProjectileSpawner spawner = Make("Spawner", 5f, typeof(ProjectileSpawner)).GetComponent<ProjectileSpawner>();
PlayerLoop.SetField(spawner, "projectilePrefab", shot);
PlayerLoop.SetField(spawner, "spawnRate", 1f);
PlayerLoop.SetField(spawner, "spawnSoundEffect", new AudioClip { name = "splash" });
PaintMagnet magnet = Make("Magnet", -5f, typeof(PaintMagnet)).GetComponent<PaintMagnet>();
// Layer 8 is the layer the splatter was put on.
PlayerLoop.SetField(magnet, "splatterLayer", (LayerMask)(1 << 8));
PlayerLoop.SetField(magnet, "magnetPoint", magnet.transform);
PlayerLoop.SetField(magnet, "pullInterval", 2f);
GameObject refill = Make("Refill", 1f, typeof(RefillPaintOnTouch));
GameObject exit = Make("Exit", 8f, typeof(SpriteRenderer), typeof(BoxCollider), typeof(RevealWithKey), typeof(TransitionLevel));
Make("ExitSign", 8f, typeof(SpriteRenderer)).transform.SetParent(exit.transform);
GameObject restart = Make("RestartButton", 0f, typeof(RestartLevel));
EventBus.Subscribe<SoundEvent>(e => Debug.Log("sound: " + e.clip.name));
EventBus.Subscribe<PaintLandedEvent>(e => Debug.Log("paint landed"));
EventBus.Subscribe<LevelCompleteEvent>(e => Debug.Log("level complete"));

Run(1.5f);
player.transform.position = new Vector3(1f, 0f, 0f);
// The stub detects no contacts itself, so the touch on the refill is sent by hand.
refill.SendMessage("OnTriggerEnter", player.GetComponent<BoxCollider>());
// Layer 9 holds only shots, and the prefab is inactive, so this finds a spawned copy. The [0]
// throws if none was spawned in the first 1.5 s.
Collider spawned = Physics.OverlapSphere(spawner.transform.position, 0.5f, 1 << 9)[0];
// ExplodesPaint places its splatter at this first contact point, x 4.
spawned.gameObject.SendMessage("OnCollisionEnter", new Collision(new Vector3(4f, 0f, 0f)));
Run(1f);
// With infinite radius on layer 8, this takes the first active splatter in creation order.
Collider pulled = Physics.OverlapSphere(Vector3.zero, Mathf.Infinity, 1 << 8)[0];
Debug.Log($"splatter {pulled.name} showing {pulled.GetComponent<SpriteRenderer>().sprite.name}, velocity x {pulled.GetComponent<Rigidbody>().velocity.x}");
player.transform.position = exit.transform.position;
// An engine sends no contact to a disabled collider: the exit takes the player once the keys came.
if (exit.GetComponent<BoxCollider>().enabled)
{
    exit.SendMessage("OnTriggerEnter", player.GetComponent<BoxCollider>());
}
Debug.Log($"exit open {exit.GetComponent<BoxCollider>().enabled}, patrol x {patrol.transform.position.x}, camera x {camera.transform.position.x}");
// Casting an Object to bool gives false once it is destroyed.
Debug.Log($"health bar {healthBar.value}, paint bar {paintBar.value}, refill left {(bool)refill}");
restart.GetComponent<IPointerClickHandler>().OnPointerClick(new PointerEventData());
// LoadScene destroys every object, so the player reads false once the click has loaded a scene.
Debug.Log($"active scene {SceneManager.GetActiveScene().buildIndex}, player left {(bool)player}");
