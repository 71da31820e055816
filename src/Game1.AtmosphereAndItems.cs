/*
 * Runs three per-frame helpers for Game1: scenery animation, item effects and a three-digit
 * countdown. UpdateAtmosphere uses its own stored TotalGameTime stamps and Level ranges to swap
 * water, ground and rain textures, spawn splash animations into explosions and drop rock
 * projectiles into Enemyprojectiles, and it moves the backdrop offsets by a fixed step on every
 * call. UpdateItems moves the companion sprites, steers the player while Windactive is 1 and
 * counts poweruptimer down, and on its last tick it clears whichever item flag is set.
 * UpdateCounter turns the Einer, Zehner and Hunderter digits into textures, borrowing between
 * them, and at 000 it clears the effect lists, ends every item, increments Level and sets Gamemode
 * to 1. All three share Itemuse, the item flags, explosions and the player object.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace raadx
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Each block fires only when its own stamp is older than its interval and Level is in its
        /// range, and it restamps only when it fires, so each interval is measured from that
        /// block's last firing. The two water toggles share previousWaterchangeTime and the two
        /// splash blocks share previousWatersplashTime, but their Level ranges do not overlap, so
        /// at most one of each pair runs in a call.
        /// </summary>
        void UpdateAtmosphere(GameTime gameTime)
        {
            // Levels 0 to 2 with Weather 0 only: world1water swaps between its A and B textures
            // once per WaterchangeTime.
            if ((gameTime.TotalGameTime - previousWaterchangeTime > WaterchangeTime) && (Weather == 0) && (Level >= 0) && (Level < 3))
            {
                // If world1water holds neither A nor B, neither branch matches and it stays as it
                // is, but the stamp below is still reset.
                if (world1water == world1waterA)
                {
                    world1water = world1waterB;
                }
                else if (world1water == world1waterB)
                {
                    world1water = world1waterA;
                }
                previousWaterchangeTime = gameTime.TotalGameTime;
            }

            if ((gameTime.TotalGameTime - previousWatersplashTime > WatersplashTime) && (Weather == 0) && (Level >= 0) && (Level < 3))
            {

                // The loop only reads enemies and adds to explosions, so the backward order does
                // not affect which enemies get a splash.
                for (int i = enemies.Count - 1; i >= 0; i--)
                {
                    // Both bounds are exclusive, so an enemy exactly at X 480 or 580 gets no
                    // splash. The splash is placed Height + 15 below the enemy's Position.Y.
                    if (enemies[i].Position.X > 480 && enemies[i].Position.X < 580)
                    {
                        Animation watersplashAnimation = new Animation();
                        watersplashAnimation.Initialize(WatersplashTexture, new Vector2(enemies[i].Position.X, enemies[i].Position.Y + enemies[i].Height + 15), 13, 6, 2, 20, Color.White, 3f, false, 0, 0); explosions.Add(watersplashAnimation);
                    }
                }
                // The player gets the same X test. The default offset is FrameHeight + 15 below
                // Position.Y.
                if (player.Position.X > 480 && player.Position.X < 580)
                {
                    Animation watersplashAnimation = new Animation();
                    watersplashAnimation.Initialize(WatersplashTexture, new Vector2(player.Position.X, player.Position.Y + player.PlayerAnimation.FrameHeight + 15), 13, 6, 2, 20, Color.White, 3f, false, 0, 0);

                    // With King active, the same animation object is initialized again with an
                    // offset of 85 and 4f in place of 3f.
                    if (Kingactive == 1)
                    {
                        watersplashAnimation.Initialize(WatersplashTexture, new Vector2(player.Position.X, player.Position.Y + player.PlayerAnimation.FrameHeight + 85), 13, 6, 2, 20, Color.White, 4f, false, 0, 0);
                    }
                    // Dragon's call comes last and uses 75, so if both flags were 1, the Dragon
                    // offset is the last one passed.
                    if (Dragonactive == 1)
                    {
                        watersplashAnimation.Initialize(WatersplashTexture, new Vector2(player.Position.X, player.Position.Y + player.PlayerAnimation.FrameHeight + 75), 13, 6, 2, 20, Color.White, 4f, false, 0, 0);
                    }
                    explosions.Add(watersplashAnimation);
                }

                previousWatersplashTime = gameTime.TotalGameTime;
            }
            // Levels 6 to 8 only, and Weather is not checked: three rocks are spawned per rockTime
            // interval.
            if ((gameTime.TotalGameTime - previousrockTime > rockTime) && (Level > 5) && (Level < 9))
            {
                Animation rock1Animation = new Animation();
                Animation rock2Animation = new Animation();
                Animation rock3Animation = new Animation();
                rock1Animation.Initialize(rockTexture, Vector2.Zero, 16, 16, 4, 100, Color.White, 3f, true, 0, 1);
                rock2Animation.Initialize(rockTexture, Vector2.Zero, 16, 16, 4, 100, Color.White, 3f, true, 0, 1);
                rock3Animation.Initialize(rockTexture, Vector2.Zero, 16, 16, 4, 100, Color.White, 3f, true, 0, 1);

                Enemyprojectile rockprojectile = new Enemyprojectile();
                // Random.Next excludes its upper bound, so the three rocks start in X bands
                // 60–299, 300–599 and 600–899, all at Y 5, one rock per band.
                int randomPosition = random.Next(60, 300);
                rockprojectile.Initialize(GraphicsDevice.Viewport, rock1Animation, new Vector2(randomPosition, 5));
                Enemyprojectiles.Add(rockprojectile);

                Enemyprojectile rockprojectile2 = new Enemyprojectile();
                int randomPosition2 = random.Next(300, 600);
                rockprojectile2.Initialize(GraphicsDevice.Viewport, rock2Animation, new Vector2(randomPosition2, 5));
                Enemyprojectiles.Add(rockprojectile2);

                Enemyprojectile rockprojectile3 = new Enemyprojectile();
                int randomPosition3 = random.Next(600, 900);
                rockprojectile3.Initialize(GraphicsDevice.Viewport, rock3Animation, new Vector2(randomPosition3, 5));
                Enemyprojectiles.Add(rockprojectile3);

                // Every projectile whose strip is rockTexture is given speed 4, including rocks
                // spawned earlier. Rocks are picked out by texture reference, so any other
                // projectile that uses rockTexture is changed too.
                for (int i = Enemyprojectiles.Count - 1; i >= 0; i--)
                { 
                if (Enemyprojectiles[i].EnemyprojectileAnimation.spriteStrip == rockTexture)
                    {
                        Enemyprojectiles[i].projectileMoveSpeed = 4;
                    }
                }

                previousrockTime = gameTime.TotalGameTime;
            }

            // Levels 9 to 11 with Weather 0 toggle world4water. Both top-ground fields take the
            // opposite letter: they get topA when the water becomes B, and topB when it becomes A.
            if ((gameTime.TotalGameTime - previousWaterchangeTime > WaterchangeTime) && (Weather == 0) && (Level > 8) && (Level < 12))
            {
                if (world4water == world4waterA)
                {
                    world4water = world4waterB;
                    secondTopground = world4topA;
                    mainTopground = world4topA;
                }
                else if (world4water == world4waterB)
                {
                    world4water = world4waterA;
                    secondTopground = world4topB;
                    mainTopground = world4topB;
                }

                previousWaterchangeTime = gameTime.TotalGameTime;
            }

            // The splash range here starts at Level 8, one level below the water toggle, so level
            // 8 gets splashes without a texture swap. The X window is 0 to 960 exclusive, not 480
            // to 580.
            if ((gameTime.TotalGameTime - previousWatersplashTime > WatersplashTime) && (Weather == 0) && (Level >= 8) && (Level < 12))
            {
                for (int i = enemies.Count - 1; i >= 0; i--)
                {
                    if (enemies[i].Position.X > 0 && enemies[i].Position.X < 960)
                    {
                        Animation watersplashAnimation = new Animation();
                        watersplashAnimation.Initialize(WatersplashTexture, new Vector2(enemies[i].Position.X, enemies[i].Position.Y + enemies[i].Height + 15), 13, 6, 2, 20, Color.White, 3f, false, 0, 0); explosions.Add(watersplashAnimation);
                    }
                }
                if (player.Position.X > 0 && player.Position.X < 960)
                {
                    Animation watersplashAnimation = new Animation();
                    watersplashAnimation.Initialize(WatersplashTexture, new Vector2(player.Position.X, player.Position.Y + player.PlayerAnimation.FrameHeight + 15), 13, 6, 2, 20, Color.White, 3f, false, 0, 0);
                    
                    if (Kingactive == 1)
                    {
                        watersplashAnimation.Initialize(WatersplashTexture, new Vector2(player.Position.X, player.Position.Y + player.PlayerAnimation.FrameHeight + 85), 13, 6, 2, 20, Color.White, 4f, false, 0, 0);
                    }
                    if (Dragonactive == 1)
                    {
                        watersplashAnimation.Initialize(WatersplashTexture, new Vector2(player.Position.X, player.Position.Y + player.PlayerAnimation.FrameHeight + 75), 13, 6, 2, 20, Color.White, 4f, false, 0, 0);
                    }
                    explosions.Add(watersplashAnimation);
                }

                previousWatersplashTime = gameTime.TotalGameTime;
            }
            
           // Levels 18 to 21 swap between the two rain textures every RainchangeTime, whatever the
           // Weather value.
           if ((gameTime.TotalGameTime - previousRainchangeTime > RainchangeTime) && (Level > 17) && (Level < 22))
            {
                if (RainTexture == Rain1Texture)
                {
                    RainTexture = Rain2Texture;
                }
                else if (RainTexture == Rain2Texture)
                {
                    RainTexture = Rain1Texture;
                }

                previousRainchangeTime = gameTime.TotalGameTime;
            }

           // These offsets move a fixed amount per call, not per elapsed time, so their speed
           // follows the frame rate.
           if ((Level > 17) && (Level < 22))
           {
               // People1Y climbs by 1 toward 0. On the call where it reaches 0, the next test
               // moves it straight to -540. For example, -1 becomes 0 and then -540 in one call,
               // which gives a 540-step loop. A value above 0 is never changed.
               if (People1Y < 0)
               {
                   People1Y = People1Y + 1;
               }
               if (People1Y == 0)
               {
                   People1Y = -540;
               }
               // People2Y runs the other way: it falls by 1 from 0, and on reaching -540 it goes
               // back to 0 in the same call.
               if (People2Y > -540)
               {
                   People2Y = People2Y - 1;
               }
               if (People2Y == -540)
               {
                   People2Y = 0;
               }

               // Car1Y moves down 5 per call until it passes 699, then restarts at a random value
               // from -280 to -181. For example, 698 becomes 703 and is then reset in the same
               // call.
               if (Car1Y < 700)
               {
                   Car1Y += 5;
               }
               if (Car1Y > 699)
               {
                   Car1Y = random.Next(-280, -180);
               }

               // Car2Y moves up 5 per call. Once it drops below -179, it restarts at a random
               // value from 700 to 799. For example, -178 becomes -183 and is then reset.
               if (Car2Y > -180)
               {
                   Car2Y -= 5;
               }
               if (Car2Y < -179)
               {
                   Car2Y = random.Next(700, 800);
               }
               

           }
           


           



        }

        /// <summary>
        /// Runs once per call for the button spark, the power-up orb, the companion sprites, the
        /// Wind flight controls and the poweruptimer countdown. The countdown's last tick resets
        /// every item flag, the player's speed and the HUD button textures.
        /// </summary>
        void UpdateItems(GameTime gameTime)
        {
            ButtonSpark.Update(gameTime);
          // update Powerup


            if (gameTime.TotalGameTime - previousPowerupTime > PowerupTime && (Itemuse == 0))
        {
            // Once PowerupTime has passed while no item is in use, the orb is parked at (-400,
            // -400), off the viewport. It gets one Update so the new position is applied, and
            // Poweruporb is cleared.
            Powerup.Position = new Vector2(-400, -400);
            Powerup.Update(gameTime);
            Poweruporb = 0;
            previousPowerupTime = gameTime.TotalGameTime;
        }

            // While Dragon is active it sits on the player's position every call. Its Direction is
            // copied only when the player's direction is not 0 or 1, so in those two directions it
            // keeps the last facing it had.
            if (Dragonactive == 1)
            {
                Dragon.Position = player.Position;
                if (player.PlayerAnimation.Direction != 0 && player.PlayerAnimation.Direction != 1)
                {
                    Dragon.Direction = player.PlayerAnimation.Direction;
                }
                Dragon.Update(gameTime);
            }

            if (Kingactive == 1)
            {

                // King follows the player under the same rule for copying direction.
                King.Position = player.Position;
                if (player.PlayerAnimation.Direction != 0 && player.PlayerAnimation.Direction != 1)
                {
                    King.Direction = player.PlayerAnimation.Direction;
                }
                King.Update(gameTime);


                // The sword follows King with Y + 1, and X − 1 when King faces direction 3 or X +
                // 2 when it faces direction 2. The offsets are applied after King.Update, using
                // King's updated position.
                Kingsword.Position = King.Position;
                Kingsword.Position.Y += 1;
                if (King.Direction == 3)
                {
                    Kingsword.Position.X -= 1;
                }
                if (King.Direction == 2)
                {
                    Kingsword.Position.X += 2;
                }
                if (player.PlayerAnimation.Direction != 0 && player.PlayerAnimation.Direction != 1)
                {
                    Kingsword.Direction = player.PlayerAnimation.Direction;
                }
                Kingsword.Update(gameTime);
            }

            if (Thunderactive == 1)
            {
                // Once fireTime has passed since previousFireTime, Powerfield shrinks to a 1×1
                // frame and moves off screen. previousFireTime is not restamped here, so this
                // repeats on every call after that.
                if (gameTime.TotalGameTime - previousFireTime > fireTime)
                {
                    Powerfield.FrameHeight = (1);
                    Powerfield.FrameWidth = (1);
                    Powerfield.Position = new Vector2(-400, -400);
                }
                Powerfield.Update(gameTime);
            }
            // In this mode Powerfield falls 6 per call. Once Y is over 550, the item ends and
            // poweruptimer is set to 0, so the countdown below does not run for it. For example,
            // starting at Y 0 it takes 92 calls (552).
            if (Gameoverstyle == 1)
            {
                Powerfield.Position.Y += 6;
                Powerfield.Update(gameTime);

                if (Powerfield.Position.Y > 550)
                {

                    Itemuse = 0;
                    AbuttonTexture = spaceTexture;

                    Powerfield.FrameHeight = (1);
                    Powerfield.FrameWidth = (1);
                    Powerfield.Position = new Vector2(-400, -400);

                    poweruptimer = 0;
                    Gameoverstyle = 0;
                    Poweruporb = 0;
                }
            }

            // Wind mode drives the player's movement here. Any direction below 4 is forced to 4
            // with the left-facing wind strip, so only 4 (left) and 5 (right) are used while it
            // lasts.
            if (Windactive == 1)
            {
                if (player.PlayerAnimation.Direction < 4)
                {
                    player.PlayerAnimation.Direction = 4;
                    player.PlayerAnimation.spriteStrip = WindTheKnightLeftTexture;
                }

                // While any direction is held, an afterimage of the player is added to explosions
                // at most once per WindshadowTime. The stamp is set before the animation is built.
                if (currentKeyboardState.IsKeyDown(Keys.Up) ||
                 currentGamePadState.DPad.Up == ButtonState.Pressed ||
                 currentGamePadState.ThumbSticks.Left.Y > 0.35f ||
                 currentKeyboardState.IsKeyDown(Keys.Down) ||
         currentGamePadState.DPad.Down == ButtonState.Pressed ||
         currentGamePadState.ThumbSticks.Left.Y < -0.35f ||
                 currentKeyboardState.IsKeyDown(Keys.Left) ||
         currentGamePadState.DPad.Left == ButtonState.Pressed ||
         currentGamePadState.ThumbSticks.Left.X < -0.35f ||
                currentKeyboardState.IsKeyDown(Keys.Right) ||
         currentGamePadState.DPad.Right == ButtonState.Pressed ||
         currentGamePadState.ThumbSticks.Left.X > 0.35f)
                {


                    if (gameTime.TotalGameTime - previousWindshadowTime > WindshadowTime)
                    {
                        previousWindshadowTime = gameTime.TotalGameTime;

                        Animation windshadow = new Animation();
                        if (player.PlayerAnimation.Direction == 4)
                        {
                            windshadow.Initialize(WindTheKnightLeftTexture, player.PlayerAnimation.Position, 20, 31, 6, 100, Color.White, 3f, false, 0, 5);
                        }
                        if (player.PlayerAnimation.Direction == 5)
                        {
                            windshadow.Initialize(WindTheKnightRightTexture, player.PlayerAnimation.Position, 20, 31, 6, 100, Color.White, 3f, false, 0, 5);
                        }
                        // An alpha of 150 out of 255 makes the afterimage partly transparent.
                        windshadow.color = new Color(250, 250, 250, 150);
                        explosions.Add(windshadow);
                    }
                }


                // This fires only on the first frame of a press: the key is down now and was up
                // before, or the stick has just crossed -0.35. Facing left restarts the six-frame
                // animation at frame 0. Right is checked only when Left did not fire.
                if (currentKeyboardState.IsKeyDown(Keys.Left) && previousKeyboardState.IsKeyUp(Keys.Left) ||
                 currentGamePadState.DPad.Left == ButtonState.Pressed && previousGamePadState.DPad.Left ==
                 ButtonState.Released || currentGamePadState.ThumbSticks.Left.X < -0.35f &&
                 previousGamePadState.ThumbSticks.Left.X > -0.35f)
                {

                    player.PlayerAnimation.Direction = 4;
                    player.PlayerAnimation.frameEnd = 6;
                    player.PlayerAnimation.currentFrame = 0;
                    player.PlayerAnimation.spriteStrip = WindTheKnightLeftTexture;

                }
                else if (currentKeyboardState.IsKeyDown(Keys.Right) && previousKeyboardState.IsKeyUp(Keys.Right) ||
         currentGamePadState.DPad.Right == ButtonState.Pressed && previousGamePadState.DPad.Right ==
         ButtonState.Released || currentGamePadState.ThumbSticks.Left.X > 0.35f &&
         previousGamePadState.ThumbSticks.Left.X < 0.35f)
                {

                    player.PlayerAnimation.Direction = 5;
                    player.PlayerAnimation.frameEnd = 6;
                    player.PlayerAnimation.currentFrame = 0;
                    player.PlayerAnimation.spriteStrip = WindTheKnightRightTexture;
                }

                // Up wins over Down when both are held, and each moves the player by
                // playerMoveSpeed.
                if (currentKeyboardState.IsKeyDown(Keys.Up) ||
                 currentGamePadState.DPad.Up == ButtonState.Pressed ||
                 currentGamePadState.ThumbSticks.Left.Y > 0.35f)
                {

                    player.Position.Y -= playerMoveSpeed;
                }

                else if (currentKeyboardState.IsKeyDown(Keys.Down) ||
         currentGamePadState.DPad.Down == ButtonState.Pressed ||
         currentGamePadState.ThumbSticks.Left.Y < -0.35f)
                {

                    player.Position.Y += playerMoveSpeed;
                }

                // Left wins over Right in the same way.
                if (currentKeyboardState.IsKeyDown(Keys.Left) ||
                 currentGamePadState.DPad.Left == ButtonState.Pressed ||
                 currentGamePadState.ThumbSticks.Left.X < -0.35f)
                {
                    // Windspeed builds up by 0.1 for every frame a direction is held. For example,
                    // 30 frames of Left give -3. Nothing here resets it, so the drift below
                    // carries on after the key is released.
                    Windspeed -= 0.1f;
                    player.Position.X -= playerMoveSpeed;
                }

                else if (currentKeyboardState.IsKeyDown(Keys.Right) ||
         currentGamePadState.DPad.Right == ButtonState.Pressed ||
         currentGamePadState.ThumbSticks.Left.X > 0.35f)
                {
                    Windspeed += 0.1f;
                    player.Position.X += playerMoveSpeed;
                }
                else {
                    // With no horizontal input, the frame and elapsed time are held at 0, so the
                    // sprite stays on its first frame instead of cycling.
                    player.PlayerAnimation.currentFrame = 0;
                player.PlayerAnimation.elapsedTime = 0;}

                // Windspeed is added after the input step. With playerMoveSpeed 4 and Windspeed at
                // -3 after this call's decrement, holding Left moves the player 7 units left.
                player.Position.X += Windspeed;
                player.PlayerAnimation.Update(gameTime);





            }

            // poweruptimer counts down once per call. Above 100 it shows light 1, from 100 down to
            // 50 light 2 and below 50 light 3.
            if (poweruptimer > 0)
            {
                poweruptimer--;

                if (poweruptimer > 100)
                {
                    powerlightTexture = powerlight1Texture;
                }
                if (poweruptimer <= 100)
                {
                    powerlightTexture = powerlight2Texture;
                }
                if (poweruptimer < 50)
                {
                    powerlightTexture = powerlight3Texture;
                }
                // Teardown runs on the call whose decrement leaves exactly 1. The next call takes
                // the timer to 0, and after that this block is skipped.
                if (poweruptimer == 1)
                {

                    powerlightTexture = powerlight3Texture;
                    // Item deactivation when poweruptimer is over
                    if (Dragonactive == 1)
                    {
                        // Ending Dragon leaves a smoke cloud at the player. It turns invincibility
                        // off, restores speed 4 and the sword HUD button, and parks Dragon off
                        // screen with one Update to apply that.
                        Animation windshadow = new Animation();
                        windshadow.Initialize(SmokecloudTexture, player.PlayerAnimation.Position, 125, 87, 3, 50, Color.White, 3f, false, 0, 4);
                        explosions.Add(windshadow);
                        
                        player.invincibility = 0;

                        Dragonactive = 0;
                        Itemuse = 0;
                        playerMoveSpeed = 4f;
                        SbuttonTexture = hudswordTexture;

                        Dragon.Position = new Vector2(-400, -400);
                        Dragon.Update(gameTime);
                    }
                    if (Kingactive == 1)
                    {
                        // King ends the same way as Dragon.
                        Animation windshadow = new Animation();
                        windshadow.Initialize(SmokecloudTexture, player.PlayerAnimation.Position, 125, 87, 3, 50, Color.White, 3f, false, 0, 4);
                        explosions.Add(windshadow);

                        player.invincibility = 0;

                        Kingactive = 0;
                        Itemuse = 0;
                        playerMoveSpeed = 4f;
                        SbuttonTexture = hudswordTexture;

                        King.Position = new Vector2(-400, -400);
                        King.Update(gameTime);
                    }
                    if (Arrowactive == 1)
                    {
                        // Arrow and Thunder only clear their flags, Itemuse and the A button
                        // texture.
                        Itemuse = 0;
                        AbuttonTexture = spaceTexture;
                        Arrowactive = 0;
                    }
                    

                    if (Thunderactive == 1)
                    {
                        
                        Itemuse = 0;
                        AbuttonTexture = spaceTexture;
                        Thunderactive = 0;
                    }
                    if (Gameoverstyle == 1)
                    {

                        // The same reset as the fall-off path in the Gameoverstyle block above,
                        // apart from poweruptimer.
                        Itemuse = 0;
                        AbuttonTexture = spaceTexture;

                        Powerfield.FrameHeight = (1);
                        Powerfield.FrameWidth = (1);
                        Powerfield.Position = new Vector2(-400, -400);

                        Gameoverstyle = 0;
                    }
                    if (Windactive == 1)
                    {
                        // Ending Wind leaves a smoke cloud and rebuilds the player animation from
                        // player1Texture as a 16×16 strip, keeping the current direction so the
                        // facing carries over.
                        Animation windshadow = new Animation();
                        windshadow.Initialize(SmokecloudTexture, player.PlayerAnimation.Position, 125, 87, 3, 50, Color.White, 3f, false, 0, 4);
                        explosions.Add(windshadow);

                        Animation playerAnimation = new Animation();
                        playerAnimation.Initialize(player1Texture, player.PlayerAnimation.Position, 16, 16, 2, 100, Color.White, 3f, true, 0, player.PlayerAnimation.Direction);
                        player.PlayerAnimation = playerAnimation;
                        player.PlayerAnimation.Update(gameTime);

                        // The player reset matches the Dragon and King ends.
                        player.invincibility = 0;
                        Windactive = 0;
                        Itemuse = 0;
                        playerMoveSpeed = 4f;
                        SbuttonTexture = hudswordTexture;
                    }

                    if (Spearactive == 1)
                    {
                        // The spear is parked at (-300, -300) instead of the (-400, -400) used for
                        // the other sprites.
                        Spearposition = new Vector2(-300, -300);
                        Itemuse = 0;
                        AbuttonTexture = spaceTexture;
                        Spearactive = 0;
                    }
                    // Poweruporb is cleared on the last tick whichever item was active.
                    Poweruporb = 0;
                    
                
        
        
        
                
                }
            }

            if (Itemuse == 0)
            {
                // The orb animates only while no item is in use.
                Powerup.Update(gameTime);
                
            }
        }

        /// <summary>
        /// Each digit field from 0 to 9 picks its Zahl texture. Any other value leaves the texture
        /// as it was, except that a negative value borrows from the next digit up.
        /// </summary>
        void UpdateCounter(GameTime gameTime)
        {

            // Einer is checked before Zehner, and Zehner before Hunderter, so a borrow shows up in
            // the same call. For example, digits 1,0,−1 become 0,9,9 and display 099.
            if (Einer == 9)
            {
                EinerTexture = Zahl9;
            }
            if (Einer == 8)
            {
                EinerTexture = Zahl8;
            }
            if (Einer == 7)
            {
                EinerTexture = Zahl7;
            }
            if (Einer == 6)
            {
                EinerTexture = Zahl6;
            }
            if (Einer == 5)
            {
                EinerTexture = Zahl5;
            }
            if (Einer == 4)
            {
                EinerTexture = Zahl4;
            }
            if (Einer == 3)
            {
                EinerTexture = Zahl3;
            }
            if (Einer == 2)
            {
                EinerTexture = Zahl2;
            }

            if (Einer == 1)
            {
                EinerTexture = Zahl1;
            }
            if (Einer == 0)
            {
                EinerTexture = Zahl0;
            }
            if (Einer < 0)
            {
                // 09 is the plain integer 9: the ones digit wraps to 9 and borrows one ten.
                Einer = 09;
                EinerTexture = Zahl9;
                Zehner--;               //Timevalue down
            }

            // Zehner(Textureposition)
            if (Zehner == 9)
            {
                ZehnerTexture = Zahl9;
            }
            if (Zehner == 8)
            {
                ZehnerTexture = Zahl8;
            }
            if (Zehner == 7)
            {
                ZehnerTexture = Zahl7;
            }
            if (Zehner == 6)
            {
                ZehnerTexture = Zahl6;
            }
            if (Zehner == 5)
            {
                ZehnerTexture = Zahl5;
            }
            if (Zehner == 4)
            {
                ZehnerTexture = Zahl4;
            }
            if (Zehner == 3)
            {
                ZehnerTexture = Zahl3;
            }
            if (Zehner == 2)
            {
                ZehnerTexture = Zahl2;
            }

            if (Zehner == 1)
            {
                ZehnerTexture = Zahl1;
            }
            if (Zehner == 0)
            {
                ZehnerTexture = Zahl0;
            }
            if (Zehner < 0)
            {
                // Zehner wraps to 9 and borrows one hundred. Hunderter has no wrap, so a negative
                // value there leaves its texture unchanged.
                Zehner = 09;
                ZehnerTexture = Zahl9;
                Hunderter--;               //Timevalue down
            }


            // Hunderter(Textureposition)
            if (Hunderter == 9)
            {
                HunderterTexture = Zahl9;
            }
            if (Hunderter == 8)
            {
                HunderterTexture = Zahl8;
            }
            if (Hunderter == 7)
            {
                HunderterTexture = Zahl7;
            }
            if (Hunderter == 6)
            {
                HunderterTexture = Zahl6;
            }
            if (Hunderter == 5)
            {
                HunderterTexture = Zahl5;
            }
            if (Hunderter == 4)
            {
                HunderterTexture = Zahl4;
            }
            if (Hunderter == 3)
            {
                HunderterTexture = Zahl3;
            }
            if (Hunderter == 2)
            {
                HunderterTexture = Zahl2;
            }

            if (Hunderter == 1)
            {
                HunderterTexture = Zahl1;
            }
            if (Hunderter == 0)
            {
                HunderterTexture = Zahl0;
            }





            // Wenn zähler auf 0 
            if (Einer == 0 && Zehner == 0 && Hunderter == 0)
            {

                // Lösche alle existierenden Variablen
                for (int i = projectiles.Count - 1; i >= 0; i--)
                {
                    // Reaching 000 ends the level. The projectile, enemy projectile and effect
                    // lists are emptied back to front, so no RemoveAt shifts an entry that is
                    // still to be removed.
                    projectiles.RemoveAt(i);
                }
                for (int i = Enemyprojectiles.Count - 1; i >= 0; i--)
                {
                    Enemyprojectiles.RemoveAt(i);
                }
                for (int i = explosions.Count - 1; i >= 0; i--)
                {
                    explosions.RemoveAt(i);
                }


                // StartupVerlauf is set to 1 here and back to 0 at the end of this block, so it
                // holds 0 once the call returns.
                StartupVerlauf = 1;

                // Each active item is ended as in UpdateItems' last tick, but without smoke
                // clouds.
                if (Dragonactive == 1)
                {
                   
                    player.invincibility = 0;

                    Dragonactive = 0;
                    Itemuse = 0;
                    playerMoveSpeed = 4f;
                    SbuttonTexture = hudswordTexture;

                    Dragon.Position = new Vector2(-400, -400);
                    Dragon.Update(gameTime);
                }
                if (Kingactive == 1)
                {
                   
                    player.invincibility = 0;

                    Kingactive = 0;
                    Itemuse = 0;
                    playerMoveSpeed = 4f;
                    SbuttonTexture = hudswordTexture;

                    King.Position = new Vector2(-400, -400);
                    King.Update(gameTime);
                }
                if (Arrowactive == 1)
                {
                    // Arrow also collapses Arrowfire to a 1×1 frame, parks it off screen and
                    // clears Arrowfiring.
                    Arrowfire.FrameHeight = (1);
                    Arrowfire.FrameWidth = (1);
                    Arrowfire.Position = new Vector2(-400, -400);
 
                    Itemuse = 0;
                    AbuttonTexture = spaceTexture;
                    Arrowfiring = 0;
                    Arrowactive = 0;
                }
                if (Thunderactive == 1)
                {
                    Itemuse = 0;
                    AbuttonTexture = spaceTexture;
                    Thunderactive = 0;
                }
                if (Gameoverstyle == 1)
                {
                    Itemuse = 0;
                    AbuttonTexture = spaceTexture;

                    Powerfield.FrameHeight = (1);
                    Powerfield.FrameWidth = (1);
                    Powerfield.Position = new Vector2(-400, -400);

                    Gameoverstyle = 0;
                }

                if (Windactive == 1)
                {
                    
                    Animation playerAnimation = new Animation();
                    // This uses playerTexture, while the reset below then sets the sprite strip to
                    // player1Texture.
                    playerAnimation.Initialize(playerTexture, player.PlayerAnimation.Position, 16, 16, 2, 100, Color.White, 3f, true, 0, player.PlayerAnimation.Direction);
                    // Swapping in the rebuilt animation ends the Wind strip. The direction is kept
                    // from the old animation.
                    player.PlayerAnimation = playerAnimation;
                    player.PlayerAnimation.Update(gameTime);
                    player.invincibility = 0;
                    Windactive = 0;
                    Itemuse = 0;
                    playerMoveSpeed = 4f;
                    SbuttonTexture = hudswordTexture;
                }

                if (Spearactive == 1)
                {
                    Spearposition = new Vector2(-300, -300);
                    Itemuse = 0;
                    AbuttonTexture = spaceTexture;
                    Spearactive = 0;
                }




                // Powerfield is collapsed and parked whether or not an item used it.
                Powerfield.FrameHeight = (1);
                Powerfield.FrameWidth = (1);
                Powerfield.Position = new Vector2(-400, -400);

                // Weather animation is switched off and the screen field is set to blackscreen for
                // the transition.
                WeatherAnimation.Active = false;

                    screen = blackscreen;

                // Setzt zurück..
                
                Poweruporb = 0;
                // Invincibility, its counter, the sprite strip, the sword slash and poweruptimer
                // are reset, so no item state carries into the next level.
                player.invincibility = 0;
                player.invincibilitycounter = 0;
                player.PlayerAnimation.spriteStrip = player1Texture;
                Swordslash.Active = false;
                poweruptimer = 0;
                // Level goes up by one, and that value selects which Level ranges in
                // UpdateAtmosphere apply.
                Level++;

                



                Powerup.Position = new Vector2(-400, -400);





                // Setzt zeit zurück für cutscene
                previouscutsceneTime = gameTime.TotalGameTime;
                // The cutscene timeline restarts at 0, alongside the stamp just taken.
                Cutscenetimeline = 0;



                StartupVerlauf = 0;
                // Gamemode is set to 1 as the last step, after every field above has been reset.
                Gamemode = 1;
            }

        }
    }
}
