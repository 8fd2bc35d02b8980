// Creates the game, runs its loop, and disposes it when Run returns.
using (MorphOrb.Game1 game = new MorphOrb.Game1())
	game.Run();
