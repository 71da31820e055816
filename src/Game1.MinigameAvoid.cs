/*
 * Runs one update step of a small avoid-and-collect minigame, with the integer
 * AvoidMinigameVerlauf as its phase: -1 waits for a press, 0 builds the tile grid, 1 is live play,
 * 4 is paused, and 2 and 3 are end screens. During play the player moves inside a fixed box, tiles
 * near the player are flagged active, touching AvoidIt raises AvoidScreenTrans, and touching
 * AvoidPaper counts a pickup and moves the paper away. All state lives in fields of the partial
 * Game1 class. Current and previous keyboard and gamepad states must be set before each call,
 * because every press check compares the two.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace raadx
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Called once per frame. After the phase branch, it always checks the fade and the paper
        /// count, which can move play into an end phase.
        /// </summary>
        void MinigameAvoid(GameTime gameTime)
        {

            if (AvoidMinigameVerlauf == -1)
            {
                // Enter or Start only counts on the frame it goes down, so holding it does not
                // skip through several phases in a row.
                if (currentKeyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter) || currentGamePadState.Buttons.Start == ButtonState.Pressed && previousGamePadState.Buttons.Start == ButtonState.Released)
                {
                    AvoidMinigameVerlauf = 0;

                }
            }
            else if (AvoidMinigameVerlauf == 0)
            {
                // The grid starts at i = 200 and j = 150. Because i grows before each tile is
                // placed, the first tile sits at (248, 150). Each row holds 9 tiles, at X = 248 to
                // 632. When i reaches 680 it wraps to 248 and j moves down 48. So 54 tiles make 6
                // rows, at Y = 150 to 390.
                int i = 200;
                int j = 150;
                // The loop only fills the list up to 54. Tiles left from an earlier round are
                // kept, and no new ones are added.
                while (tiles.Count < 54)
                {
                    Tiles tile = new Tiles();


                    i += 48;
                    if (i == 680)
                    {
                        i = 248;
                        j += 48;
                    }

                    tile.Initialize(AvoidTileTexture, new Vector2(i, j), false);
                    tiles.Add(tile);
                }

                // This is added once each time phase 0 runs. UpdateExplosions advances it during
                // play.
                Animation explosion3 = new Animation();
                explosion3.Initialize(AvoidItRun, new Vector2(480, 260), 115, 11, 2, 800, Color.White, 3f, false, 0, 0);
                explosions.Add(explosion3);
                AvoidMinigameVerlauf++;
            }
            else if (AvoidMinigameVerlauf == 1)
            {
                // Each held direction moves the player 1 pixel per frame, and only while inside X
                // 272..656 and Y 174..414. A thumbstick must pass 0.35 to count. Directions
                // combine for diagonal moves. The last branch that fires sets Direction, so
                // holding Up and Right leaves it at 0.
                if (currentKeyboardState.IsKeyDown(Keys.Left) && AvoidPlayer.Position.X > 272 || currentGamePadState.DPad.Left == ButtonState.Pressed && AvoidPlayer.Position.X > 272 || currentGamePadState.ThumbSticks.Left.X < -0.35f && AvoidPlayer.Position.X > 272)
                {
                    AvoidPlayer.Direction = 2;
                    AvoidPlayer.Position.X--;
                }
                if (currentKeyboardState.IsKeyDown(Keys.Right) && AvoidPlayer.Position.X < 656 || currentGamePadState.DPad.Right == ButtonState.Pressed && AvoidPlayer.Position.X < 656 || currentGamePadState.ThumbSticks.Left.X > 0.35f && AvoidPlayer.Position.X < 656)
                {
                    AvoidPlayer.Direction = 3;
                    AvoidPlayer.Position.X++;
                }
                if (currentKeyboardState.IsKeyDown(Keys.Up) && AvoidPlayer.Position.Y > 174 || currentGamePadState.DPad.Up == ButtonState.Pressed && AvoidPlayer.Position.Y > 174 || currentGamePadState.ThumbSticks.Left.Y > 0.35f && AvoidPlayer.Position.Y > 174)
                {
                    AvoidPlayer.Direction = 0;
                    AvoidPlayer.Position.Y--;
                }
                if (currentKeyboardState.IsKeyDown(Keys.Down) && AvoidPlayer.Position.Y < 414 || currentGamePadState.DPad.Down == ButtonState.Pressed && AvoidPlayer.Position.Y < 414 || currentGamePadState.ThumbSticks.Left.Y < -0.35f && AvoidPlayer.Position.Y < 414)
                {
                    AvoidPlayer.Direction = 1;
                    AvoidPlayer.Position.Y++;
                }


                // A fresh Enter or Start press pauses the game by switching to phase 4. The rest
                // of this frame still runs.
                if (currentKeyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter) || currentGamePadState.Buttons.Start == ButtonState.Pressed && previousGamePadState.Buttons.Start == ButtonState.Released)
                {
                    AvoidMinigameVerlauf = 4;
                }

                AvoidPlayer.Update(gameTime);


                // The light follows the player's position, copied after the player has moved this
                // frame.
                AvoidLight.Position.X = AvoidPlayer.Position.X;
                AvoidLight.Position.Y = AvoidPlayer.Position.Y;
                AvoidLight.Update(gameTime);

                // A 96x96 box centered on the player. Tiles, paper and AvoidIt all test against
                // it.
                Rectangle playerRectangle = new Rectangle((int)AvoidPlayer.Position.X - 48, (int)AvoidPlayer.Position.Y - 48, 96, 96);

                // Tile positions are top-left corners of 48x48 squares. Any tile that overlaps the
                // player box is set active, and every other tile is cleared, so the active set
                // always matches the player's current position.
                for (int i = 0; i < tiles.Count; i++)
                {
                    Rectangle tileRectangle = new Rectangle((int)tiles[i].Position.X, (int)tiles[i].Position.Y, 48, 48);
                    if (playerRectangle.Intersects(tileRectangle))
                    {
                        tiles[i].Active = true;
                    }
                    else
                    {
                        tiles[i].Active = false;
                    }
                }


                // AvoidIt is active only while its 48x48 centered box overlaps the player box.
                Rectangle ItStartSoundRectangle = new Rectangle((int)AvoidIt.Position.X - 24, (int)AvoidIt.Position.Y - 24, 48, 48);
                if (playerRectangle.Intersects(ItStartSoundRectangle))
                {
                    AvoidIt.Active = true;
                }
                else
                {
                    AvoidIt.Active = false;
                }

                AvoidIt.Update(gameTime);


                // Only AvoidIt's small 16x16 core counts as contact for the fade.
                Rectangle ItRectangle = new Rectangle((int)AvoidIt.Position.X - 8, (int)AvoidIt.Position.Y - 8, 16, 16);
                if (playerRectangle.Intersects(ItRectangle))
                {
                    // The sound plays only when the fade is below 1, which marks the start of a
                    // contact.
                    if (AvoidScreenTrans < 1) { ItSound.Play(); }
                    // The fade rises 5 per contact frame and falls 15 per frame otherwise, down
                    // to 0. From 0 it passes 245 on the 50th straight contact frame, which ends
                    // the round.
                    if (AvoidScreenTrans < 255) { AvoidScreenTrans += 5; }
                }
                else if (AvoidScreenTrans > 0)
                {
                    AvoidScreenTrans = Math.Max(AvoidScreenTrans - 15, 0);
                }


                // The paper, like AvoidIt, is active only while the player is close.
                Rectangle PaperSpawnRectangle = new Rectangle((int)AvoidPaper.Position.X - 24, (int)AvoidPaper.Position.Y - 24, 48, 48);
                if (playerRectangle.Intersects(PaperSpawnRectangle))
                {
                    AvoidPaper.Active = true;
                }
                else
                {
                    AvoidPaper.Active = false;
                }
                AvoidPaper.Update(gameTime);

                // Pickup uses a 2x2 point at the paper's position, so the paper is taken once the
                // player box covers that point.
                Rectangle paperRectangle = new Rectangle((int)AvoidPaper.Position.X, (int)AvoidPaper.Position.Y, 2, 2);

                if (playerRectangle.Intersects(paperRectangle))
                {
                    AvoidPaper.Active = false;
                    // Counts 1 to 8 each pick their own counter texture. Reaching 8 ends the round
                    // in the check at the end of this method.
                    AvoidPaperCount++;

                    if (AvoidPaperCount == 1) { AvoidPaperCounterTexture = AvoidPaperCounter1Texture; }
                    if (AvoidPaperCount == 2) { AvoidPaperCounterTexture = AvoidPaperCounter2Texture; }
                    if (AvoidPaperCount == 3) { AvoidPaperCounterTexture = AvoidPaperCounter3Texture; }
                    if (AvoidPaperCount == 4) { AvoidPaperCounterTexture = AvoidPaperCounter4Texture; }
                    if (AvoidPaperCount == 5) { AvoidPaperCounterTexture = AvoidPaperCounter5Texture; }
                    if (AvoidPaperCount == 6) { AvoidPaperCounterTexture = AvoidPaperCounter6Texture; }
                    if (AvoidPaperCount == 7) { AvoidPaperCounterTexture = AvoidPaperCounter7Texture; }
                    if (AvoidPaperCount == 8) { AvoidPaperCounterTexture = AvoidPaperCounter8Texture; }
                    // Random.Next excludes its upper bound, so X falls in 272..655 and Y in
                    // 174..414.
                    AvoidPaper.Position.X = random.Next(272,656);
                    AvoidPaper.Position.Y = random.Next(174,414);

                    // The first check uses a 112x112 box offset by 64, which spans X-64 to X+48.
                    // Later tries use the normal 96x96 box. Rolls repeat until the paper's 48x48
                    // box stays clear of the player.
                    playerRectangle = new Rectangle((int)AvoidPlayer.Position.X - 64, (int)AvoidPlayer.Position.Y - 64, 112, 112);
                    paperRectangle = new Rectangle((int)AvoidPaper.Position.X - 24, (int)AvoidPaper.Position.Y - 24, 48, 48);
                    while(playerRectangle.Intersects(paperRectangle))
                    {
                        AvoidPaper.Position.X = random.Next(272, 656);
                        AvoidPaper.Position.Y = random.Next(174, 414);
                        AvoidPaper.Update(gameTime);
                        paperRectangle = new Rectangle((int)AvoidPaper.Position.X -24, (int)AvoidPaper.Position.Y -24, 48, 48);
                        playerRectangle = new Rectangle((int)AvoidPlayer.Position.X - 48, (int)AvoidPlayer.Position.Y - 48, 96, 96);

                    }

                    // The paper is set back to inactive and updated once more at its new spot.
                    AvoidPaper.Active = false;
                    AvoidPaper.Update(gameTime);

                }

                // Each time ItTime has passed since previousItTime, AvoidIt moves to a random spot
                // clear of the player, using the same retry loop as the paper. The timer then
                // restarts.
                if (gameTime.TotalGameTime - previousItTime > ItTime)
                {
                    AvoidIt.Active = false;
                    AvoidIt.Position.X = random.Next(272, 656);
                    AvoidIt.Position.Y = random.Next(174, 414);

                    playerRectangle = new Rectangle((int)AvoidPlayer.Position.X - 64, (int)AvoidPlayer.Position.Y - 64, 112, 112);
                    Rectangle ItRectangle2 = new Rectangle((int)AvoidIt.Position.X - 24, (int)AvoidIt.Position.Y - 24, 48, 48);
                    while (playerRectangle.Intersects(ItRectangle2))
                    {
                        AvoidIt.Position.X = random.Next(272, 656);
                        AvoidIt.Position.Y = random.Next(174, 414);
                        AvoidIt.Update(gameTime);
                        ItRectangle2 = new Rectangle((int)AvoidIt.Position.X -24, (int)AvoidIt.Position.Y -24, 48, 48);
                        playerRectangle = new Rectangle((int)AvoidPlayer.Position.X - 48, (int)AvoidPlayer.Position.Y - 48, 96, 96);

                    }

                    AvoidIt.Active = false;
                    AvoidIt.Update(gameTime);

                    previousItTime = gameTime.TotalGameTime;
                }

                // Explosions are only advanced during live play, so they freeze while paused or on
                // an end screen.
                UpdateExplosions(gameTime);

            }
            else if (AvoidMinigameVerlauf == 3 || AvoidMinigameVerlauf == 2)
            {
                // On either end screen, Enter or Start resets the counters, the fade and the four
                // animations to fixed start positions, then waits in phase -1. Tiles and
                // explosions are kept.
                if (currentKeyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter) || currentGamePadState.Buttons.Start == ButtonState.Pressed && previousGamePadState.Buttons.Start == ButtonState.Released)
                {
                    AvoidMinigameVerlauf = -1;
                    AvoidPaperCount = 0;
                    AvoidScreenTrans = 0;
                    // New Animation objects are made here rather than reused, so no frame or
                    // position state carries over into the next round.
                    AvoidPlayer = new Animation();
                    AvoidPlayer.Initialize(AvoidPlayerTexture, new Vector2(300, 300), 16, 16, 2, 250, Color.White, 3f, true, 0, 1);
                    AvoidLight = new Animation();
                    AvoidLight.Initialize(AvoidLightTexture, new Vector2(300, 300), 64, 64, 2, 250, Color.White, 3f, true, 0, 0);
                    AvoidIt = new Animation();
                    AvoidIt.Initialize(AvoidItTexture, new Vector2(400, 300), 16, 16, 2, 50, Color.White, 3f, true, 0, 0);
                    AvoidPaper = new Animation();
                    AvoidPaper.Initialize(AvoidPaperTexture, new Vector2(600, 250), 16, 16, 2, 50, Color.White, 3f, true, 0, 0);
                    AvoidPaperCounterTexture = AvoidPaperCounter0Texture;


                }
            }
            else if (AvoidMinigameVerlauf == 4)
            {

                // Phase 4 is paused: Enter or Start resumes play, and Escape or Back leaves the
                // minigame.
                if (currentKeyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter) || currentGamePadState.Buttons.Start == ButtonState.Pressed && previousGamePadState.Buttons.Start == ButtonState.Released)
                {
                    AvoidMinigameVerlauf = 1;
                }

                if (currentKeyboardState.IsKeyDown(Keys.Escape) && previousKeyboardState.IsKeyUp(Keys.Escape) || currentGamePadState.Buttons.Back == ButtonState.Pressed && previousGamePadState.Buttons.Back == ButtonState.Released)
                {
                    // Both lists are emptied from the back, so no index shifts while removing.
                    // This lets the next phase 0 rebuild the full grid.
                    for (int i = tiles.Count - 1; i >= 0; i--)
                        tiles.RemoveAt(i);

                    for (int i = explosions.Count - 1; i >= 0; i--)
                        explosions.RemoveAt(i);



                    AvoidMinigameVerlauf = -1;
                    AvoidPaperCount = 0;
                    AvoidScreenTrans = 0;
                    AvoidPlayer = new Animation();
                    AvoidPlayer.Initialize(AvoidPlayerTexture, new Vector2(300, 300), 16, 16, 2, 250, Color.White, 3f, true, 0, 1);
                    AvoidLight = new Animation();
                    AvoidLight.Initialize(AvoidLightTexture, new Vector2(300, 300), 64, 64, 2, 250, Color.White, 3f, true, 0, 0);
                    AvoidIt = new Animation();
                    AvoidIt.Initialize(AvoidItTexture, new Vector2(400, 300), 16, 16, 2, 50, Color.White, 3f, true, 0, 0);
                    AvoidPaper = new Animation();
                    AvoidPaper.Initialize(AvoidPaperTexture, new Vector2(600, 250), 16, 16, 2, 50, Color.White, 3f, true, 0, 0);
                    AvoidPaperCounterTexture = AvoidPaperCounter0Texture;

                    // After the same reset as an end screen, these fields switch the game from the
                    // minigame back to its menu state.
                    chosenskin = 0;
                    Screenfill = 1;




                    // screen is set to title and then to menu in the same step, so menu is the
                    // value it ends with.
                    PlayMusic(titlemusic);
                    screen = title;
                    Animation handanimation = new Animation();
                    handanimation.Initialize(hand, new Vector2(382, 385), 17, 17, 2, 150, Color.White, 3f, true, 0, 0);
                    Cinematicanimation = handanimation;
                    screen = menu;

                    StartupVerlauf = 7;



                    Gamemode = 0;
                }


            }


            // These checks run in every phase. Each end-screen reset zeroes the fade and the count
            // before they run, so the phase stays -1 afterward.
            if (AvoidScreenTrans > 245)
            {
                AvoidMinigameVerlauf = 2;
            }

            // This check comes after the fade check, so if 8 papers and a full fade happen on the
            // same frame, phase 3 wins over phase 2.
            if (AvoidPaperCount == 8)
            {
                AvoidMinigameVerlauf = 3;
            }
        }
    }
}
