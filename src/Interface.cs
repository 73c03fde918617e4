/// <summary>
/// Draws the heads-up display and in-scene menus of a riding scene and turns their clicks into
/// calls on the shared VarBufferScr (bfcar1) or PlayerPrefs writes followed by reloading level 1.
/// Each frame Update advances the timers (tab_show, pong1, run1) and handles slow-motion and scene
/// keys. On its first frame it places the rider from PlayerPrefs. OnGUI reads those timers to fade,
/// pulse and auto-hide what it draws, and calls DrawMenu and DrawDebug only while show_menus holds.
/// The PlayerPrefs key "spownpos" links the spawn buttons to the next load: 100 selects a saved
/// custom pose, and any other value indexes spown.
/// </summary>
[System.Serializable]
public class Interface : UnityEngine.MonoBehaviour
{
	public void Start()
	{
	}
	
	public void Update()
	{
		// tab_show counts seconds upward and stops growing once it reaches 80.
		if (!(tab_show >= 80))
		{
			tab_show += UnityEngine.Time.deltaTime;
		}
		// Menus hide on their own once tab_show passes 3. Tab resets it to 0, which gives about 3
		// seconds; the MENU button sets it to -40, which gives about 43 seconds.
		if (!(tab_show <= 3))
		{
			show_menus = false;
		}
		// In movie mode both blur effects are switched on each frame and then switched off again
		// in any frame where a slow-motion axis is held.
		if (bfcar1.moviemode)
		{
			MBlurRe.enabled = true;
			MBlurRe2.enabled = true;
			// SlowMo1 slows fast: each frame takes 0.1 off timeScale, down to a floor of 0.05.
			// From 1 it reaches 0 after ten frames, which clamps to 0.05. fixedDeltaTime drops
			// 0.001 per frame to 0.001, so physics steps shrink along with time.
			if (UnityEngine.Input.GetAxis("SlowMo1") != 0)
			{
				float slowed = UnityEngine.Time.fixedDeltaTime;
				slowed -= 0.001f;
				UnityEngine.Time.fixedDeltaTime = UnityEngine.Mathf.Clamp(slowed, 0.001f, 0.01f);
				slowed = UnityEngine.Time.timeScale;
				slowed -= 0.1f;
				UnityEngine.Time.timeScale = UnityEngine.Mathf.Clamp(slowed, 0.05f, 1);
				MBlurRe.enabled = false;
				MBlurRe2.enabled = false;
			}
			else if (UnityEngine.Input.GetAxis("SlowMo2") != 0)
			{
				// SlowMo2 slows gradually: timeScale drops 0.005 per frame to a floor of 0.01, so
				// going from 1 takes about 198 frames. fixedDeltaTime may fall as low as 0.0001.
				UnityEngine.Time.fixedDeltaTime -= 0.00005f;
				UnityEngine.Time.fixedDeltaTime = UnityEngine.Mathf.Clamp(UnityEngine.Time.fixedDeltaTime, 0.0001f, 0.01f);
				UnityEngine.Time.timeScale -= 0.005f;
				UnityEngine.Time.timeScale = UnityEngine.Mathf.Clamp(UnityEngine.Time.timeScale, 0.01f, 1);
				MBlurRe.enabled = false;
				MBlurRe2.enabled = false;
			}
			else if (UnityEngine.Input.GetAxis("SlowMo3") != 0)
			{
				// SlowMo3 steps in quarters, 1 → 0.75 → 0.5 → 0.25, and stops there.
				// fixedDeltaTime is held between 0.005 and 0.01.
				UnityEngine.Time.fixedDeltaTime -= 0.005f;
				UnityEngine.Time.fixedDeltaTime = UnityEngine.Mathf.Clamp(UnityEngine.Time.fixedDeltaTime, 0.005f, 0.01f);
				UnityEngine.Time.timeScale -= 0.25f;
				UnityEngine.Time.timeScale = UnityEngine.Mathf.Clamp(UnityEngine.Time.timeScale, 0.25f, 1);
				MBlurRe.enabled = false;
				MBlurRe2.enabled = false;
			}
			else
			{
				// With no slow-motion axis held, time recovers. fixedDeltaTime jumps straight back
				// to its 0.01 cap in one frame. timeScale climbs 0.05 per frame, so it takes 19
				// frames to go from 0.05 back to 1.
				UnityEngine.Time.fixedDeltaTime += 0.01f;
				UnityEngine.Time.timeScale += 0.05f;
				UnityEngine.Time.fixedDeltaTime = UnityEngine.Mathf.Clamp(UnityEngine.Time.fixedDeltaTime, 0.0001f, 0.01f);
				UnityEngine.Time.timeScale = UnityEngine.Mathf.Clamp(UnityEngine.Time.timeScale, 0.05f, 1);
			}
			// ReplayDump runs before the reload so its work happens in this scene. Backspace uses
			// GetKey, so holding it triggers this every frame it stays down.
			if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Return) || UnityEngine.Input.GetButtonDown("360_Start") || UnityEngine.Input.GetKey(UnityEngine.KeyCode.Backspace))
			{
				bfcar1.ReplayDump();
				UnityEngine.Application.LoadLevel(1);
			}
			// Escape leaves for level 2 only in a built player and only while CLock is off; with
			// CLock on, Escape goes to SwapLook below instead.
			if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape) && !UnityEngine.Application.isEditor && !bfcar1.CLock)
			{
				UnityEngine.Application.LoadLevel(2);
			}
		}
		// Tab both swaps the look mode and toggles the menus. Opening them restarts the auto-hide
		// count in tab_show.
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Tab))
		{
			bfcar1.SwapLook();
			show_menus = !show_menus;
			if (show_menus)
			{
				tab_show = 0;
			}
		}
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape) && bfcar1.CLock)
		{
			bfcar1.SwapLook();
		}
		// Speed shown is the body's velocity magnitude times 0.75, rounded; a magnitude of 20
		// shows "15 km/h".
		VeloText.text = UnityEngine.Mathf.Round(car1.bodyIs1.velocity.magnitude * 0.75f).ToString() + " km/h";
		// Placement runs only on the first Update after a load, because setpos1 latches it off
		// below.
		if (!setpos1)
		{
			// Value 100 is written by the SetSpawn buttons and means "use the saved pose". The
			// stored height is raised by 0.1.
			if (UnityEngine.PlayerPrefs.GetInt("spownpos") == 100)
			{
				// Transform.position returns a Vector3 struct copy. Each axis is therefore set on
				// a local and assigned back; writing car1_position.position.x directly would not
				// compile.
				UnityEngine.Vector3 savedPosition = car1_position.position;
				savedPosition.x = UnityEngine.PlayerPrefs.GetFloat("spownSavedPosX");
				car1_position.position = savedPosition;
				savedPosition = car1_position.position;
				savedPosition.y = UnityEngine.PlayerPrefs.GetFloat("spownSavedPosY") + 0.1f;
				car1_position.position = savedPosition;
				savedPosition = car1_position.position;
				savedPosition.z = UnityEngine.PlayerPrefs.GetFloat("spownSavedPosZ");
				car1_position.position = savedPosition;
				// Rotation components are copied raw into the quaternion and set on the transform
				// once all four are in, since the transform normalizes each rotation it is given.
				UnityEngine.Quaternion savedRotation = car1_position.rotation;
				savedRotation.x = UnityEngine.PlayerPrefs.GetFloat("spownSavedRotX");
				savedRotation.y = UnityEngine.PlayerPrefs.GetFloat("spownSavedRotY");
				savedRotation.z = UnityEngine.PlayerPrefs.GetFloat("spownSavedRotZ");
				savedRotation.w = UnityEngine.PlayerPrefs.GetFloat("spownSavedRotW");
				car1_position.rotation = savedRotation;
			}
			else
			{
				// A missing key reads back as 0, so this stores the 0 explicitly.
				if (UnityEngine.PlayerPrefs.GetInt("spownpos") == 0)
				{
					UnityEngine.PlayerPrefs.SetInt("spownpos", 0);
				}
				// Any value other than 100 is used directly as an index into spown, so it must be
				// within the array's bounds.
				car1_position.position = spown[UnityEngine.PlayerPrefs.GetInt("spownpos")].position;
				car1_position.rotation = spown[UnityEngine.PlayerPrefs.GetInt("spownpos")].rotation;
				// The spawn transform's localScale sets the scatter. X and z each get a random
				// offset within ±localScale on that axis; a scale x of 2 moves the rider anywhere
				// from 2 left to 2 right of the spawn point. Height and rotation are left exactly
				// as the spawn point has them.
				float spreadX = car1_position.position.x + UnityEngine.Random.Range(-spown[UnityEngine.PlayerPrefs.GetInt("spownpos")].localScale.x, spown[UnityEngine.PlayerPrefs.GetInt("spownpos")].localScale.x);
				UnityEngine.Vector3 spawnPosition = car1_position.position;
				spawnPosition.x = spreadX;
				car1_position.position = spawnPosition;
				float spreadZ = car1_position.position.z + UnityEngine.Random.Range(-spown[UnityEngine.PlayerPrefs.GetInt("spownpos")].localScale.z, spown[UnityEngine.PlayerPrefs.GetInt("spownpos")].localScale.z);
				spawnPosition = car1_position.position;
				spawnPosition.z = spreadZ;
				car1_position.position = spawnPosition;
			}
			// This is set after either branch, so later frames never move the rider again until a
			// reload resets the field.
			setpos1 = true;
		}
		// pong1 bounces between about 0.2 and 1 at one unit per second, so one full cycle takes
		// about 1.6 s. OnGUI uses it as a pulsing alpha.
		pong1 += d_pong1 * UnityEngine.Time.deltaTime;
		if (!(pong1 >= 0.2f))
		{
			d_pong1 = 1;
		}
		if (!(pong1 <= 1))
		{
			d_pong1 = -1;
		}
		// run1 sweeps from 0 to 20 once per second and then wraps to 0. OnGUI fully lights the
		// vote or insane icon whose index equals round(run1), so a highlight runs along each row.
		run1 += 20 * UnityEngine.Time.deltaTime;
		if (!(run1 <= 20))
		{
			run1 = 0;
		}
	}
	
	public void OnGUI()
	{
		// The cursor shows only while the mouse is moving and the right button is up. Any idle
		// event or right-button drag hides it.
		if (UnityEngine.Input.GetAxis("Mouse X") == 0 && UnityEngine.Input.GetAxis("Mouse Y") == 0 || UnityEngine.Input.GetMouseButton(1))
		{
			UnityEngine.Screen.showCursor = false;
		}
		else
		{
			UnityEngine.Screen.showCursor = true;
		}
		// The right Sixense controller can be absent, so it is null-checked before its button is
		// read.
		SixenseInput.Controller controller = SixenseInput.GetController(SixenseHands.RIGHT);
		if (controller != null && controller.GetButton(SixenseButtons.FOUR))
		{
			alpha = 1;
		}
		// Enter or Backspace, or the right Sixense controller's button FOUR, snaps the fade
		// overlay back to fully opaque; it then fades out at fadeSpeed per second, five seconds
		// from 1 to 0, stepped on the repaint alone, since OnGUI runs for several events a frame.
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Backspace) || UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Return))
		{
			alpha = 1;
		}
		if (UnityEngine.Event.current.type == UnityEngine.EventType.Repaint)
			alpha += fadeDir * fadeSpeed * UnityEngine.Time.deltaTime;
		// Clamping keeps alpha in 0..1, so the fade rests at 0 instead of going negative every
		// repaint.
		alpha = UnityEngine.Mathf.Clamp01(alpha);
		// rideStyle is set inside the stats loop and reused after it for the "View your ride"
		// button. There it holds GUIStyle24 from the last row.
		UnityEngine.GUIStyle rideStyle = null;
		UnityEngine.Color fadeColor = UnityEngine.GUI.color;
		fadeColor.a = alpha;
		UnityEngine.GUI.color = fadeColor;
		// The fade texture uses drawDepth (-1000) as its GUI depth.
		UnityEngine.GUI.depth = drawDepth;
		// Below an alpha of 0.02 the full-screen overlay is not drawn at all.
		if (!(alpha <= 0.02f))
		{
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), fadeOutTexture);
		}
		// Alpha goes back to 1 so the widgets drawn after the overlay are opaque.
		UnityEngine.Color opaqueColor = UnityEngine.GUI.color;
		opaqueColor.a = 1;
		UnityEngine.GUI.color = opaqueColor;
		// When walking with the look locked, the cursor is locked and a centred marker is drawn.
		// It is a 24-px green box while DragVb1 is on an object and an 8-px box otherwise.
		if (bfcar1.CLock && bfcar1.walk)
		{
			UnityEngine.Screen.lockCursor = true;
			if (DragVb1.OnObject)
			{
				UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 14, UnityEngine.Screen.height / 2 - 14, 24, 24), string.Empty, GREENFontStyle);
			}
			else
			{
				UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 4, UnityEngine.Screen.height / 2 - 4, 8, 8), string.Empty, GUIStyle5);
			}
		}
		else
		{
			UnityEngine.Screen.lockCursor = false;
		}
		// From here on, every GUI rect is scaled by ScreenScale in x and y. The fade and the
		// crosshair above are drawn before this and stay in raw screen pixels.
		UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(UnityEngine.Vector3.zero, UnityEngine.Quaternion.identity, new UnityEngine.Vector3(bfcar1.ScreenScale, bfcar1.ScreenScale, 1));
		// This is a one-time latch. The first frame with finishtrig at 1 shows the finish button,
		// and display_Playernames_show_finish keeps it from coming back after a click clears
		// display_PrePlayernames.
		if (!display_PrePlayernames && bfcar1.finishtrig == 1 && !display_Playernames_show_finish)
		{
			display_Playernames_show_finish = true;
			display_PrePlayernames = true;
		}
		if (bfcar1.finishtrig == 0)
		{
			UnityEngine.Color speedColor = UnityEngine.Color.white;
			// velocity1 is refreshed only while finishtrig is 0, so after the finish it keeps the
			// last value from the ride.
			velocity1 = car1.bodyIs1.velocity.magnitude;
			speedColor.r = velocity1 * 0.04f;
			speedColor.g = 2 - velocity1 * 0.015f * 2;
			speedColor.b = 0;
			UnityEngine.GUI.color = speedColor;
			// Lean car1.rr widens the bars by rr*100. Positive lean widens them to the right; for
			// rr 0.2 the width becomes 60. Negative lean shifts x left by the same amount and
			// widens them; for rr -0.2, x moves 20 left and the width is also 60.
			float positiveLean = 0;
			float negativeLean = 0;
			if (!(car1.rr <= 0))
			{
				positiveLean = car1.rr * 100;
			}
			else
			{
				negativeLean = car1.rr * 100;
			}
			UnityEngine.GUI.color = UnityEngine.Color.red;
			// Positive naklonsX grows a red FORWARD bar upward from 51% of the screen height. For
			// 0.1 the top rises 15 px and the height is 25. Negative naklonsX grows a green
			// BACKWARD bar downward; for -0.1 the height is 18. At exactly 0 neither bar is drawn.
			if (!(car1.naklonsX <= 0))
			{
				UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.3f + negativeLean, UnityEngine.Screen.height * 0.51f - car1.naklonsX * 150, 40 + positiveLean - negativeLean, 10 + car1.naklonsX * 150), "FORWARD");
			}
			UnityEngine.GUI.color = UnityEngine.Color.green;
			if (!(car1.naklonsX >= 0))
			{
				UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.3f + negativeLean, UnityEngine.Screen.height * 0.51f, 40 + positiveLean - negativeLean, 10 - car1.naklonsX * 80), "BACKWARD");
			}
			UnityEngine.GUI.color = UnityEngine.Color.white;
			UnityEngine.GUI.color = UnityEngine.Color.red;
			// The same pair of bars is repeated at 0.72 of the screen width with identical sizing.
			if (!(car1.naklonsX <= 0))
			{
				UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.72f + negativeLean, UnityEngine.Screen.height * 0.51f - car1.naklonsX * 150, 40 + positiveLean - negativeLean, 10 + car1.naklonsX * 150), "FORWARD");
			}
			UnityEngine.GUI.color = UnityEngine.Color.green;
			if (!(car1.naklonsX >= 0))
			{
				UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.72f + negativeLean, UnityEngine.Screen.height * 0.51f, 40 + positiveLean - negativeLean, 10 - car1.naklonsX * 80), "BACKWARD");
			}
			UnityEngine.GUI.color = UnityEngine.Color.white;
		}
		if (show_menus)
		{
			// The finish button blinks with pong1. Clicking it swaps it for the stats panel and
			// tells bfcar1 to show high scores.
			if (display_PrePlayernames)
			{
				UnityEngine.Color blinkColor = UnityEngine.GUI.color;
				blinkColor.a = pong1;
				UnityEngine.GUI.color = blinkColor;
				string finishText = "FINISH!\npress to show stats";
				// With nofinish at 1 the "FINISH!" line is dropped and only the stats prompt
				// remains.
				if (bfcar1.nofinish == 1)
				{
					finishText = "press to show stats";
				}
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(450, 40, 150, 80), new UnityEngine.GUIContent(finishText, "Press this button to look your stats."), GREENStyle))
				{
					display_Playernames = true;
					bfcar1.DisplayHiscores = true;
					display_PrePlayernames = false;
				}
				UnityEngine.Color preResetColor = UnityEngine.GUI.color;
				preResetColor.a = 1;
				UnityEngine.GUI.color = preResetColor;
			}
			// The stats panel has four fixed rows, one per entry in playerNames1 and votes/insane,
			// so those arrays need at least four elements. Viewing passes the zero-based row,
			// while votes and insane marks pass row + 1.
			if (display_Playernames)
			{
				UnityEngine.GUI.Box(new UnityEngine.Rect(0, 38, 644, 348), string.Empty, GUIStyle5);
				UnityEngine.GUILayout.BeginArea(new UnityEngine.Rect(2, 40, 640, 450));
				int player = 0;
				for (; player < 4; player++)
				{
					// GUIStyle is a reference type, so this sets the alignment on the skin's
					// shared box style itself, not on a copy.
					rideStyle = UnityEngine.GUI.skin.box;
					rideStyle.alignment = UnityEngine.TextAnchor.MiddleCenter;
					UnityEngine.GUILayout.BeginHorizontal((UnityEngine.GUIStyle)"box", new UnityEngine.GUILayoutOption[0]);
					UnityEngine.GUILayout.Box(bfcar1.playerNames1[player], GUIStyle5, new UnityEngine.GUILayoutOption[]{UnityEngine.GUILayout.Width(400), UnityEngine.GUILayout.Height(75)});
					// Each row's view button takes its own style, GUIStyle21 to GUIStyle24 for
					// rows 0 to 3.
					if (player == 0)
					{
						rideStyle = GUIStyle21;
					}
					else
					{
						if (player == 1)
						{
							rideStyle = GUIStyle22;
						}
						else
						{
							if (player == 2)
							{
								rideStyle = GUIStyle23;
							}
							else
							{
								if (player == 3)
								{
									rideStyle = GUIStyle24;
								}
							}
						}
					}
					if (UnityEngine.GUILayout.Button(new UnityEngine.GUIContent(string.Empty, "View Player " + (player + 1).ToString() + " ride"), rideStyle, new UnityEngine.GUILayoutOption[]{UnityEngine.GUILayout.Width(75), UnityEngine.GUILayout.Height(75)}))
					{
						// ReplayMode is read again after SetView, so both SetView and SetViewMovie
						// run if SetView turns it on.
						if (!bfcar1.ReplayMode)
						{
							bfcar1.SetView(player);
						}
						if (bfcar1.ReplayMode)
						{
							bfcar1.SetViewMovie(player);
						}
						bfcar1.setstop = 1;
					}
					if (UnityEngine.GUILayout.Button(new UnityEngine.GUIContent(string.Empty, "Vote for Player " + (player + 1).ToString()), GUIStyle1, new UnityEngine.GUILayoutOption[]{UnityEngine.GUILayout.Width(75), UnityEngine.GUILayout.Height(75)}))
					{
						bfcar1.UploadVote(player + 1);
					}
					if (UnityEngine.GUILayout.Button(new UnityEngine.GUIContent(string.Empty, "Player " + (player + 1).ToString() + " is INSANE!"), GUIStyle3, new UnityEngine.GUILayoutOption[]{UnityEngine.GUILayout.Width(75), UnityEngine.GUILayout.Height(75)}))
					{
						bfcar1.UploadInsane(player + 1);
					}
					UnityEngine.GUILayout.EndHorizontal();
				}
				// "View your ride" passes index 4, one past the player rows. It also sets
				// moviemode off, which stops the slow-motion handling in Update.
				if (bfcar1.ReplayMode && !sw_movie_back && UnityEngine.GUILayout.Button(new UnityEngine.GUIContent(string.Empty, "View your ride "), rideStyle, new UnityEngine.GUILayoutOption[]{UnityEngine.GUILayout.Width(75), UnityEngine.GUILayout.Height(75)}))
				{
					bfcar1.SetViewMovie(4);
					bfcar1.setstop = 1;
					bfcar1.moviemode = false;
				}
				UnityEngine.GUILayout.EndArea();
				// Each row of icons sits 88 px below the previous one. Vote icons start at y 40 +
				// row*88, and insane icons sit 60 px lower.
				int row = 0;
				for (; row < 4; row++)
				{
					UnityEngine.GUILayout.BeginArea(new UnityEngine.Rect(0, 40 + row * 88, 700, 400));
					UnityEngine.GUILayout.BeginHorizontal(new UnityEngine.GUILayoutOption[0]);
					// The vote icon count is the fourth root of the votes, rounded and capped at
					// 20. 16 votes give 2 icons, 81 give 3, and 160000 or more give 20. Icon i is
					// drawn 12 + i pixels square, so the row grows left to right.
					float voteCount = UnityEngine.Mathf.Round(UnityEngine.Mathf.Clamp(UnityEngine.Mathf.Sqrt(UnityEngine.Mathf.Sqrt(bfcar1.votes[row])), 0, 20));
					int voteIndex = 0;
					for (; voteIndex < voteCount; voteIndex++)
					{
						// The last icon pulses with pong1 and the others sit at 0.4 alpha. The
						// icon at round(run1) is then forced to full alpha. Alpha returns to 1
						// after each box so the next one starts clean.
						if (voteIndex == voteCount - 1)
						{
							UnityEngine.Color lastVoteColor = UnityEngine.GUI.color;
							lastVoteColor.a = pong1;
							UnityEngine.GUI.color = lastVoteColor;
						}
						else
						{
							UnityEngine.Color dimVoteColor = UnityEngine.GUI.color;
							dimVoteColor.a = 0.4f;
							UnityEngine.GUI.color = dimVoteColor;
						}
						if (UnityEngine.Mathf.Round(run1) == voteIndex)
						{
							UnityEngine.Color runVoteColor = UnityEngine.GUI.color;
							runVoteColor.a = 1;
							UnityEngine.GUI.color = runVoteColor;
						}
						UnityEngine.GUILayout.Box(new UnityEngine.GUIContent(string.Empty, "Votes: " + bfcar1.votes[row].ToString()), GUIStyle1, new UnityEngine.GUILayoutOption[]{UnityEngine.GUILayout.Width(12 + voteIndex), UnityEngine.GUILayout.Height(12 + voteIndex)});
						UnityEngine.Color voteResetColor = UnityEngine.GUI.color;
						voteResetColor.a = 1;
						UnityEngine.GUI.color = voteResetColor;
					}
					UnityEngine.GUILayout.EndHorizontal();
					UnityEngine.GUILayout.EndArea();
					UnityEngine.GUILayout.BeginArea(new UnityEngine.Rect(0, 100 + row * 88, 700, 400));
					UnityEngine.GUILayout.BeginHorizontal(new UnityEngine.GUILayoutOption[0]);
					// Insane marks use twice the fourth root, so 16 marks give 4 icons and 10000
					// reach the cap of 20.
					float insaneCount = UnityEngine.Mathf.Round(UnityEngine.Mathf.Clamp(UnityEngine.Mathf.Sqrt(UnityEngine.Mathf.Sqrt(bfcar1.insane[row])) * 2, 0, 20));
					int insaneIndex = 0;
					for (; insaneIndex < insaneCount; insaneIndex++)
					{
						if (insaneIndex == insaneCount - 1)
						{
							UnityEngine.Color lastInsaneColor = UnityEngine.GUI.color;
							lastInsaneColor.a = pong1;
							UnityEngine.GUI.color = lastInsaneColor;
						}
						else
						{
							UnityEngine.Color dimInsaneColor = UnityEngine.GUI.color;
							dimInsaneColor.a = 0.4f;
							UnityEngine.GUI.color = dimInsaneColor;
						}
						if (UnityEngine.Mathf.Round(run1) == insaneIndex)
						{
							UnityEngine.Color runInsaneColor = UnityEngine.GUI.color;
							runInsaneColor.a = 1;
							UnityEngine.GUI.color = runInsaneColor;
						}
						UnityEngine.GUILayout.Box(new UnityEngine.GUIContent(string.Empty, "Insane rate: " + bfcar1.insane[row].ToString()), GUIStyle3, new UnityEngine.GUILayoutOption[]{UnityEngine.GUILayout.Width(12 + insaneIndex), UnityEngine.GUILayout.Height(12 + insaneIndex)});
						UnityEngine.Color insaneResetColor = UnityEngine.GUI.color;
						insaneResetColor.a = 1;
						UnityEngine.GUI.color = insaneResetColor;
					}
					UnityEngine.GUILayout.EndHorizontal();
					UnityEngine.GUILayout.EndArea();
				}
				// GUI.tooltip holds the tooltip of whichever control drawn earlier in this pass is
				// under the mouse. The hover text for every stats button therefore appears here.
				UnityEngine.GUI.Label(new UnityEngine.Rect(10, 385, 100, 40), UnityEngine.GUI.tooltip);
				// The remaining vote and insane counters pulse while above 0 and dim to 0.4 alpha
				// otherwise.
				if (bfcar1.votes_left > 0)
				{
					UnityEngine.Color votesLeftPulseColor = UnityEngine.GUI.color;
					votesLeftPulseColor.a = pong1;
					UnityEngine.GUI.color = votesLeftPulseColor;
				}
				else
				{
					UnityEngine.Color votesLeftDimColor = UnityEngine.GUI.color;
					votesLeftDimColor.a = 0.4f;
					UnityEngine.GUI.color = votesLeftDimColor;
				}
				UnityEngine.GUI.Button(new UnityEngine.Rect(540, 0, 40, 40), bfcar1.votes_left.ToString(), GUIStyle1);
				if (bfcar1.insane_left > 0)
				{
					UnityEngine.Color insaneLeftPulseColor = UnityEngine.GUI.color;
					insaneLeftPulseColor.a = pong1;
					UnityEngine.GUI.color = insaneLeftPulseColor;
				}
				else
				{
					UnityEngine.Color insaneLeftDimColor = UnityEngine.GUI.color;
					insaneLeftDimColor.a = 0.4f;
					UnityEngine.GUI.color = insaneLeftDimColor;
				}
				UnityEngine.GUI.Button(new UnityEngine.Rect(580, 0, 40, 40), bfcar1.insane_left.ToString(), GUIStyle3);
				UnityEngine.Color statsResetColor = UnityEngine.GUI.color;
				statsResetColor.a = 1;
				UnityEngine.GUI.color = statsResetColor;
			}
			if (bfcar1.walk)
			{
				// Holding key "1" also triggers this on every GUI event while it is down. Writing
				// 100 to spownpos does not move the rider now, since setpos1 is already set; the
				// saved pose is used after the next load.
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(550, 0, 100, 40), new UnityEngine.GUIContent("SetSpawn", "Your next respawn will be here"), GREENFontStyle) || UnityEngine.Input.GetKey("1"))
				{
					UnityEngine.PlayerPrefs.SetFloat("spownSavedPosX", spown_saved2.position.x);
					UnityEngine.PlayerPrefs.SetFloat("spownSavedPosY", spown_saved2.position.y);
					UnityEngine.PlayerPrefs.SetFloat("spownSavedPosZ", spown_saved2.position.z);
					UnityEngine.PlayerPrefs.SetFloat("spownSavedRotX", spown_saved2.rotation.x);
					UnityEngine.PlayerPrefs.SetFloat("spownSavedRotY", spown_saved2.rotation.y);
					UnityEngine.PlayerPrefs.SetFloat("spownSavedRotZ", spown_saved2.rotation.z);
					UnityEngine.PlayerPrefs.SetFloat("spownSavedRotW", spown_saved2.rotation.w);
					UnityEngine.PlayerPrefs.SetInt("spownpos", 100);
				}
			}
			// RESTART saves the slider-edited values before reloading. DrawMenu's sliders only
			// change bfcar1 in memory, so this button is where they get stored.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(150, 0, 100, 40), "RESTART", GREENFontStyle))
			{
				// Fork settings, camera turn and handlebar sensitivity are saved before reloading so
				// the slider values survive the restart.
				UnityEngine.PlayerPrefs.SetFloat("fork_spring1", bfcar1.fork_spring1);
				UnityEngine.PlayerPrefs.SetFloat("fork_damping1", bfcar1.fork_damping1);
				UnityEngine.PlayerPrefs.SetFloat("CamTurn", bfcar1.CamTurn);
				UnityEngine.PlayerPrefs.SetFloat("haldle_sens1", bfcar1.haldle_sens1);
				UnityEngine.Application.LoadLevel(1);
			}
			if (!bfcar1.walk)
			{
				// Unlike the Return key in movie mode, this button only calls ReplayDump and does
				// not reload.
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(350, 0, 100, 40), new UnityEngine.GUIContent("REPLAY", "Replay last ride. You cant upload your ride after replay! Save before."), GREENFontStyle))
				{
					bfcar1.ReplayDump();
				}
				// Outside walk mode the pose is taken from spown_saved; the walking button above
				// uses spown_saved2.
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(450, 0, 100, 40), new UnityEngine.GUIContent("SetSpawn", "Your next respawn will be here"), GREENFontStyle) || UnityEngine.Input.GetKey("1"))
				{
					UnityEngine.PlayerPrefs.SetFloat("spownSavedPosX", spown_saved.position.x);
					UnityEngine.PlayerPrefs.SetFloat("spownSavedPosY", spown_saved.position.y);
					UnityEngine.PlayerPrefs.SetFloat("spownSavedPosZ", spown_saved.position.z);
					UnityEngine.PlayerPrefs.SetFloat("spownSavedRotX", spown_saved.rotation.x);
					UnityEngine.PlayerPrefs.SetFloat("spownSavedRotY", spown_saved.rotation.y);
					UnityEngine.PlayerPrefs.SetFloat("spownSavedRotZ", spown_saved.rotation.z);
					UnityEngine.PlayerPrefs.SetFloat("spownSavedRotW", spown_saved.rotation.w);
					UnityEngine.PlayerPrefs.SetInt("spownpos", 100);
				}
			}
			else
			{
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(350, 0, 40, 40), new UnityEngine.GUIContent("RE", "Replay last ride. You cant upload your ride after replay! Save before."), GREENFontStyle))
				{
					bfcar1.ReplayDump();
				}
			}
			if (bfcar1.walk)
			{
				// StoreObjects saves the boxes through bfcar1 and sets NoDefaultObjects to 1.
				// ResetObjects only clears the flag and does not undo the stored boxes.
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(390, 0, 140, 20), "StoreObjects", GREENStyle))
				{
					bfcar1.StoreBoxes();
					UnityEngine.PlayerPrefs.SetInt("NoDefaultObjects", 1);
				}
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(390, 20, 140, 20), "ResetObjects", GREENStyle))
				{
					UnityEngine.PlayerPrefs.SetInt("NoDefaultObjects", 0);
				}
			}
			UnityEngine.Color menuResetColor = UnityEngine.GUI.color;
			menuResetColor.a = 1;
			UnityEngine.GUI.color = menuResetColor;
			UnityEngine.GUI.color = UnityEngine.Color.green;
			UnityEngine.GUI.depth = 1;
			// Toggling the menu also sets tab_show to -40, so the auto-hide check in Update waits
			// about 43 seconds instead of 3.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 0, 100, 40), "MENU", GREENFontStyle))
			{
				menu_on1 = !menu_on1;
				tab_show = -40;
			}
			if (menu_on1)
			{
				DrawMenu();
			}
			// The debug readout is drawn whenever the menus are shown, whether or not the menu
			// panel is open.
			DrawDebug();
			if (bfcar1.moviemode)
			{
				UnityEngine.GUI.Box(new UnityEngine.Rect(15, UnityEngine.Screen.height - 105, 100, 70), "MOVIE MODE", GREENFontStyle);
			}
		}
		// The landing and crash banners ignore show_menus. Each is drawn twice, at 1/3.35 and
		// 1/1.45 of the screen width, and both are under the GUI.matrix scale.
		if (bfcar1.FPSGoodLanding)
		{
			UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width / 3.35f, UnityEngine.Screen.height / 2 - 7, 200, 40), "GOOD LANDING! " + bfcar1.maxWvelocity.ToString("F2") + "km/h");
			UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width / 1.45f, UnityEngine.Screen.height / 2 - 7, 200, 40), "GOOD LANDING! " + bfcar1.maxWvelocity.ToString("F2") + "km/h");
		}
		if (bfcar1.FPSCollide)
		{
			UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width / 3.35f, UnityEngine.Screen.height / 2 - 7, 149, 40), "CRASH!");
			UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width / 1.45f, UnityEngine.Screen.height / 2 - 7, 149, 40), "CRASH!");
		}
	}
	
	/// <summary>
	/// Draws the settings panel inside OnGUI's scaled GUI matrix. Each control reads its state from
	/// bfcar1 or QualitySettings on every pass, so a label always shows the current state and a
	/// click flips it.
	/// </summary>
	public virtual void DrawMenu()
	{
		UnityEngine.GUI.Box(new UnityEngine.Rect(0, 0, 500, 500), string.Empty);
		// The spawn chooser lists every entry of spown by its object name. A click stores the
		// index and requests a reload; the sw_spown reset after it still runs because LoadLevel
		// returns to this call.
		if (sw_spown)
		{
			UnityEngine.GUILayout.BeginArea(new UnityEngine.Rect(10, 200, 200, 400));
			int index = 0;
			for (; index < ((System.Array)spown).Length; index++)
			{
				if (UnityEngine.GUILayout.Button(spown[index].name, new UnityEngine.GUILayoutOption[0]))
				{
					UnityEngine.PlayerPrefs.SetInt("spownpos", index);
					UnityEngine.Application.LoadLevel(1);
					sw_spown = false;
				}
			}
			// This button only displays the stored spownpos value; clicks on it do nothing.
			UnityEngine.GUILayout.Button(UnityEngine.PlayerPrefs.GetInt("spownpos").ToString(), new UnityEngine.GUILayoutOption[0]);
			UnityEngine.GUILayout.EndArea();
		}
		else
		{
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(10, 200, 150, 40), "Set START position"))
			{
				sw_spown = true;
			}
		}
		// VSync toggles between 0 and 1. Any other count, such as 2, is left unchanged by a click.
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 450, 100, 40), "VSync" + UnityEngine.QualitySettings.vSyncCount.ToString()))
		{
			if (UnityEngine.QualitySettings.vSyncCount == 1)
			{
				UnityEngine.QualitySettings.vSyncCount = 0;
			}
			else
			{
				if (UnityEngine.QualitySettings.vSyncCount == 0)
				{
					UnityEngine.QualitySettings.vSyncCount = 1;
				}
			}
		}
		// Each paired button flips its bfcar1 flag and stores the new state, 1 for true and 0 for
		// false, under the same PlayerPrefs name.
		if (bfcar1.save_cam_num && UnityEngine.GUI.Button(new UnityEngine.Rect(10, 100, 120, 15), "save_cam_num"))
		{
			bfcar1.save_cam_num = !bfcar1.save_cam_num;
			UnityEngine.PlayerPrefs.SetInt("save_cam_num", 0);
		}
		if (!bfcar1.save_cam_num && UnityEngine.GUI.Button(new UnityEngine.Rect(10, 100, 120, 15), "default_cam_num"))
		{
			bfcar1.save_cam_num = !bfcar1.save_cam_num;
			UnityEngine.PlayerPrefs.SetInt("save_cam_num", 1);
		}
		if (bfcar1.back_sens_x2 && UnityEngine.GUI.Button(new UnityEngine.Rect(10, 125, 120, 15), "back_sens_x2"))
		{
			bfcar1.back_sens_x2 = !bfcar1.back_sens_x2;
			UnityEngine.PlayerPrefs.SetInt("back_sens_x2", 0);
		}
		if (!bfcar1.back_sens_x2 && UnityEngine.GUI.Button(new UnityEngine.Rect(10, 125, 120, 15), "back_sens_low"))
		{
			bfcar1.back_sens_x2 = !bfcar1.back_sens_x2;
			UnityEngine.PlayerPrefs.SetInt("back_sens_x2", 1);
		}
		// Feature toggles are drawn red when off and green when on. A click calls the matching
		// bfcar1 method rather than setting the flag here.
		if (!bfcar1.showcameras)
		{
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(180, 225, 100, 15), "show cameras"))
			{
				bfcar1.ShowCameras();
			}
		}
		if (bfcar1.showcameras)
		{
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(180, 225, 100, 15), "hide cameras"))
			{
				bfcar1.HideCameras();
			}
		}
		if (!bfcar1.DOF)
		{
			UnityEngine.GUI.color = UnityEngine.Color.red;
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(500, 225, 150, 15), "DOF BLUR OFF"))
			{
				bfcar1.DOFon();
			}
		}
		if (bfcar1.DOF)
		{
			UnityEngine.GUI.color = UnityEngine.Color.green;
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(500, 225, 150, 15), "DOF BLUR ON"))
			{
				bfcar1.DOFoff();
			}
		}
		if (!bfcar1.MBlur)
		{
			UnityEngine.GUI.color = UnityEngine.Color.red;
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(500, 245, 150, 15), "MOTION BLUR OFF"))
			{
				bfcar1.MBlurOn();
			}
		}
		if (bfcar1.MBlur)
		{
			UnityEngine.GUI.color = UnityEngine.Color.green;
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(500, 245, 150, 15), "MOTION BLUR ON"))
			{
				bfcar1.MBlurOff();
			}
		}
		if (!bfcar1.Opponent)
		{
			UnityEngine.GUI.color = UnityEngine.Color.red;
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(500, 275, 150, 15), "Add BOT Rider"))
			{
				bfcar1.OpponentOn();
			}
		}
		if (bfcar1.Opponent)
		{
			UnityEngine.GUI.color = UnityEngine.Color.green;
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(500, 275, 150, 15), "Remove BOT Rider"))
			{
				bfcar1.OpponentOff();
			}
		}
		if (!bfcar1.DynamicO)
		{
			UnityEngine.GUI.color = UnityEngine.Color.red;
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(500, 295, 150, 15), "DynamicObjectsOFF"))
			{
				bfcar1.DynamicObjectsON();
			}
		}
		if (bfcar1.DynamicO)
		{
			UnityEngine.GUI.color = UnityEngine.Color.green;
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(500, 295, 150, 15), "DynamicObjectsON"))
			{
				bfcar1.DynamicObjectsOFF();
			}
		}
		if (!bfcar1.Tut1O)
		{
			UnityEngine.GUI.color = UnityEngine.Color.red;
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(500, 365, 150, 15), "TutorialOFF"))
			{
				bfcar1.Tut1ON();
			}
		}
		if (bfcar1.Tut1O)
		{
			UnityEngine.GUI.color = UnityEngine.Color.green;
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(500, 365, 150, 15), "TutorialON"))
			{
				bfcar1.Tut1OFF();
			}
		}
		if (!bfcar1.PedalOn)
		{
			UnityEngine.GUI.color = UnityEngine.Color.red;
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(500, 380, 150, 15), "PedalOff"))
			{
				bfcar1.PedalON();
			}
		}
		if (bfcar1.PedalOn)
		{
			UnityEngine.GUI.color = UnityEngine.Color.green;
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(500, 380, 150, 15), "PedalOn"))
			{
				bfcar1.PedalOFF();
			}
		}
		if (!bfcar1.Helmet)
		{
			UnityEngine.GUI.color = UnityEngine.Color.red;
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(500, 400, 150, 15), "HelmetOff"))
			{
				bfcar1.HelmetON();
			}
		}
		if (bfcar1.Helmet)
		{
			UnityEngine.GUI.color = UnityEngine.Color.green;
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(500, 400, 150, 15), "HelmetOn"))
			{
				bfcar1.HelmetOFF();
			}
		}
		if (!bfcar1.RHydra)
		{
			UnityEngine.GUI.color = UnityEngine.Color.red;
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(500, 320, 150, 40), "RazerHYDRAoff"))
			{
				bfcar1.RHydraON();
			}
		}
		if (bfcar1.RHydra)
		{
			UnityEngine.GUI.color = UnityEngine.Color.green;
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(500, 320, 150, 40), "RazerHYDRAon"))
			{
				bfcar1.RHydraOFF();
			}
		}
		UnityEngine.GUI.color = UnityEngine.Color.green;
		// The sliders write straight into bfcar1 on every pass. Handlebar sensitivity runs 0.5–3,
		// camera turn -15 to 15, fork spring 5–80 and damping 0.05–0.8.
		bfcar1.haldle_sens1 = UnityEngine.GUI.HorizontalSlider(new UnityEngine.Rect(225, 50, 100, 8), bfcar1.haldle_sens1, 0.5f, 3f);
		UnityEngine.GUI.Label(new UnityEngine.Rect(350, 50, 150, 30), "HndlbarSENS: " + bfcar1.haldle_sens1.ToString("F1"));
		UnityEngine.GUI.Label(new UnityEngine.Rect(350, 70, 700, 200), "CameraTurn");
		bfcar1.CamTurn = UnityEngine.GUI.HorizontalSlider(new UnityEngine.Rect(225, 70, 100, 8), bfcar1.CamTurn, -15, 15);
		UnityEngine.GUI.Label(new UnityEngine.Rect(350, 100, 700, 200), "FORK:");
		bfcar1.fork_spring1 = UnityEngine.GUI.HorizontalSlider(new UnityEngine.Rect(225, 125, 100, 8), bfcar1.fork_spring1, 5f, 80f);
		UnityEngine.GUI.Label(new UnityEngine.Rect(350, 125, 100, 30), "Spring: ");
		bfcar1.fork_damping1 = UnityEngine.GUI.HorizontalSlider(new UnityEngine.Rect(225, 155, 100, 8), bfcar1.fork_damping1, 0.05f, 0.8f);
		UnityEngine.GUI.Label(new UnityEngine.Rect(350, 155, 100, 30), "Damper: ");
		// Default restores only the fork spring (45) and damping (0.1); sensitivity and camera
		// turn keep their values.
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(350, 175, 100, 40), "Default"))
		{
			bfcar1.fork_spring1 = 45;
			bfcar1.fork_damping1 = 0.1f;
		}
		// One button is listed per configured quality level. SetQualityLevel is passed true, so
		// expensive changes such as anti-aliasing are applied too.
		UnityEngine.GUILayout.BeginArea(new UnityEngine.Rect(0, 505, 140, 1450));
		string[] qualityNames = UnityEngine.QualitySettings.names;
		UnityEngine.GUILayout.BeginVertical(new UnityEngine.GUILayoutOption[0]);
		int level = 0;
		for (; level < ((System.Array)qualityNames).Length; level++)
		{
			if (UnityEngine.GUILayout.Button(qualityNames[level], new UnityEngine.GUILayoutOption[0]))
			{
				UnityEngine.QualitySettings.SetQualityLevel(level, true);
			}
		}
		UnityEngine.GUILayout.EndVertical();
		UnityEngine.GUILayout.EndArea();
		// The footer button opens an external web page through Application.OpenURL.
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(10, UnityEngine.Screen.height - 45, 550, 40), "MTBFreeride v.045. ©Alex Sample, 2014, Example Works.", GREENFontStyle))
		{
			UnityEngine.Application.OpenURL("http://mtbfreeride.example/");
		}
		UnityEngine.GUI.color = UnityEngine.Color.white;
		// RiftWings moves through three stages. At 0 the NEWS button sends the rider to spawn
		// index 7 with Helmet set to 1. At 1 the NEWS2 button goes back to spawn 0 with Helmet set
		// to 2. At 2 neither button is drawn. Spawn index 7 must exist in spown.
		if (UnityEngine.PlayerPrefs.GetInt("RiftWings") == 0 && UnityEngine.GUI.Button(new UnityEngine.Rect(240, 240, 256, 256), NEWS))
		{
			UnityEngine.PlayerPrefs.SetInt("spownpos", 7);
			UnityEngine.PlayerPrefs.SetInt("RiftWings", 1);
			UnityEngine.PlayerPrefs.SetInt("Helmet", 1);
			UnityEngine.Application.LoadLevel(1);
		}
		if (UnityEngine.PlayerPrefs.GetInt("RiftWings") == 1 && UnityEngine.GUI.Button(new UnityEngine.Rect(240, 240, 256, 256), NEWS2))
		{
			UnityEngine.PlayerPrefs.SetInt("spownpos", 0);
			UnityEngine.PlayerPrefs.SetInt("RiftWings", 2);
			UnityEngine.PlayerPrefs.SetInt("Helmet", 2);
			UnityEngine.Application.LoadLevel(1);
		}
	}
	
	/// <summary>
	/// Shows bfcar1.var1 and var2 to two decimals.
	/// </summary>
	public virtual void DrawDebug()
	{
		UnityEngine.GUI.Label(new UnityEngine.Rect(50, 425, 100, 30), "debug: " + bfcar1.var1.ToString("F2"));
		UnityEngine.GUI.Label(new UnityEngine.Rect(50, 445, 100, 30), "debug: " + bfcar1.var2.ToString("F2"));
	}
	
	public virtual void Main()
	{
	}
	
	/// <summary>
	/// Supplies the rigidbody read for the speed text and lean bars, plus the rr and naklonsX lean
	/// values.
	/// </summary>
	public Car_controller car1;
	
	/// <summary>
	/// The transform that the first Update places at a spawn point or the saved pose.
	/// </summary>
	public UnityEngine.Transform car1_position;
	
	/// <summary>
	/// Shared state and actions for the ride: modes, scores, replay and settings. Almost every
	/// button here reads or calls it.
	/// </summary>
	public VarBufferScr bfcar1;
	
	public DragRigidbody2 DragVb1;
	
	public UnityEngine.TextMesh VeloText;
	
	/// <summary>
	/// The two blur effects that Update turns off while slow motion is held in movie mode.
	/// </summary>
	public Easyflow MBlurRe;
	
	public Easyflow MBlurRe2;
	
	public UnityEngine.GUIStyle GREENStyle;
	
	public UnityEngine.GUIStyle GREENFontStyle;
	
	public UnityEngine.Texture NEWS;
	
	public UnityEngine.Texture NEWS2;
	
	public bool display_Playernames;
	
	public bool display_Playernames_show_finish;
	
	public bool display_PrePlayernames;
	
	public bool sw_spown;
	
	public int spown_num;
	
	/// <summary>
	/// Spawn points indexed by PlayerPrefs "spownpos". Each one's localScale x and z set the random
	/// scatter around it.
	/// </summary>
	public UnityEngine.Transform[] spown;
	
	/// <summary>
	/// Pose saved by SetSpawn outside walk mode; spown_saved2 is used while walking.
	/// </summary>
	public UnityEngine.Transform spown_saved;
	
	public UnityEngine.Transform spown_saved2;
	
	/// <summary>
	/// Set after the first placement so the rider is positioned only once per load.
	/// </summary>
	public bool setpos1;
	
	public float velocity1;
	
	public bool sw_movie_back;
	
	public bool vsyncswitch1;
	
	/// <summary>
	/// Pulsing alpha kept between about 0.2 and 1 by Update; d_pong1 holds its direction, +1 or -1.
	/// </summary>
	public float pong1;
	
	public float d_pong1 = 1f;
	
	/// <summary>
	/// Highlight position, 0 to 20, that OnGUI compares with rounded icon indices.
	/// </summary>
	public float run1;
	
	/// <summary>
	/// Seconds since the menus were opened. Update hides them once it exceeds 3.
	/// </summary>
	public float tab_show;
	
	public UnityEngine.Texture2D fadeOutTexture;
	
	public float fadeSpeed = 0.2f;
	
	private int drawDepth = -1000;
	
	/// <summary>
	/// Starts at 1 so each load opens fully covered and then fades out.
	/// </summary>
	private float alpha = 1f;
	
	/// <summary>
	/// A value of -1 makes the repaint step lower alpha over time.
	/// </summary>
	private int fadeDir = -1;
	
	public bool menu_on1;
	
	/// <summary>
	/// Starts true with tab_show at 0, so the menus show for about 3 seconds after a load and then
	/// hide.
	/// </summary>
	private bool show_menus = true;
	
	/// <summary>
	/// Style of the vote icons and the votes-left counter; GUIStyle3 serves the insane icons and
	/// counter.
	/// </summary>
	public UnityEngine.GUIStyle GUIStyle1;
	
	/// <summary>
	/// GUIStyle21 to GUIStyle24 style the view buttons of stats rows 0 to 3.
	/// </summary>
	public UnityEngine.GUIStyle GUIStyle21;
	
	public UnityEngine.GUIStyle GUIStyle22;
	
	public UnityEngine.GUIStyle GUIStyle23;
	
	public UnityEngine.GUIStyle GUIStyle24;
	
	public UnityEngine.GUIStyle GUIStyle3;
	
	/// <summary>
	/// Used for the walking crosshair's small box, the name boxes and the stats panel background.
	/// </summary>
	public UnityEngine.GUIStyle GUIStyle5;
}
