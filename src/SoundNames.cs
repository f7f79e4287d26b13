/*
 * Builds each robot's sound tables once, when the class loads: each key is a sound type and maps
 * to clip names built from the robot's prefix, so "turret" gives "turret_idle_01" and
 * "turret_idle_02" under RobotIdleSound. SoundsPreloadControl.AppendSoundsAccordingToSoundNames
 * loads every name in such a table from a folder.
 */
using System.Collections.Generic;

/// <summary>
/// The robots' sound tables: sound type to the names of its clips.
/// </summary>
public class SoundNames
{
	public const string ROBOT_IDLE_SOUND = "RobotIdleSound";
	public const string DESTROY = "destroy";

	/// <summary>
	/// Each table is its own new dictionary, so changing one leaves the others untouched. Only
	/// robots 01 and 02 get destroy tables.
	/// </summary>
	public static readonly Dictionary<string, string[]> ROBOT_01_SOUNDS_DICT = idle("turret");
	public static readonly Dictionary<string, string[]> ROBOT_01_DESTROY_SOUNDS_DICT = destroy("turret");
	public static readonly Dictionary<string, string[]> ROBOT_02_SOUNDS_DICT = idle("priest");
	public static readonly Dictionary<string, string[]> ROBOT_02_DESTROY_SOUNDS_DICT = destroy("priest");
	public static readonly Dictionary<string, string[]> ROBOT_03_SOUNDS_DICT = idle("bigbot");
	public static readonly Dictionary<string, string[]> ROBOT_04_SOUNDS_DICT = idle("scout");
	public static readonly Dictionary<string, string[]> ROBOT_05_SOUNDS_DICT = idle("oilseeker");
	public static readonly Dictionary<string, string[]> ROBOT_06_SOUNDS_DICT = idle("heavy");
	public static readonly Dictionary<string, string[]> ROBOT_07_SOUNDS_DICT = idle("ambusher");
	public static readonly Dictionary<string, string[]> ROBOT_08_SOUNDS_DICT = idle("shieldmaster");
	public static readonly Dictionary<string, string[]> ROBOT_09_SOUNDS_DICT = idle("smasher");
	public static readonly Dictionary<string, string[]> ROBOT_10_SOUNDS_DICT = idle("driller");
	public static readonly Dictionary<string, string[]> ROBOT_11_SOUNDS_DICT = idle("swarmer");
	public static readonly Dictionary<string, string[]> ROBOT_12_SOUNDS_DICT = idle("swarmbot");
	/// <summary>
	/// Shared by all robots. Its key comes from RobotSoundControl.BEING_HIT rather than from a
	/// const of this class.
	/// </summary>
	public static readonly Dictionary<string, string[]> ROBOT_COMMON_SOUNDS_DICT = new Dictionary<string, string[]> {
		{ RobotSoundControl.BEING_HIT, new[] { "hybrid_hit_01", "hybrid_hit_02" } }
	};

	/// <summary>
	/// Always two idle clips, numbered 01 and 02.
	/// </summary>
	private static Dictionary<string, string[]> idle(string pRobot)
	{
		return new Dictionary<string, string[]> { { ROBOT_IDLE_SOUND, new[] { pRobot + "_idle_01", pRobot + "_idle_02" } } };
	}

	/// <summary>
	/// A single destroy clip, so "priest" gives only "priest_destroy_01".
	/// </summary>
	private static Dictionary<string, string[]> destroy(string pRobot)
	{
		return new Dictionary<string, string[]> { { DESTROY, new[] { pRobot + "_destroy_01" } } };
	}
}
