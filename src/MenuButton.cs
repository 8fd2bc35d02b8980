/*
 * Makes a tile into a button in screen space. Each Update checks whether the mouse lies within
 * NormalSize around the scaled position, enlarges the drawn size by ten percent while it does, and
 * calls Clicked on a press there, which restores NormalSize.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MorphOrb
{
	// A picture that is clicked; it has no body.
	public class MenuButton : GameObject
	{
		protected MainMenu mainmenu;
		public Vector2 NormalSize;

		public void LoadTextureAndWorld(MainMenu mainMenu)
		{
			if (GfxLocation != null) Texture = Game1.Storage.Load<Texture2D>(GfxLocation);
		}

		protected virtual void Clicked()
		{
			Size = NormalSize;
		}

		public override void Update(float gameTimeMilliseconds, Vector2 DrawOffset, float Zoom)
		{
			Vector2 distance = Game1.Input.MousePosition - (Position - DrawOffset) * Zoom;
			bool over = Math.Abs(distance.X) < NormalSize.X * Zoom / 2 && Math.Abs(distance.Y) < NormalSize.Y * Zoom / 2;
			Size = over ? NormalSize * 1.1f : NormalSize;
			if (over && Game1.Input.LeftClick) Clicked();
			base.Update(gameTimeMilliseconds, DrawOffset, Zoom);
		}
	}
}
