// The host's part. Unity is the program that would load these scripts and the level's scene; it is
// not on this machine, so this program builds the scene of level "level1-1" in code, runs its
// frames on the engine stand-in and taps the plants its arguments name as c,r.
using System;
using System.Linq;
using UnityEngine;

public static class Program {
	public static void Main(string[] args) {
		LevelManager lm = LoadLevel("level1-1", 1, 3);
		for (int r = 0; r < 3; r++) {
			for (int c = 0; c < 3; c++) {
				GoodAndEvilPlant(c, r, true);
			}
		}
		lm.plantsClickedOnStart = new[] { GameObject.Find("plant 1,1") };
		Run(2);
		Print(lm);
		foreach (string arg in args) {
			GameObject plant = GameObject.Find("plant " + arg);
			if (!plant) {
				Console.WriteLine("no plant at " + arg);
				continue;
			}
			Console.WriteLine("tap " + arg);
			plant.SendMessage("OnMouseUpAsButton");
			Run(2);
			Print(lm);
		}
		bool won = GameObject.FindGameObjectsWithTag("Plant").All(go => go.GetComponent<PlantBehaviourScript>().isWinable());
		Console.WriteLine((won ? "won" : "not won") + ", Stars panel shows " + StarsShown("Stars")
			+ ", saved stars for level1-1: " + PlayerPrefs.GetInt("level1-1"));
	}

	// Loads the level and builds the objects every level's scripts look up by name.
	public static LevelManager LoadLevel(string name, int stars3Require, int stars2Require) {
		Application.LoadLevel(name);
		GameObject management = Make("Management");
		PlantStandServer server = management.AddComponent<PlantStandServer>();
		server.GoodStand = new Sprite { name = "GoodStand" };
		server.BadStand = new Sprite { name = "BadStand" };
		LevelManager lm = management.AddComponent<LevelManager>();
		lm.stars3Require = stars3Require;
		lm.stars2Require = stars2Require;
		StarPanel("StarCounter");
		StarPanel("Stars");
		Make("WinSound").AddComponent<AudioSource>();
		Make("LevelFinished");
		return lm;
	}

	// A plant's object at column c, row r, tagged "Plant", with a good and an evil child and a stand;
	// the plant's script is the caller's to add.
	public static GameObject Plant(int c, int r) {
		GameObject plant = Make("plant " + c + "," + r, 200 * c, -200 * r);
		plant.tag = "Plant";
		foreach (string form in new[] { "good", "evil" }) {
			GameObject part = Make(form, 200 * c, -200 * r, plant);
			part.AddComponent<MeshRenderer>();
			part.AddComponent<SkeletonAnimation>();
		}
		Make("stand", 200 * c, -200 * r, plant).AddComponent<SpriteRenderer>();
		Part(plant, "stand").AddComponent<PlantStandBehaviour>();
		return plant;
	}

	public static GoodAndEvilPlantScript GoodAndEvilPlant(int c, int r, bool isGood) {
		GameObject go = Plant(c, r);
		GoodAndEvilPlantScript plant = go.AddComponent<GoodAndEvilPlantScript>();
		plant.goodPlant = Part(go, "good");
		plant.evilPlant = Part(go, "evil");
		plant.plantStand = Part(go, "stand");
		plant.isGood = isGood;
		return plant;
	}

	public static GameObject Make(string name, float x = 0, float y = 0, GameObject parent = null) {
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y);
		go.transform.parent = parent?.transform;
		return go;
	}

	public static GameObject Part(GameObject go, string name) {
		return go.transform.FindChild(name).gameObject;
	}

	// A checkStars panel with its children star1 to star3.
	public static checkStars StarPanel(string name) {
		GameObject panel = Make(name);
		foreach (string star in new[] { "star1", "star2", "star3" }) {
			Make(star, 0, 0, panel).AddComponent<SpriteRenderer>();
		}
		return panel.AddComponent<checkStars>();
	}

	public static int StarsShown(string panel) {
		return new[] { "star1", "star2", "star3" }.Count(star => Part(GameObject.Find(panel), star).GetComponent<SpriteRenderer>().enabled);
	}

	public static void Run(float seconds) {
		for (int frame = 0; frame < seconds * 60; frame++) {
			Engine.RunFrame(1f / 60);
		}
	}

	private static void Print(LevelManager lm) {
		for (int r = 0; r < 3; r++) {
			Console.WriteLine(string.Join(" ", Enumerable.Range(0, 3).Select(c => {
				GoodAndEvilPlantScript plant = GameObject.Find("plant " + c + "," + r).GetComponent<GoodAndEvilPlantScript>();
				Sprite stand = plant.plantStand.GetComponent<SpriteRenderer>().sprite;
				return (plant.isGood ? "G" : "E") + (stand ? stand.name.Substring(0, 1).ToLower() : "-");
			})));
		}
		Console.WriteLine("moves: " + lm.clicksCount + ", star counter shows " + StarsShown("StarCounter"));
	}
}
