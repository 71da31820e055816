/*
 * Moves a player shot in one of four directions, optionally drifting vertically, and flags it
 * inactive once it leaves the viewport. Initialize chooses the damage from the dragonfire flag and
 * must run before Update. Update moves the shot, checks bounds, then copies Position to the
 * animation and advances it for Draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace raadx
{
    class Projectile
    {
        public Animation ProjectileAnimation;
        public Vector2 Position;
        public bool Active;
        public int Dragonfire;
        public int Drift;
        public int Damage;
        Viewport viewport;
        public float projectileMoveSpeed;

        public int Width
        {
            get { return ProjectileAnimation.FrameWidth; }
        }
        public int Height
        {
            get { return ProjectileAnimation.FrameHeight; }
        }

        public void Initialize(Viewport viewport, Animation animation, Vector2 position,int dragonfireactive, int drift)
        {
            this.ProjectileAnimation = animation;
            this.Position = position;
            this.Dragonfire = dragonfireactive;
            this.viewport = viewport;
            this.Drift = drift;
            this.Active = true;
            // A dragonfire value of 1 gives 6 damage and 0 gives 30. Any other value leaves Damage
            // as it was, which is 0 on a new instance.
            if (Dragonfire == 1)
 
            {
                Damage = 6;
            }
            if (Dragonfire == 0)
            {
                this.Damage = 30;
            }
            projectileMoveSpeed = 10f;
        }

        public void Update(GameTime gameTime)
        {

            // Only directions 0 to 3 move the shot by themselves. For other values, only drift, if
            // any, moves it.
            if (ProjectileAnimation.Direction == 0)
            {
                Position.Y -= projectileMoveSpeed;
            }
            if (ProjectileAnimation.Direction == 1)
            {
                Position.Y += projectileMoveSpeed;
            }
            if (ProjectileAnimation.Direction == 2)
            {
                Position.X -= projectileMoveSpeed;
            }
            if (ProjectileAnimation.Direction == 3)
            {
                Position.X += projectileMoveSpeed;
            }
            // Dragonfire shots also sink Drift pixels per frame, so a negative value makes
            // them rise.
            if (Dragonfire == 1)
            {
                Position.Y += Drift;
            }

            // Bounds use viewport.Width and viewport.Height for the far edges and viewport.X and
            // viewport.Y for the near ones. Each is offset by half the frame size, using integer
            // division.
            if (Position.X + ProjectileAnimation.FrameWidth / 2 > viewport.Width)
            {
                Active = false;
            }
            if (Position.X - ProjectileAnimation.FrameWidth / 2 < viewport.X)
            {
                Active = false;
            }
            if (Position.Y + ProjectileAnimation.FrameHeight / 2 > viewport.Height)
            {
                Active = false;
            }
            if (Position.Y - ProjectileAnimation.FrameHeight / 2 < viewport.Y)
            {
                Active = false;
            }

            // The animation is updated even on the tick the shot goes inactive, so its rectangles
            // match the final position.
            ProjectileAnimation.Position = Position;
            ProjectileAnimation.Update(gameTime);
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            ProjectileAnimation.Draw(spriteBatch);

        }


    }
}
