/*
 * A component holding the seconds left in the level.
 */
using UnityEngine;

public class GameTime : MonoBehaviour
{
	public float levelTimeRemaining;
}
