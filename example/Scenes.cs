using Garravel;
using rechargedata;
using UnityEngine;

/// <summary>
/// The host's part: builds in code the scene objects the scripts look up, as the engine's scenes and
/// prefabs would hold them, and delivers taps as the UI toolkit does.
/// </summary>
public static class Scenes
{
	public static readonly string[] LOS_START_TRANSFORMS = { "LoSStartTransform", "LoSStartTransformRight", "LoSStartTransformLeft", "LoSStartTransformRightSide", "LoSStartTransformLeftSide" };

	/// <summary>
	/// The object at the "a/b" path under the parent, made where missing.
	/// </summary>
	public static GameObject child(GameObject pParent, string pPath)
	{
		foreach (string lName in pPath.Split('/'))
		{
			Transform lFound = pParent.transform.Find(lName);
			if (lFound == null)
			{
				lFound = new GameObject(lName).transform;
				lFound.parent = pParent.transform;
			}
			pParent = lFound.gameObject;
		}
		return pParent;
	}

	public static T add<T>(GameObject pParent, string pPath) where T : Component
	{
		return child(pParent, pPath).AddComponent<T>();
	}

	/// <summary>
	/// A touch on the object: pressed, released and clicked, over the object.
	/// </summary>
	public static void tap(GameObject pObject)
	{
		press(pObject, true);
		press(pObject, false);
		UICamera.Notify(pObject, "OnClick", null);
	}

	public static void press(GameObject pObject, bool pPressed)
	{
		UICamera.hoveredObject = pObject;
		UICamera.currentTouch.last = pObject;
		UICamera.Notify(pObject, "OnPress", pPressed);
	}

	/// <summary>
	/// A new scene holding only a camera with the audio listener.
	/// </summary>
	public static void clear()
	{
		EngineHost.Clear();
		GameObject lCamera = new GameObject("Camera");
		lCamera.AddComponent<Camera>();
		lCamera.AddComponent<AudioListener>();
	}

	/// <summary>
	/// The world map view under its screen, the sector prefabs, and the screen's Init.
	/// </summary>
	public static WorldMapScreenController worldMap()
	{
		clear();
		GameObject lLocked = sector("Sector_locked");
		child(lLocked, "locked");
		add<UILabel>(lLocked, "rank_locked/Stars").transform.parent.gameObject.SetActive(false);
		register(lLocked);
		foreach (string lName in new[] { "Sector_open", "Sector_perfect" })
		{
			GameObject lOpen = sector(lName);
			add<UILabel>(lOpen, "Stars");
			add<UISprite>(lOpen, "Normal").spriteName = "Wordmap-Check-Blue-01";
			add<UISprite>(lOpen, "Pressed").spriteName = "Wordmap-Check-Blue-02";
			child(lOpen, "Perfect").SetActive(lName == "Sector_perfect");
			register(lOpen);
		}
		GameObject lScreen = new GameObject("WorldMapScreen");
		GameObject lView = child(lScreen, "View");
		lView.AddComponent<AdDisplay>();
		add<UIButton>(lView, "Back");
		add<TweenScale>(lView, "Tutorial").enabled = false;
		add<UIButton>(lView, "Tutorial");
		add<UITexture>(lView, "BG");
		add<UILabel>(lView, "Stars_total/Stars");
		for (int i = 1; i <= 10; i++)
		{
			child(lView, "SectorPos/Sector" + i).transform.localPosition = new Vector3(i * 180 - 990, i % 2 * 300 - 150);
		}
		add<UILabel>(lView, "Energy_total/value");
		add<UIButton>(lView, "Energy_total/Button");
		add<UILabel>(lView, "Energy_total/Button/value");
		add<UISprite>(lScreen, "FullVersionBadge").gameObject.SetActive(false);
		ToolTipController lTooltip = lScreen.AddComponent<ToolTipController>();
		lTooltip.triggers = new ToolTipElm[0];
		lTooltip.tooltip = child(lScreen, "Tooltip");
		lTooltip.title = add<UILabel>(lTooltip.tooltip, "Title");
		lTooltip.content = add<UILabel>(lTooltip.tooltip, "Content");
		lTooltip.tooltip.SetActive(false);
		WorldMapScreenController lController = lScreen.AddComponent<WorldMapScreenController>();
		lController.Init(lView, null);
		return lController;
	}

	/// <summary>
	/// The world map's slot of the sector of that order.
	/// </summary>
	public static GameObject sector(WorldMapScreenController pWorldMap, int pOrder)
	{
		foreach (Transform lChild in pWorldMap.transform.Find("View").children)
		{
			Transform lName = lChild.Find("Name");
			if (lName != null && lName.GetComponent<UILabel>().text == "SECTOR " + pOrder)
			{
				return lChild.gameObject;
			}
		}
		return null;
	}

	/// <summary>
	/// The names of the sounds playing through FSounds.
	/// </summary>
	public static string sounds()
	{
		SoundController[] lSounds = FSounds.GetSoundControllers();
		return lSounds == null ? "" : string.Join(",", System.Array.ConvertAll(lSounds, s => s.soundName));
	}

	private static GameObject sector(string pName)
	{
		GameObject lSector = new GameObject(pName);
		lSector.AddComponent<UIButton>();
		add<UILabel>(lSector, "Name");
		return lSector;
	}

	private static void register(GameObject pSector)
	{
		EngineHost.RegisterPrefab("MainWelririx/Screens/sub_elements/" + pSector.name, pSector);
	}

	/// <summary>
	/// The armory with its stat sprites, overlay, left and right slots under their drop targets, and
	/// an inventory slot for each item, after its first frame.
	/// </summary>
	public static ArmoryScreen armory(params Item[] pItems)
	{
		clear();
		GameObject lRoot = new GameObject("Armory");
		ArmoryScreen lScreen = lRoot.AddComponent<ArmoryScreen>();
		lScreen.power = add<UISprite>(lRoot, "Stats/power");
		lScreen.health = add<UISprite>(lRoot, "Stats/health");
		lScreen.shield = add<UISprite>(lRoot, "Stats/shield");
		lScreen.armor = add<UISprite>(lRoot, "Stats/armor");
		lScreen.regen = add<UISprite>(lRoot, "Stats/regen");
		lScreen.overlay = add<UIWidget>(lRoot, "Overlay");
		lScreen.overlay.alpha = 0f;
		child(lRoot, "Overlay/sell");
		lScreen.leftItem = slot(lRoot, "LeftDrop/LeftItem", ItemElement.ItemLocation.LEFT, null);
		lScreen.rightItem = slot(lRoot, "RightDrop/RightItem", ItemElement.ItemLocation.RIGHT, null);
		add<ArmoryDropTarget>(lRoot, "LeftDrop");
		add<ArmoryDropTarget>(lRoot, "RightDrop");
		for (int i = 0; i < pItems.Length; i++)
		{
			slot(lRoot, "Inventory/Item" + i, ItemElement.ItemLocation.INVENTORY, pItems[i]);
		}
		lRoot.AddComponent<ArmoryScreenController>();
		EngineHost.Step(0.02f);
		return lScreen;
	}

	private static ItemElement slot(GameObject pRoot, string pPath, ItemElement.ItemLocation pPosition, Item pItem)
	{
		GameObject lSlot = child(pRoot, pPath);
		lSlot.AddComponent<Collider>();
		lSlot.AddComponent<ItemDragDrop>();
		ItemElement lElement = lSlot.AddComponent<ItemElement>();
		lElement.position = pPosition;
		lElement.item = pItem;
		lElement.frame = add<UISprite>(lSlot, "Frame");
		lElement.isnew = add<UISprite>(lSlot, "New");
		lElement.amount = add<UILabel>(lSlot, "Amount");
		lElement.stack = new UISprite[5];
		for (int i = 0; i < 5; i++)
		{
			lElement.stack[i] = add<UISprite>(lSlot, "Stack" + i);
		}
		return lElement;
	}

	/// <summary>
	/// A robot of that id at the origin facing -z (where its markers lie), a player on its floor, and
	/// the enemy sounds prefab; after the first frame, which starts the robot.
	/// </summary>
	public static RobotControl robot(int pId, Vector3 pPlayerPosition)
	{
		clear();
		new GameObject("Player").transform.position = pPlayerPosition;
		GridControl.getInstance().playerPosition = new int[] { (int)pPlayerPosition.x, (int)pPlayerPosition.z, 0 };
		GameObject lSounds = new GameObject("SoundsEnemy");
		add<AudioSource>(lSounds, "SoundVoice");
		EngineHost.RegisterPrefab(GameObjectFactory.PREFAB_PATHS[(int)PrefabEnum.SOUNDS_ENEMY], lSounds);
		GameObject lRobot = new GameObject("Robot");
		GameObject lStarts = GameElements.getRobotTypeID(pId) == GameElements.ROBOT_01_LASER ? child(lRobot, "GunRoot") : lRobot;
		foreach (string lName in LOS_START_TRANSFORMS)
		{
			child(lStarts, lName);
		}
		lRobot.AddComponent<MBInteractiveObject>().interactiveObject = new InteractiveObject(pId);
		lRobot.AddComponent<RobotBulletMaker>();
		lRobot.AddComponent<RobotSoundControl>();
		add<RobotLineOfSightObject>(lRobot, "LoS");
		RobotControl lRobotControl = lRobot.AddComponent<RobotControl>();
		EngineHost.Step(0.02f);
		return lRobotControl;
	}

	/// <summary>
	/// What a screen shows: each active object with its label text or sprite name, indented.
	/// </summary>
	public static string show(GameObject pObject, string pIndent = "")
	{
		if (!pObject.activeSelf)
		{
			return "";
		}
		UILabel lLabel = pObject.GetComponent<UILabel>();
		UISprite lSprite = pObject.GetComponent<UISprite>();
		string lText = pIndent + pObject.name + (lLabel != null ? ": " + lLabel.text : lSprite != null ? " [" + lSprite.spriteName + "]" : "") + "\n";
		foreach (Transform lChild in pObject.transform.children)
		{
			lText += show(lChild.gameObject, pIndent + "  ");
		}
		return lText;
	}
}
