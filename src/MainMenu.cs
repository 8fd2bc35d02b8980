/*
 * Holds the menu state and one Play button whose target is Play. The button sits at the window's
 * centre and is updated with no offset and zoom 1, so it works in screen pixels.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MorphOrb
{
	public class MainMenu
	{
		public enum MenuState { Main, Play }
		public MenuState State = MenuState.Main;
		MenuButton playButton;

		public MainMenu()
		{
			playButton = new ButtonNavigation(this, "Gfx/Play", MenuState.Play, new Vector2(400, 240), 0, 0, new Vector2(200, 80), Color.White);
		}

		public void Update(float gameTimeMilliseconds)
		{
			playButton.Update(gameTimeMilliseconds, Vector2.Zero, 1);
		}

		public void Draw(SpriteBatch spriteBatch)
		{
			playButton.Draw(spriteBatch);
		}
	}
}
