/*
 * A component exposing one public flag for restarting the bike.
 */
using UnityEngine;

public class controlHub : MonoBehaviour
{
	public bool restartBike;
}
