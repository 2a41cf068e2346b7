using UnityEngine;

// The start: what the build's scenes hold, in build order, then the player loop.
public static class Program
{
	static void Main(string[] args)
	{
		Scenes();
		if (args.Length > 0)
			Player.Load(args[0]);
		else
			Player.Load(0);
		Player.Run(System.Console.In);
	}

	public static void Scenes()
	{
		Player.AddScene("start", Start0);
		Player.AddScene("Intro", Intro);
		Player.AddScene("Menu", Menu);
		Player.AddScene("Gra", Gra);
		Player.AddScene("Examples", Examples);
	}

	static void Start0()
	{
	}

	static void Intro()
	{
	}

	static void Menu()
	{
	}

	static void Gra()
	{
	}

	static void Examples()
	{
	}
}
