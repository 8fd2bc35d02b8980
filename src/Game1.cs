/*
 * Runs the game loop, in which each update first polls input and then updates either the main menu
 * or the level. The level is built on the first update after the menu reaches its Play state, and
 * it is kept from then on. Drawing shows the level once it exists, and otherwise the menu.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace MorphOrb
{
	public class Game1 : Game
	{
		public static ContentManager Storage;
		public static SoundController soundController = new SoundController();
		public static Input Input = new Input();
		public static Game1 Instance;
		SpriteBatch spriteBatch;
		MainMenu mainMenu;
		GameOn gameOn;

		public Game1()
		{
			new GraphicsDeviceManager(this);
			Content.RootDirectory = "Content";
			Storage = Content;
			IsMouseVisible = true;
			Instance = this;
		}

		protected override void LoadContent()
		{
			spriteBatch = new SpriteBatch(GraphicsDevice);
			mainMenu = new MainMenu();
		}

		protected override void Update(GameTime gameTime)
		{
			// Input is polled before any update reads it, so LeftClick and Escape hold for this
			// frame only.
			Input.Update();
			float milliseconds = (float)gameTime.ElapsedGameTime.TotalMilliseconds;
			if (mainMenu.State == MainMenu.MenuState.Play)
			{
				if (gameOn == null) gameOn = new GameOn();
				gameOn.Update(milliseconds);
			}
			else mainMenu.Update(milliseconds);
			base.Update(gameTime);
		}

		protected override void Draw(GameTime gameTime)
		{
			GraphicsDevice.Clear(Color.CornflowerBlue);
			// NonPremultiplied, so that a colour's alpha of 0 hides what is drawn with it.
			spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.NonPremultiplied);
			if (gameOn != null) gameOn.Draw(spriteBatch);
			else mainMenu.Draw(spriteBatch);
			spriteBatch.End();
			base.Draw(gameTime);
		}
	}
}
