/*
 * Owns the physics world, with gravity of 10 pointing down, and steps it only while the state is
 * Playing, turning the frame's milliseconds into seconds.
 */
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;

namespace MorphOrb
{
	public class PhysicSystem
	{
		public enum GameState { Playing, Paused }
		public GameState gameState;
		public World world = new World(new Vector2(0, 10));

		public virtual void Update(float gameTimeMilliseconds)
		{
			if (gameState == GameState.Playing) world.Step(gameTimeMilliseconds / 1000);
		}
	}
}
