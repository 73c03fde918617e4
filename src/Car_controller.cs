/*
 * Simulates a rider on a physics bike in Unity, with a walk-on-foot mode. Each frame, Update turns
 * keyboard, gamepad and right/left Sixense controller input into steering (st), lean and brake
 * state, switches between riding and walking, and eases the camera post-effects back to rest. Each
 * FixedUpdate turns that shared state into torques, drag, friction, joint limits and camera pose,
 * then checks for a crash. Balance1 clears the per-step accumulators (k, r, rr, f, f1), the
 * input-reading methods fill them, and SetTorque1 applies them last. Ground contact is read from
 * cp_grcollider.gr (rear) and cp_grcollider_front.gr, where 1 means touching. While holdcontrol2
 * is true (walking or crashed), the rider input and riding physics are skipped.
 */
using System;

[Serializable]
public class Car_controller : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Unity writes saved inspector values into public serialized fields after construction, so for
	/// a, b, c, d and holdcontrol1 these are only defaults. The private fields keep them as
	/// starting state. b, c and d scale the sharp bunny hop in BunnyInput1.
	/// </summary>
	public Car_controller()
	{
		a = 1f;
		b = 1f;
		c = 1f;
		d = 1f;
		// These are the resting post-effect levels that Update drifts back to after Drop1 disturbs
		// them: saturation 0.72, vignette 3 (it climbs there from 1), and motion blur 3.
		CCSaturateT = 0.72f;
		Abberations = 1;
		VignIntensity = 1f;
		MotionBlurScale = 3;
		holdcontrol1 = true;
		k = 1.1f;
		t = 1.1f;
		st = 0.001f;
		r = 0.0001f;
		rr = 0.0001f;
		rrS = 0.0001f;
		rXT = 0.0001f;
		f = 1.1f;
		f1 = 0.1f;
		bb = 0.01f;
		bbbalance = 3.5f;
		k1 = 20;
		// Starting balance stiffness. Balance1 grows it toward 100 on the ground, and hops drop
		// it.
		maxup = 80f;
		balance1 = 5f;
		camshakeblurk = 1;
	}
	
	public virtual void  Start()
	{
		// PlayerPrefs.GetFloat returns 0 for a missing key, so a fork spring of 0 below means
		// "never saved" and triggers the built-in defaults of 45 and 0.2.
		bfcar1.fork_spring1 = UnityEngine.PlayerPrefs.GetFloat("fork_spring1");
		bfcar1.fork_damping1 = UnityEngine.PlayerPrefs.GetFloat("fork_damping1");
		bfcar1.CamTurn = UnityEngine.PlayerPrefs.GetFloat("CamTurn");
		if (UnityEngine.PlayerPrefs.GetInt("back_sens_x2") == 1)
			bfcar1.back_sens_x2 = true;
		else
			bfcar1.back_sens_x2 = false;
		if (bfcar1.fork_spring1 == 0)
		{
			bfcar1.fork_spring1 = 45;
			bfcar1.fork_damping1 = 0.2f;
		}
		// Any handlebar sensitivity below 0.5, including an unsaved 0, falls back to 2.
		// haldle_sens2 is always forced to 5.
		bfcar1.haldle_sens1 = UnityEngine.PlayerPrefs.GetFloat("haldle_sens1");
		if (!(bfcar1.haldle_sens1 >= 0.5f))
			bfcar1.haldle_sens1 = 2;
		bfcar1.haldle_sens2 = 5;
		UnityEngine.PlayerPrefs.SetInt("load1", 1);
		UnityEngine.PlayerPrefs.SetInt("load2", 1);
		UnityEngine.PlayerPrefs.SetInt("load3", 1);
		UnityEngine.PlayerPrefs.SetInt("load4", 1);
		UnityEngine.PlayerPrefs.SetInt("load10", 1);
		UnityEngine.PlayerPrefs.SetInt("load11", 1);
		UnityEngine.PlayerPrefs.SetInt("recording", 1);
		bfcar1.out1 = 0;
		// Raising solver iterations makes the joints between the bike bodies hold more stiffly.
		// The ragdoll bodies get a lower count of 75.
		bodyIs1.solverIterationCount = 220;
		bodyIs2.solverIterationCount = 220;
		bodyIs3.solverIterationCount = 220;
		bodyIs4.solverIterationCount = 220;
		bodyRes1.solverIterationCount = 220;
		bodyRes2.solverIterationCount = 220;
		bodysolver1.solverIterationCount = 220;
		bodyBalance.solverIterationCount = 220;
		// The true argument includes inactive children, so a ragdoll that is still hidden is
		// configured too.
		UnityEngine.Component[] bodies = RAGDOLL_bip.GetComponentsInChildren(typeof(UnityEngine.Rigidbody), true);
		for (int i = 0; i < bodies.Length; i++)
		{
			((UnityEngine.Rigidbody) bodies[i].GetComponent(typeof(UnityEngine.Rigidbody))).solverIterationCount = 75;
		}
		UnityEngine.Component[] bodies2 = RAGDOLL_bip2.GetComponentsInChildren(typeof(UnityEngine.Rigidbody), true);
		for (int j = 0; j < bodies2.Length; j++)
		{
			((UnityEngine.Rigidbody) bodies2[j].GetComponent(typeof(UnityEngine.Rigidbody))).solverIterationCount = 75;
		}
		// whold is the hinge on grcollider. Set_Brakes1 locks it at its current angle under hard
		// braking, and DragAndLimits unlocks it every physics step.
		whold = (UnityEngine.HingeJoint) grcollider.GetComponent(typeof(UnityEngine.HingeJoint));
		// This is the camera's resting pose. RotationsAndCam offsets from camstartpos, and adds
		// sway to the raw quaternion components cam1_sz and cam1_sx (not Euler angles).
		camstartpos = cam1.transform.localPosition;
		cam1_sz = cam1.transform.localRotation.z;
		cam1_sx = cam1.transform.localRotation.x;
	}
	
	public virtual void  Update()
	{
		if (UnityEngine.Input.GetKey("t"))
		{
			CameraShift.localPosition = new UnityEngine.Vector3(0.2526855f, -1.486694f, -2.292358f);
		}
		else
		{
			CameraShift.localPosition = new UnityEngine.Vector3(0, 0.5325317f, -2.731781f);
		}
		// har stays null unless RHydra is set, so every controller clause below is skipped when no
		// motion controller is in use.
		SixenseInput.Controller har = null;
		if (bfcar1.RHydra)
		{
			har = SixenseInput.GetController(SixenseHands.RIGHT);
			if (har != null && har.GetButton(SixenseButtons.FOUR))
				UnityEngine.Application.LoadLevel(1);
		}
		// Get-off path. The Htrig latch is set here, so the get-on check further down fails in the
		// same frame and the player is not put straight back on the bike.
		if (UnityEngine.Input.GetMouseButtonDown(2) || bfcar1.AutoGetOut || UnityEngine.Input.GetAxis("Get Off and Get Into The Bike") != 0 || har != null && har.GetButtonDown(SixenseButtons.TWO))
		{
			if (!bfcar1.walk && !Htrig)
			{
				FPSCam1.SetActive(true);
				FPSCam2.SetActive(true);
				FPSController1.SetActive(true);
				shaker_collider_box.enabled = false;
				// The board collider switches to a low flat box while walking and back to a tall
				// narrow box on remount.
				cube_board_collider_box.size = new UnityEngine.Vector3(0.58f, 0.15f, 2.94f);
				bodyIs3.angularDrag = 0.001f;
				bodyIs4.angularDrag = 0.001f;
				bfcar1.outpos1 = bodyIs1.transform;
				bfcar1.out1 = 1;
				bfcar1.walk = true;
				hands1.SetActive(false);
				// setstop 1 makes InputBrakes1 hold main_brakes at 100, so the left-behind bike
				// stays braked.
				bfcar1.setstop = 1;
				holdcontrol2 = true;
				Htrig = true;
				bfcar1.HoldLook();
				bfcar1.AutoGetOut = false;
			}
		}
		if (UnityEngine.Input.GetMouseButtonDown(2) || UnityEngine.Input.GetAxis("Get Off and Get Into The Bike") != 0 || har != null && har.GetButtonDown(SixenseButtons.TWO))
		{
			if (bfcar1.walk && !Htrig)
			{
				// Remounting is only allowed within 5 units of bodyIs1 as measured by
				// DistanceToFps. Htrig is still set when the player is too far, so that press is
				// consumed.
				if (!(bfcar1.DistanceToFps(bodyIs1.transform) >= 5))
				{
					shaker_collider_box.enabled = true;
					cube_board_collider_box.size = new UnityEngine.Vector3(0.18f, 0.75f, 2.94f);
					bfcar1.outpos1 = bodyIs1.transform;
					bfcar1.out1 = 22;
					bfcar1.walk = false;
					bfcar1.setstop = 0;
					holdcontrol2 = false;
					Htrig = true;
					hands1.SetActive(true);
					// For 5 seconds after remounting, Drop1 ignores crash triggers, because it
					// requires UpTimer1 to be 0 or below.
					UpTimer1 = 5;
					bfcar1.HoldLook();
					FPSController1.SetActive(false);
				}
				Htrig = true;
			}
		}
		// With the mouse or a controller button the axis reads 0, so the latch clears the same
		// frame. Only a held axis stays latched until it is released.
		if (UnityEngine.Input.GetAxis("Get Off and Get Into The Bike") == 0)
			Htrig = false;
		if (!(UpTimer1 <= 0))
			UpTimer1 -= UnityEngine.Time.deltaTime;
		// Holding F4, M and F11 together wipes every saved preference, so the next Start falls
		// back to its defaults.
		if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.F4) && UnityEngine.Input.GetKey(UnityEngine.KeyCode.M) && UnityEngine.Input.GetKey(UnityEngine.KeyCode.F11))
			UnityEngine.PlayerPrefs.DeleteAll();
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape) && !UnityEngine.Application.isEditor && !bfcar1.CLock)
			UnityEngine.Application.LoadLevel(2);
		// InputBrakes1 runs even when input is held, so setstop still keeps the parked bike
		// braked.
		if (!holdcontrol2)
		{
			BunnyInput1();
			BalanceInput1();
		}
		InputBrakes1();
		// timer1 accumulates while camtrig is 0. Once camtrig is 1, the frozen value is reported
		// through SetFinish1 every frame.
		if (camtrig == 0)
			timer1 += UnityEngine.Time.deltaTime;
		if (camtrig == 1)
			bfcar1.SetFinish1(timer1);
		if (starttimer1 > 0)
		{
			// starttimer1 is an int, so the cast truncates. With deltaTime below 1 each frame
			// drops it by exactly one (3 - 0.016 = 2.984 becomes 2).
			starttimer1 = (int) (starttimer1 - UnityEngine.Time.deltaTime);
			holdcontrol1 = true;
		}
		else
		{
			// On the first frame after the countdown, timer1 is zeroed once. holdcontrol1 then
			// stays false, which lets Balance1 accept forward drive.
			if (holdcontrol1)
				timer1 = 0;
			holdcontrol1 = false;
		}
		if (holdcontrol2)
		{
			// After a crash, dropVibro holds the speed just before impact. It fires one vibration
			// pulse of 0.25 times that speed and is then cleared.
			if (!(dropVibro <= 0))
			{
				bfcar1.vibro1 = 0.25f * dropVibro;
				bfcar1.vibro2 = 0.25f * dropVibro;
				dropVibro = 0;
			}
		}
		if (cp_grcollider.gr == 1 || cp_grcollider_front.gr == 1)
		{
			if (!holdcontrol2)
			{
				// Ground vibration is a random share of speed plus the balance (f), steering (st)
				// and lean (ax) magnitudes. At speed 20 with the others at 0, vibro2 falls between
				// 0 and 0.2. vibro1 uses how much the camera object's rotation x component changed
				// since the last frame.
				bfcar1.vibro2 = UnityEngine.Random.Range(0f, 1f) * bodyIs1.velocity.magnitude * 0.01f + 0.015f * UnityEngine.Mathf.Abs(f) + 0.0015f * UnityEngine.Mathf.Abs(st) + 0.0015f * UnityEngine.Mathf.Abs(ax);
				v_longx = UnityEngine.Mathf.Abs(camobj.transform.localRotation.x - d_longx);
				d_longx = camobj.transform.localRotation.x;
				bfcar1.vibro1 = UnityEngine.Mathf.Clamp(v_longx * 10, 0, 1) + 0.035f * UnityEngine.Mathf.Abs(f) + 0.002f * UnityEngine.Mathf.Abs(st) + 0.0025f * UnityEngine.Mathf.Abs(ax) + bodyIs1.velocity.magnitude * 0.001f;
			}
		}
		CCSaturate.saturation = CCSaturateT;
		CCSaturate1.saturation = CCSaturateT;
		// Saturation recovers at 0.4 per second up to 0.72 after Drop1 sets it to 0.
		if (!(CCSaturateT >= 0.72f))
			CCSaturateT += 0.4f * UnityEngine.Time.deltaTime;
		BikeCamVignetting.chromaticAberration = Abberations;
		BikeCamVignetting1.chromaticAberration = Abberations;
		// Aberration is an int that decays faster when large. At 600 with deltaTime 0.02, it loses
		// 30 + 14.4 = 44.4 and truncates to 555. It stops changing at 20 or below.
		if (Abberations > 20)
			Abberations = (int) (Abberations - (1500 * UnityEngine.Time.deltaTime + Abberations * Abberations * UnityEngine.Time.deltaTime * 0.002f));
		BikeCamVignetting.intensity = VignIntensity;
		BikeCamVignetting1.intensity = VignIntensity;
		// Drop1 sets the vignette to -2, and it climbs back at 2 per second until it reaches 3.
		if (!(VignIntensity >= 3f))
			VignIntensity += 2 * UnityEngine.Time.deltaTime;
		MotionBlur.MotionScale = MotionBlurScale;
		MotionBlur1.MotionScale = MotionBlurScale;
		// The blur scale is an int, and deltaTime is below 1, so truncation lowers it by one per
		// frame (7 - 0.02 = 6.98 becomes 6) until it reaches 3.
		if (MotionBlurScale > 3)
			MotionBlurScale = (int) (MotionBlurScale - 1 * UnityEngine.Time.deltaTime);
	}
	
	public virtual void  FixedUpdate()
	{
		// Order matters here. Balance1 resets the accumulators and builds the roll torque r. The
		// later methods add brake, hop, lean and stick terms, and SetTorque1 runs last to apply
		// them.
		if (!holdcontrol2)
		{
			Balance1();
			DragAndLimits();
			Set_Brakes1();
			SetBunny1();
			GetInputFBalance();
			GetInput1();
			JoystickInput();
			CamShakeBlur();
			SetTorque1();
		}
		RotationsAndCam();
		Drop1();
		AnimHand1();
		// Fork stiffness follows the peak fork stretch longx1x2, clamped between the saved spring
		// and 200. At longx1x2 0.3 the spring is 57.8. At 0 the value is 6.8, so the saved 45
		// applies.
		float forkSpring = UnityEngine.Mathf.Clamp((longx1x2 + 0.04f) * 170, bfcar1.fork_spring1, 200);
		// SoftJointLimit is a struct, so it has to be copied, changed and assigned back for the
		// joint to see the change.
		UnityEngine.SoftJointLimit springLimit = fork_spring.linearLimit;
		springLimit.spring = forkSpring;
		fork_spring.linearLimit = springLimit;
		float forkDamping = bfcar1.fork_damping1;
		UnityEngine.SoftJointLimit damperLimit = fork_spring.linearLimit;
		damperLimit.damper = forkDamping;
		fork_spring.linearLimit = damperLimit;
		SixenseInput.Controller har = SixenseInput.GetController(SixenseHands.RIGHT);
		SixenseInput.Controller harl = SixenseInput.GetController(SixenseHands.LEFT);
		if (UnityEngine.Input.GetAxis("Twist Clockwise") != 0 || harl != null && harl.GetButton(SixenseButtons.TWO))
		{
			// A twist on rear ground contact starts fr2 at 10. That forces the main brakes in
			// InputBrakes1 and adds yaw torque in SetTorque1. Because DragAndLimits and
			// Set_Brakes1 have already run, the drag of 900 set here wins for this step.
			if (cp_grcollider.gr == 1)
			{
				fr2 = 10;
				fr1 = 0;
				bodyIs3.angularDrag = 900;
				bodyIs4.angularDrag = 900;
			}
		}
		if (UnityEngine.Input.GetAxis("Twist Clockwise") != 0 || harl != null && harl.GetButton(SixenseButtons.TWO))
		{
			// The wheel drag of 900 is held while twisting even when airborne.
			bodyIs3.angularDrag = 900;
			bodyIs4.angularDrag = 900;
		}
	}
	
	/// <summary>
	/// Only one hop is armed per frame. The first input checked sets bunnytrig, and the checks
	/// after it then fail. Strength bbx is 25 (soft), 80 (main), 120 (button THREE) or 100 (sharp).
	/// Only sharp uses bunnytrig 2.
	/// </summary>
	public virtual void  BunnyInput1()
	{
		SixenseInput.Controller har = SixenseInput.GetController(SixenseHands.RIGHT);
		SixenseInput.Controller harl = SixenseInput.GetController(SixenseHands.LEFT);
		if (UnityEngine.Input.GetAxis("Twist Clockwise") != 0 || harl != null && harl.GetButton(SixenseButtons.TWO))
		{
			if (cp_grcollider.gr == 1)
			{
				fr2 = 10;
				fr1 = 0;
				bodyIs3.angularDrag = 900;
				bodyIs4.angularDrag = 900;
			}
		}
		// While a twist is active (fr2 above 0), balance stiffness is held at its maximum.
		if (!(fr2 <= 0))
		{
			maxup = 100;
			k1 = 40;
		}
		if (UnityEngine.Input.GetAxis("Bunny Hop(soft)") != 0)
		{
			if (cp_grcollider.gr == 1 && bunnytrig == 0)
			{
				// bb is a countdown that SetBunny1 lowers by 10 per physics step, and bb1 keeps
				// its start. bbbalance sets where the torque flips. bbb2 opens an 80-step window
				// in which lean torque is zeroed and the camera lifts.
				bbx = 25;
				bbb = bbx;
				maxup = 10;
				bunnytrig = 1;
				bb = 200;
				bb1 = bb;
				bbbalance = 3.5f;
				bbb2 = 80;
			}
		}
		if (UnityEngine.Input.GetAxis("Bunny Hop(main)") != 0 || UnityEngine.Input.GetButton("A1") || har != null && har.GetButton(SixenseButtons.ONE))
		{
			if (cp_grcollider.gr == 1 && bunnytrig == 0)
			{
				bbx = 80;
				bbb = bbx;
				maxup = 10;
				bunnytrig = 1;
				bb = 200;
				bb1 = bb;
				bbbalance = 4f;
				bbb2 = 80;
			}
		}
		if (har != null && har.GetButton(SixenseButtons.THREE))
		{
			if (cp_grcollider.gr == 1 && bunnytrig == 0)
			{
				bbx = 120;
				bbb = bbx;
				maxup = 10;
				bunnytrig = 1;
				bb = 200;
				bb1 = bb;
				bbbalance = 3.7f;
				bbb2 = 80;
			}
		}
		if (UnityEngine.Input.GetAxis("Bunny Hop(sharp)") != 0 || UnityEngine.Input.GetButton("X1"))
		{
			if (cp_grcollider.gr == 1 && bunnytrig == 0)
			{
				bbx = 100;
				bbb = bbx;
				maxup = 1;
				bunnytrig = 2;
				bb = 400 * b;
				bb1 = bb;
				// Sharp-hop pitch: above 355 gives bbbalance 4c, and below 355 gives 6c. Exactly
				// 355 keeps the previous value.
				if (!(bodyIs1.rigidbody.transform.localEulerAngles.x <= 355))
					bbbalance = 4 * c;
				if (!(bodyIs1.rigidbody.transform.localEulerAngles.x >= 355))
					bbbalance = 6 * c;
				bbb2 = 80 * d;
			}
		}
	}
	
	public virtual void  BalanceInput1()
	{
		// t is the steering direction: -1 left, 1 right (twist also counts as right), or half the
		// stick's x. With no input and t at 0, st recentres. On the ground it moves 1.8 /
		// clamp(speed*0.1, 1, 4) per frame, for example 0.6 at speed 30. In the air it moves 4.
		t = 0;
		t = UnityEngine.Input.GetAxis("LeftStickX") * 0.5f;
		if (UnityEngine.Input.GetAxis("LEFT") != 0)
			t = -1;
		else if (UnityEngine.Input.GetAxis("RIGHT") != 0 || UnityEngine.Input.GetAxis("Twist Clockwise") != 0)
			t = 1;
		else if (t == 0 && cp_grcollider.gr == 1)
			st = UnityEngine.Mathf.MoveTowards(st, 0, 1.8f / UnityEngine.Mathf.Clamp(bodyIs1.velocity.magnitude * 0.1f, 1, 4));
		else if (t == 0 && cp_grcollider.gr == 0)
			st = UnityEngine.Mathf.MoveTowards(st, 0, 4);
		// The steering limit narrows with speed. At 5 it is 55 - 5 = 50. At 20 it is 55 - 40 = 15,
		// and it stays at 15 above that because the clamp caps the term at 40.
		float maxSteer = UnityEngine.Mathf.Abs(55 - UnityEngine.Mathf.Clamp(bodyIs1.velocity.magnitude * 1f * UnityEngine.Mathf.Clamp(bodyIs1.velocity.magnitude * 0.1f, 1, 2.8f), 0, 40));
		// HBarUnlock counts frames with both wheels in the air. After more than 5 such frames the
		// limit lifts to 70. A held twist plus RIGHT also counts up and lifts the limit after more
		// than 10 frames.
		if (cp_grcollider.gr == 0 && cp_grcollider_front.gr == 0)
			HBarUnlock += 1;
		else if (UnityEngine.Input.GetAxis("Twist Clockwise") == 0)
			HBarUnlock = 0;
		if (cp_grcollider.gr == 0 && cp_grcollider_front.gr == 0 && !(HBarUnlock <= 5))
			maxSteer = 70;
		if (UnityEngine.Input.GetAxis("Twist Clockwise") != 0 && UnityEngine.Input.GetAxis("RIGHT") != 0)
			HBarUnlock += 1;
		else if (cp_grcollider.gr == 1)
			HBarUnlock = 0;
		if (UnityEngine.Input.GetAxis("Twist Clockwise") != 0 && UnityEngine.Input.GetAxis("RIGHT") != 0 && !(HBarUnlock <= 10))
			maxSteer = 70;
		float steerRate = 0;
		// st only moves while it is strictly inside the limit. The clamps at the end keep it 0.1
		// inside, so it never freezes exactly on the limit.
		if (!(st >= maxSteer) && !(st <= -maxSteer))
		{
			// The rate band depends on speed compared with multiples of haldle_sens2 (with the
			// default 5: below 10, then above 10, 160 and 225). At speed 5 the rate is 0.04 /
			// clamp(0.22, 1, 10) = 0.04.
			if (!(bodyIs1.velocity.magnitude >= 2 * bfcar1.haldle_sens2))
				steerRate = 0.04f / UnityEngine.Mathf.Clamp(bodyIs1.velocity.magnitude * (0.04f + UnityEngine.Mathf.Clamp(bodyIs1.velocity.magnitude, 0, 75) * 0.0008f), 1, 10);
			if (!(bodyIs1.velocity.magnitude <= 2 * bfcar1.haldle_sens2))
				steerRate = 0.05f / UnityEngine.Mathf.Clamp(bodyIs1.velocity.magnitude * (0.04f + UnityEngine.Mathf.Clamp(bodyIs1.velocity.magnitude, 0, 75) * 0.0025f), 1, 10);
			if (!(bodyIs1.velocity.magnitude <= 32 * bfcar1.haldle_sens2))
				steerRate = 0.05f / UnityEngine.Mathf.Clamp(bodyIs1.velocity.magnitude * (0.077f + UnityEngine.Mathf.Clamp(bodyIs1.velocity.magnitude, 0, 75) * 0.0025f), 1, 10);
			if (!(bodyIs1.velocity.magnitude <= 45 * bfcar1.haldle_sens2))
				steerRate = 0.05f / UnityEngine.Mathf.Clamp(bodyIs1.velocity.magnitude * 0.18f, 1, 20);
			if (cp_grcollider.gr == 0 && cp_grcollider_front.gr == 0)
				steerRate = 0.04f;
			if (UnityEngine.Input.GetAxis("Twist Clockwise") != 0 && UnityEngine.Input.GetAxis("RIGHT") != 0)
				steerRate = 0.04f;
			// Each frame closes a fixed share of the gap to the limit. With rate 0.04, deltaTime
			// 0.02 and sensitivity 2, that share is 0.112.
			if (t == 1)
				st += steerRate * (maxSteer - st) * UnityEngine.Time.deltaTime * 70 * bfcar1.haldle_sens1;
			if (t == -1)
				st += steerRate * (- maxSteer - st) * UnityEngine.Time.deltaTime * 70 * bfcar1.haldle_sens1;
			// The analogue path targets LeftStickX times the limit. It runs only when no key or
			// twist set t to ±1.
			if (UnityEngine.Input.GetAxis("LEFT") == 0 && UnityEngine.Input.GetAxis("RIGHT") == 0 && UnityEngine.Input.GetAxis("Twist Clockwise") == 0)
				st += steerRate * (UnityEngine.Input.GetAxis("LeftStickX") * maxSteer - st) * UnityEngine.Time.deltaTime * 30 * bfcar1.haldle_sens2;
		}
		// With a motion controller, st comes straight from its Alpha angle, damped by speed, and
		// replaces the keyboard result.
		if (bfcar1.RHydra)
			st = - bfcar1.RH1.Alpha * maxSteer * 2.8f / (1 + bodyIs1.velocity.magnitude * 0.04f);
		if (!(st <= maxSteer))
			st = maxSteer - 0.1f;
		if (!(st >= - maxSteer))
			st = - maxSteer + 0.1f;
	}
	
	public virtual void  InputBrakes1()
	{
		// main_brakes is 100 when the brake input is held, when the bike is parked (setstop), or
		// during a twist (fr2). Pressing brake cancels the twist.
		if (UnityEngine.Input.GetAxis("BRAKE") != 0 || bfcar1.setstop == 1 || fr2 > 0 || UnityEngine.Input.GetButton("B1"))
			main_brakes = 100;
		else
			main_brakes = 0;
		if (UnityEngine.Input.GetAxis("BRAKE") != 0 || UnityEngine.Input.GetButton("B1"))
			fr2 = 0;
	}
	
	public virtual void  JoystickInput()
	{
		// Squaring the stick while keeping its sign softens small deflections. A stick at 0.5 at
		// speed 10 gives 0.25 * 8.1 = 2.025. Balance1 later clamps ax further, to ±maxy.
		ax = UnityEngine.Mathf.Clamp(UnityEngine.Input.GetAxis("RightStickX") * UnityEngine.Mathf.Abs(UnityEngine.Input.GetAxis("RightStickX")) * (0.1f + bodyIs1.velocity.magnitude * 0.8f), - 75, 75);
		if (bfcar1.RHydra)
		{
			if (cp_grcollider.gr == 1)
			{
				// On rear ground contact, the controller's dY and Beta drive the lean (ax) and the
				// roll input (rr).
				ax = (bfcar1.RH1.dY * 4 + bfcar1.RH1.Beta * 5) / (1 + bodyIs1.velocity.magnitude * 0.05f);
				rr = - UnityEngine.Mathf.Clamp(bfcar1.RH1.dY + bfcar1.RH1.Beta * 5, - 0.8f, 0.8f) / (1 + bodyIs1.velocity.magnitude * 0.05f);
			}
			if (cp_grcollider.gr == 0 && cp_grcollider_front.gr == 0)
				return ;
			rrOnAir = 0;
		}
	}
	
	public virtual void  Balance1()
	{
		// xx counts physics steps and saturates at 100.
		xx += 1;
		if (!(xx <= 100))
			xx = 100;
		rr = 0;
		r = 0;
		f = 0;
		f1 = 0;
		k = 0;
		// k is drive: positive is backward or braking, negative is forward. Forward is refused
		// while holdcontrol1 is set. The cap at 2 applies only to positive values, so a back input
		// of 8 becomes 2, which Set_Brakes1 treats as a soft brake (k above 1).
		if (UnityEngine.Input.GetAxis("BACK and SOFT BRAKE") != 0)
			k = 8;
		else if (cp_grcollider.gr == 1 && UnityEngine.Input.GetAxis("FORWARD") != 0)
		{
			if (!holdcontrol1)
				k = - 8;
		}
		else
			k = UnityEngine.Input.GetAxis("Stick_Trigger") * 8;
		SixenseInput.Controller rh = null;
		if (bfcar1.RHydra)
		{
			rh = SixenseInput.GetController(SixenseHands.RIGHT);
			if (rh != null)
			{
				if (rh.GetButton(SixenseButtons.FOUR))
					UnityEngine.Application.LoadLevel(1);
				k = - rh.Trigger * 8;
			}
		}
		if (!(k <= 2))
			k = 2;
		// ax is clamped to ±clamp(speed*0.8, 5, 75) and then eases toward 0 by 0.5 + speed*0.002
		// per step.
		maxy = UnityEngine.Mathf.Clamp(bodyIs1.velocity.magnitude * 0.8f, 5, 75);
		if (!(ax <= maxy))
			ax = maxy;
		if (!(ax >= - maxy))
			ax = - maxy;
		if (!(ax <= 0))
			ax -= 0.5f + bodyIs1.velocity.magnitude * 0.002f;
		if (!(ax >= 0))
			ax += 0.5f + bodyIs1.velocity.magnitude * 0.002f;
		if (cp_grcollider.gr == 1)
			bodyIs1.angularDrag = maxup * 0.5f + addDrag;
		else if (!(HBarUnlock <= 2))
			bodyIs1.angularDrag = 0;
		if (holdcontrol2)
			maxup = 0;
		UnityEngine.Vector3 fsurf = cp_grcollider.vcollground;
		// angvel is the roll change since the last step, unwrapped across 0/360. With the previous
		// angle at 359 and the new one at 1, the difference 358 becomes -2.
		if (!(oldangz - bodyIs1.rigidbody.transform.localEulerAngles.z >= - 300))
			angvel = oldangz - bodyIs1.rigidbody.transform.localEulerAngles.z + 360;
		else if (!(oldangz - bodyIs1.rigidbody.transform.localEulerAngles.z <= 300))
			angvel = oldangz - bodyIs1.rigidbody.transform.localEulerAngles.z - 360;
		else
			angvel = oldangz - bodyIs1.rigidbody.transform.localEulerAngles.z;
		oldangz = bodyIs1.rigidbody.transform.localEulerAngles.z;
		// testbox points along the bike's forward axis with the ground normal as up, so its z
		// angle is the slope's roll. rXT follows it at 2 degrees per second and snaps to it when
		// the two magnitudes differ by more than 50.
		testbox.position = bodyIs1.rigidbody.transform.position;
		testbox.rotation = UnityEngine.Quaternion.LookRotation(bodyIs1.rigidbody.transform.TransformDirection(UnityEngine.Vector3.forward), fsurf);
		rXT = UnityEngine.Mathf.MoveTowards(rXT, testbox.localEulerAngles.z, 2 * UnityEngine.Time.deltaTime);
		if (!(UnityEngine.Mathf.Abs(UnityEngine.Mathf.Abs(testbox.localEulerAngles.z) - UnityEngine.Mathf.Abs(rXT)) <= 50))
			rXT = testbox.localEulerAngles.z;
		// The torque is the sine of the lean relative to the slope, plus ax, scaled by maxup and k1.
		float tra = UnityEngine.Mathf.Deg2Rad * (bodyIs1.rigidbody.transform.localEulerAngles.z - rXT + ax);
		// maxnaklon, the lean relative to the slope, drives the camera's sideways shift in
		// RotationsAndCam.
		maxnaklon = UnityEngine.Mathf.Sin(UnityEngine.Mathf.Deg2Rad * (bodyIs1.rigidbody.transform.localEulerAngles.z - rXT));
		// The restoring term is -sin(lean + ax) * 0.005 * maxup * k1. At a 10 degree lean with
		// maxup 100 and k1 15, r = -0.1736 * 7.5 = -1.30. The angvel term then damps the roll
		// rate.
		r -= UnityEngine.Mathf.Sin(tra) * 5 * maxup * 0.001f * k1;
		r += angvel * 15 * 0.1f * maxup * 0.01f;
		// Above speed 20, steering also feeds roll, in proportion to st times speed.
		if (!(bodyIs1.velocity.magnitude <= 20))
			r -= st * bodyIs1.velocity.magnitude * 0.02f;
		// Stiffness rebuilds on the ground by 5% + 0.05 per step (10 becomes 10.55) and leaks 0.02
		// per step in the air. It is kept between 0 and 100.
		if (cp_grcollider.gr == 1)
			maxup += 0.05f * maxup + 0.05f;
		else
			maxup -= 0.02f;
		if (!(maxup > 0))
			maxup = 0;
		if (!(maxup <= 100))
			maxup = 100;
		// Holding C pushes the camera collider's rigidbody up by 1000 each physics step.
		if (UnityEngine.Input.GetKey("c"))
			cam_collider_box.rigidbody.AddRelativeForce(0, 1000, 0);
	}
	
	public virtual void  DragAndLimits()
	{
		// These are baseline drags for every step. Set_Brakes1 runs next and overrides them while
		// braking.
		bodyIs1.drag = 0;
		bodyIs3.angularDrag = 1;
		bodyIs2.angularDrag = 1000;
		if (cp_grcollider.gr == 0 && cp_grcollider_front.gr == 0)
			bodyIs2.angularDrag = 10;
		// The extra term 50/(v² + |10k|) - 1 holds a stationary wheel. At speed 0 with k 0 it is
		// +infinity, clamped to 100. It falls to 0 at about speed 7.07 and above.
		bodyIs4.angularDrag = 3.5f / UnityEngine.Mathf.Clamp(bfcar1.maxvelocity * 2.8f, 1, 2.8f) + UnityEngine.Mathf.Clamp(50 / (bodyIs1.velocity.magnitude * bodyIs1.velocity.magnitude + UnityEngine.Mathf.Abs(k * 10)) - 1, 0, 100);
		if (cp_grcollider.gr == 0)
		{
			bodyIs3.angularDrag = 0.001f;
			bodyIs4.angularDrag = 0.001f;
		}
		bodyIs4Mat.staticFriction = 800;
		// The hinge limits are cleared and disabled every step. This undoes any brake lock from
		// the previous step.
		UnityEngine.JointLimits lmt = whold.limits;
		lmt.max = 0;
		whold.limits = lmt;
		UnityEngine.JointLimits lmt2 = whold.limits;
		lmt2.min = 0;
		whold.limits = lmt2;
		whold.useLimits = false;
	}
	
	public virtual void  Set_Brakes1()
	{
		SixenseInput.Controller rh = null;
		SixenseInput.Controller lh = null;
		if (bfcar1.RHydra)
		{
			rh = SixenseInput.GetController(SixenseHands.RIGHT);
			lh = SixenseInput.GetController(SixenseHands.LEFT);
			// A left-controller trigger sets brake strength directly, from 0 to 100, replacing the
			// keyboard value from InputBrakes1.
			if (lh != null)
			{
				breake = lh.Trigger * 100;
				main_brakes = lh.Trigger * 100;
			}
		}
		if (UnityEngine.Input.GetAxis("Front Brake") != 0)
		{
			// The front brake ramps by 0.08 per step, and the braked body's drag follows at 72
			// times that value.
			if (!(breake1 >= 100))
				breake1 += 0.08f;
			bodyIs3.angularDrag = 90 * breake1 * 0.8f;
			maxup = 100;
			k1 = 40;
		}
		else
		{
			breake1 = 0;
			k1 = 15;
		}
		if (!(main_brakes <= 0))
		{
			// Braking adds 0.15 to camshakeblur and marks this step as shaking, with camshakeblurk
			// set to 1. CamShakeBlur clears the mark again.
			camshakeblur += 0.15f;
			camshakeblurk = 1;
			// Main braking ramps 0.25 per step, plus 2 more below speed 15, capped at 100. Ten
			// steps at speed 10 reach 22.5.
			if (!(breake >= 100))
				breake += 0.25f;
			if (!(breake >= 100))
				if (!(bodyIs1.velocity.magnitude >= 15))
					breake += 2;
			if (!(breake <= 100))
				breake = 100;
			// us_breake grows 0.01 per step while the brake is above 20, so after 100 such steps
			// the skid friction floor is 1.1.
			if (!(breake <= 20))
				us_breake += 0.01f;
			if (cp_grcollider.gr == 1)
				bodyIs4.angularDrag = 90 * breake * 0.01f;
			// Above speed 28, strong braking drops friction toward 0.1 + us_breake so the tyre
			// skids. us_breake grows while the brake stays above 20 and is cleared when it is let go.
			if (!(bodyIs1.velocity.magnitude <= 28))
				bodyIs4Mat.staticFriction = UnityEngine.Mathf.Clamp(100 - breake * breake, 0.1f + us_breake, 100);
			// Above 10, the hinge is pinned at its current angle by setting min and max to the
			// same angle.
			if (!(breake <= 10))
			{
				float ang = whold.angle;
				UnityEngine.JointLimits lmt = whold.limits;
				lmt.max = ang;
				whold.limits = lmt;
				float ang2 = whold.angle;
				UnityEngine.JointLimits lmt2 = whold.limits;
				lmt2.min = ang2;
				whold.limits = lmt2;
				whold.useLimits = true;
			}
			maxup = 100;
			k1 = 40;
			// Ground drag on the main body adds straight-line deceleration during braking.
			if (cp_grcollider.gr == 1)
				bodyIs1.drag = 0.5f;
		}
		else
		{
			k1 = 15;
			breake = 0;
			us_breake = 0;
		}
		// k above 1 comes only from back input, which Balance1 caps at 2. It acts as a fixed soft
		// brake of 2.5 with friction 40.
		if (!(k <= 1))
		{
			breake = 2.5f;
			camshakeblur += 0.15f;
			camshakeblurk = 1;
			bodyIs4.angularDrag = 90 * breake * 0.01f;
			bodyIs4Mat.staticFriction = 40;
			if (cp_grcollider.gr == 1)
				bodyIs1.drag = 0.5f;
		}
	}
	
	public virtual void  SetBunny1()
	{
		// Sharp hop (bunnytrig 2). While grounded and pitched above 310 or below 50, a hop torque
		// fires and bb resets to 300. That keeps bb above 250, so the torque repeats every step
		// until the wheel leaves the ground or the pitch leaves that range.
		if (!(bb <= 0) && bunnytrig == 2)
		{
			bb -= 10;
			if (!(bb > 0))
			{
				bb = - 1;
				maxup = 50;
				bbx = 0;
			}
			float tr = bodyIs1.rigidbody.transform.localEulerAngles.x;
			bool hopApplied = false;
			if (tr > 310 || !(tr >= 50))
				if (!(bb <= 250) && cp_grcollider.gr == 1)
				{
					bodyIs1.AddRelativeTorque(- 20000 * bbx * 0.01f, 0, 0);
					bb = 300;
					hopApplied = true;
				}
			// If no hop torque fired this step and the pitch is between 200 and 335, bb is held at
			// 200 with a small counter-torque. A large extra torque is added below 311.
			if (!hopApplied && !(tr >= 335) && !(tr <= 200))
			{
				bb = 200;
				bodyIs1.AddRelativeTorque(500 * bbx * 0.01f, 0, 0);
				if (!(tr >= 311))
					bodyIs1.AddRelativeTorque(25000 * bbx * 0.01f, 0, 0);
			}
		}
		else if (!(bb <= 0) && bunnytrig == 1)
		{
			bb -= 10;
			if (!(bb > 0))
			{
				bb = - 1;
				maxup = 50;
				bbx = 0;
			}
			if (!(bb <= bb1 / (bbbalance - bbx * 0.007f)))
				bodyIs1.AddRelativeTorque(- 20000 * bbx * 0.01f, 0, 0);
			else
				bodyIs1.AddRelativeTorque(20000 * bbx * 0.01f, 0, 0);
		}
		else
			bunnytrig = 0;
		if (!(bbb2 <= 0))
			bbb2 -= 1;
		// The pitch and hop strength are published on bfcar1.
		bfcar1.var2 = bodyIs1.rigidbody.transform.localEulerAngles.x;
		bfcar1.bunny = bbx;
	}
	
	public virtual void  GetInputFBalance()
	{
		// Forward or back lean moves xbalance by ±1.5 per step. Without input it relaxes by 0.8
		// per step and snaps to 0 within ±1.4. The controller's dX also counts as lean input here.
		if (UnityEngine.Input.GetAxis("Balance Forward") != 0 || UnityEngine.Input.GetAxis("LeftStickY") > 0.5f || !(bfcar1.RH1.dX <= 0.15f))
		{
			xbalance += 1.5f;
			f = 0.075f;
			// HBarUnlock2 is set to 100 on takeoff and spent by held lean input. SetTorque1
			// applies in-air lean torque only while it is above 0.
			HBarUnlock2 -= 1;
		}
		else if (UnityEngine.Input.GetAxis("Balance Backward") != 0 || UnityEngine.Input.GetAxis("LeftStickY") < -0.5f || !(bfcar1.RH1.dX >= -0.15f))
		{
			xbalance -= 1.5f;
			f = - 0.075f;
			HBarUnlock2 -= 1;
		}
		else if (!(xbalance <= 0))
			xbalance -= 0.8f;
		else if (!(xbalance >= 0))
			xbalance += 0.8f;
		if (!(xbalance >= 1.4f) && !(xbalance <= 0))
			xbalance = 0;
		if (!(xbalance <= - 1.4f) && !(xbalance >= 0))
			xbalance = 0;
		if (bfcar1.RHydra)
		{
			xbalance = bfcar1.RH1.dX * 55 - 10;
		}
		// On takeoff the camera joint spring softens once to 1.25. Contact with either wheel
		// restores it to 5.
		if (cp_grcollider.gr == 0 && cp_grcollider_front.gr == 0 && !onAir)
		{
			onAir = true;
			UnityEngine.SoftJointLimit airLimit = detachcam.linearLimit;
			airLimit.spring = 1.25f;
			detachcam.linearLimit = airLimit;
			HBarUnlock2 = 100;
		}
		if (cp_grcollider.gr == 1 || cp_grcollider_front.gr == 1)
		{
			onAir = false;
			UnityEngine.SoftJointLimit groundLimit = detachcam.linearLimit;
			groundLimit.spring = 5;
			detachcam.linearLimit = groundLimit;
		}
		if (bfcar1.RHydra)
		{
			xbalance = UnityEngine.Mathf.Clamp(xbalance, - 400, 400);
			if (cp_grcollider.gr == 1)
			{
				UnityEngine.Vector3 balancePos = xbalanceVar.localPosition;
				balancePos.x = xbalance;
				xbalanceVar.localPosition = balancePos;
			}
			if (cp_grcollider.gr == 0)
			{
				UnityEngine.Vector3 balancePos = xbalanceVar.localPosition;
				balancePos.x = - xbalance;
				xbalanceVar.localPosition = balancePos;
			}
		}
		else
		{
			xbalance = UnityEngine.Mathf.Clamp(xbalance, - 40, 40);
			// The balance marker's x is xbalance times 2 on the ground and mirrored in the air.
			// The controller range is ±400, against ±40 here.
			if (cp_grcollider.gr == 1)
			{
				UnityEngine.Vector3 balancePos = xbalanceVar.localPosition;
				balancePos.x = xbalance * 2;
				xbalanceVar.localPosition = balancePos;
			}
			if (cp_grcollider.gr == 0)
			{
				UnityEngine.Vector3 balancePos = xbalanceVar.localPosition;
				balancePos.x = - xbalance * 2;
				xbalanceVar.localPosition = balancePos;
			}
		}
		if (bfcar1.RHydra)
		{
			// xbalance1 accumulates changes in the lean target and decays by a factor of 1.25 per
			// step. That value is written as the raw x component of a quaternion, which
			// bodyBalance turns toward at most 5 degrees per step.
			xbalanceNew = - bfcar1.RH1.dX * 4.4f;
			Dxbalance1 = xbalance1Old - xbalanceNew;
			xbalance1 += Dxbalance1;
			xbalance1 /= 1.25f;
			UnityEngine.Quaternion mybq = UnityEngine.Quaternion.identity;
			mybq.x = xbalance1;
			bodyBalance.transform.localRotation = UnityEngine.Quaternion.RotateTowards(bodyBalance.transform.localRotation, mybq, 5);
			xbalance1Old = xbalanceNew;
		}
		else if (cp_grcollider.gr == 0 && cp_grcollider_front.gr == 0)
		{
			xbalanceNew = - xbalance * 0.25f;
			Dxbalance1 = xbalance1Old - xbalanceNew;
			xbalance1 += Dxbalance1;
			xbalance1 /= 1.25f;
			UnityEngine.Quaternion qbmy = UnityEngine.Quaternion.identity;
			qbmy.x = xbalance1;
			bodyBalance.transform.localRotation = UnityEngine.Quaternion.RotateTowards(bodyBalance.transform.localRotation, qbmy, 5);
			xbalance1Old = xbalanceNew;
		}
		else
		{
			xbalanceNew = - xbalance * 0.45f;
			// On the ground, only the decay runs and bodyBalance is left as it is.
			xbalance1 /= 1.25f;
		}
	}
	
	public virtual void  GetInput1()
	{
		// BTimer stays at 5 for 5 seconds after any forward or back lean input. Once it reaches 0,
		// naklons is taken straight from the stick further below.
		BTimer -= UnityEngine.Time.deltaTime;
		BTimer = UnityEngine.Mathf.Clamp(BTimer, 0, 5);
		// runNew is a 0..1 pedal stroke. It rises at 3*tr1 per second while runNewDir is 1 and
		// falls at 7*tr1 per second while it is 2. tr1 = clamp(speed*0.025, 1, 3).
		float tr1 = UnityEngine.Mathf.Clamp(bodyIs1.velocity.magnitude * 0.025f, 1, 3);
		if (runNewDir == 2)
			runNew = UnityEngine.Mathf.Clamp(runNew - 7 * tr1 * UnityEngine.Time.deltaTime, 0, 1);
		if (runNew == 0)
			runNewDir = 1;
		if (cp_grcollider.gr == 1)
		{
			if (UnityEngine.Input.GetAxis("Balance Left") != 0)
			{
				ax -= 4;
				rr = 1.4f;
				rrS += 0.2f * UnityEngine.Time.deltaTime;
				// Pedalling must alternate. runHold remembers the side that finished the last
				// stroke (1 left, 2 right), so holding the same side after a stroke does not raise
				// runNew. Releasing both keys lets it fall.
				if (!(runNew <= 1) && runNewDir == 1)
				{
					runNewDir = 2;
					runNew = 1;
					runHold = 1;
				}
				else if (runNewDir == 1 && runHold != 1)
				{
					runNew += 3 * tr1 * UnityEngine.Time.deltaTime;
					runHold = 3;
				}
			}
			else if (UnityEngine.Input.GetAxis("Balance Right") != 0)
			{
				ax += 4;
				rr = - 1.4f;
				rrS -= 0.2f * UnityEngine.Time.deltaTime;
				if (!(runNew <= 1) && runNewDir == 1)
				{
					runNewDir = 2;
					runNew = 1;
					runHold = 2;
				}
				else if (runNewDir == 1 && runHold != 2)
				{
					runNew += 3 * tr1 * UnityEngine.Time.deltaTime;
					runHold = 4;
				}
			}
			else
				runNewDir = 2;
			// rrS creeps with the held side by 0.2 per second and stays within ±0.07.
			rrS = UnityEngine.Mathf.Clamp(rrS, - 0.07f, 0.07f);
		}
		else
		{
			// In the air, roll input is small: ±0.05 from keys, or -0.08 times the stick.
			if (UnityEngine.Input.GetAxis("Balance Left") != 0)
				rr = 0.05f;
			if (UnityEngine.Input.GetAxis("Balance Right") != 0)
				rr = - 0.05f;
			if (!(UnityEngine.Input.GetAxis("RightStickX") <= 0))
				rr = - 0.08f * UnityEngine.Input.GetAxis("RightStickX");
			if (!(UnityEngine.Input.GetAxis("RightStickX") >= 0))
				rr = - 0.08f * UnityEngine.Input.GetAxis("RightStickX");
		}
		bfcar1.var1 = runNew;
		if (cp_grcollider.gr == 1 || cp_grcollider_front.gr == 1)
		{
			// f is set by forward or back lean. fAdd and fAddF charge while held and any wheel
			// touches, drain at 1.5 per second without input, and drain at 5 per second when the
			// rear wheel is off the ground. SetTorque1 uses them as in-air pitch torque.
			if (UnityEngine.Input.GetAxis("Balance Forward") != 0)
			{
				f = 1.9f;
				BTimer = 5;
				fAddF += 0.8f * UnityEngine.Time.deltaTime;
			}
			else if (!(UnityEngine.Input.GetAxis("LeftStickY") <= 0))
			{
				f = 1.5f * UnityEngine.Input.GetAxis("LeftStickY");
				fAddF += 1.5f * UnityEngine.Time.deltaTime * UnityEngine.Input.GetAxis("LeftStickY");
				BTimer = 5;
			}
			else
				fAddF -= 1.5f * UnityEngine.Time.deltaTime;
			if (UnityEngine.Input.GetAxis("Balance Backward") != 0 && bunnytrig != 1)
			{
				camshakeblur += 0.2f;
				camshakeblurk = 1;
				f = - 2.1f;
				fAdd += 1.5f * UnityEngine.Time.deltaTime;
				BTimer = 5;
			}
			else if (!(UnityEngine.Input.GetAxis("LeftStickY") >= 0))
			{
				f = 2 * UnityEngine.Input.GetAxis("LeftStickY");
				fAdd += -2 * UnityEngine.Time.deltaTime * UnityEngine.Input.GetAxis("LeftStickY");
				BTimer = 5;
			}
			else
				fAdd -= 1.5f * UnityEngine.Time.deltaTime;
		}
		if (cp_grcollider.gr == 0)
			fAdd -= 5 * UnityEngine.Time.deltaTime;
		if (cp_grcollider.gr == 0)
			fAddF -= 5 * UnityEngine.Time.deltaTime;
		if (bfcar1.RHydra)
		{
			// fAddHAcc is kept in the range 0 to 1 before the per-second drain.
			fAddHAcc -= fAddH - bfcar1.RH1.dX * 1.5f;
			fAddH = - bfcar1.RH1.dX * 1.5f;
			fAddHAcc = UnityEngine.Mathf.Clamp(fAddHAcc, 0, 1);
			fAddHAcc -= 5 * UnityEngine.Time.deltaTime;
		}
		fAdd = UnityEngine.Mathf.Clamp(fAdd, 0, 1);
		fAddF = UnityEngine.Mathf.Clamp(fAddF, 0, 0.7f);
		// Lean integrates f with a step that shrinks as the lean grows. With f 1.9 and naklons 0,
		// it rises by 0.0475. Without input it decays by 0.02 per step and stays between -3.5 and
		// 0.8.
		naklons += f * 0.025f / UnityEngine.Mathf.Clamp(UnityEngine.Mathf.Abs(naklons * 2), 1, 4);
		if (f == 0 && cp_grcollider.gr == 0)
			naklons = 0;
		if (f == 0)
		{
			if (!(naklons <= 0))
				naklons -= 0.02f;
			if (!(naklons >= 0))
				naklons += 0.02f;
		}
		naklons = UnityEngine.Mathf.Clamp(naklons, - 3.5f, 0.8f);
		naklonw += f1;
		if (f1 == 0)
			naklonw = 0;
		naklonw = UnityEngine.Mathf.Clamp(naklonw, - 3.5f, 1.5f);
		if (cp_grcollider.gr == 1 || cp_grcollider_front.gr == 1)
			if (UnityEngine.Input.GetAxis("Balance Forward") == 0 && UnityEngine.Input.GetAxis("Balance Backward") == 0 && BTimer == 0)
			{
				// A stick pulled past -0.85 adds a steep extra term. At -1 the result is -1.5 -
				// 1.5 = -3, clamped to -2.2. Positive values are then halved, and without
				// back_sens_x2 the result is quartered (for example -0.55).
				naklons = UnityEngine.Input.GetAxis("LeftStickY") * 1.5f + (UnityEngine.Mathf.Clamp(UnityEngine.Input.GetAxis("LeftStickY"), - 1, - 0.85f) + 0.85f) * 10;
				naklons = UnityEngine.Mathf.Clamp(naklons, - 2.2f, 0.8f);
				if (bfcar1.RHydra)
					naklons = - bfcar1.RH1.dX * 1f - bfcar1.RH1.dX * bfcar1.RH1.dX * bfcar1.RH1.dX;
				naklons = UnityEngine.Mathf.Clamp(naklons, - 5.2f, 4.8f);
				if (!(naklons <= 0))
					naklons /= 2;
				if (!bfcar1.back_sens_x2)
					naklons /= 4;
			}
		if (bfcar1.RHydra)
			naklonsX = - bfcar1.RH1.dX * 1.5f;
		else
			naklonsX = fAdd - fAddF;
		// Holding back tilts the camera up to 25 degrees. It eases back at 100 degrees per second.
		if (UnityEngine.Input.GetAxis("Balance Backward") != 0)
			naklonCam1 += 100 * UnityEngine.Time.deltaTime;
		else
			naklonCam1 = UnityEngine.Mathf.MoveTowards(naklonCam1, 0, 100 * UnityEngine.Time.deltaTime);
		naklonCam1 = UnityEngine.Mathf.Clamp(naklonCam1, 0, 25);
	}
	
	public virtual void  CamShakeBlur()
	{
		// vt gains camshakeblur * 0.04 with diminishing returns and loses 0.025 per step. Braking
		// alone nets +0.05 per step into camshakeblur, so vt starts growing only after about 13
		// steps, once camshakeblur exceeds 0.625.
		vt += camshakeblur * 0.04f * camshakeblurk / (1 + vt * vt * 0.01f) - 0.025f;
		vt = UnityEngine.Mathf.Clamp(vt, 0, 10);
		camshakeblur -= 0.1f;
		// When no shake input arrived since the last call and vt is under 0.5, the accumulated
		// input is dropped.
		if (camshakeblurk == -1)
			if (!(vt >= 0.5f))
				camshakeblur = 0;
		camshakeblur = UnityEngine.Mathf.Clamp(camshakeblur, 0, 20);
		camshakeblurk = -1;
	}
	
	public virtual void  SetTorque1()
	{
		// Roll torque input r is limited to ±3, so the balance roll torque is at most 13500.
		int maxr = 3;
		if (!(r <= maxr))
			r = maxr;
		if (!(r >= - maxr))
			r = - maxr;
		// During the first 79 steps of a hop window (bbb2 above 1), the lean torques are zeroed.
		if (!(bbb2 <= 1))
		{
			r = 0;
			rr = 0;
		}
		// With PedalOn, drive is the pedal stroke times a speed band: -5 below 5, then -8, -12 and
		// -18 above 5, 12 and 20.
		if (bfcar1.PedalOn)
		{
			if (!(bodyIs1.velocity.magnitude >= 5))
				k = - 5 * runNew;
			if (!(bodyIs1.velocity.magnitude <= 5))
				k = - 8 * runNew;
			if (!(bodyIs1.velocity.magnitude <= 12))
				k = - 12 * runNew;
			if (!(bodyIs1.velocity.magnitude <= 20))
				k = - 18 * runNew;
		}
		// Drive torque on bodyIs4 falls with speed as 1/(1 + 0.4v). With k -8 at speed 10 and
		// maxvelocity 1, it is -1120. It is skipped during a soft or main hop.
		if (bunnytrig != 1)
			if (!(bodyIs1.velocity.magnitude >= 95))
				bodyIs4.AddRelativeTorque(0, 700 * k * bfcar1.maxvelocity / (1 + bodyIs1.velocity.magnitude * 0.4f), 0);
			else
				bodyIs4.AddRelativeTorque(0, 400 * k * bfcar1.maxvelocity / (1 + bodyIs1.velocity.magnitude * 0.4f), 0);
		if (cp_grcollider.gr == 1)
		{
			// Ground roll correction is 4500 times r and rr. Each also adds a nose-down pitch in
			// proportion to its magnitude.
			bodyIs1.AddRelativeTorque(0, 0, 4500 * r);
			bodyIs1.AddRelativeTorque(0, 0, 4500 * rr);
		}
		else
			rrS = UnityEngine.Mathf.MoveTowards(rrS, 0, 0.05f * UnityEngine.Time.deltaTime);
		if (cp_grcollider.gr == 1)
		{
			bodyIs1.AddRelativeTorque(- UnityEngine.Mathf.Abs(1500 * r), 0, 0);
			bodyIs1.AddRelativeTorque(- UnityEngine.Mathf.Abs(1500 * rr), 0, 0);
		}
		// The in-air pitch from the charged fAdd applies only above 0.5. fAddF applies whenever
		// the rear wheel is off the ground.
		if (cp_grcollider.gr == 0 && !(fAdd <= 0.5f))
			bodyIs1.AddRelativeTorque(- 4500 * fAdd * 3, 0, 0);
		if (cp_grcollider.gr == 0)
			bodyIs1.AddRelativeTorque(4500 * fAddF * 5, 0, 0);
		if (cp_grcollider.gr == 1)
			bodyIs1.AddRelativeTorque(- 4500 * UnityEngine.Mathf.Clamp(fAddH, 0, 100), 0, 0);
		UnityEngine.Vector3 fsurf = cp_grcollider.vcollground;
		testbox2.position = bodyIs1.rigidbody.transform.position;
		testbox2.rotation = UnityEngine.Quaternion.LookRotation(bodyIs1.rigidbody.transform.TransformDirection(UnityEngine.Vector3.left), fsurf);
		// Pitch values below 180 are shifted by 360, so the scale below treats small positive
		// pitches as 360.
		float s_y = bodyIs1.rigidbody.transform.localEulerAngles.x;
		float s_x = testbox2.localEulerAngles.z;
		if (!(s_y >= 180))
			s_y += 360;
		if (!(s_x >= 180))
			s_x += 360;
		if (cp_grcollider.gr == 0 && cp_grcollider_front.gr == 0)
			if (!(HBarUnlock2 <= 0))
				bodyIs1.AddRelativeTorque(4500 * (f * 0.5f), 0, 0);
		if (cp_grcollider.gr == 1)
			if (!(f <= 0))
				bodyIs1.AddRelativeTorque(4500 * (f * 0.5f), 0, 0);
		if (cp_grcollider.gr == 1 && !(f >= 0))
		{
			// The backward lean torque scales with pitch: at 360 (or a small positive pitch) the
			// factor is 1.22, at 330 it is 0.62, and at 300 or below it is 0.02.
			float myf = 1.2f * ((UnityEngine.Mathf.Clamp(s_y, 300, 360) - 299) / 60);
			bodyIs1.AddRelativeTorque(4500 * (f * 1f) * myf, 0, 0);
		}
		else if (bfcar1.RHydra)
			bodyIs1.AddRelativeTorque(4500 * (naklons + naklonw), 0, 0);
		// The twist yaw torque lasts while fr2 is positive. From 10, fr2 falls by 0.1 per step to
		// 0.05 in about 100 steps, then by 0.0025 per step.
		if (!(fr2 <= 0))
		{
			bodyIs1.AddRelativeTorque(0, 750f, 0);
			if (!(fr2 <= 0.05f))
				fr2 -= 0.1f;
			else
				fr2 -= 0.0025f;
			fr2 = UnityEngine.Mathf.Clamp(fr2, 0, 100);
		}
	}
	
	public virtual void  RotationsAndCam()
	{
		// Steering is applied by setting the yaw of bodyIs2 and the control transform to st
		// directly, with no torque.
		UnityEngine.Vector3 bodyAngles = bodyIs2.transform.localEulerAngles;
		bodyAngles.y = st;
		bodyIs2.transform.localEulerAngles = bodyAngles;
		UnityEngine.Vector3 controlAngles = control.localEulerAngles;
		controlAngles.y = st;
		control.localEulerAngles = controlAngles;
		if (!holdcontrol2)
		{
			UnityEngine.Vector3 camPos = cam1.transform.localPosition;
			camPos.x = st * 0.01f;
			cam1.transform.localPosition = camPos;
			// While the hop window has more than 40 steps left, bbb1 climbs toward 38. It then
			// falls back, so the camera lifts by up to 38 * 0.015 = 0.57.
			if (!(bbb2 <= 40) && !(bbb2 <= 0) && bbb1 < 38)
				bbb1++;
			if (!(bbb2 >= 40) && !(bbb2 <= 0))
				bbb1--;
			if (!(naklons <= naklons1))
				naklons1 += 0.04f;
			if (!(naklons >= naklons1))
				naklons1 -= 0.04f;
			if (!(naklons1 <= 0))
				naklons1f += 0.1f;
			else
				naklons1f -= 0.1f;
			naklons1f = UnityEngine.Mathf.Clamp(naklons1f, 1, 4);
			camPos = cam1.transform.localPosition;
			camPos.z = bbb1 * 0.015f + camstartpos.z - xbalance * 0.008f;
			cam1.transform.localPosition = camPos;
			camPos = cam1.transform.localPosition;
			camPos.y = bbb1 * 0.015f + camstartpos.y;
			cam1.transform.localPosition = camPos;
			// Forward drive (k below 0) builds a bob: runk rises to 1 and the run phase advances
			// with speed. The sway is sin(run) sideways and sin(2·run) vertically, so the vertical
			// bob runs at twice the rate.
			if (!(k >= 0))
			{
				if (!(runk >= 1))
					runk += 0.01f * bodyIs1.velocity.magnitude + 0.05f;
				if (!(runk <= 1))
					runk = 1;
				run += 0.05f * runk * UnityEngine.Mathf.Clamp(bodyIs1.velocity.magnitude * 0.02f, 0, 1) + 0.01f;
			}
			else if (!(runk <= 0))
				runk -= 0.05f;
			if (!(runk >= 0))
			{
				runk = 0;
				run = 0;
			}
			// In the air the slope-lean target is 0. maxnaklonTo follows its target at 1 per
			// second and shifts the camera by 1.5 per unit.
			if (cp_grcollider.gr == 0)
				maxnaklon = 0;
			maxnaklonTo = UnityEngine.Mathf.Clamp(UnityEngine.Mathf.MoveTowards(maxnaklonTo, maxnaklon, UnityEngine.Time.deltaTime), - 1, 1);
			camPos = cam1.transform.localPosition;
			camPos.x += UnityEngine.Mathf.Sin(run) * 0.025f * runk + maxnaklonTo * 1.5f;
			cam1.transform.localPosition = camPos;
			camPos = cam1.transform.localPosition;
			camPos.y += UnityEngine.Mathf.Sin(2 * run) * 0.05f * runk;
			cam1.transform.localPosition = camPos;
			// This local f1 is separate from the field f1. Both sways add a 0.002 sinusoid to the
			// resting quaternion components.
			float f1 = UnityEngine.Mathf.Sin(UnityEngine.Time.time * 3) * 0.002f + cam1_sz;
			UnityEngine.Quaternion qqq = cam1.transform.localRotation;
			qqq.z = f1;
			cam1.transform.localRotation = qqq;
			float f0 = UnityEngine.Mathf.Sin(UnityEngine.Time.time * 4) * 0.002f + cam1_sx;
			UnityEngine.Quaternion qqq2 = cam1.transform.localRotation;
			qqq2.x = f0;
			cam1.transform.localRotation = qqq2;
			if (camtrig == 1)
				camtrig1 += 0.025f;
			else
				camtrig1 -= 0.025f;
			camtrig1 = UnityEngine.Mathf.Clamp(camtrig1, 0, 10);
			// Field of view widens with speed. At speed 40 it is 55 + 22 = 77, plus camtrig1.
			cam1.fieldOfView = 55 + UnityEngine.Mathf.Clamp(bodyIs1.velocity.magnitude * 0.55f, 0, 50) + camtrig1;
			// Camera pitch drops with speed (up to 35 degrees) and rises with shake (vt * 0.5),
			// the player's CamTurn and the back-lean tilt.
			float camPitch = 25 - UnityEngine.Mathf.Clamp(bodyIs1.velocity.magnitude * 0.8f, 0, 35) + vt * 0.5f - camtrig1 * 2 + bfcar1.CamTurn + naklonCam1;
			UnityEngine.Vector3 v_cam1 = camshake.localEulerAngles;
			v_cam1.x = camPitch;
			camshake.localEulerAngles = v_cam1;
			UnityEngine.Vector3 v_cam2 = camshake.localEulerAngles;
			v_cam2.y = tback1;
			camshake.localEulerAngles = v_cam2;
			UnityEngine.Vector3 v_cam3 = camshake.localEulerAngles;
			v_cam3.z = 0;
			camshake.localEulerAngles = v_cam3;
			// Each Euler axis is written and then read back before the next is layered on. Yaw
			// becomes tback1 + st/2, and roll and pitch receive the run bob.
			float camYaw = camshake.localEulerAngles.y + st * 0.5f;
			UnityEngine.Vector3 v_cam4 = camshake.localEulerAngles;
			v_cam4.y = camYaw;
			camshake.localEulerAngles = v_cam4;
			float camRoll = camshake.localEulerAngles.z + UnityEngine.Mathf.Sin(run) * 4 * runk;
			UnityEngine.Vector3 v_cam5 = camshake.localEulerAngles;
			v_cam5.z = camRoll;
			camshake.localEulerAngles = v_cam5;
			float camPitch2 = camshake.localEulerAngles.x - UnityEngine.Mathf.Sin(run) * 4 * runk;
			UnityEngine.Vector3 v_cam6 = camshake.localEulerAngles;
			v_cam6.x = camPitch2;
			camshake.localEulerAngles = v_cam6;
		}
	}
	
	public virtual void  Drop1()
	{
		// oldVelocity2 ends up as the speed from the previous step, which is used as the speed
		// before impact.
		oldVelocity2 = oldVelocity1;
		oldVelocity1 = bodyIs1.velocity.magnitude;
		// longx1x2 is a peak-hold of the distance between controlx1 and controlx2. It jumps up at
		// once and decays by 0.005 per step.
		if (!(longx1x2 >= UnityEngine.Vector3.Magnitude(controlx1.position - controlx2.position)))
			longx1x2 = UnityEngine.Vector3.Magnitude(controlx1.position - controlx2.position);
		// Above 0.7, the stretch drives blur (10 times the stretch, truncated) and desaturation.
		if (!(longx1x2 <= 0.7f))
		{
			MotionBlurScale = (int) (10 * longx1x2);
			CCSaturateT = UnityEngine.Mathf.Clamp(1 - longx1x2 * 1.1f, 0, 0.7f);
		}
		// A crash triggers on a stretch above 1.1 or a head hit count above 15, and only while
		// riding and after the remount grace. Setting holdcontrol2 inside this block stops it from
		// firing again.
		if (longx1x2 > 1.1f || !(Head_collider.colla <= 15))
			if (!holdcontrol2 && !(UpTimer1 > 0))
			{
				bfcar1.finishtrig = 1;
				bfcar1.SetNofinish();
				BikeCamVignetting.enabled = true;
				CCSaturateT = 0;
				Abberations = (int) (15 * bodyIs1.velocity.magnitude);
				VignIntensity = - 2f;
				// The camera object is reparented to the static object and its joint destroyed, so
				// it no longer follows the bike.
				camobj.transform.parent = camobjstatic.transform;
				camobj.rigidbody.angularDrag = 5;
				UnityEngine.Object.Destroy(detachcam);
				shaker_collider_box.enabled = false;
				cam_collider_box.enabled = true;
				bfcar1.SetCrashpos1();
				holdcontrol2 = true;
				hands1.SetActive(false);
				falltrig.enabled = true;
				dropVibro = oldVelocity2;
				// Spin scale: a magnitude above 0.5 is multiplied by the speed again, and a
				// smaller one is pinned to ±0.5 times the speed. At speed 10, a random 0.3 gives 3
				// and then 30, and 0.02 gives 5. Exactly 0 stays 0.
				float ccc = UnityEngine.Random.Range(- 1f, 1f) * oldVelocity2;
				if (ccc > 0.5f || !(ccc >= - 0.5f))
					ccc *= oldVelocity2;
				else if (!(ccc <= 0))
					ccc = 0.5f * oldVelocity2;
				else if (!(ccc >= 0))
					ccc = - 0.5f * oldVelocity2;
				bodyIs1.AddRelativeTorque(4000000, 40000000 * ccc, 40000000 * ccc);
				UnityEngine.MonoBehaviour.print(oldVelocity2);
				UnityEngine.Vector3 boxpos = new UnityEngine.Vector3();
				// Four boxes spawn at offsets (+1,0,0), (-1,0,0), (-1,1,0) and (-1,2,0), with the
				// effect at the last one.
				boxpos = bodyIs1.transform.position;
				boxpos.x += 1;
				UnityEngine.Object.Instantiate(box1, boxpos, UnityEngine.Quaternion.identity);
				boxpos.x -= 2;
				UnityEngine.Object.Instantiate(box1, boxpos, UnityEngine.Quaternion.identity);
				boxpos.y += 1;
				UnityEngine.Object.Instantiate(box1, boxpos, UnityEngine.Quaternion.identity);
				boxpos.y += 1;
				UnityEngine.Object.Instantiate(box1, boxpos, UnityEngine.Quaternion.identity);
				UnityEngine.Object.Instantiate(CollisionFX1, boxpos, UnityEngine.Quaternion.identity);
				// A stretch above 1 sets bodyIs3's hinge break force to 1, so it gives way under
				// almost any load.
				if (!(longx1x2 <= 1))
				{
					UnityEngine.HingeJoint hConnectedBody = null;
					hConnectedBody = (UnityEngine.HingeJoint) bodyIs3.GetComponent(typeof(UnityEngine.HingeJoint));
					hConnectedBody.breakForce = 1;
				}
			}
		if (!(longx1x2 <= 0))
			longx1x2 -= 0.005f;
		// Runs once after bfcar1 reports crashed1. It detaches the ragdoll, frees its five linking
		// joints and softens its CharacterJoint limits.
		if (bfcar1.crashed1 && !RAGDOLLdropped)
		{
			RAGDOLL.transform.parent = null;
			RAGDOLLdropped = true;
			RAGDOLL_h1.connectedBody = null;
			RAGDOLL_h2.connectedBody = null;
			RAGDOLL_f1.connectedBody = null;
			RAGDOLL_f2.connectedBody = null;
			RAGDOLL_s2.connectedBody = null;
			UnityEngine.Component[] joints = null;
			joints = RAGDOLL_bip.GetComponentsInChildren(typeof(UnityEngine.CharacterJoint), true);
			int i;
			for (i = 0; i < joints.Length; i++)
			{
				UnityEngine.CharacterJoint joint = (UnityEngine.CharacterJoint) joints[i].GetComponent(typeof(UnityEngine.CharacterJoint));
				UnityEngine.SoftJointLimit lmt = joint.highTwistLimit;
				lmt.spring = 10;
				joint.highTwistLimit = lmt;
				UnityEngine.SoftJointLimit lmt2 = joint.lowTwistLimit;
				lmt2.spring = 10;
				joint.lowTwistLimit = lmt2;
				UnityEngine.SoftJointLimit lmt3 = joint.swing1Limit;
				lmt3.spring = 15;
				joint.swing1Limit = lmt3;
			}
			UnityEngine.Vector3 boxpos = new UnityEngine.Vector3();
			boxpos = RAGDOLL.transform.position;
			boxpos.x += 1;
			UnityEngine.Object.Instantiate(box1, boxpos, UnityEngine.Quaternion.identity);
			boxpos.x -= 2;
			UnityEngine.Object.Instantiate(box1, boxpos, UnityEngine.Quaternion.identity);
			boxpos.y += 1;
			UnityEngine.Object.Instantiate(box1, boxpos, UnityEngine.Quaternion.identity);
			boxpos.y += 1;
			UnityEngine.Object.Instantiate(box1, boxpos, UnityEngine.Quaternion.identity);
			UnityEngine.Object.Instantiate(CollisionFX1, boxpos, UnityEngine.Quaternion.identity);
		}
	}
	
	public virtual void  AnimHand1()
	{
		// Idle plays below speed 10 and run above 10. Exactly 10 changes nothing.
		if (!(bodyIs1.velocity.magnitude >= 10) && breake_switch1 == 0)
			handlebar1.animation.CrossFade("idle", 0.2f);
		if (!(bodyIs1.velocity.magnitude <= 10) && breake_switch1 == 0)
			handlebar1.animation.CrossFade("run", 0.2f);
		// breake_switch1 latches the brake clip above 5, so idle and run cannot override it. The
		// latch releases when breake drops under 4.
		if (!(breake <= 5) && breake_switch1 == 0)
		{
			handlebar1.animation.CrossFade("brake", 0.2f);
			breake_switch1 = 1;
		}
		if (!(breake >= 4))
			breake_switch1 = 0;
	}
	
	public float a;
	
	public float b;
	
	public float c;
	
	public float d;
	
	public float addDrag;
	
	/// <summary>
	/// bodyIs1 is the main body: its speed drives nearly every formula, and it receives the
	/// balance, hop and lean torques.
	/// </summary>
	public UnityEngine.Rigidbody bodyIs1;
	
	public UnityEngine.Rigidbody bodyIs2;
	
	public UnityEngine.Rigidbody bodyIs3;
	
	/// <summary>
	/// bodyIs4 receives drive torque and main-brake drag, and its material takes the skid friction.
	/// </summary>
	public UnityEngine.Rigidbody bodyIs4;
	
	public UnityEngine.PhysicMaterial bodyIs4Mat;
	
	public UnityEngine.Rigidbody bodyRes1;
	
	public UnityEngine.Rigidbody bodyRes2;
	
	public UnityEngine.Rigidbody bodyBalance;
	
	public UnityEngine.Rigidbody bodysolver1;
	
	public UnityEngine.Transform testbox;
	
	public UnityEngine.Transform testbox2;
	
	private UnityEngine.HingeJoint whold;
	
	public UnityEngine.ConfigurableJoint fork_spring;
	
	public UnityEngine.GameObject grcollider;
	
	public collision_play cp_grcollider;
	
	public collision_play cp_grcollider_front;
	
	public ColorCorrectionCurves CCSaturate;
	
	public Vignetting BikeCamVignetting;
	
	public Easyflow MotionBlur;
	
	public ColorCorrectionCurves CCSaturate1;
	
	public Vignetting BikeCamVignetting1;
	
	public Easyflow MotionBlur1;
	
	private float CCSaturateT;
	
	private int Abberations;
	
	private float VignIntensity;
	
	private int MotionBlurScale;
	
	public UnityEngine.Transform controlx1;
	
	public UnityEngine.Transform controlx2;
	
	/// <summary>
	/// This is the peak-held fork stretch used for crash detection and fork stiffness.
	/// </summary>
	private float longx1x2;
	
	private float d_longx;
	
	private float v_longx;
	
	public UnityEngine.GameObject handlebar1;
	
	public int breake_switch1;
	
	public UnityEngine.GameObject RAGDOLL;
	
	public UnityEngine.GameObject RAGDOLL_bip;
	
	public UnityEngine.GameObject RAGDOLL_bip2;
	
	public UnityEngine.BoxCollider RAGDOLLcollision1;
	
	public bool RAGDOLLdropped;
	
	public UnityEngine.ConfigurableJoint RAGDOLL_h1;
	
	public UnityEngine.ConfigurableJoint RAGDOLL_h2;
	
	public UnityEngine.ConfigurableJoint RAGDOLL_f1;
	
	public UnityEngine.ConfigurableJoint RAGDOLL_f2;
	
	public UnityEngine.SpringJoint RAGDOLL_s2;
	
	public collision_play Head_collider;
	
	public UnityEngine.ConfigurableJoint detachcam;
	
	public UnityEngine.BoxCollider cam_collider_box;
	
	public UnityEngine.BoxCollider shaker_collider_box;
	
	public UnityEngine.BoxCollider cube_board_collider_box;
	
	public UnityEngine.Transform control;
	
	public UnityEngine.CapsuleCollider falltrig;
	
	public UnityEngine.GameObject box1;
	
	public UnityEngine.GameObject CollisionFX1;
	
	private float cam1_sz;
	
	private float cam1_sx;
	
	public UnityEngine.Camera cam1;
	
	public UnityEngine.Transform camshake;
	
	public UnityEngine.GameObject camobj;
	
	public UnityEngine.GameObject camobjstatic;
	
	public UnityEngine.GameObject hands1;
	
	public int spownpos;
	
	public bool loadedspown1;
	
	public int starttimer1;
	
	public bool holdcontrol1;
	
	/// <summary>
	/// holdcontrol2 is true while walking or after a crash, and it blocks rider input and riding
	/// physics.
	/// </summary>
	public bool holdcontrol2;
	
	private float dropVibro;
	
	private float oldVelocity1;
	
	private float oldVelocity2;
	
	public UnityEngine.GameObject ter;
	
	public FPS_COUNTER fps2;
	
	public VarBufferScr bfcar1;
	
	private float k;
	
	private float t;
	
	/// <summary>
	/// st is the steering angle in degrees, bounded by BalanceInput1's speed-dependent limit.
	/// </summary>
	private float st;
	
	private float r;
	
	public float rr;
	
	public float rrS;
	
	public float rXT;
	
	private float f;
	
	public float fAdd;
	
	private float fAddF;
	
	private float fAddH;
	
	private float fAddHAcc;
	
	private float f1;
	
	private float fr1;
	
	private float fr2;
	
	private float rrOnAir;
	
	private float oldangz;
	
	private float angvel;
	
	private float ax;
	
	private float maxy;
	
	private float maxnaklon;
	
	private float maxnaklonTo;
	
	private float xbalance;
	
	private float xbalanceNew;
	
	private float xbalance1;
	
	private float Dxbalance1;
	
	private float xbalance1Old;
	
	private bool onAir;
	
	private float oldXIs1;
	
	private float oldXIs12;
	
	public UnityEngine.Transform xbalanceVar;
	
	public float xbalanceInput;
	
	private float bb;
	
	private float bb1;
	
	private float bbbalance;
	
	private float bbx;
	
	private float bbb;
	
	private int bbb1;
	
	private float bbb2;
	
	private int bbtrig;
	
	private float naklonw;
	
	public float naklons;
	
	public float naklonsX;
	
	public float naklonCam1;
	
	private float naklons1;
	
	private float naklons2;
	
	private float naklons1f;
	
	private float BTimer;
	
	private float HBarUnlock;
	
	private float HBarUnlock2;
	
	/// <summary>
	/// k1 is the balance gain: 15 normally, 40 while braking or twisting.
	/// </summary>
	private int k1;
	
	private float maxup;
	
	private int bunnytrig;
	
	private float balance1;
	
	private float xx;
	
	private float xx1;
	
	private float breake;
	
	private float breake1;
	
	private float main_brakes;
	
	private float us_breake;
	
	private float run;
	
	private float runk;
	
	private float vt;
	
	private float camshakeblur;
	
	private int camshakeblurk;
	
	public int camtrig;
	
	public float camtrig1;
	
	/// <summary>
	/// Htrig latches the get-off/get-on input until the axis returns to 0.
	/// </summary>
	private bool Htrig;
	
	private float UpTimer1;
	
	public float tback1;
	
	private UnityEngine.Vector3 camstartpos;
	
	public float timer1;
	
	public int startnofile;
	
	public UnityEngine.GameObject FPSController1;
	
	public UnityEngine.GameObject FPSCam1;
	
	public UnityEngine.GameObject FPSCam2;
	
	public UnityEngine.Transform CameraShift;
	
	public float runNew;
	
	/// <summary>
	/// runNewDir is 1 while the stroke is rising and 2 while it is falling.
	/// </summary>
	public float runNewDir;
	
	public int runHold;
}
