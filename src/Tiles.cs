/*
 * Draws one tile texture stretched into a 48 by 48 square whose top-left corner is Position,
 * unlike Animation, which centres on its position. Color.White leaves the texture's colours
 * unchanged.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace raadx
{
    class Tiles
    {
        public Texture2D Tileset;
        public Vector2 Position;
        public bool Active;
        public bool Static;
    

        public void Initialize(Texture2D tileset, Vector2 position,bool state)
        {
            Tileset = tileset;
            Position = position;
            Active = true;
            Static = state;
        }

        public void Update()
        {
        }

        public void Draw(SpriteBatch spriteBatch)
        {

            spriteBatch.Draw(Tileset, new Rectangle((int)Position.X, (int)Position.Y, 48, 48), Color.White);
        }


    }
}
