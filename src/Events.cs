using UnityEngine;
/// <summary>
/// Events are plain classes that carry their data in public fields.
/// </summary>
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
/// <summary>
/// Carries no data; only its arrival matters.
/// </summary>
public class PaintLandedEvent { }
public class PlayerRunEvent
{
    /// <summary>
    /// The constructor never sets this, so it stays Vector3.zero.
    /// </summary>
    public Vector3 dirMovement;
    public float horizontalMovement;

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
