// Plays the Unity editor's part: the three scenes, built in code and registered in build order.
using UnityEngine;

public static class Sceny
{
	/// <summary>
	/// Both menus and the game-over panel get these same two instances, so the tests tell whether
	/// the pointer is over a button by which one its texture is.
	/// </summary>
	static readonly Texture2D hore = new Texture2D(), dole = new Texture2D();

	/// <summary>
	/// The list index is the level index that Application.LoadLevel and Engine.Frame use: 0 menu, 1
	/// game, 2 options. Clearing first lets every test call this again without the list growing.
	/// </summary>
	public static void Registruj()
	{
		Engine.scenes.Clear();
		Engine.scenes.Add(Menu);
		Engine.scenes.Add(Hra);
		Engine.scenes.Add(Moznosti);
	}

	public static void Menu()
	{
		// A button's rect spans x 100 to 300 and y from its value to 50 above, so a click at (150,
		// 220) falls on Options, which the tests see load level 2.
		Ponuka(Tlacitko("Start_tlacitko", 300), Tlacitko("Options_tlacitko", 200), Tlacitko("Exit_tlacitko", 100));
		Text("Highscore").gameObject.AddComponent<Highscore_script>();
		Hudba();
	}

	public static void Moznosti()
	{
		Ponuka(Tlacitko("Back_tlacitko", 100));
	}

	public static void Hra()
	{
		// The host's hit and enter lines find the player by this name.
		GameObject hrac = new GameObject("Jezibaba") { tag = "Player" };
		Rigidbody2D telo = hrac.AddComponent<Rigidbody2D>();
		// Zero keeps the witch in place until space; the tests see 2.5 once flight starts.
		telo.gravityScale = 0;
		hrac.AddComponent<Collider2D>();
		SpriteRenderer sprite = hrac.AddComponent<SpriteRenderer>();
		hrac.AddComponent<AudioSource>();
		Pohyb pohyb = hrac.AddComponent<Pohyb>();
		pohyb.ohenmetly = new GameObject("ohenmetly");
		hrac.AddComponent<PlayerColiisionScript>();
		// A prefab is out of the scene, so Find, FindObjectsOfType and the frame all skip it; only
		// its clones run.
		GameObject strela = Prefab("Strela");
		strela.AddComponent<Rigidbody>();
		hrac.AddComponent<shooter>().bullet = strela;
		hmla_zaba hmla = hrac.AddComponent<hmla_zaba>();
		hmla.particles = Prefab("Hmla");
		premena_jezibaby premena = hrac.AddComponent<premena_jezibaby>();
		premena.jezibaba = sprite;
		premena.hmla = hmla;

		GameObject panel = new GameObject("StartGameButtonPanel");
		Spustenie_tlacitka spustenie = panel.AddComponent<Spustenie_tlacitka>();
		spustenie.buttons = new[] { Tlacitko("MainMenu_Tlacitko", 200), Tlacitko("Restart_Tlacitko", 300) };
		spustenie.button_up = hore;
		spustenie.button_down = dole;
		pohyb.StartGameButtonPanel = panel;
		new GameObject("Reaction").AddComponent<Reaction_script_GameOver>();

		ZivotScript zivot = Text("Zivot").gameObject.AddComponent<ZivotScript>();
		zivot.gameover = Text("GameOver");
		zivot.Pohyb = pohyb;
		zivot.player = telo;
		zivot.player1 = hrac.transform;
		zivot.premena = premena;
		hrac.AddComponent<Colízia>().ZivotScript = zivot;
		Text("Score", "Score: 0").gameObject.AddComponent<Pridanie_Score>();

		GameObject kamera = new GameObject("Main Camera");
		kamera.transform.position = new Vector3(0, 0, -10);
		kamera.AddComponent<CameraFollowScript>().observingObject = hrac.transform;
		foreach (float y in new[] { 12f, -12f })
		{
			GameObject hranica = new GameObject(y > 0 ? "Hranica_hore" : "Hranica_dole");
			hranica.transform.position = new Vector3(0, y, 0);
			hranica.AddComponent<Collider2D>();
			hranica.AddComponent<Pohyb_hranic>().PlayerRef = hrac.transform;
		}

		// The solid collider goes on before the trigger gate, so GetComponent, which a hit uses,
		// returns the solid one, while enter finds the gate by isTrigger.
		GameObject prekazka = Prefab("Prekazka", "Prekazka");
		prekazka.AddComponent<Collider2D>();
		prekazka.AddComponent<PrekazkaScript>().parts = Prefab("Castice");
		prekazka.AddComponent<ScoreScript>().colider1 = Spustac(prekazka);
		// Entering this zone at x 20 lays ten obstacles ahead and moves the zone past x 100, as
		// the tests show.
		generovanie_prekazok generator = Spustac("Generator", 20).AddComponent<generovanie_prekazok>();
		generator.Pohyb = pohyb;
		generator.prekazka = new[] { prekazka };

		GameObject srdce = Prefab("Srdce", "Srdce");
		srdce.AddComponent<Collider2D>();
		srdce.AddComponent<PrekazkaScript>().parts = Prefab("Castice");
		Spustac("Generator_srdiecok", 40).AddComponent<generovanie_srdiecok>().srdce = new[] { srdce };

		GameObject dlazdica = Prefab("Cesta");
		Spustac(dlazdica);
		dlazdica.AddComponent<SpriteRenderer>().size = new Vector2(10, 1);
		dlazdica.AddComponent<Skrytie_prekazky>();
		new GameObject("Cesty").AddComponent<pohyb_cesty>().prekazka = dlazdica;
		// Placed at x 0 and following the player's x, this zone removes obstacles that enter it.
		GameObject cistic = Spustac("Cistic", 0);
		cistic.AddComponent<nicenie_prekazky>();
		cistic.AddComponent<Pohyb_hranic>().PlayerRef = hrac.transform;
		Hudba();
	}

	static void Ponuka(params GUITexture[] tlacitka)
	{
		new GameObject("Reaction").AddComponent<Reaction_script>();
		GUITextureMenu menu = new GameObject("Menu").AddComponent<GUITextureMenu>();
		menu.buttons = tlacitka;
		menu.button_up = hore;
		menu.button_down = dole;
	}

	static GUITexture Tlacitko(string meno, float y)
	{
		GUITexture tlacitko = new GameObject(meno).AddComponent<GUITexture>();
		tlacitko.pixelInset = new Rect(100, y, 200, 50);
		return tlacitko;
	}

	static GUIText Text(string meno, string text = "")
	{
		GUIText guiText = new GameObject(meno).AddComponent<GUIText>();
		guiText.text = text;
		return guiText;
	}

	static void Hudba()
	{
		GameObject hudba = new GameObject("Hudba");
		hudba.AddComponent<AudioSource>();
		hudba.AddComponent<global::Hudba>();
	}

	/// <summary>
	/// The GameObject constructor puts the object in the scene; Engine.Prefab takes it out again.
	/// </summary>
	static GameObject Prefab(string meno, string tag = "Untagged") => Engine.Prefab(new GameObject(meno) { tag = tag });

	static Collider2D Spustac(GameObject objekt)
	{
		// Engine.Trigger acts only on an object with a trigger collider, so every zone the host
		// enters is made here.
		Collider2D spustac = objekt.AddComponent<Collider2D>();
		spustac.isTrigger = true;
		return spustac;
	}

	static GameObject Spustac(string meno, float x)
	{
		GameObject objekt = new GameObject(meno);
		objekt.transform.position = new Vector3(x, 0, 0);
		Spustac(objekt);
		return objekt;
	}
}
