// Starts the game in the engine stand-in and runs frames for the commands read from standard input.
using System;
using UnityEngine;

Scenes.Install();
Console.WriteLine("commands: load SCENE, wait SECONDS, click X Y, key KEY, enter OBJECT, pref KEY VALUE, look");
for (string line; !Engine.quit && (line = Console.ReadLine()) != null;)
{
    try
    {
        Commands.Run(line);
    }
    catch (Exception e)
    {
        Console.WriteLine($"{line}: {e.Message}");
    }
}
