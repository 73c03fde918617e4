/// <summary>
/// Sets how the floor's velocity carries into a jump.
/// </summary>
[System.Serializable]
public enum MovementTransferOnJump
{
    None = 0,           // The jump is not affected by velocity of floor at all.
    InitTransfer = 1,   // Jump gets booster velocity of floor, but only when standing on floor.
    PermaTransfer = 2,  // Jump gets additive velocity of floor always.
    PermaLocked = 3,    // Jump is always additive with floor velocity and When standing on top of floor, the character is "locked" to same position.
}
