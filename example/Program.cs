// The example host: builds the scene, runs its first frame, then plays the lines of standard input.
using System;
using UnityEngine;

Scene.Build();
Engine.Frame();
string line;
while ((line = Console.ReadLine()) != null)
	Host.Run(line);
