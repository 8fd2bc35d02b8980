/*
 * Turns a spinning sensor into a cannon that captures one circular object at a time, holds it at
 * its center and fires it along its current rotation. OnCollision grabs the object and starts a
 * timer, Update keeps it pinned and decides when to fire, and Launch sets the outgoing velocity.
 * Launch also makes the timer negative, so the cannon stays occupied for one more second before it
 * can capture again.
 */
using System;
using System.Xml.Serialization;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using System.ComponentModel;

namespace MorphOrb
{
    public class Cannon : GameObject
    {
        #region Variables

        /// <summary>
        /// The captured object; null means the cannon is free to capture.
        /// </summary>
        GameObject ObjInsideCannon;

        /// <summary>
        /// Time passed inside this canon.
        /// </summary>
        private float Time;

        /// <summary>
        /// XmlSerializer leaves the attribute out when it equals 8; it is the magnitude of the
        /// launch velocity.
        /// </summary>
        [XmlAttribute, DefaultValue(8)]
        public float Power = 8;

        //----- SOUND -----
        private SoundEffect SoundExplosion;

        #endregion

        #region Initialization

        public override void LoadTextureAndWorld(GameOn gameOn)
        {
            // Size is 0.6 only while the base call runs and is set back to one right after it.
            Size = new Vector2(0.6f, 0.6f);

            base.LoadTextureAndWorld(gameOn);
            Size = Vector2.One;
            for (int i = 0; i < body.FixtureList.Count; i++)
            {
                // Sensor fixtures report contacts without pushing bodies apart, so objects can
                // move into the cannon.
                body.FixtureList[i].IsSensor = true;
            }
            SoundExplosion = Game1.Storage.Load<SoundEffect>("Sound/Explosion");
        }

        public override Tile Clone()
        {
            Cannon clone = (Cannon)base.Clone();

            clone.Power = this.Power;

            return clone;
        }

        #endregion

        #region Local Collision Management

        public override bool OnCollision(Fixture f1, Fixture f2, Contact contact)
        {

            GameObject Obj = GameObject.GetObject(f2);

            // Nelle qd il ne s'agit pas d'un sensor, qd il n'y a pas déjà qqchose dedans, et que l'on arrive pour la premiere fois dedans.
            if (Obj != null && ObjInsideCannon == null && f2.ShapeType == ShapeType.Circle && Obj != ObjInsideCannon)
            {
                ObjInsideCannon = Obj;
                ObjInsideCannon.body.IgnoreGravity = true;
                ObjInsideCannon.body.LinearVelocity = Vector2.Zero;
                Time = 0;
                if (Obj == gameOn.player.CurrentShape) gameOn.player.IsInsideCannon = true;
            }
            return base.OnCollision(f1, f2, contact);
        }

        // Permet de savoir si l'on a deja lance l'objet présent dans la boule.
        bool HasBeenLaunched = false;

        #endregion
        #region Update

        public override void Update(float gameTimeMilliseconds, Vector2 DrawOffset, float Zoom)
        {
            if (ObjInsideCannon != null)
            {
                Time += gameTimeMilliseconds;

                // Si l'objet n'a pas été deja lance
                if (!HasBeenLaunched)
                {
                    ObjInsideCannon.body.LinearVelocity = Vector2.Zero;
                    // Velocity and position are reset every frame until launch, so the object
                    // stays at the center.
                    ObjInsideCannon.Position = Position;

                    // Objects other than the player's shape fire on their own after 1000 ms; a
                    // left click fires whatever is held at any time.
                    if (Time > 1000 && ObjInsideCannon != gameOn.player.CurrentShape) Launch();
                    else if (Game1.Input.LeftClick) Launch();
                }    
                else
                {
                    // Launch set Time to -1000, so about a second after firing the cannon lets go
                    // of the object and may capture again.
                    if (Time < 0)
                    {
                        HasBeenLaunched = false;
                        if (ObjInsideCannon == gameOn.player.CurrentShape) gameOn.player.IsInsideCannon = false;
                        ObjInsideCannon = null;
                    }
                }
            }
            // The cannon turns 2 radians per second; a 16 ms frame adds 0.032.
            Angle += gameTimeMilliseconds / 500;
            base.Update(gameTimeMilliseconds, DrawOffset, Zoom);
        }
        #endregion


        private void Launch()
        {
            // Outside the Playing state nothing happens, so the object stays held and Update tries
            // again next frame.
            if (gameOn.gameState == PhysicSystem.GameState.Playing)
            {
                // Angle 0 gives (0, -8) with the default power, straight up on screen since y
                // grows downward.
                ObjInsideCannon.body.LinearVelocity = Power * new Vector2((float)Math.Sin(Angle), -(float)Math.Cos(Angle));
                ObjInsideCannon.body.IgnoreGravity = false;
                HasBeenLaunched = true;
                Time = -1000;
                Game1.soundController.PlaySound(SoundExplosion, 1);
            }
        }
    }
}
