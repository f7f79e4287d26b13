/// <summary>
/// Prefabs that GameObjectFactory makes; GameObjectFactory.PREFAB_PATHS holds their resource paths.
/// </summary>
public enum PrefabEnum
{
	SOUNDS_ENEMY
}
