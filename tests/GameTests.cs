/*
 * Exercises the menu button, the cannon, the coin and cloning through the static Input that the
 * game reads, setting its flags by hand between updates. A fresh Input before each test keeps
 * flags from leaking between tests.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using MorphOrb;
using Xunit;

public class GameTests
{
	static readonly Game1 game = new Game1();

	static GameTests()
	{
		// One frame runs the game's startup, so the graphics device and content exist before
		// levels load textures.
		game.RunOneFrame();
		// Loads the level's textures on the game's own thread; later loads come from the cache.
		new GameOn();
	}

	public GameTests()
	{
		Game1.Input = new Input();
	}

	[Fact]
	public void PlayButtonStartsTheLevelOnAClickOverIt()
	{
		MainMenu menu = new MainMenu();
		Game1.Input.LeftClick = true;
		// The mouse is still at the origin, away from the button at (400, 240), so the state stays
		// Main.
		menu.Update(16);
		Assert.Equal(MainMenu.MenuState.Main, menu.State);
		Game1.Input.MousePosition = new Vector2(400, 240);
		menu.Update(16);
		Assert.Equal(MainMenu.MenuState.Play, menu.State);
	}

	[Fact]
	public void CannonHoldsTheOrbUntilAClickWhilePlaying()
	{
		GameOn gameOn = new GameOn();
		GameObject orb = gameOn.player.CurrentShape;
		Cannon cannon = gameOn.map.Tiles.OfType<Cannon>().First();
		// Steps until the orb is caught or 100 updates pass, and the extra update checks that it
		// stays at the cannon.
		for (int i = 0; i < 100 && !gameOn.player.IsInsideCannon; i++) gameOn.Update(16);
		gameOn.Update(16);
		Assert.True(gameOn.player.IsInsideCannon);
		Assert.Equal(cannon.Position, orb.Position);

		// While paused, the click leaves the orb still. The second Escape resumes play, and the
		// click that is still set fires the orb at speed 8 along the cannon's angle.
		Game1.Input.Escape = true;
		gameOn.Update(16);
		Game1.Input.Escape = false;
		Game1.Input.LeftClick = true;
		gameOn.Update(16);
		Assert.Equal(Vector2.Zero, orb.body.LinearVelocity);

		Game1.Input.Escape = true;
		float angle = cannon.Angle;
		gameOn.Update(16);
		Assert.Equal(8 * new Vector2((float)Math.Sin(angle), -(float)Math.Cos(angle)), orb.body.LinearVelocity);
		Game1.Input = new Input();
		gameOn.Update(16);
		Assert.False(gameOn.player.IsInsideCannon);
		Assert.False(orb.body.IgnoreGravity);
	}

	[Fact]
	public void CannonFiresAnotherObjectByItselfAfterASecond()
	{
		GameOn gameOn = new GameOn();
		GameObject ball = gameOn.map.Tiles.First(tile => tile.GetType() == typeof(GameObject)) as GameObject;
		// Waits until gravity is switched off for the ball. It then stays still for nine tenths of
		// a second and is fired at speed 10 on the tenth.
		for (int i = 0; i < 20 && !ball.body.IgnoreGravity; i++) gameOn.Update(100);
		for (int i = 0; i < 9; i++) gameOn.Update(100);
		Assert.Equal(Vector2.Zero, ball.body.LinearVelocity);
		gameOn.Update(100);
		Assert.Equal(10, ball.body.LinearVelocity.Length(), 3);
	}

	[Fact]
	public void OrbOnACoinCollectsItOnce()
	{
		GameOn gameOn = new GameOn();
		Coin coin = gameOn.map.Tiles.OfType<Coin>().Single();
		GameObject ball = gameOn.map.Tiles.First(tile => tile.GetType() == typeof(GameObject)) as GameObject;
		ball.Position = coin.Position;
		gameOn.Update(16);
		Assert.Equal(0, gameOn.player.Coins);

		gameOn.player.CurrentShape.Position = coin.Position;
		for (int i = 0; i < 30; i++) gameOn.Update(16);
		Assert.Equal(1, gameOn.player.Coins);
		Assert.Equal("Coins: 1", game.Window.Title);
		Assert.DoesNotContain(coin, gameOn.map.Tiles);
		Assert.DoesNotContain(coin.body, gameOn.world.BodyList);
	}

	[Fact]
	public void ClonedCannonKeepsItsPower()
	{
		Assert.Equal(3, ((Cannon)new Cannon { Power = 3 }.Clone()).Power);
	}
}
