/*
 * Names eight pressed-key states: speed changes, four moves and two turns.
 */
using UnityEngine;
public enum PressedKeyCode{
	SpeedUpPressed,
	SpeedDownPressed,
	ForwardPressed,
	BackPressed,
	LeftPressed,
	RightPressed,
	TurnLeftPressed,
	TurnRightPressed
}
