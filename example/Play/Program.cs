using System;
using UnityEngine;

// Plays Unity's part: loads "Splash", presses Play, runs "Loading" until it lets "main" in, then
// runs a few seconds of the city.
Host.LevelLoader = Scene.Load;
Host.LoadLevel("Splash");
Host.Run(1f);
GameObject.Find("Menu").GetComponent<shopscene>().SplashPlayBT();
Host.Step(0.02f);
LoadingCanvas loading = GameObject.Find("LoadingCanvas").GetComponent<LoadingCanvas>();
string shown = null;
while (Host.Level == "Loading")
{
	if (loading.countertxt.text != shown && (shown = loading.countertxt.text).EndsWith("0%"))
		Console.WriteLine("Loading " + shown);
	Host.Step(0.02f);
}
Console.WriteLine("Loading " + loading.countertxt.text);
gamehandle handle = GameObject.Find("MapCamera").GetComponent<gamehandle>();
for (int second = 0; second < 5; second++)
{
	Host.Run(1f);
	Console.WriteLine("Clock: " + handle.timesTXT.text);
}

Console.WriteLine("Level: " + Host.Level);
Console.WriteLine("Total_Money: " + PlayerPrefs.GetInt("Total_Money"));
Console.WriteLine("GRAND_LEVEL: " + PlayerPrefs.GetInt("GRAND_LEVEL"));
