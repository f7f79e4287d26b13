using UnityEngine;

/// <summary>
/// The robot's gun: it is told whether the player is in view, and fires while it is.
/// </summary>
public class RobotBulletMaker : MonoBehaviour, IRobotBulletMaker
{
	public bool _playerInView;

	public void turnOnOffPlayerInView(bool pPlayerInView)
	{
		_playerInView = pPlayerInView;
	}
}
