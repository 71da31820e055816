/*
 * Moves an enemy shot and carries its position into an Animation that draws it. Initialize must
 * run first: it sets the viewport used for the bounds checks, a damage of 6 and a speed of 10.
 * Each Update moves the shot, tests it against the viewport, then copies Position to the animation
 * and advances it. Draw relies on that animation's own Active flag.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace raadx
{
    /// <summary>
    /// Enemy shot that moves a fixed step per frame along EnemyprojectileAnimation.Direction and
    /// deactivates itself once any edge of its frame passes the viewport.
    /// </summary>
    class Enemyprojectile
    {
        public Animation EnemyprojectileAnimation;
        public Vector2 Position;
        public bool Active;
        public int Damage;
        Viewport viewport;
        public float projectileMoveSpeed;

        public int Width
        {
            get { return EnemyprojectileAnimation.FrameWidth; }
        }
        public int Height
        {
            get { return EnemyprojectileAnimation.FrameHeight; }
        }

        public void Initialize(Viewport viewport, Animation animation, Vector2 position)
        {
            EnemyprojectileAnimation = animation;
            Position = position;
            this.viewport = viewport;
            Active = true;
            Damage = 6;
            projectileMoveSpeed = 10f;
           
        }
        public void Update(GameTime gameTime)
        {

            // Direction codes are 0 up, 1 down, 2 left, 3 right, 4 up-left, 5 down-right, 6
            // down-left, 7 up-right, and 8 down like 1; other values leave the shot still. The
            // same field also picks the animation's frame range, which only changes for codes 0 to
            // 3.
            if (EnemyprojectileAnimation.Direction == 0)
            {
                Position.Y -= projectileMoveSpeed;
            }
            if (EnemyprojectileAnimation.Direction == 1)
            {
                Position.Y += projectileMoveSpeed;
            }
            if (EnemyprojectileAnimation.Direction == 2)
            {
                Position.X -= projectileMoveSpeed;
            }
            if (EnemyprojectileAnimation.Direction == 3)
            {
                Position.X += projectileMoveSpeed;
            }
            if (EnemyprojectileAnimation.Direction == 4)
            {
                // Diagonal codes move the full speed on both axes, so at speed 10 a shot covers
                // about 14.1 pixels per tick.
                Position.Y -= projectileMoveSpeed;
                Position.X -= projectileMoveSpeed;
            }
            if (EnemyprojectileAnimation.Direction == 5)
            {
                Position.Y += projectileMoveSpeed;
                Position.X += projectileMoveSpeed;
            }
            if (EnemyprojectileAnimation.Direction == 6)
            {
                Position.Y += projectileMoveSpeed;
                Position.X -= projectileMoveSpeed;
            }
            if (EnemyprojectileAnimation.Direction == 7)
            {
                Position.Y -= projectileMoveSpeed;
                Position.X += projectileMoveSpeed;
            }
            if (EnemyprojectileAnimation.Direction == 8)
            {
                Position.Y += projectileMoveSpeed;
            }

            // The right and bottom edges are tested against viewport.Width and viewport.Height,
            // and the left and top edges against viewport.X and viewport.Y. Half-sizes use integer
            // division, so a 15-pixel frame counts as 7.
            if (Position.X + EnemyprojectileAnimation.FrameWidth / 2 > viewport.Width)
            {
                Active = false;
            }
            if (Position.X - EnemyprojectileAnimation.FrameWidth / 2 < viewport.X)
            {
                Active = false;
            }
            if (Position.Y + EnemyprojectileAnimation.FrameHeight / 2 > viewport.Height)
            {
                Active = false;
            }
            if (Position.Y - EnemyprojectileAnimation.FrameHeight / 2 < viewport.Y)
            {
                Active = false;
            }

            // The animation is updated even on the tick the shot goes inactive, so its rectangles
            // match the final position.
            EnemyprojectileAnimation.Position = Position;
            EnemyprojectileAnimation.Update(gameTime);
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            EnemyprojectileAnimation.Draw(spriteBatch);

        }


    }
}
