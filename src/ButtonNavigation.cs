/*
 * A menu button that switches the main menu to a stored state when clicked, after the base click
 * handling has run.
 */
using Microsoft.Xna.Framework;

namespace MorphOrb
{
	public class ButtonNavigation : MenuButton
	{
		MainMenu.MenuState menuState;
		public ButtonNavigation()
		{
			LoadTextureAndWorld((MainMenu)null);
		}
		public ButtonNavigation(MainMenu mainMenu, string GfxLocation, MainMenu.MenuState menuState, Vector2 Position, float Angle, float Layer, Vector2 Size, Color ObjectColor)
		{
			this.menuState = menuState;
			this.mainmenu = mainMenu;
			this.GfxLocation = GfxLocation;
			this.Position = Position;
			this.Angle = Angle;
			this.Layer = Layer;
			this.Size = this.NormalSize = Size;
			this.ObjectColor = ObjectColor;
			LoadTextureAndWorld((MainMenu)null);
		}
		protected override void Clicked()
		{
			base.Clicked();
			// The state comes from the constructor; the parameterless constructor leaves it at the
			// enum's default value.
			mainmenu.State = this.menuState;
		}
	}
}
