/*
 * Turns mouse and Escape states into presses by comparing each with its previous state, so
 * LeftClick and Escape are true only on the Update where the button or key goes down.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace MorphOrb
{
	public class Input
	{
		public bool LeftClick, Escape;
		public Vector2 MousePosition;
		bool leftDown, escapeDown;

		public void Update()
		{
			MouseState mouse = Mouse.GetState();
			bool left = mouse.LeftButton == ButtonState.Pressed, escape = Keyboard.GetState().IsKeyDown(Keys.Escape);
			LeftClick = left && !leftDown;
			Escape = escape && !escapeDown;
			leftDown = left;
			escapeDown = escape;
			MousePosition = mouse.Position.ToVector2();
		}
	}
}
