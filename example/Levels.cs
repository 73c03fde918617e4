// The host's part: the level builders Unity would load from the game's scenes. Each makes the
// objects a scene holds and wires the references its scripts use; every reference a scene would
// fill with an object of its own (a light, a camera, a clip) is filled by Wire with a plain one.
using System;
using System.Reflection;
using Edelweiss.DecalSystem;
using UnityEngine;

/// <summary>
/// Builds each scene in code. Register ties level numbers to the builders. Each builder makes its
/// objects through Add, Sound, Zone and Prefab, sets the references it cares about, and ends with
/// Wire, which fills every public Unity reference still left empty.
/// </summary>
public static class Levels
{
	/// <summary>
	/// These numbers are the ones the scripts load; MultiLoader.ReplayDump, for one, reloads level
	/// 1, the ride.
	/// </summary>
	public static void Register()
	{
		Application.RegisterLevel(0, Logo);
		Application.RegisterLevel(1, Ride);
		Application.RegisterLevel(2, ExitScene);
	}

	/// <summary>
	/// Walks PlayerLoop.Objects in order and returns T from the first object that is not an asset,
	/// has a T and, when objectName is given, bears exactly that name; with no match the result is
	/// null. Skipping assets keeps templates such as box1 out of the result.
	/// </summary>
	public static T Find<T>(string objectName = null) where T : Component
	{
		foreach (GameObject go in PlayerLoop.Objects)
			if (!go.asset && (objectName == null || go.name == objectName) && go.GetComponent<T>()) return go.GetComponent<T>();
		return null;
	}

	/// <summary>
	/// GetComponent is tried before AddComponent so that a type the new object already has, such as
	/// its Transform, comes back instead of being added twice. Without a parent the object stays at
	/// the root.
	/// </summary>
	static T Add<T>(string name, Transform parent = null) where T : Component
	{
		GameObject go = new GameObject(name);
		if (parent) go.transform.parent = parent;
		return go.GetComponent<T>() ?? go.AddComponent<T>();
	}

	// A script on its own object with the sound source it plays on; a looping one plays from the
	// start, as play-on-awake would.
	static T Sound<T>(Transform parent, string name = null, bool loop = false) where T : Component
	{
		T script = Add<T>(name ?? typeof(T).Name, parent);
		AudioSource source = script.gameObject.AddComponent<AudioSource>();
		// Only a looping source gets a clip here, named after its object; whell_start's clip is
		// set by hand below.
		if (loop) { source.clip = new AudioClip(script.name, 10); source.loop = true; source.Play(); }
		return script;
	}

	// A trigger zone the rider or the walker enters, away from the route.
	static T Zone<T>(float x) where T : Component
	{
		// Each zone is its own object with a trigger box, placed at z -500 and the x it is given;
		// the ride builder spaces them 100 apart, from -200 for Fog_bunker to -700 for WARNING.
		T script = Add<T>(typeof(T).Name);
		script.gameObject.AddComponent<BoxCollider>().isTrigger = true;
		script.transform.position = new Vector3(x, 0, -500);
		return script;
	}

	/// <summary>
	/// Makes a template marked asset, which Find skips; the ride hands these to the bike and the
	/// ghost as box1 and CollisionFX1.
	/// </summary>
	static GameObject Prefab(string name, params Type[] components)
	{
		GameObject go = new GameObject(name) { asset = true };
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}

	/// <summary>
	/// The array is sized 6 first so each slot gets its own LogoPart object; Wire then finds those
	/// slots filled and fills only the logo's other references.
	/// </summary>
	public static void Logo()
	{
		Logo_scene logo = Add<Logo_scene>("Logo");
		logo.gameObject.AddComponent<AudioSource>();
		logo.animLogo = new Animation[6];
		for (int i = 0; i < 6; i++) logo.animLogo[i] = Add<Animation>("LogoPart" + i);
		Wire();
	}

	public static void ExitScene()
	{
		Add<Exit>("Exit").gameObject.AddComponent<AudioSource>();
		Wire();
	}

	/// <summary>
	/// Objects a reference points at are made before the scripts that hold them, and Wire runs
	/// last, so it fills only what this builder leaves empty.
	/// </summary>
	public static void Ride()
	{
		GameObject box1 = Prefab("box1", typeof(Rigidbody), typeof(BoxCollider));
		GameObject fx = Prefab("CollisionFX1", typeof(ParticleSystem), typeof(PT_selfdestroy));

		// The bike: frame, bar, wheels, the ground contacts, the board collider and the rider.
		Transform car = new GameObject("Car").transform;
		Car_controller bike = Add<Car_controller>("Bike", car);
		Rigidbody frame = Add<Rigidbody>("Frame", car);
		frame.gameObject.AddComponent<ScrRecord>();
		// ScrRecord and ScrPlay share the frame's object, because outside a replay ScrPlay copies
		// the ride of the ScrRecord beside it.
		ScrPlay play = frame.gameObject.AddComponent<ScrPlay>();
		bike.bodyIs1 = frame;
		bike.bodyIs2 = Add<Rigidbody>("Bar", car);
		bike.bodyIs3 = Add<Rigidbody>("FrontWheel", car);
		bike.bodyIs3.gameObject.AddComponent<HingeJoint>();
		bike.bodyIs3.gameObject.AddComponent<CapsuleCollider>();
		bike.bodyIs4 = Add<Rigidbody>("RearWheel", car);
		// The ground collider is the rear wheel's own object, not a separate one.
		bike.grcollider = bike.bodyIs4.gameObject;
		bike.grcollider.AddComponent<HingeJoint>();
		bike.grcollider.AddComponent<CapsuleCollider>();
		bike.cp_grcollider = bike.grcollider.AddComponent<collision_play>();
		bike.cp_grcollider_front = bike.bodyIs3.gameObject.AddComponent<collision_play>();
		bike.cube_board_collider_box = Add<BoxCollider>("Cube_board", frame.transform);
		bike.handlebar1 = Add<Animation>("Handlebar", car).gameObject;
		bike.camobj = Add<Rigidbody>("BikeCameraRig", car).gameObject;
		bike.cam_collider_box = Add<BoxCollider>("CameraCollider", car);
		bike.cam_collider_box.gameObject.AddComponent<Rigidbody>();
		bike.cam1 = Add<Camera>("BikeCamera", bike.camobj.transform);
		bike.RAGDOLL = new GameObject("Ragdoll");
		bike.RAGDOLL.transform.parent = car;
		bike.RAGDOLL_bip = Add<Rigidbody>("Ragdoll_bip", bike.RAGDOLL.transform).gameObject;
		Add<CharacterJoint>("Ragdoll_arm", bike.RAGDOLL_bip.transform).gameObject.AddComponent<Rigidbody>();
		bike.Head_collider = Add<collision_play>("Head", bike.RAGDOLL_bip.transform);
		bike.box1 = box1;
		bike.CollisionFX1 = fx;

		// The bike's sounds, its wheel and frame models, and the bike camera's scripts.
		whell1sound wheelSound = Sound<whell1sound>(frame.transform, loop: true);
		// Shares the bike's rear-wheel collision_play instead of getting one of its own.
		wheelSound.cp_grcollider = bike.cp_grcollider;
		wheelSound.carbody = frame;
		whell_backsound backSound = Sound<whell_backsound>(frame.transform, loop: true);
		backSound.carbody = frame;
		backSound.whellbody = bike.bodyIs4;
		backSound.volume1 = 1;
		whell_start startSound = Sound<whell_start>(frame.transform);
		startSound.carbody = frame;
		// Not looping, so Sound gave this source no clip; it is set here by hand.
		startSound.audio.clip = new AudioClip("whell_start", 5);
		brake brakeSound = Sound<brake>(frame.transform);
		brakeSound.whellbody = bike.bodyIs4;
		brakeSound.car = frame;
		Sound<bigwind>(frame.transform, loop: true).carbody = frame;
		// Two bigwind2 objects, told apart by name and by the chain or gravel flag; the gravel one
		// is also handed to wheelFx below.
		Sound<bigwind2>(frame.transform, "Chain", loop: true).chain = true;
		bigwind2 gravel = Sound<bigwind2>(frame.transform, "Gravel", loop: true);
		gravel.gravel = true;
		Sound<bigwind3>(frame.transform, loop: true).carbody = frame;
		Sound<clothwind>(frame.transform, loop: true).carbody = frame;
		Sound<minicollision>(frame.transform).gameObject.AddComponent<BoxCollider>().isTrigger = true;
		Sound<fall>(bike.RAGDOLL_bip.transform).gameObject.AddComponent<BoxCollider>().isTrigger = true;
		playWRot_FX wheelFx = Add<playWRot_FX>("WheelFX", frame.transform);
		wheelFx.gameObject.AddComponent<BoxCollider>().isTrigger = true;
		wheelFx.Wr1 = wheelFx.WheelF2Rnd = Add<Transform>("FrontWheelModel", bike.bodyIs3.transform);
		wheelFx.Wr2 = Add<Transform>("RearWheelModel", bike.bodyIs4.transform);
		wheelFx.CoreORnd = Add<Transform>("FrameModel", frame.transform);
		wheelFx.Core = frame.transform;
		wheelFx.gravel1 = gravel;
		wheelFx.bodySpine1 = frame;
		Add<Fake_fork>("FakeFork", car).true_fork = bike.bodyIs3.transform;
		cam_shke shake = bike.cam1.gameObject.AddComponent<cam_shke>();
		cam_shke2 shake2 = bike.cam1.gameObject.AddComponent<cam_shke2>();
		shake.par1 = shake2.par1 = bike.camobj.transform;
		shake.bodyis1 = shake2.bodyis1 = frame;
		Focus1 focus = bike.cam1.gameObject.AddComponent<Focus1>();
		focus.dofLeft = Add<DepthOfFieldScatter>("DofLeft", bike.cam1.transform);
		focus.dofRight = Add<DepthOfFieldScatter>("DofRight", bike.cam1.transform);
		focus.FocusObj = new GameObject("FocusObj").transform;

		// Walking: the first-person controller and its camera, off until the rider gets off.
		CharacterController fps = Add<CharacterController>("FPSController");
		// Set by hand so the walker starts grounded; the CharacterMotor added next copies
		// isGrounded into its grounded each frame.
		fps.isGrounded = true;
		fps.gameObject.AddComponent<CharacterMotor>();
		fps.gameObject.AddComponent<FPSInputController1>();
		MouseLook look1 = fps.gameObject.AddComponent<MouseLook>();
		// The body turns only with Mouse X and the camera below pitches only with Mouse Y, since
		// MouseLook skips the axis its setting leaves out.
		look1.axes = MouseLook.RotationAxes.MouseX;
		Camera fpsCam = Add<Camera>("FPSCamera", fps.transform);
		fpsCam.tag = "MainCamera";
		fpsCam.transform.localPosition = new Vector3(0, 1, 0);
		MouseLook look2 = fpsCam.gameObject.AddComponent<MouseLook>();
		look2.axes = MouseLook.RotationAxes.MouseY;
		DragRigidbody2 drag = fpsCam.gameObject.AddComponent<DragRigidbody2>();
		fps.tag = "Player";
		fps.gameObject.AddComponent<AudioSource>();
		fps.gameObject.AddComponent<wings>().bodySpine1 = fps;
		fps.gameObject.AddComponent<foot_steps>();
		BulletExampleDynamicJS gun = fpsCam.gameObject.AddComponent<BulletExampleDynamicJS>();
		gun.decalsPrefab = Prefab("Decals", typeof(DS_Decals));
		bike.FPSController1 = fps.gameObject;
		bike.FPSCam1 = fpsCam.gameObject;
		fps.gameObject.SetActive(false);

		// The buffer between the scripts, the loader, the HUD and the start points.
		VarBufferScr buffer = Add<VarBufferScr>("VarBuffer");
		MultiLoader loader = buffer.gameObject.AddComponent<MultiLoader>();
		// The loader records through the frame's ScrRecord, the one whose ride
		// MultiLoader.ReplayDump saves.
		loader.Rec1 = frame.GetComponent<ScrRecord>();
		buffer.vb2 = loader;
		buffer.ScrPlayvb1 = frame.gameObject;
		buffer.vb1Play = play;
		buffer.dofLeft = focus.dofLeft;
		buffer.dofRight = focus.dofRight;
		buffer.vb3 = look1;
		buffer.vb4 = look2;
		buffer.RH1 = buffer.gameObject.AddComponent<HBarLook>();
		buffer.FPSpos1 = fps.transform;
		Interface ui = Add<Interface>("Interface");
		ui.car1 = bike;
		ui.car1_position = car;
		ui.DragVb1 = drag;
		// Eight start points 100 apart along x at height 10, e.g. Start 3 at (200, 10, 0).
		ui.spown = new Transform[8];
		for (int i = 0; i < 8; i++)
		{
			ui.spown[i] = new GameObject("Start " + (i + 1)).transform;
			ui.spown[i].position = new Vector3(100 * i, 10, 0);
			ui.spown[i].localScale = new Vector3(0, 1, 0);
		}
		ui.spown_saved = frame.transform;
		ui.spown_saved2 = fps.transform;

		// Replay: the camera spots, and the ghost rider that plays the saved ride.
		CamReplay replay = Add<CamReplay>("CamReplay");
		replay.Car = car.gameObject;
		replay.CamPlaces2 = new GameObject("CamPlaces");
		// Three spots 50 apart along z: (0, 0, 0), (0, 0, 50) and (0, 0, 100).
		for (int i = 0; i < 3; i++)
			Add<BoxCollider>("Spot " + (i + 1), replay.CamPlaces2.transform).transform.position = new Vector3(0, 0, 50 * i);
		buffer.vbCamReplay = replay;
		dropRagdoll ghost = Add<dropRagdoll>("PlayerRE");
		// The ghost's ScrPlay has no ScrRecord beside it, so while IsReplayDump is not 1 it keeps
		// its own empty ride; when it is 1 it loads the saved one.
		ghost.vb1Play = ghost.gameObject.AddComponent<ScrPlay>();
		ghost.box1 = box1;
		ghost.CollisionFX1 = fx;
		buffer.PlayerRE = ghost.gameObject;
		replay.Bike1 = ghost.transform;
		replay.cameraR = Add<Camera>("ReplayCamera", replay.transform).transform;
		replay.cameraR.gameObject.AddComponent<MeshRenderer>();
		replay.cameraR.gameObject.AddComponent<Focus1RE>().FocusObj = ghost.transform;
		// A second object named Cube_board; Find by that name returns whichever of the two comes
		// first in PlayerLoop.Objects.
		Add<BoxCollider>("Cube_board", ghost.transform);
		buffer.ViewLink = new Transform[] { ghost.transform, frame.transform, frame.transform, frame.transform, ghost.transform };

		// Loose boxes, the route's score triggers, the finish and the online scores.
		DynamicObjects boxes = Add<DynamicObjects>("DynamicObjects");
		boxes.Boxes1 = Add<Transform>("Boxes", boxes.transform).gameObject;
		// Three stones of mass 20 at (5, 1, 20), (6, 1, 20) and (7, 1, 20), each with the
		// bullet-decal script.
		for (int i = 0; i < 3; i++)
		{
			Stone_collision stone = Add<Stone_collision>("Stone " + (i + 1), boxes.Boxes1.transform);
			stone.gameObject.AddComponent<Rigidbody>().mass = 20;
			stone.gameObject.AddComponent<BoxCollider>();
			stone.gameObject.AddComponent<AudioSource>();
			stone.gameObject.AddComponent<BulletExampleDynamicObjectJS>();
			stone.transform.position = new Vector3(5 + i, 1, 20);
		}
		buffer.vbBox1 = boxes;
		buffer.DynamicObjects1 = boxes.gameObject;
		path_score path1 = Add<path_score>("PathScore 1");
		path1.score_cost = 50; path1.score_divider = 1; path1.main_start_locker = 1; path1.score_multiplier1 = 2;
		path_score path2 = Add<path_score>("PathScore 2");
		path2.score_cost = 30; path2.score_secret = 20;
		Add<FinishTrigger>("Finish");
		Add<HS1Controller>("HS1Controller");
		ui.VeloText = Add<TextMesh>("VeloText");

		// Cameras watching the rider, the main one among them.
		CamSmooth smooth = Add<CamSmooth>("CamSmooth");
		smooth.gameObject.AddComponent<Camera>();
		smooth.target = frame.transform;
		MouseWhell chase = Add<Camera>("ChaseCamera", smooth.transform).gameObject.AddComponent<MouseWhell>();
		chase.Root = Add<Transform>("CameraPivot", frame.transform);
		buffer.VievCamScript = Add<lookAt_smooth>("ViewCamera");
		buffer.VievCamScript.gameObject.AddComponent<Camera>();
		buffer.VievCamScript.link = frame.transform;
		lookAt zoom = Add<lookAt>("LookAtCamera");
		zoom.aaa = zoom.gameObject.AddComponent<Camera>();
		zoom.target = frame.transform;
		lookAt_maincam mainCam = Add<lookAt_maincam>("MainCamera");
		// This camera and FPSCamera both carry the MainCamera tag; FPSCamera's object starts under
		// the switched-off walker.
		mainCam.gameObject.AddComponent<Camera>().tag = "MainCamera";
		mainCam.transform.position = new Vector3(0, 20, -30);
		mainCam.target = frame.transform;

		// The world: render settings, sun, terrain, the zones, far objects, the biker, the music.
		RenderSettings.fogDensity = 0.002f;
		RenderSettings.ambientLight = new Color(0.1568f, 0.1921f, 0.2078f);
		Light sun = Add<Light>("Sun");
		sun.intensity = 1.8f;
		sun.gameObject.AddComponent<LensFlare>();
		Add<Enveronment1>("Environment").Lens1 = sun.gameObject;
		Terrain terrain = Add<Terrain>("Terrain");
		terrain.gameObject.AddComponent<TerrainCollider>();
		terrain.transform.localScale = new Vector3(2000, 1, 2000);
		Add<GUIText>("FPS").gameObject.AddComponent<FPS_COUNTER>().TR1 = terrain;
		Zone<Fog_bunker>(-200).rtLight = sun;
		Zone<Fog_mountains>(-300).TR1 = terrain;
		FlashEmpty flash = Zone<FlashEmpty>(-400);
		flash.FPSCpos = fps.transform;
		flash.Mountains = Add<Transform>("Mountains");
		flash.Mountains.position = new Vector3(0, 100, 1000);
		Zone<grasszone>(-500).gameObject.AddComponent<AudioSource>();
		Wingsuit wingsuit = Zone<Wingsuit>(-600);
		wingsuit.bodyIs1 = frame;
		wingsuit.gameObject.AddComponent<BoxCollider>(); // the tree: solid, for the hit after a stunt
		Zone<WARNING>(-700);
		LOD1 lod1 = Add<LOD1>("LOD1");
		lod1.gameObject.AddComponent<MeshRenderer>();
		lod1.gameObject.AddComponent<BoxCollider>();
		lod1.transform.position = new Vector3(0, 0, 1000);
		LOD2 lod2 = Add<LOD2>("LOD2");
		lod2.transform.position = new Vector3(0, 0, 1000);
		lod2.Object1 = Add<Transform>("Object1", lod2.transform).gameObject;
		Add<Biker_Say>("BikerSay").gameObject.AddComponent<TextMesh>();
		Add<AnimRandomStart>("CamDirt").gameObject.AddComponent<Animation>();
		Sound<DnB>(null, "Music", loop: true);
		Wire();
	}

	// Fills every reference still empty: a script of the game's own with the one the scene holds,
	// anything else with a plain object of its own, as a scene's placeholders would.
	public static void Wire()
	{
		// Repeats full passes until one fills nothing, because objects Make creates bring scripts
		// whose own fields are empty in turn. Passing true to GetComponentsInChildren also reaches
		// inactive objects such as the switched-off walker. A child seen again through its parent
		// does no harm, since filled fields are skipped.
		for (bool more = true; more;)
		{
			more = false;
			foreach (GameObject go in PlayerLoop.Objects)
				foreach (MonoBehaviour script in go.GetComponentsInChildren<MonoBehaviour>(true))
					foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
					{
						// An array field is judged by its element type, so Transform[] is treated
						// like Transform.
						Type type = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
						// Only Unity object types are filled; numbers, strings and plain classes
						// such as RideRecord stay as they are.
						if (!typeof(UnityEngine.Object).IsAssignableFrom(type)) continue;
						if (f.FieldType.IsArray)
						{
							// A null array becomes one of length one, e.g. a null Transform[] ends
							// up holding a single new Transform. An array given a length, as
							// animLogo's 6, keeps it, and only its empty slots are filled.
							Array items = (Array)f.GetValue(script) ?? Array.CreateInstance(type, 1);
							for (int i = 0; i < items.Length; i++)
								if (!(UnityEngine.Object)items.GetValue(i)) { items.SetValue(Make(type, f.Name), i); more = true; }
							f.SetValue(script, items);
						}
						else if (!(UnityEngine.Object)f.GetValue(script)) { f.SetValue(script, Make(type, f.Name)); more = true; }
					}
		}
	}

	/// <summary>
	/// Makes the value for one empty field: a clip named after the field, a blank 1x1 texture, a
	/// new GameObject named after the field, another non-component Unity object from its
	/// parameterless constructor, the scene's own instance of a game script, or else a new object
	/// carrying the component.
	/// </summary>
	static object Make(Type type, string name)
	{
		if (type == typeof(AudioClip)) return new AudioClip(name, 1);
		if (typeof(Texture).IsAssignableFrom(type)) return new Texture2D(1, 1);
		if (type == typeof(GameObject)) return new GameObject(name);
		if (!typeof(Component).IsAssignableFrom(type)) return Activator.CreateInstance(type);
		// A script from the game's assembly (the one Car_controller is in) is first looked up
		// among the objects, so e.g. a VarBufferScr field gets the scene's VarBufferScr. Unlike
		// Find, this search does not skip assets. Only when no object has one is a new one made.
		if (type.Assembly == typeof(Car_controller).Assembly)
			foreach (GameObject go in PlayerLoop.Objects)
				if (go.GetComponent(type)) return go.GetComponent(type);
		GameObject made = new GameObject(name);
		// Transform is taken from the new object, which already has one, rather than added.
		return type == typeof(Transform) ? made.transform : made.AddComponent(type);
	}
}
