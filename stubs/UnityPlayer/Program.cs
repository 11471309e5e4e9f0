// Stand-in for the Unity player (the engine can't be had here): a console program that starts
// the game and plays it from the commands typed on standard input.
using System;
using UnityEngine;

namespace LorroMex.UnityPlayer
{
	public static class Program
	{
		public static void Main()
		{
			Player player = new Player();
			Console.WriteLine(Player.Help);
			Console.Write(player.Execute(string.Empty));
			string command;
			while (!Engine.IsQuitting && (command = Console.ReadLine()) != null)
			{
				Console.WriteLine("> " + command);
				Console.Write(player.Execute(command));
			}
		}
	}
}
