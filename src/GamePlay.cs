/// <summary>
/// Gameplay settings.
/// </summary>
public class GamePlay
{
	/// <summary>
	/// Helpers and tables for robots, looked up by the row part of a robot id.
	/// </summary>
	public class Enemy
	{
		/// <summary>
		/// The row of a robot id in the tables.
		/// </summary>
		public static int getMyIDInArray(int pId)
		{
			// Integer division drops the type part: 51003 gives row 5, and 1003 gives row 0.
			return pId / 10000;
		}

		/// <summary>
		/// Line of sight per robot type, a row per environment: the width to each side and the view
		/// distance ahead, in tiles.
		/// </summary>
		public class RobotLoS
		{
			/// <summary>
			/// Each array below holds one entry per environment row. With two entries, only ids
			/// below 20000 have a row here. The SPRING pair is a second set for ROBOT01, kept
			/// beside the plain ROBOT01 pair.
			/// </summary>
			public static readonly int[] ROBOT01_SPRING_WIDTH_TILE_DISTANCE = { 1, 1 };
			public static readonly int[] ROBOT01_SPRING_VIEW_TILE_DISTANCE = { 4, 6 };
			public static readonly int[] ROBOT01_WIDTH_TILE_DISTANCE = { 1, 2 };
			public static readonly int[] ROBOT01_VIEW_TILE_DISTANCE = { 5, 7 };
			public static readonly int[] ROBOT02_WIDTH_TILE_DISTANCE = { 1, 1 };
			public static readonly int[] ROBOT02_VIEW_TILE_DISTANCE = { 3, 4 };
			/// <summary>
			/// For ROBOT_03_SQUAD_MACHINE, id 1003 is row 0, which gives 2 tiles to each side and 5
			/// tiles ahead. Id 11003 is row 1, which gives 2 tiles to each side and 6 ahead.
			/// </summary>
			public static readonly int[] ROBOT03_WIDTH_TILE_DISTANCE = { 2, 2 };
			public static readonly int[] ROBOT03_VIEW_TILE_DISTANCE = { 5, 6 };
			public static readonly int[] ROBOT04_WIDTH_TILE_DISTANCE = { 1, 2 };
			public static readonly int[] ROBOT04_VIEW_TILE_DISTANCE = { 6, 8 };
			public static readonly int[] ROBOT05_WIDTH_TILE_DISTANCE = { 2, 3 };
			public static readonly int[] ROBOT05_VIEW_TILE_DISTANCE = { 4, 5 };
			public static readonly int[] ROBOT06_WIDTH_TILE_DISTANCE = { 1, 2 };
			public static readonly int[] ROBOT06_VIEW_TILE_DISTANCE = { 5, 6 };
			public static readonly int[] ROBOT07_WIDTH_TILE_DISTANCE = { 1, 1 };
			public static readonly int[] ROBOT07_VIEW_TILE_DISTANCE = { 3, 5 };
			public static readonly int[] ROBOT08_WIDTH_TILE_DISTANCE = { 2, 2 };
			public static readonly int[] ROBOT08_VIEW_TILE_DISTANCE = { 4, 6 };
			public static readonly int[] ROBOT09_WIDTH_TILE_DISTANCE = { 1, 2 };
			public static readonly int[] ROBOT09_VIEW_TILE_DISTANCE = { 4, 5 };
			public static readonly int[] ROBOT10_WIDTH_TILE_DISTANCE = { 1, 1 };
			public static readonly int[] ROBOT10_VIEW_TILE_DISTANCE = { 3, 4 };
			public static readonly int[] ROBOT11_WIDTH_TILE_DISTANCE = { 2, 2 };
			public static readonly int[] ROBOT11_VIEW_TILE_DISTANCE = { 3, 4 };
			public static readonly int[] ROBOT12_WIDTH_TILE_DISTANCE = { 1, 1 };
			public static readonly int[] ROBOT12_VIEW_TILE_DISTANCE = { 2, 3 };
		}
	}
}
