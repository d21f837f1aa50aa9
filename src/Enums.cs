/*
 * Game-wide enums for degeneration, direction, enemy tactics, input, range and unit state, plus
 * static holders for the chosen player prefab and HUD portrait.
 */
using UnityEngine;

public enum DEGENERATETYPE
{
    DEGENERATEONUSE,
    DEGENERATEONHIT
};

public enum DIRECTION
{   
    /// <summary>
    /// Opposite directions share a magnitude with opposite signs, so negating a value gives its
    /// opposite: -Right is Left, -Up is Down.
    /// </summary>
    Right = -1,
    Left = 1,
    Up = 2,
    Down = -2
};
public enum ENEMYTACTIC
{
    ENGAGE,
    KEEPCLOSEDISTANCE,
    KEEPMEDIUMDISTANCE,
    KEEPFARDISTANCE,
    STANDSTILL
}

public enum INPUTACTION
{
    NONE,
    PUNCH,
    KICK,
    JUMP,
    DEFEND,
    WEAPONATTACK
}

public enum INPUTTYPE
{
	KEYBOARD = 0,
	/// <summary>
	/// Types are spaced five apart: KEYBOARD 0, JOYPAD 5, TOUCHSCREEN 10.
	/// </summary>
	JOYPAD = KEYBOARD+5,
	TOUCHSCREEN = JOYPAD + 5
};

public enum RANGE
{
	ATTACKRANGE,
	CLOSERANGE,
	MIDRANGE,
	FARRANGE
}

public enum UNITSTATE
{
    IDLE,
    WALK,
    JUMPING,
    LAND,
    JUMPKICK,
    PUNCH,
    KICK,
    ATTACK,
    DEFEND,
    HIT,
    DEATH,
    THROW,
    PICKUPITEM,
    KNOCKDOWN,
    KNOCKDOWNGROUNDED,
    GROUNDPUNCH,
    GROUNDKICK,
    GROUNDHIT,
    STANDUP,
    USEWEAPON
};
public static class GlobalPlayerData 
{
    [HideInInspector]
    public static GameObject Player1Prefab;
    [HideInInspector]
    public static Sprite PlayerHUDPortrait;
};
