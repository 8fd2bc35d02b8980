using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework.Audio;

namespace MorphOrb
{

    public class Coin : GameObject
    {
        #region Variables

        float Time;
        private Vector2 BasePos;
        private SoundEffect soundEffect;

        #endregion

        #region Initialization

        public override void LoadTextureAndWorld(GameOn gameOn)
        {
            base.LoadTextureAndWorld(gameOn);
            
            soundEffect = Game1.Storage.Load<SoundEffect>("Sound/Key");
            BasePos = Position;
        }

        #endregion

        #region Local Collision Management

        /// <summary>
        /// Function called when a collision is strarting to happen, to determine if the collision 
        /// should be processed. Return true if you want it to be processed.
        /// </summary>
        /// <param name="f1">Fixture involved within this very object.</param>
        /// <param name="f2">Fixture involved within the other object.</param>
        /// <returns>Return true if you want to process the collision.</returns>
        public override bool BeforeCollision(Fixture f1, Fixture f2)
        {
            // Once picked up, the coin ignores further contacts, so it is counted only once.
            if (Disposing) return false;

            GameObject Obj = GameObject.GetObject(f2);

            if (Obj != null && gameOn.player != null && Obj == gameOn.player.CurrentShape)
            {
                gameOn.player.Coins++;
                Disposing = true;
                // Alpha 0 hides the coin at once while it shrinks away.
                ObjectColor.A = 0;
                gameOn.DisplayScore();
                Game1.soundController.PlaySound(soundEffect, 1);
            }
            // Always false, so the coin never blocks or pushes anything and touching it only
            // collects it.
            return false;
        }

        #endregion
        #region Update

        bool Disposing = false;

        public override void Update(float gameTimeMilliseconds, Vector2 DrawOffset, float Zoom)
        {
            Time += gameTimeMilliseconds / 10000;

            if (Disposing)
            {
                // Shrinks by a fixed 0.04 each update, whatever time has passed.
                Size.X -= 0.04f;
                if (Size.X < 0)
                {
                    // The body is removed only if it is still in the world, then the coin leaves
                    // the map's tiles.
                    if (gameOn.world.BodyList.Contains(body)) gameOn.world.RemoveBody(body);
                    gameOn.map.Tiles.Remove(this);
                }
            }
            base.Update(gameTimeMilliseconds, DrawOffset, Zoom);
        }
        #endregion
    }
}
