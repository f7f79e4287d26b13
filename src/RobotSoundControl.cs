/*
 * Loads and plays a robot's sounds, and customStart must run once before any play method. It
 * spawns a sounds holder prefab under the robot, takes its SoundVoice source and resolves the
 * robot type from the MBInteractiveObject id. For each listed type it then builds a
 * BaseSoundControl from a type-specific dictionary and folder, preloads further sounds and loads
 * some voice clips directly. Finally it builds a second controller for sounds common to all robots
 * and starts a coroutine that plays idle sounds at random intervals. The play and stop methods
 * forward to one of the two controllers, while playOrStopSound drives the voice source itself.
 */
using UnityEngine;
using System.Collections;

public class RobotSoundControl : MonoBehaviour
{
	public int myID;
	/// <summary>
	/// Sound type keys. playOrStopSound and isSoundClipActiveAndPlaying act only on NPC_SPOTTED and
	/// VOICE_ON_OIL_SPOT. IDLE and VOICE_IDLE hold the same text.
	/// </summary>
	public const string NPC_SPOTTED = "npcSpotted";
	public const string SEARCH_MODE = "searchMode";
	public const string BEING_HIT = "beingHit";

	public const string VOICE_ON_HOSTILE_SPOT = "hostile";
	public const string VOICE_ON_BACK_TO_WORK = "backToWork";
	public const string IDLE = "idle";
	public const string STEP = "step";
	public const string LASER = "laser";
	public const string MELEE = "melee";
	public const string DEACTIVATE_WEAPON = "deactivateWeapon";
	public const string ACTIVATE_WEAPON = "activateWeapon";	
	public const string VOICE_IDLE = "idle";
	public const string VOICE_ON_OIL_SPOT = "oilSpot";
	
	/// <summary>
	/// After customStart this holds the robot type id, not the instance id it starts from.
	/// </summary>
	private int _interactiveObjectTypeID;
	private AudioSource _voiceAudioSource;
	private AudioSource _stepAudioSource;
	private AudioSource _laserAudioSource;
	private AudioSource _activeWeaponAudioSource;
	private AudioClip[] _voicesOnBeingHitArray;
	private AudioClip[] _stepsArray;
	private AudioClip[] _attackSound;
	private AudioClip _deactiveSound;
	private AudioClip _activeSound;
	private AudioClip[] _npcSpotted;
	private AudioClip[] _laserSound;
	private AudioClip _backToWorkSound; 
	private AudioClip _searchMode;
	/// <summary>
	/// Filled only for ROBOT_05_OIL_OVERSEER, so calling playOrStopSound with VOICE_ON_OIL_SPOT
	/// needs that type.
	/// </summary>
	private AudioClip[] _voicesOnOilSpotArray;	
	private float _countIdleSoundDelay;
	/// <summary>
	/// Type-specific controller. It is set by customStart's switch and left null for any type the
	/// switch does not list.
	/// </summary>
	private ISoundControl _soundControl;
	/// <summary>
	/// Controller for the sounds shared by all robots, loaded from Sounds/Hybrids/.
	/// </summary>
	private ISoundControl _robotsCommonSoundControl;

	public void customStart() {
		// The sounds holder prefab is spawned at the robot's position and parented to it, so its
		// audio sources follow the robot.
		GameObject lSoundsHolder = GameObjectFactory.getGameObject(PrefabEnum.SOUNDS_ENEMY, true, transform.position);
		lSoundsHolder.transform.parent = transform;

		// playOrStopSound uses this voice source directly, apart from the two controllers that
		// also receive the holder.
		_voiceAudioSource = lSoundsHolder.transform.Find("SoundVoice").gameObject.GetComponent<AudioSource>();
		GFTools.prepareAudioSource(_voiceAudioSource);
		// Requires an MBInteractiveObject on the same object. Its id is reduced to a robot type on
		// the next line.
		_interactiveObjectTypeID = gameObject.GetComponent<MBInteractiveObject>().interactiveObject.getId();
		_interactiveObjectTypeID = GameElements.getRobotTypeID(_interactiveObjectTypeID); //omitting id of specific robot environment
		bool lIsInited = true;
		// Each type gets its own sound dictionary and resource folder, plus a preload of extra
		// sounds. Some types share these. ROBOT_04 and ROBOT_06 both use the Scout folder. Type
		// 1015 reuses the ROBOT_01 dictionary with the Turret folder. ROBOT_11 and ROBOT_12
		// preload the ROBOT_02 destroy sounds from the Priest folder.
		switch(_interactiveObjectTypeID){
		case GameElements.ROBOT_01_LASER:
			_npcSpotted = new AudioClip[1];
			_npcSpotted[0] = Resources.Load("Sounds/Bigbot/bigbotSpottingEscapingNPC_01") as AudioClip;

			_soundControl = new BaseSoundControl(lSoundsHolder, SoundNames.ROBOT_01_SOUNDS_DICT, "Sounds/Turret/", true);
			SoundsPreloadControl.AppendSoundsAccordingToSoundNames(SoundNames.ROBOT_01_DESTROY_SOUNDS_DICT, "Sounds/Turret/");
			break;
		case GameElements.ROBOT_02_MELEE_BASE:
			// Melee robots get an empty spotted-voice array rather than null.
			_npcSpotted = new AudioClip[0];

			_soundControl = new BaseSoundControl(lSoundsHolder, SoundNames.ROBOT_02_SOUNDS_DICT, "Sounds/Priest/", true);
			SoundsPreloadControl.AppendSoundsAccordingToSoundNames(SoundNames.ROBOT_02_DESTROY_SOUNDS_DICT, "Sounds/Priest/");
			break;
		case GameElements.ROBOT_03_SQUAD_MACHINE:
			_npcSpotted = new AudioClip[1];
			_npcSpotted[0] = Resources.Load("Sounds/Bigbot/bigbotSpottingEscapingNPC_01") as AudioClip;

			_soundControl = new BaseSoundControl(lSoundsHolder, SoundNames.ROBOT_03_SOUNDS_DICT, "Sounds/Bigbot/", true);
			SoundsPreloadControl.AppendSoundsAccordingToSoundNames(SoundNames.ROBOT_03_SOUNDS_DICT, "Sounds/Bigbot/");
			break;
		case GameElements.ROBOT_04_RANGED_FAST:
			_npcSpotted = new AudioClip[1];
			_npcSpotted[0] = Resources.Load("Sounds/Scout/scoutSpottingEscapingNPC_01") as AudioClip;
			_soundControl = new BaseSoundControl(lSoundsHolder, SoundNames.ROBOT_04_SOUNDS_DICT, "Sounds/Scout/", true);
			SoundsPreloadControl.AppendSoundsAccordingToSoundNames(SoundNames.ROBOT_04_SOUNDS_DICT, "Sounds/Scout/");
			break;
		case GameElements.ROBOT_05_OIL_OVERSEER:
			// Two oil-spotting clips; playOrStopSound picks one of them at random.
			_voicesOnOilSpotArray = new AudioClip[2];
			_voicesOnOilSpotArray[0] = Resources.Load("Sounds/OilOverseer/oilseeker_spotting_oil_1") as AudioClip;
			_voicesOnOilSpotArray[1] = Resources.Load("Sounds/OilOverseer/oilseeker_spotting_oil_2") as AudioClip;
			
			_npcSpotted = new AudioClip[1];
			_npcSpotted[0] = Resources.Load("Sounds/Priest/bigbotSpottingEscapingNPC_01") as AudioClip;

			_soundControl = new BaseSoundControl(lSoundsHolder, SoundNames.ROBOT_05_SOUNDS_DICT, "Sounds/OilOverseer/", true);
			SoundsPreloadControl.AppendSoundsAccordingToSoundNames(SoundNames.ROBOT_05_SOUNDS_DICT, "Sounds/OilOverseer/");
			break;
		case GameElements.ROBOT_06_HEAVY:
			_npcSpotted = new AudioClip[1];
			_npcSpotted[0] = Resources.Load("Sounds/Scout/scoutSpottingEscapingNPC_01") as AudioClip;

			_soundControl = new BaseSoundControl(lSoundsHolder, SoundNames.ROBOT_06_SOUNDS_DICT, "Sounds/Scout/", true);
			SoundsPreloadControl.AppendSoundsAccordingToSoundNames(SoundNames.ROBOT_06_SOUNDS_DICT, "Sounds/Scout/");
			break;
		case GameElements.ROBOT_07_AMBUSHER:
			_npcSpotted = new AudioClip[1];
			_npcSpotted[0] = Resources.Load("Sounds/Bigbot/bigbotSpottingEscapingNPC_01") as AudioClip;
			
			_soundControl = new BaseSoundControl(lSoundsHolder, SoundNames.ROBOT_07_SOUNDS_DICT, "Sounds/Ambusher/", true);
			SoundsPreloadControl.AppendSoundsAccordingToSoundNames(SoundNames.ROBOT_07_SOUNDS_DICT, "Sounds/Ambusher/");
			break;
		case GameElements.ROBOT_08_TRACK_LLIGHT:
			_voicesOnBeingHitArray = new AudioClip[1];
			_voicesOnBeingHitArray[0] = Resources.Load("Sounds/Bigbot/guard-hit") as AudioClip;
			
			_npcSpotted = new AudioClip[1];
			_npcSpotted[0] = Resources.Load("Sounds/Bigbot/bigbotSpottingEscapingNPC_01") as AudioClip;
			_soundControl = new BaseSoundControl(lSoundsHolder, SoundNames.ROBOT_08_SOUNDS_DICT, "Sounds/Shieldmaster/", true);
			SoundsPreloadControl.AppendSoundsAccordingToSoundNames(SoundNames.ROBOT_08_SOUNDS_DICT, "Sounds/Shieldmaster/");
			break;
		case GameElements.ROBOT_09_TRACK_HEAVY:
			_npcSpotted = new AudioClip[1];
			_npcSpotted[0] = Resources.Load("Sounds/Bigbot/bigbotSpottingEscapingNPC_01") as AudioClip;

			_soundControl = new BaseSoundControl(lSoundsHolder, SoundNames.ROBOT_09_SOUNDS_DICT, "Sounds/Smasher/", true);
			SoundsPreloadControl.AppendSoundsAccordingToSoundNames(SoundNames.ROBOT_09_SOUNDS_DICT, "Sounds/Smasher/");
			break;
		case GameElements.ROBOT_10_DRILL_BOT:
			_npcSpotted = new AudioClip[1];
			_npcSpotted[0] = Resources.Load("Sounds/Bigbot/bigbotSpottingEscapingNPC_01") as AudioClip;

			_soundControl = new BaseSoundControl(lSoundsHolder, SoundNames.ROBOT_10_SOUNDS_DICT, "Sounds/Driller/", true);
			SoundsPreloadControl.AppendSoundsAccordingToSoundNames(SoundNames.ROBOT_10_SOUNDS_DICT, "Sounds/Driller/");
			break;
		case 1015:
			_npcSpotted = new AudioClip[1];
			_npcSpotted[0] = Resources.Load("Sounds/Bigbot/bigbotSpottingEscapingNPC_01") as AudioClip;

			_soundControl = new BaseSoundControl(lSoundsHolder, SoundNames.ROBOT_01_SOUNDS_DICT, "Sounds/Turret/", true);
			SoundsPreloadControl.AppendSoundsAccordingToSoundNames(SoundNames.ROBOT_01_SOUNDS_DICT, "Sounds/Turret/");
			break;
		case GameElements.ROBOT_11_SWARMER:
			_npcSpotted = new AudioClip[1];
			_npcSpotted[0] = Resources.Load("Sounds/Bigbot/bigbotSpottingEscapingNPC_01") as AudioClip;

			_soundControl = new BaseSoundControl(lSoundsHolder, SoundNames.ROBOT_11_SOUNDS_DICT, "Sounds/Swarmer/", true);
			SoundsPreloadControl.AppendSoundsAccordingToSoundNames(SoundNames.ROBOT_02_DESTROY_SOUNDS_DICT, "Sounds/Priest/");
			break;
		case GameElements.ROBOT_12_SWARM_BOT:
			// Swarm bots load no spotted voice, so _npcSpotted stays null for this type.
			_soundControl = new BaseSoundControl(lSoundsHolder, SoundNames.ROBOT_12_SOUNDS_DICT, "Sounds/SwarmBot/", true);
			SoundsPreloadControl.AppendSoundsAccordingToSoundNames(SoundNames.ROBOT_02_DESTROY_SOUNDS_DICT, "Sounds/Priest/");
			break;
		}
		if(lIsInited) {
			// Runs for every type, including one the switch does not list, because lIsInited is
			// set true above.
			_robotsCommonSoundControl = new BaseSoundControl(lSoundsHolder, SoundNames.ROBOT_COMMON_SOUNDS_DICT, "Sounds/Hybrids/", true);
		}
		// Started by name, so this string must match the coroutine method's name. The coroutine
		// loops until the object is disabled or destroyed, or until it is stopped by name.
		StartCoroutine("playIdleSounds");
	}

	IEnumerator playIdleSounds(){
		while (true) {
			// Waits a random 5 to 17 seconds before each idle sound, including the first one.
			yield return new WaitForSeconds(Random.Range(5f, 17f));
			// Idle sounds go through the type-specific controller, not the common one.
			playSoundAlt("RobotIdleSound", -1, false, false, false, false);
		}
	}

	/// <summary>
	/// Forwards each argument unchanged to the type-specific controller.
	/// </summary>
	[System.ObsoleteAttribute("Use playSoundAlt method with struct param instead!")]
	public bool playSoundAlt(string soundType, int pForceSoundIndex = -1, bool loop=false, bool pGenerateNewAudioSource=false, bool pOmitWhenAlreadyPlaying = false, bool pCreateStandaloneGO=false){
		return _soundControl.playSound(soundType, pForceSoundIndex, loop, pGenerateNewAudioSource, pOmitWhenAlreadyPlaying, pCreateStandaloneGO);
	}

	public bool playSoundAlt(SoundParams pSoundParams){
		return _soundControl.playSound(pSoundParams);
	}

	public bool stopSoundAlt(string soundType){
		return _soundControl.stopSound(soundType);
	}

	/// <summary>
	/// Forwards only the sound type, the index and the loop flag to the common controller.
	/// </summary>
	[System.ObsoleteAttribute("Use playRobotCommonSound method with struct param instead!")]
	public bool playRobotCommonSound(string soundType, int pForceSoundIndex = -1, bool loop=false){
		return _robotsCommonSoundControl.playSound(soundType, pForceSoundIndex, loop);
	}

	public bool playRobotCommonSound(SoundParams pSoundParams){
		return _robotsCommonSoundControl.playSound(pSoundParams);
	}

	[System.ObsoleteAttribute("Use randomizeRobotCommonSoundWithPercentage method with struct param instead!")]
	public bool randomizeRobotCommonSoundWithPercentage(string pSoundType, int pPercentage, bool pLoop=false) {
		return _robotsCommonSoundControl.randomizePlaySoundWithPercentage(pSoundType, pPercentage, pLoop);
	}

	/// <summary>
	/// Only forwards; the percentage is handled by the common controller.
	/// </summary>
	public bool randomizeRobotCommonSoundWithPercentage(SoundParams pSoundParams, int pPercentage){
		return _robotsCommonSoundControl.randomizePlaySoundWithPercentage(pSoundParams, pPercentage);
	}

	public bool stopRobotCommonSound(string soundType){
		return _robotsCommonSoundControl.stopSound(soundType);
	}

	/// <summary>
	/// Drives the shared voice source directly rather than going through a controller. Sound types
	/// other than the two cases below do nothing.
	/// </summary>
	public void playOrStopSound(string soundType, bool isOn, float speed = 1f){
		SoundsXMLConfigController.SoundStruct lStruct = new SoundsXMLConfigController.SoundStruct();
		int lRandomClip = 0;
		switch(soundType){
		case VOICE_ON_OIL_SPOT:
			// Starts a clip only when the voice source is silent, so an ongoing voice line is not
			// cut off by this call.
			if(isOn && !_voiceAudioSource.isPlaying){
				// The integer Random.Range excludes its upper bound, so with two clips it returns
				// 0 or 1.
				lRandomClip = UnityEngine.Random.Range(0, _voicesOnOilSpotArray.Length);
				// Volume and the 3D min and max distances come from the XML sound config, looked
				// up by the clip's name, and are applied before Play.
				lStruct = SoundsXMLConfigController.GetMySoundStruct(_voicesOnOilSpotArray[lRandomClip].name);
				_voiceAudioSource.volume = lStruct.volume;
				_voiceAudioSource.minDistance = lStruct.min;
				_voiceAudioSource.maxDistance = lStruct.max;
				_voiceAudioSource.clip = _voicesOnOilSpotArray[lRandomClip];
				_voiceAudioSource.Play();
			}
			else if(!isOn && _voiceAudioSource.isPlaying){
				// Stops whatever clip the voice source holds, not only an oil-spotting clip.
				_voiceAudioSource.Stop();
			}
			break;
		case NPC_SPOTTED:
			if(isOn && !_voiceAudioSource.isPlaying){
			}
			else if(!isOn && _voiceAudioSource.isPlaying){
				if(!isSoundClipActiveAndPlaying(NPC_SPOTTED))return;
				// Stopping here also cuts off any clip on the shared voice source.
				_voiceAudioSource.Stop();
			}
			break;
		}
	}
	
	/// <summary>
	/// Only NPC_SPOTTED is recognized, and it reports whether the shared voice source is playing
	/// anything at all. Every other type returns false.
	/// </summary>
	public bool isSoundClipActiveAndPlaying(string soundType){
		switch(soundType){
		case NPC_SPOTTED:
			if(_voiceAudioSource.isPlaying){
				return true;
			} break;
		}
		return false;
	}
	
	/// <summary>
	/// Each controller is cleaned before being dropped. The null checks let this run before
	/// customStart has run, or a second time.
	/// </summary>
	public void Clean() {
		if(_soundControl != null){
			_soundControl.Clean();
		}
		_soundControl = null;
		if(_robotsCommonSoundControl != null){
			_robotsCommonSoundControl.Clean();
		}
		_robotsCommonSoundControl = null;
		_soundControl = null;
	}
}
