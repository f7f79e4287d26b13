/// <summary>
/// Type ids of the game's elements. A robot's id is its row in the GamePlay tables times 10000 plus
/// its type id.
/// </summary>
public class GameElements
{
	public const int ROBOT_01_LASER = 1001;
	public const int ROBOT_02_MELEE_BASE = 1002;
	public const int ROBOT_03_SQUAD_MACHINE = 1003;
	public const int ROBOT_04_RANGED_FAST = 1004;
	public const int ROBOT_05_OIL_OVERSEER = 1005;
	public const int ROBOT_06_HEAVY = 1006;
	public const int ROBOT_07_AMBUSHER = 1007;
	public const int ROBOT_08_TRACK_LLIGHT = 1008;
	public const int ROBOT_09_TRACK_HEAVY = 1009;
	public const int ROBOT_10_DRILL_BOT = 1010;
	public const int ROBOT_11_SWARMER = 1011;
	public const int ROBOT_12_SWARM_BOT = 1012;

	/// <summary>
	/// Drops the environment part of a robot id.
	/// </summary>
	public static int getRobotTypeID(int pId)
	{
		return pId % 10000;
	}
}
