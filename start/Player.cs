// The start, the engine's part: lays out the scenes and turns typed lines into input and frames.
using System;
using UnityEngine;

// Ten firework objects are made once, outside the layout. The first frame's scene load drops every
// object not marked kept from Engine.objects, so these stay only as references handed to each
// layout.
var fireworks = new GameObject [10];
for (int i = 0; i < 10; i++) {
	fireworks [i] = new GameObject ("firework" + i);
	fireworks [i].AddComponent<DestroyObj> ();
}
var music = new GameObject ("happyMusic");
music.AddComponent<AudioSource> ().volume = 0;
// Engine.Frame calls this on each scene load, after the unkept objects are removed. Scene 1 also
// gets three toys.
Engine.Layout = scene => {
	var background = new GameObject ("Background");
	background.AddComponent<Fireworks> ().fireworksObject = fireworks;
	var menu = background.AddComponent<MenuScript> ();
	menu.musicObject = music;
	menu.timerLength = 1;
	background.AddComponent<SceneScript> ();
	background.AddComponent<CheckTouchScript> ();
	for (int i = 0; scene == 1 && i < 3; i++) {
		var toy = new GameObject ("toy" + i);
		// Toys sit at x = -2, 0 and 2. Raycast matches within 0.5 on each axis, so "touch 0 0"
		// hits toy1.
		toy.transform.position = new Vector3 (2 * i - 2, 0, 0);
		toy.AddComponent<AudioSource> ();
		toy.AddComponent<Collider2D> ();
		toy.AddComponent<Click> ();
	}
};
// Gives null if no object has that name or it has no Click.
Click Toy (string name) => GameObject.Find (name)?.GetComponent<Click> ();

Engine.scene = 0;
Engine.Frame (0.02f);
string line;
while ((line = Console.ReadLine ()) != null) {
	var word = line.Split (' ');
	// Every command except wait advances exactly one 0.02 s frame.
	int frames = 1;
	switch (word [0]) {
	// "wait 1" gives 1 / 0.02 = 50 frames.
	case "wait": frames = (int) Math.Round (double.Parse (word [1]) / 0.02); break;
	// The frame clears touches after it runs, so each one lasts a single frame.
	case "touch": case "drag": Input.touches.Add (new Touch { position = new Vector2 { x = float.Parse (word [1]), y = float.Parse (word [2]) }, phase = word [0] == "touch" ? TouchPhase.Began : TouchPhase.Moved }); break;
	case "enter": Toy (word [1])?.OnPointerEnter (null); break;
	case "exit": Toy (word [1])?.OnPointerExit (null); break;
	case "up": Toy (word [1])?.OnPointerUp (null); break;
	case "level": new CanvasScript ().LoadLevel (int.Parse (word [1])); break;
	case "escape": Input.key = KeyCode.Escape; break;
	case "show":
		// Prints the name, the x scale and the volume, which is blank when there is no
		// AudioSource.
		foreach (var g in Engine.objects) Console.WriteLine ($"{g.name} {g.transform.localScale.x} {g.GetComponent<AudioSource> ()?.volume}");
		break;
	}
	while (frames-- > 0) Engine.Frame (0.02f);
}
