/*
 * Four named integer options, zero to three, for transferring movement on jumping.
 */
using System;
[System.Serializable]
public enum MyMovementTransferOnJump
{
    None = 0,
    InitTransfer = 1,
    PermaTransfer = 2,
    PermaLocked = 3,
}
