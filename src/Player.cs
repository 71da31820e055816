/*
 * Holds the player's position, health and invincibility timer, and draws its Animation. Update
 * only copies Position into the animation and runs the timer; it does not call the animation's
 * Update.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace raadx
{
    class Player
    {
        public Animation PlayerAnimation;
        public Vector2 Position;
        public bool Active;
        public int Health;
        public int invincibilitycounter;
        public int invincibility;

        public int Width
        {
            get { return PlayerAnimation.FrameWidth; }
        }
        public int Height
        {
            get { return PlayerAnimation.FrameHeight; }
        }

        public void Initialize(Animation animation, Vector2 position)
        {
            PlayerAnimation = animation;
            Position = position;
            Active = true;
            Health = 38;
        }

        public void Update(GameTime gameTime)
        {
            PlayerAnimation.Position = Position;
            // While the counter runs, invincibility flips between 0 and 1 each tick and is forced
            // to 0 on the last tick. For example, a counter of 3 starting from 0 gives 1, then 0,
            // then 0, so it always ends at 0.
            if (invincibilitycounter > 0)
            {
                if (invincibility == 0)
                {
                    invincibility = 1;
                }
                else
                {
                    invincibility = 0;
                }
                if (invincibilitycounter == 1)
                {
                    invincibility = 0;
                }
                invincibilitycounter--;
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            PlayerAnimation.Draw(spriteBatch);
        }


    }
}
