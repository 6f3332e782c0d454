/*
 * Plain event payloads passed through EventBus by type. Publishers build one with its data, and
 * subscribers read the public fields. Several carry no data, so the type alone is the message.
 */
using UnityEngine;
public class PlayerJumpEvent
{
    public Vector3 dirMovement;
    public PlayerJumpEvent(Vector3 _dirMovement)
    {
        this.dirMovement = _dirMovement;
    }
}
public class BegunGameEvent
{
    public BegunGameEvent() { }
}
public class LevelCompleteEvent
{
    public LevelCompleteEvent() { }
}
public class PaintLandedEvent { }
public class PlayerRunEvent
{
    public Vector3 dirMovement;
    public float horizontalMovement;

    /// <summary>
    /// Only horizontalMovement is set here; dirMovement keeps its default zero vector.
    /// </summary>
    public PlayerRunEvent(float _xInput)
    {
        horizontalMovement = _xInput;
    }
    public override string ToString()
    {
        return "player with velocity of " + horizontalMovement;
    }
}
public class RefillPaintEvent
{
    public int ammoToAdd;
    public RefillPaintEvent(int _ammoToAdd)
    {
        this.ammoToAdd = _ammoToAdd;
    }
    public override string ToString()
    {
        return "collected " + this.ammoToAdd + "ammo";
    }
}
public class CutsceneComplete { }
public class ToggleWeaponEnabledEvent
{
    public bool weaponEnabled;
    public ToggleWeaponEnabledEvent(bool _weaponEnabled)
    {
        this.weaponEnabled = _weaponEnabled;
    }
}
public class HealthChangeEvent
{
    /// <summary>
    /// HealthBarUI reads recipient.name, so a null recipient makes that handler throw.
    /// </summary>
    public GameObject recipient;
    public int health;
    public HealthChangeEvent(GameObject _recipient, int _health)
    {
        this.recipient = _recipient;
        this.health = _health;
    }
}
public class ShootEvent
{
    /// <summary>
    /// This is the absolute ammo left, not a change, and PaintGunUI copies it straight into its
    /// gauge; RefillPaintEvent's ammoToAdd, by contrast, is added.
    /// </summary>
    public int ammoRemaining;
    public ShootEvent(int _ammoRemaining)
    {
        this.ammoRemaining = _ammoRemaining;
    }
}
public class SoundEvent
{
    public AudioClip clip;
    public SoundEvent(AudioClip _clip)
    {
        this.clip = _clip;
    }
}
public class PlayerDeathEvent { }
public class KeyCollected { }
