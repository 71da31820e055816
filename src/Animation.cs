/*
 * Plays an animation from a sprite strip whose frames sit side by side in one row of the texture.
 * Initialize sets the strip, frame size, timing and start frame. Each Update picks the frame range
 * from Direction, advances currentFrame on a millisecond timer and rebuilds the source and
 * destination rectangles. Draw copies that frame to the screen. Draw only uses rectangles built by
 * Update, so Update must run at least once before anything appears.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace raadx
{
    class Animation
    {
        Rectangle sourceRect = new Rectangle();
        Rectangle destinationRect = new Rectangle();
        public Texture2D spriteStrip;
        float scale;
        public int elapsedTime;
        public int frameTime;
        public int frameStart;
        public int frameEnd;
        public int Direction;
        /// <summary>
        /// This starts at 0, so a first Update with Direction 1 to 3 snaps currentFrame to that
        /// direction's first frame.
        /// </summary>
        int PreviousDirection;
        public int currentFrame;
        public Color color;
        public int FrameWidth;
        public int FrameHeight;
        public bool Active;
        public bool Looping;
        public Vector2 Position;

        public void Initialize(Texture2D texture, Vector2 position,int frameWidth, int frameHeight, int frameEnd,int frametime, Color color, float scale,bool looping,int startframe,int direction)
        {
            this.color = color;
            FrameWidth = frameWidth;
            FrameHeight = frameHeight;
            this.frameEnd = frameEnd;
            frameTime = frametime;
            this.scale = scale;
            Looping = looping;
            Position = position;
            spriteStrip = texture;
            elapsedTime = 0;
            currentFrame = startframe;
            frameStart = startframe;
            Direction = direction;
            Active = true;
        }

        public void Update(GameTime gameTime)
        {
           


            if (Active == false) return;

            // Directions 0 to 3 pick frames 0-1, 2-3, 4-5 and 6-7; frameEnd is the exclusive end
            // index. Other values keep the frame range given to Initialize.
            if (Direction == 0)
            {
                frameStart = 0;
                frameEnd = 2;
            }
            if (Direction == 1)
            {
                frameStart = 2;
                frameEnd = 4;
            }
            if (Direction == 2)
            {
                frameStart = 4;
                frameEnd = 6;
            }
            if (Direction == 3)
            {
                frameStart = 6;
                frameEnd = 8;
            }

            // Without this reset, a switch from direction 0 at frame 1 to direction 2 would step
            // through frames 2 and 3 before reaching 4.
            if (PreviousDirection != Direction)
            {
                currentFrame = frameStart;
            }
            PreviousDirection = Direction;


            elapsedTime += (int)gameTime.ElapsedGameTime.TotalMilliseconds;
            // Time left over past frameTime is dropped when elapsedTime is zeroed. For example,
            // frameTime 100 with 16 ms ticks counts 16, 32 and so on up to 96 and then 112, so the
            // frame advances on the seventh tick.
            if (elapsedTime > frameTime)
            {
                currentFrame++;
                // A currentFrame at or past frameEnd, such as a start frame past the end, goes
                // back to frameStart.
                if (currentFrame >= frameEnd)
                {
                    currentFrame = frameStart;
                    // After one pass a non-looping animation goes inactive. Update then returns
                    // early and Draw skips it.
                    if (Looping == false)
                        Active = false;
                }
                elapsedTime = 0;
            }

            sourceRect = new Rectangle(currentFrame * FrameWidth, 0, FrameWidth, FrameHeight);

            // The destination is centred on Position. For example, FrameWidth 32 at scale 2 gives
            // a width of 64 and a left edge at Position.X - 32.
            destinationRect = new Rectangle((int)Position.X - (int)(FrameWidth * scale) / 2,
            (int)Position.Y - (int)(FrameHeight * scale) / 2,(int)(FrameWidth * scale),(int)(FrameHeight * scale));

        }

        public void Draw(SpriteBatch spriteBatch)
        {
            if (Active)
            {
                spriteBatch.Draw(spriteStrip, destinationRect, sourceRect, color);
            }
        }
    }
}
