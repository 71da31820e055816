/*
 * Moves an enemy toward the player, pushes it away for a few ticks after a hit, and keeps its
 * Animation in step. The caller passes the player's position to Update each tick. Update picks
 * chase or knock-back from the Hit counter, copies Position into the animation, advances it, and
 * deactivates the enemy once Health reaches zero. Draw hands off to the animation, so nothing is
 * drawn while that animation is inactive.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace raadx
{
    class Enemy
    {
        public Animation EnemyAnimation;
        public Vector2 Position;
        public Vector2 PlayerPosition;
        public bool Active;
        public bool InBox;
        public int Health;
        /// <summary>
        /// A Hit of 0 chases. Values 1 to 11 push the enemy away and count up each tick. At 12 or
        /// more the enemy stands still until the one-second timer resets Hit to 0.
        /// </summary>
        public int Hit;
        public TimeSpan HitTime;
        public TimeSpan previousHitTime;
        public int Damage;
        public int attack;
        public int Value;
        /// <summary>
        /// Values of 2 or more stop all movement in Update, while 0 and 1 behave alike here.
        /// </summary>
        public int Bossmode;
        public float enemyMoveSpeed;

        public int Width
        {
            get { return EnemyAnimation.FrameWidth; }
        }
        public int Height
        {
            get { return EnemyAnimation.FrameHeight; }
        }

        public void Initialize(Animation animation, Vector2 position, int health, int damage, float enemyspeed)
        {
            EnemyAnimation = animation;
            Position = position;
            Active = true;
            InBox = false;
            Health = health;
            Hit = 0;
            previousHitTime = TimeSpan.Zero;
            HitTime = TimeSpan.FromSeconds(1f);
            Damage = damage;
            enemyMoveSpeed = enemyspeed;
            Value = 100;
        }
        public void Update(GameTime gameTime, Vector2 playerposition)
        {
            PlayerPosition = playerposition;
            if (Hit > 0)
            {
                // The one-second wait is measured from previousHitTime, which only this reset and
                // Initialize set, not from when Hit became nonzero.
                if (gameTime.TotalGameTime - previousHitTime > HitTime)
                {
                    Hit = 0;
                    previousHitTime = gameTime.TotalGameTime;
                }
            }
            if (Hit == 0 && Bossmode < 2 )
            {
                // These checks use the position copied into the animation at the end of the
                // previous Update. Each axis moves only when the enemy lies outside a 32-pixel
                // band that starts at the player's coordinate. So with speed 2, a diagonal chase
                // moves 2 pixels on both axes.
                if (EnemyAnimation.Position.Y + EnemyAnimation.FrameHeight / 2 < PlayerPosition.Y)
                {
                    Position.Y += enemyMoveSpeed;
                }
                if (EnemyAnimation.Position.Y + EnemyAnimation.FrameHeight / 2 > PlayerPosition.Y + 32)
                {
                    Position.Y -= enemyMoveSpeed;
                }
                if (EnemyAnimation.Position.X + EnemyAnimation.FrameWidth / 2 < PlayerPosition.X)
                {
                    Position.X += enemyMoveSpeed;
                }
                if (EnemyAnimation.Position.X + EnemyAnimation.FrameWidth / 2 > PlayerPosition.X + 32)
                {
                    Position.X -= enemyMoveSpeed;
                }
            }
            else if (Hit > 0 && Hit < 12 && Bossmode < 2)
            {
                // Knock-back moves 1.7 pixels away from the player on the main axis, and also on
                // the other axis when the enemy is outside a 48-pixel band. The else-if chain
                // tests Y only when X is exactly equal. If both are equal nothing moves, but Hit
                // still counts up.
                if (EnemyAnimation.Position.X > PlayerPosition.X)
                {
                    Position.X += 1.7f;
                    if (EnemyAnimation.Position.Y + EnemyAnimation.FrameHeight / 2 < PlayerPosition.Y)
                    {
                        Position.Y -= 1.7f;
                    }
                    if (EnemyAnimation.Position.Y + EnemyAnimation.FrameHeight / 2 > PlayerPosition.Y + 48)
                    {
                        Position.Y += 1.7f;
                    }
                }
                else if (EnemyAnimation.Position.X < PlayerPosition.X)
                {
                    Position.X -= 1.7f;
                    if (EnemyAnimation.Position.Y + EnemyAnimation.FrameHeight / 2 < PlayerPosition.Y)
                    {
                        Position.Y -= 1.7f;
                    }
                    if (EnemyAnimation.Position.Y + EnemyAnimation.FrameHeight / 2 > PlayerPosition.Y + 48)
                    {
                        Position.Y += 1.7f;
                    }
                }
                else if (EnemyAnimation.Position.Y > PlayerPosition.Y)
                {
                    Position.Y += 1.7f;
                    if (EnemyAnimation.Position.X + EnemyAnimation.FrameWidth / 2 < PlayerPosition.X)
                    {
                        Position.X -= 1.7f;
                    }
                    if (EnemyAnimation.Position.X + EnemyAnimation.FrameWidth / 2 > PlayerPosition.X + 48)
                    {
                        Position.X += 1.7f;
                    }
                }
                else if (EnemyAnimation.Position.Y < PlayerPosition.Y)
                {
                    Position.Y -= 1.7f;
                    if (EnemyAnimation.Position.X + EnemyAnimation.FrameWidth / 2 < PlayerPosition.X)
                    {
                        Position.X -= 1.7f;
                    }
                    if (EnemyAnimation.Position.X + EnemyAnimation.FrameWidth / 2 > PlayerPosition.X + 48)
                    {
                        Position.X += 1.7f;
                    }
                }
                // After 11 ticks of knock-back Hit reaches 12, and both movement branches are
                // skipped until the timer clears it.
                Hit++;
            }



            EnemyAnimation.Position = Position;
            EnemyAnimation.Update(gameTime);
            // Health is checked after the animation update, so an enemy killed this tick is still
            // positioned and animated once.
            if (Health <= 0)
            {
                Active = false;
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            EnemyAnimation.Draw(spriteBatch);
        }


    }
}
