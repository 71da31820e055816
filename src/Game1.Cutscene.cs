/*
 * Runs the game's scripted scenes one frame at a time. Cutscene picks the block for the current
 * Level and, inside it, the step held in Cutscenetimeline. That step then moves sprites, swaps
 * backgrounds and screens, starts sounds and music, and queues effects in the explosions list. A
 * step moves on either at once, for one-frame setup steps, or when more than cutsceneTime has
 * passed since previouscutsceneTime; each timed advance resets that value to the current
 * TotalGameTime. The checks are plain ifs in rising order, so a step or Level bumped forward lets
 * the next block run in the same call, and setup and the first frame of motion happen together.
 * Each scene ends either by arming play (Gamemode 2, plus Boss, Bossmode, Bosswait and
 * previousBossmoveTime for fights) or by moving Level on with the step reset, which chains
 * straight into the next scene.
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
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Called with the frame's GameTime while a scene plays; its only result is the shared game
        /// state it rewrites. Movement here is a fixed number of pixels per call, not per second,
        /// so how far a sprite travels in one step depends on how many frames fit into
        /// cutsceneTime. Many steps index enemies[0], and a few index enemies[1] to enemies[4],
        /// directly. These rely on the entries that an earlier step of the same scene added, so the
        /// enemy list has to hold exactly those enemies in that order.
        /// </summary>
        private void Cutscene(GameTime gameTime)
        {
            // Level 0 is the opening: the talebegin story screen, the player walking up through
            // world1, a zeppelin shadow sliding across, the airship on the map, the badguy on the
            // zeppelin, the zeppelinarmy screen, and finally the first stage setup at step 33.
            if (Level == 0)
            {
                // A key or button counts only on the frame it goes from up to down, by comparing
                // the current and previous states. A fresh Enter, Start or A skips ahead. During
                // the story screen (steps 0 to 4) it jumps to step 5, where the world1 scene
                // begins. From step 5 on it jumps straight to the stage setup at step 33.
                if ((currentKeyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter)) || (currentGamePadState.Buttons.Start == ButtonState.Pressed && previousGamePadState.Buttons.Start == ButtonState.Released) || (currentGamePadState.Buttons.A == ButtonState.Pressed && previousGamePadState.Buttons.A == ButtonState.Released))
                {
                    // Shifts the input states on by one read, so that previous now holds the
                    // press. An edge check made against these fields later in the same update then
                    // no longer sees a fresh press, unless the button was released and pressed
                    // again between the reads.
                    previousGamePadState = currentGamePadState;
                    previousKeyboardState = currentKeyboardState;
                    currentKeyboardState = Keyboard.GetState();
                    currentGamePadState = GamePad.GetState(controllingPlayer);
                    // Restarting the timer here gives the step the press lands on a full
                    // cutsceneTime before any timed block can advance it.
                    previouscutsceneTime = gameTime.TotalGameTime;
                    if (Cutscenetimeline < 5)
                    {
                        Cutscenetimeline = 5;
                    }
                    else
                    {
                        Cutscenetimeline = 33;
                    }
                }
                
                // Story screen phase, steps 0 to 4. It keeps screen on talebegin every frame and
                // advances one step per interval.
                if (Cutscenetimeline < 5)
                {
                    screen = talebegin;

                    // From step 1 onward, lowers Screentransition by two per frame while it is
                    // still above 0. Starting from 100 it reaches 0 after 50 frames. Step 0 leaves
                    // it untouched, so the first interval shows the screen as it was handed over.
                    if(Cutscenetimeline > 0 && Screentransition > 0)
                    {
                        Screentransition--;
                        Screentransition--;
                    }
                    // The pattern every timed step here follows: strictly more than cutsceneTime
                    // must pass since previouscutsceneTime, and resetting it to now makes the next
                    // step last one full interval of game time, however many frames that takes.
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }
                
                // One-frame setup for the world1 walk. It starts the music, loads the world1
                // layers and places the player at (450, 360) with Direction 0. Because it sets the
                // step to 6 directly, the step 6 block below also runs in this call and makes the
                // first one-pixel move up.
                if (Cutscenetimeline == 5)
                {
                    PlayMusic(rockoftheme);
                    Screenfill = 0;
                    Screentransition = 0;
                    mainBackground = world1;
                    secondTopground = world1top;
                    mainTopground = world1top;
                    shadowpower = 50;
                    player.PlayerAnimation.Position = new Vector2(450, 360);
                    player.PlayerAnimation.Direction = 0;
                    player.PlayerAnimation.Update(gameTime);
                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline = 6;
                }
                // Steps 6 and 7 walk the player up one pixel per frame, Y counting down from 360,
                // for two intervals in all. The animation is updated after each move so its new
                // position is applied in the same frame.
                if (Cutscenetimeline == 6)
                {
                    player.PlayerAnimation.Position.Y -= 1;
                    player.PlayerAnimation.Update(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }
                if (Cutscenetimeline == 7)
                {
                    player.PlayerAnimation.Position.Y -= 1;
                    player.PlayerAnimation.Update(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        // At the end of step 7 the zeppelinshadow cover is placed at x = 550 with
                        // Screentransition 100. From step 8 through 16 it slides left one pixel
                        // per frame.
                        Screentransition = 100;
                        screencoverX = 550;
                        screencover = zeppelinshadow;
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }
                if (Cutscenetimeline == 8)
                {
                    screencoverX--;
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        // When step 8's interval ends, the player turns to Direction 3 and stays
                        // that way for the rest of the opening walk scene.
                        player.PlayerAnimation.Direction = 3;
                        player.PlayerAnimation.Update(gameTime);
  
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }
                
                // Steps 9 to 16 keep the shadow sliding left. On the frame step 8 ends, this block
                // also runs, so the cover moves two pixels on that one frame.
                if (Cutscenetimeline > 8 && Cutscenetimeline < 17)
                {
                    screencoverX--;
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }
                // Step 16 is never seen at the start of a call. The frame that reaches it also
                // runs this block, which switches to the full-screen map and moves straight on to
                // 17.
                if (Cutscenetimeline == 16)
                {   
                    Screentransition = 0;
                    Screenfill = 1;
                    screen = map;
                    Animation Cinematicanimation1 = new Animation();
                    // The airship is created at (-400, -400) and placed at (280, 260) before its
                    // first Update, so that Update already works from the map position.
                    Cinematicanimation1.Initialize(airship, new Vector2(-400, -400), 48, 46, 2, 100, Color.White, 3f, true, 0, 0);
                    // Cinematicanimation is one shared slot for the scene's extra sprite. Later
                    // steps either replace it with a new Animation or park it at (-400, -400);
                    // nothing here sets it to null.
                    Cinematicanimation = Cinematicanimation1;
                    Cinematicanimation.Position = new Vector2(280, 260);
                    Cinematicanimation.Update(gameTime);
                    
                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline++;
                }
                
                // Steps 17 to 19 drift the airship left 0.1 pixel per frame, so ten frames move it
                // one pixel, across three intervals.
                if (Cutscenetimeline > 16 && Cutscenetimeline < 20)
                {
                    Cinematicanimation.Position.X -= 0.1f;
                    Cinematicanimation.Update(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }
                
                // The badguy scene: the zeppelin screen over cloudsbg, whose X starts at -450 and
                // rises by one per frame in steps 21 and 22. The badguy sprite at (500, 270) takes
                // the shared cinematic slot.
                if (Cutscenetimeline == 20)
                {
                    ScreenbgPositionX = -450;
                    Screentransition = 0;
                    Screenfill = 1;
                    screen = zeppelin;
                    screenbg = cloudsbg;
                    Animation Cinematicanimation1 = new Animation();
                    Cinematicanimation1.Initialize(badguy, new Vector2(500,270), 21, 25, 2, 100, Color.White, 3f, true, 0, 0);
                    Cinematicanimation = Cinematicanimation1;
                    Cinematicanimation.Update(gameTime);
                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline++;
                }
                
                if (Cutscenetimeline > 20 && Cutscenetimeline < 23)
                {
                    ScreenbgPositionX++;
                    Cinematicanimation.Update(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }
                // Step 23 switches to zeppelinarmy and parks the badguy sprite at (-400, -400).
                // The blackscreen cover starts at x = 0 and, in steps 24 to 30, slides left two
                // pixels per frame, so after 100 frames it sits at -200.
                if(Cutscenetimeline == 23)
                {  
                    Screenfill = 1;
                    screen = zeppelinarmy;
                    Cinematicanimation.Position = new Vector2(-400, -400);
                    Cinematicanimation.Update(gameTime);
                    Screentransition = 100;
                    screencoverX = 0;
                    screencover = blackscreen;
                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline++;
                }
                
                if (Cutscenetimeline > 23 && Cutscenetimeline < 31)
                {
                    screencoverX--;
                    screencoverX--;
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }
                // Step 31 sets the same player position, health and shadow values that the stage
                // setup at 33 uses, without the music or counter. It does not restart the timer
                // itself. The frame that reaches 31 has just restarted it in the block above, so
                // step 32 still waits a full interval.
                if(Cutscenetimeline == 31)
                {
                    shadowpower = 50;
                    Screentransition = 100;
                    screencoverX = 67;
                    screencover = zeppelinshadow;
                    Screenfill = 0;
                    Cinematicanimation.Position = new Vector2(-400, -400);
                    Cinematicanimation.Update(gameTime);
                    player.Health = 38;
                    player.PlayerAnimation.Position = new Vector2(480, 270);
                    player.PlayerAnimation.Direction = 0;
                    player.PlayerAnimation.Update(gameTime);
                    Cutscenetimeline++;
                }
                
                if (Cutscenetimeline == 32)
                {
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }
                // Stage setup, reached either by the timeline or by a skip. A skip from step 5 or
                // later lands here without passing steps 6 to 32, so the world1 layers, player
                // placement and cover are set again to give the same starting state either way. It
                // leaves Cutscenetimeline at 33.
                if(Cutscenetimeline == 33)
                {
                    PlayMusic(rockoftheme);
                    screen = blackscreen;
                    mainBackground = world1;
                    secondTopground = world1top;
                    mainTopground = world1top;
                    player.Health = 38;
                    player.PlayerAnimation.Position = new Vector2(480, 270);
                    player.PlayerAnimation.Direction = 0;
                    player.PlayerAnimation.Update(gameTime);
                    shadowpower = 50;
                    Screentransition = 100;
                    screencoverX = 67;
                    Screenfill = 0;
                    screencover = zeppelinshadow;
                    // Hunderter, Zehner and Einer hold the digits of spawntickets: 0, 5, 0 for the
                    // 50 tickets here, just as 0, 6, 0 goes with 60 and 1, 0, 0 with 100 in later
                    // setups. UpdateCounter is called only after both are set.
                    Hunderter = 0;
                    Zehner = 5;
                    Einer = 0;
                    spawntickets = 50;
                    UpdateCounter(gameTime);
                    Gamemode = 2;
                    // The Controls picture is added to the explosions list at (480, 260), so it is
                    // handled together with the effects kept there rather than in its own field.
                    Animation tutorial = new Animation();
                    tutorial.Initialize(Controls, new Vector2(480, 260), 107, 48, 2, 800, Color.White, 3f, false, 0, 0);
                    explosions.Add(tutorial);
                }
            }
            // Level 1 is the first boss intro. The badguy on the zeppelin is hit by a beam, the
            // world1 stage returns with the boss1 enemy, the boss fires a shot and the fight
            // starts.
            if (Level == 1)
            {
                // Entered with the step at 0. This step stops the opening music and restarts the
                // timer, so steps 1 and 2 each last a full interval while the clouds scroll right
                // one pixel per frame.
                if (Cutscenetimeline == 0)
                {
                    StopMusic(rockoftheme);
                    screen = zeppelin;
                    screenbg = cloudsbg;
                    ScreenbgPositionX = -450;
                    Screentransition = 0;
                    Screenfill = 1;
                    
                    Animation Cinematicanimation1 = new Animation();
                    Cinematicanimation1.Initialize(badguy, new Vector2(500,270), 21, 25, 2, 100, Color.White, 3f, true, 0, 0);
                    Cinematicanimation = Cinematicanimation1;
                    Cinematicanimation.Update(gameTime);
                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline++;
                }
                
                if (Cutscenetimeline > 0 && Cutscenetimeline < 3)
                {
                    ScreenbgPositionX++;
                    Cinematicanimation.Update(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }
                // Step 3 plays the beam sound and replaces the badguy sprite with an explosion
                // animation at the same point (500, 270). The background scroll continues on this
                // frame too, and the new animation gets two Update calls.
                if(Cutscenetimeline == 3)
                {
                    beamSound.Play();
                    Animation Cinematicanimation1 = new Animation();
                    Cinematicanimation1.Initialize(explosionTexture, new Vector2(500, 270), 16, 16, 9, 65, Color.White, 3f, false, 6, 4);
                    Cinematicanimation = Cinematicanimation1;
                    Cinematicanimation.Update(gameTime);
                    ScreenbgPositionX++;
                    Cinematicanimation.Update(gameTime);
                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline++;
                }
                
                if (Cutscenetimeline > 3 && Cutscenetimeline < 5)
                {
                    ScreenbgPositionX++;
                    Cinematicanimation.Update(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }
                // Step 5 brings back the world1 layers and the cover. It adds the boss as
                // enemies[0] at (480, 200) with the player below at (480, 320). Both
                // player.Position and the animation position are set, as the other boss intros
                // also do. Einer becomes 1 with spawntickets 0, matching the single enemy added;
                // Level 7 sets 5 for its five.
                if (Cutscenetimeline == 5)
                {
                    mainBackground = world1;
                    secondTopground = world1top;
                    mainTopground = world1top;
                    shadowpower = 50;
                    Screentransition = 100;
                    screencoverX = 67;
                    screencover = zeppelinshadow;
                    Screenfill = 0;
                    Animation enemy = new Animation();
                    enemy.Initialize(boss1Texture, new Vector2(480, 200), 21, 27, 0, 150, Color.White, 3f, true, 0, 0);
                    
                    Enemy enemy1 = new Enemy();
                    enemy1.Initialize(enemy, new Vector2(480, 200), 150, 3, 2.0f);
                    
                    enemies.Add(enemy1);
                    player.Position = new Vector2(480, 320);
                    player.PlayerAnimation.Position = new Vector2(480, 320);
                    player.PlayerAnimation.Direction = 0;
                    player.PlayerAnimation.Update(gameTime);
                    // enemies[0] is this boss only if the list was empty before the Add above.
                    // Steps 7 to 10 of this level all rely on that index.
                    enemies[0].EnemyAnimation.Update(gameTime);
                    Einer = 1;
                    spawntickets = 0;
                    UpdateCounter(gameTime);
                    Cutscenetimeline = 6;
                }
                // The frame that reaches step 5 comes from the step 4 block, which has just reset
                // the timer, so this wait lasts a full interval.
                if (Cutscenetimeline == 6)
                {
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 7;
                    }
                }
                
                // One-frame step: the boss turns to Direction 2, and a shot built from the boss1
                // strip, not looping, is added to the explosions list.
                if(Cutscenetimeline == 7)
                {
                    Animation bossProjectile = new Animation();
                    bossProjectile.Initialize(boss1Texture, new Vector2(480, 200), 21, 27, 0, 300, Color.White, 3f, false, 0, 1);
                    
                    enemies[0].EnemyAnimation.Direction = 2;
                    enemies[0].EnemyAnimation.Update(gameTime);
                    
                    explosions.Add(bossProjectile);
                    // This moves explosions[0], which is the new shot only when explosions was
                    // empty before the Add. The shot starts 8 pixels right of and 4 pixels above
                    // the boss point (480, 200).
                    explosions[0].Position.X += 8;
                    explosions[0].Position.Y -= 4;
                    UpdateExplosions(gameTime);
                    Cutscenetimeline = 8;
                }
                
                // Moves each effect, the projectile among them, up and to the right every frame
                // until the timer advances the step.
                if (Cutscenetimeline == 8)
                {                    
                    for (int e = explosions.Count - 1; e >= 0; e--)
                    {
                        explosions[e].Position.X += 4;
                        explosions[e].Position.Y -= 2;
                    }
                    
                    UpdateExplosions(gameTime);

                    
                    // At 4 right and 2 up per frame, the shot is 200 pixels right of and 100
                    // pixels above its start after 50 frames. When step 8's interval ends the boss
                    // turns to Direction 3.
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        enemies[0].EnemyAnimation.Direction = 3;
                        enemies[0].EnemyAnimation.Update(gameTime);
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 9;
                    }
                }
                // Step 9 only waits; it is entered with a fresh timer, so it lasts a full
                // interval.
                if (Cutscenetimeline == 9)
                {
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 10;
                    }
                }
                // Step 10 never changes the step itself. Every frame it keeps screen on
                // blackscreen and holds the boss in Direction 4 with frames 8 to 10. When its
                // interval ends it starts the boss2 music and arms the fight.
                if(Cutscenetimeline == 10)
                {
                    screen = blackscreen;

                    enemies[0].EnemyAnimation.Direction = 4;
                    enemies[0].EnemyAnimation.frameStart = 8;
                    enemies[0].EnemyAnimation.frameEnd = 10;
                    enemies[0].EnemyAnimation.Update(gameTime);
                    
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        PlayMusic(boss2);
                        previouscutsceneTime = gameTime.TotalGameTime;
                        // previousBossmoveTime restarts together with the fight, as it does in
                        // every fight start here, and Bosswait goes to 0. Bossmode 1 on the enemy
                        // and Boss 1 are the values this fight begins with.
                        previousBossmoveTime = gameTime.TotalGameTime;
                        enemies[0].Bossmode = 1;
                        Boss = 1;
                        Bosswait = 0;
                        Screenfill = 0;
                        Gamemode = 2;
                    }
                }
                
            }

            // Level 2 is the first boss's defeat: bursts on the boss, a beam, the player walking
            // off to the right as the cover slides back. After that, Level 3 begins in the same
            // call.
            if (Level == 2)
            {
                // Step 0 does not restart the timer. Step 1's wait therefore counts from whenever
                // previouscutsceneTime was last reset, and it may end on its first frame.
                if (Cutscenetimeline == 0)
                {
                    StopMusic(boss2);
                    Screenfill = 0;
                    bossexplodeSound.Play();
                    Animation shotExplosion = new Animation();
                    // Two bursts go off 20 pixels up-left and 20 pixels down-right of the boss's
                    // position. The boss shows Direction 7 with frames 12 to 14, the same pose
                    // Level 5 gives its boss.
                    shotExplosion.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X - 20, enemies[0].Position.Y - 20), 32, 32, 11, 30, Color.White, 3f, false, 0, 5);
                    explosions.Add(shotExplosion);
                    Animation shotExplosion1 = new Animation();
                    shotExplosion1.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X + 20, enemies[0].Position.Y + 20), 32, 32, 11, 30, Color.White, 3f, false, 0, 5);
                    explosions.Add(shotExplosion1);
                    enemies[0].EnemyAnimation.Direction = 7;
                    enemies[0].EnemyAnimation.frameStart = 12;
                    enemies[0].EnemyAnimation.frameEnd = 14;
                    enemies[0].EnemyAnimation.Update(gameTime);
                    UpdateExplosions(gameTime);
                    Cutscenetimeline = 1;
                }
                if (Cutscenetimeline == 1)
                {
                    UpdateExplosions(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 2;
                    }
                }
                // Step 2 runs for one frame. It places a beam effect at the boss's position, marks
                // the boss inactive and runs UpdateEnemies. Steps 3 and 4 then only keep the
                // effects updating for two intervals.
                if(Cutscenetimeline == 2)
                {
                    beamSound.Play();
                    Animation Cinematicanimation1 = new Animation();
                    // Vector2 is a value type, so the effect gets a copy of the boss position at
                    // this moment, not a link to it.
                    Cinematicanimation1.Initialize(explosionTexture, enemies[0].Position, 16, 16, 9, 65, Color.White, 3f, false, 6, 4);

                    explosions.Add(Cinematicanimation1);
                    enemies[0].Active = false;
                    UpdateEnemies(gameTime);
                    UpdateExplosions(gameTime);
                    Cutscenetimeline = 3;
                }
                if(Cutscenetimeline == 3)
                {
                    UpdateExplosions(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 4;
                    }
                }
                if(Cutscenetimeline == 4)
                {
                    UpdateExplosions(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        // At the end of step 4 the player turns to Direction 3 before the walk to
                        // the right in steps 8 to 12.
                        player.PlayerAnimation.Direction = 3;
                        player.PlayerAnimation.Update(gameTime);
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 5;
                    }
                }
                // Steps 5 to 7 slide screencoverX right one pixel per frame. Steps 8 to 12 keep
                // doing that and also move the player right two pixels per frame, so after 100
                // frames of walking the player is 200 pixels further right.
                if (Cutscenetimeline > 4 && Cutscenetimeline < 8)
                {
                    screencoverX++;
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }
                if (Cutscenetimeline > 7 && Cutscenetimeline < 13)
                {
                    screencoverX++;

                    player.PlayerAnimation.Position.X += 1; 
                    player.PlayerAnimation.Position.X += 1; 
                    player.PlayerAnimation.Update(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }

                // Step 13 deactivates every enemy, clears Boss, restarts the timer and moves to
                // Level 3 at step 0. The Level 3 block below runs in this same call, and its step
                // 0 sets Screentransition back to 0. The 255 written here therefore does not
                // outlast the call.
                if(Cutscenetimeline == 13)
                {
                    for (int e = enemies.Count - 1; e >= 0; e--)
                    {
                        enemies[e].Active = false;
                    }
                    UpdateEnemies(gameTime);
                    player.PlayerAnimation.Direction = 3;
                    Boss = 0;
                    screencoverX = 800;
                    previouscutsceneTime = gameTime.TotalGameTime;
                    Level++;
                    Cutscenetimeline = 0;
                    Screentransition = 255;
                }
            }
            
            // Level 3 brings the player into world2 from the left edge and then sets up the stage.
            if (Level == 3)
            {
                // Step 0 places the player at (0, 270) and sets shadowpower to 100. It does not
                // restart the timer; it uses the reset that Level 2's last step made in the same
                // call.
                if (Cutscenetimeline == 0)
                {
                    Screenfill = 0;
                    Screentransition = 0;
                    shadowpower = 100;
                    mainBackground = world2;
                    secondTopground = world2top;
                    mainTopground = world2top;
                    player.PlayerAnimation.Position.X = 0;
                    player.PlayerAnimation.Position.Y = 270;
                    player.PlayerAnimation.Update(gameTime);
                    Cutscenetimeline++;
                }
                
                // Steps 1 to 4 walk the player right two pixels per frame, so X reaches 200 after
                // 100 frames.
                if (Cutscenetimeline > 0 && Cutscenetimeline < 5)
                {
                    player.PlayerAnimation.Position.X += 1; 
                    player.PlayerAnimation.Position.X += 1; 
                    player.PlayerAnimation.Update(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }
                
                // Stage setup with the ultralevel music and 60 spawntickets (digits 0, 6, 0).
                // player.Position takes a copy of the animation position, so play starts where the
                // walk ended. Like the Level 0 setup, it leaves the step where it is, here at 5.
                if (Cutscenetimeline == 5)

                {
                    PlayMusic(ultralevel);
                    screen = blackscreen;
                    mainBackground = world2;
                    secondTopground = world2top;
                    mainTopground = world2top;
                    player.Health = 38;
                    player.Position = player.PlayerAnimation.Position;
                    player.PlayerAnimation.Direction = 0;
                    player.PlayerAnimation.Update(gameTime);
                    shadowpower = 100;
                    Screentransition = 100;
                    screencoverX = 800;
                    Screenfill = 0;
                    screencover = zeppelinshadow;
                    Hunderter = 0;
                    Zehner = 6;
                    Einer = 0;
                    spawntickets = 60;
                    UpdateCounter(gameTime);
                    Gamemode = 2;
                }
                
            }
            
            // Level 4 brings in the second boss from above the screen and starts its fight.
            if (Level == 4)
            {
                // Step 0 adds the boss as enemies[0] at (480, -200), places the player at (480,
                // 420) and jumps straight to step 7. The timer restarts here, so the descent lasts
                // seven full intervals.
                if (Cutscenetimeline == 0)
                {
                    StopMusic(ultralevel);
                    Screenfill = 0;
                    Screentransition = 0;
                    Animation enemy = new Animation();
                    enemy.Initialize(boss2Texture, new Vector2(480, -200), 78, 89, 0, 150, Color.White, 3f, true, 0, 0);
                    
                    Enemy enemy1 = new Enemy();
                    enemy1.Initialize(enemy, new Vector2(480, -200), 100, 3, 2.0f);
                    
                    enemies.Add(enemy1);
                    player.Position = new Vector2(480, 420);
                    player.PlayerAnimation.Position = new Vector2(480, 420);
                    player.PlayerAnimation.Direction = 0;
                    player.PlayerAnimation.Update(gameTime);
                    enemies[0].EnemyAnimation.Update(gameTime);
                    Einer = 1;
                    spawntickets = 0;
                    UpdateCounter(gameTime);
                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline = 7;
                }
                
                // Steps 7 to 13 move the boss down one pixel per frame. The enemy Position and its
                // EnemyAnimation.Position are separate values and are changed together, which
                // keeps them equal. After 300 frames the boss is at Y = 100.
                if (Cutscenetimeline > 6 && Cutscenetimeline < 14)
                {
                    enemies[0].Position.Y += 1;
                    enemies[0].EnemyAnimation.Position.Y += 1;
                    enemies[0].EnemyAnimation.Update(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }
                
                // Step 14 starts the boss2 music and the fight with Bossmode 3 and Boss 2. Like
                // the other fight starts, it leaves the step unchanged.
                if (Cutscenetimeline == 14)
                {
                    PlayMusic(boss2);
                    previouscutsceneTime = gameTime.TotalGameTime;
                    previousBossmoveTime = gameTime.TotalGameTime;
                    enemies[0].Bossmode = 3;
                    Bosswait = 0;
                    Boss = 2;
                    Screenfill = 0;
                    Gamemode = 2;
                }
                
            }

            // Level 5 is the second boss's defeat. After it the player rises off the top and Level
            // 6 begins in the same call.
            if (Level == 5)
            {
                if (Cutscenetimeline == 0)
                {
                    StopMusic(boss2);
                    Screentransition = 0;
                    Screenfill = 0;
                    bossexplodeSound.Play();
                    Animation shotExplosion = new Animation();
                    shotExplosion.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X - 20, enemies[0].Position.Y - 20), 32, 32, 11, 30, Color.White, 3f, false, 0, 5);
                    explosions.Add(shotExplosion);
                    Animation shotExplosion11 = new Animation();
                    shotExplosion11.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X + 20, enemies[0].Position.Y + 20), 32, 32, 11, 30, Color.White, 3f, false, 0, 5);
                    explosions.Add(shotExplosion11);
                    
                    Animation shotExplosion2 = new Animation();
                    shotExplosion2.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X - 20, enemies[0].Position.Y + 20), 32, 32, 11, 60, Color.White, 3f, false, 0, 5);
                    explosions.Add(shotExplosion2);
                    Animation shotExplosion3 = new Animation();
                    shotExplosion3.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X + 20, enemies[0].Position.Y - 20), 32, 32, 11, 80, Color.White, 3f, false, 0, 5);
                    explosions.Add(shotExplosion3);
                    
                    // The dying boss is drawn from the boss1 strip again, with the 21 by 27 frame
                    // size that Level 1 passed for boss1Texture, Direction 7 and frames 12 to 14,
                    // the pose Level 2 used. FrameWidth and FrameHeight are changed along with
                    // spriteStrip because this boss was created with 78 by 89.
                    enemies[0].EnemyAnimation.spriteStrip = boss1Texture;
                    enemies[0].EnemyAnimation.FrameWidth = 21;
                    enemies[0].EnemyAnimation.FrameHeight = 27;
                    enemies[0].EnemyAnimation.Direction = 7;
                    enemies[0].EnemyAnimation.frameStart = 12;
                    enemies[0].EnemyAnimation.frameEnd = 14;
                    enemies[0].EnemyAnimation.Update(gameTime);
                    UpdateExplosions(gameTime);
                    Cutscenetimeline = 1;
                }
                if (Cutscenetimeline == 1)
                {
                    UpdateExplosions(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 2;
                    }
                }
                // Same beam step as in Level 2: the effect goes at the boss's position, then the
                // boss is made inactive and UpdateEnemies runs, all on one frame.
                if(Cutscenetimeline == 2)
                {
                    beamSound.Play();
                    Animation Cinematicanimation1 = new Animation();
                    Cinematicanimation1.Initialize(explosionTexture, enemies[0].Position, 16, 16, 9, 65, Color.White, 3f, false, 6, 4);

                    explosions.Add(Cinematicanimation1);
                    enemies[0].Active = false;
                    UpdateEnemies(gameTime);
                    UpdateExplosions(gameTime);
                    Cutscenetimeline = 3;
                }
                if(Cutscenetimeline == 3)
                {
                    UpdateExplosions(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 4;
                    }
                }
                if(Cutscenetimeline == 4)
                {
                    UpdateExplosions(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        // When step 4 ends, the player turns to Direction 0 before rising.
                        player.PlayerAnimation.Direction = 0;
                        player.PlayerAnimation.Update(gameTime);
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 5;
                    }
                }
                // Steps 5 to 9 move the player up two pixels per frame over five intervals.
                if (Cutscenetimeline > 4 && Cutscenetimeline < 10)
                {
                    player.PlayerAnimation.Position.Y -= 1; 
                    player.PlayerAnimation.Position.Y -= 1; 
                    player.PlayerAnimation.Update(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }
                // Step 10 deactivates all enemies, restarts the timer and moves to Level 6. Level
                // 6's step 0 runs in this same call and relies on that timer reset.
                if(Cutscenetimeline == 10)
                {
                    for (int e = enemies.Count - 1; e >= 0; e--)
                    {
                        enemies[e].Active = false;
                    }
                    UpdateEnemies(gameTime);
                    player.PlayerAnimation.Direction = 0;
                    Boss = 0;
                    screencoverX = 800;
                    previouscutsceneTime = gameTime.TotalGameTime;
                    Level++;
                    Cutscenetimeline = 0;
                }
            }
            
            // Level 6 shows the player rising through cutscenelevel3screen, then rising again
            // through world3, and then sets up the stage.
            if (Level == 6)
            {
                if (Cutscenetimeline == 0)
                {
                    Screenfill = 0;
                    Screentransition = 0;
                    shadowpower = 50;
                    mainBackground = cutscenelevel3screen;
                    secondTopground = world2top;
                    mainTopground = world2top;
                    // The player starts at (500, 540), below the other scenes' start points, and
                    // rises two pixels per frame for three intervals.
                    player.PlayerAnimation.Position.X = 500;
                    player.PlayerAnimation.Position.Y = 540;
                    player.PlayerAnimation.Update(gameTime);
                    Cutscenetimeline++;
                }
                
                if (Cutscenetimeline > 0 && Cutscenetimeline < 4)
                {
                    player.PlayerAnimation.Position.Y -= 1; 
                    player.PlayerAnimation.Position.Y -= 1; 
                    player.PlayerAnimation.Update(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }
                
                // Step 4 swaps to the world3 layers and puts the player back at (500, 540) for a
                // second rise lasting two intervals.
                if (Cutscenetimeline == 4)
                {
                    shadowpower = 100;
                    mainBackground = world3;
                    secondTopground = world3top;
                    mainTopground = world3top;
                    player.PlayerAnimation.Position.X = 500;
                    player.PlayerAnimation.Position.Y = 540;
                    player.PlayerAnimation.Update(gameTime);
                    Cutscenetimeline++;
                }

                if (Cutscenetimeline > 4 && Cutscenetimeline < 7)
                {
                    player.PlayerAnimation.Position.Y -= 1; 
                    player.PlayerAnimation.Position.Y -= 1; 
                    player.PlayerAnimation.Update(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }
                
                // Stage setup with the rockoforgan music and 75 spawntickets, digits 0, 7, 5. The
                // player's position is copied from where the second rise ended.
                if (Cutscenetimeline == 7)

                {
                    PlayMusic(rockoforgan);
                    screen = blackscreen;
                    mainBackground = world3;
                    secondTopground = world3top;
                    mainTopground = world3top;
                    player.Health = 38;
                    player.Position = player.PlayerAnimation.Position;
                    player.PlayerAnimation.Direction = 0;
                    player.PlayerAnimation.Update(gameTime);
                    shadowpower = 100;
                    Screentransition = 100;
                    screencoverX = 800;
                    Screenfill = 0;
                    screencover = zeppelinshadow;
                    Hunderter = 0;
                    Zehner = 7;
                    Einer = 5;
                    spawntickets = 75;
                    UpdateCounter(gameTime);
                    Gamemode = 2;
                }
                
            }
            
            // Level 7 brings in the third boss, built from five enemies in a row that slide in
            // from the right together.
            if (Level == 7)
            {
                if (Cutscenetimeline == 0)
                {
                    StopMusic(rockoforgan);
                    Screenfill = 0;
                    Screentransition = 0;
                    Animation enemyA = new Animation();
                    // The head is enemies[0] at x = 1000. Four tail parts follow at 1085, 1157,
                    // 1229 and 1301, so the gap is 85 after the head and 72 between tail parts,
                    // all at y = 300.
                    enemyA.Initialize(boss3headATexture, new Vector2(1000, 300), 34, 34, 2, 100, Color.White, 3f, true, 0, 2);
                    Enemy enemy1 = new Enemy();
                    enemy1.Initialize(enemyA, new Vector2(1000, 300), 60, 5, 2.0f);
                    enemies.Add(enemy1);
                    Animation enemyA1 = new Animation();
                    enemyA1.Initialize(boss3tailTexture, new Vector2(1085, 300), 25, 26, 2, 120, Color.White, 3f, true, 0, 0);    
                    Enemy enemy11 = new Enemy();
                    enemy11.Initialize(enemyA1, new Vector2(1085, 300), 60, 5, 2.0f);
                    enemies.Add(enemy11);
                    
                    Animation enemyA2 = new Animation();
                    enemyA2.Initialize(boss3tailTexture, new Vector2(1157, 300), 25, 26, 2, 140, Color.White, 3f, true, 0, 0);
                    Enemy enemy12 = new Enemy();
                    enemy12.Initialize(enemyA2, new Vector2(1157, 300), 60, 5, 2.0f);
                    enemies.Add(enemy12);
                    
                    Animation enemyA3 = new Animation();
                    enemyA3.Initialize(boss3tailTexture, new Vector2(1229, 300), 25, 26, 2, 160, Color.White, 3f, true, 0, 0);
                    Enemy enemy13 = new Enemy();
                    enemy13.Initialize(enemyA3, new Vector2(1229, 300), 60, 5, 2.0f);
                    enemies.Add(enemy13);
                    
                    Animation enemyA4 = new Animation();
                    enemyA4.Initialize(boss3tailTexture, new Vector2(1301, 300), 25, 26, 2, 180, Color.White, 3f, true, 0, 1);
                    Enemy enemy14 = new Enemy();
                    enemy14.Initialize(enemyA4, new Vector2(1301, 300), 60, 5, 2.0f);
                    enemies.Add(enemy14);
                    
                    player.Position = new Vector2(480, 420);
                    player.PlayerAnimation.Position = new Vector2(480, 420);
                    player.PlayerAnimation.Direction = 0;
                    player.PlayerAnimation.Update(gameTime);
                    // All five are updated once here. Every step below indexes them 0 to 4, so the
                    // list must have been empty before these Adds.
                    enemies[0].EnemyAnimation.Update(gameTime);
                    enemies[1].EnemyAnimation.Update(gameTime);
                    enemies[2].EnemyAnimation.Update(gameTime);
                    enemies[3].EnemyAnimation.Update(gameTime);
                    enemies[4].EnemyAnimation.Update(gameTime);
                    // Einer is 5 here, one for each part added.
                    Einer = 5;
                    spawntickets = 0;
                    UpdateCounter(gameTime);
                    // Step 0 leaves the timer as it was, so the one-interval slide in step 1 is
                    // timed from the last reset.
                    Cutscenetimeline++;
                }
                
                // Step 1 moves each part and its animation left four pixels per frame. After 100
                // frames the head is at 600 and the last part at 901, with the spacing unchanged.
                if (Cutscenetimeline > 0 && Cutscenetimeline < 2)
                {
                    enemies[0].Position.X -= 4;
                    enemies[0].EnemyAnimation.Position.X -= 4;
                    enemies[0].EnemyAnimation.Update(gameTime);
                    enemies[1].Position.X -= 4;
                    enemies[1].EnemyAnimation.Position.X -= 4;
                    enemies[1].EnemyAnimation.Update(gameTime);
                    enemies[2].Position.X -= 4;
                    enemies[2].EnemyAnimation.Position.X -= 4;
                    enemies[2].EnemyAnimation.Update(gameTime);
                    enemies[3].Position.X -= 4;
                    enemies[3].EnemyAnimation.Position.X -= 4;
                    enemies[3].EnemyAnimation.Update(gameTime);   
                    enemies[4].Position.X -= 4;
                    enemies[4].EnemyAnimation.Position.X -= 4;
                    enemies[4].EnemyAnimation.Update(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }
                // Bossmode 4 goes to the head and the first three tail parts and 3 to the last
                // part; Boss becomes 3.
                if (Cutscenetimeline == 2)
                {
                    PlayMusic(boss1);
                    previouscutsceneTime = gameTime.TotalGameTime;
                    previousBossmoveTime = gameTime.TotalGameTime;
                    enemies[0].Bossmode = 4;
                    enemies[1].Bossmode = 4;
                    enemies[2].Bossmode = 4;
                    enemies[3].Bossmode = 4;
                    enemies[4].Bossmode = 3;
                    Bosswait = 0;
                    Einer = 5;
                    Boss = 3;
                    Screenfill = 0;
                    Gamemode = 2;
                }
            }
            
            if (Level == 8)
            {
                // Skip for the boss 3 defeat scene: a fresh press jumps to step 5, which leaves
                // the level.
                if ((currentKeyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter)) || (currentGamePadState.Buttons.Start == ButtonState.Pressed && previousGamePadState.Buttons.Start == ButtonState.Released) || (currentGamePadState.Buttons.A == ButtonState.Pressed && previousGamePadState.Buttons.A == ButtonState.Released))
                {
                    previousGamePadState = currentGamePadState;
                    previousKeyboardState = currentKeyboardState;
                    currentKeyboardState = Keyboard.GetState();
                    currentGamePadState = GamePad.GetState(controllingPlayer);
                    previouscutsceneTime = gameTime.TotalGameTime;
                    // If the press comes on the frame Level 8 is entered, step 0 never runs, so no
                    // defeat bursts or sound are added. Step 5 below still runs in this same call
                    // and deactivates every enemy.
                    Cutscenetimeline = 5;
                }
                // Step 0 adds three bursts around the head, with larger values in the float
                // argument (6, 6 and 15) than the 3 used by the earlier defeats.
                if (Cutscenetimeline == 0)
                {
                    StopMusic(boss1);
                    Screentransition = 0;
                    Screenfill = 0;
                    bossexplodeSound.Play();
                    Animation shotExplosion = new Animation();
                    shotExplosion.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X - 20, enemies[0].Position.Y - 20), 32, 32, 11, 80, Color.White, 6f, false, 0, 5);
                    explosions.Add(shotExplosion);
                    Animation shotExplosion1 = new Animation();
                    shotExplosion1.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X + 20, enemies[0].Position.Y + 20), 32, 32, 11, 100, Color.White, 6f, false, 0, 5);
                    explosions.Add(shotExplosion1);
                    Animation shotExplosion2 = new Animation();
                    shotExplosion2.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X - 20, enemies[0].Position.Y + 20), 32, 32, 11, 60, Color.White, 15f, false, 0, 5);
                    explosions.Add(shotExplosion2);
                    // Only enemies[0], the head, is marked inactive here. The tail parts stay
                    // until step 5 deactivates every enemy.
                    enemies[0].Active = false;
                    UpdateEnemies(gameTime);
                    UpdateExplosions(gameTime);
                    
                    Cutscenetimeline = 1;
                }
                if (Cutscenetimeline == 1)
                {
                    UpdateExplosions(gameTime);
                    // When step 1 ends, a single burst goes off at the screen point (480, 270)
                    // with the float argument at 30. The background becomes cutscenelevel4screen
                    // and the player's animation is moved to Y = -540, above the screen.
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        bossexplodeSound.Play();
                        Animation shotExplosion = new Animation();
                        shotExplosion.Initialize(bigexplosionTexture, new Vector2(480, 270), 32, 32, 11, 60, Color.White, 30f, false, 0, 5);
                        explosions.Add(shotExplosion);
                        mainBackground = cutscenelevel4screen;
                        player.PlayerAnimation.Position.X = 480;
                        player.PlayerAnimation.Position.Y = -540;
                        player.PlayerAnimation.Update(gameTime);
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 2;
                    }
                }
                // Step 2 runs for one frame and moves to 3. Step 3 then waits a full interval from
                // the reset made at the end of step 1.
                if(Cutscenetimeline == 2)
                {
                    UpdateExplosions(gameTime);
                    Cutscenetimeline = 3;
                }
                if(Cutscenetimeline == 3)
                {
                    UpdateExplosions(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 4;
                    }
                }
                if(Cutscenetimeline == 4)
                {
                    UpdateExplosions(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        player.PlayerAnimation.Direction = 1;
                        player.PlayerAnimation.Update(gameTime);
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 5;
                    }
                }
                // Step 5 is also where the skip lands. It ends the scene, sets the player to
                // Direction 0 (the value Level 9's spin starts from) and moves to Level 9 in the
                // same call.
                if (Cutscenetimeline == 5)

                {
                    for (int e = enemies.Count - 1; e >= 0; e--)
                    {
                        enemies[e].Active = false;
                    }
                    UpdateEnemies(gameTime);
                    player.PlayerAnimation.Direction = 0;
                    Boss = 0;
                    screencoverX = 800;
                    previouscutsceneTime = gameTime.TotalGameTime;
                    Level++;
                    Cutscenetimeline = 0;
                }
            }
            
            // Level 9 drops the spinning player into world4 from above, then sets up the stage.
            if (Level == 9)
            {
                if (Cutscenetimeline == 0)
                {
                    Screenfill = 0;
                    Screentransition = 0;
                    shadowpower = 100;
                    mainBackground = world4;
                    secondTopground = world4top;
                    mainTopground = world4top;
                    // The player starts at Y = -340, above the screen, and the timer restarts for
                    // the fall.
                    player.PlayerAnimation.Position.X = 480;
                    player.PlayerAnimation.Position.Y = -340;
                    player.PlayerAnimation.Update(gameTime);
                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline++;
                }
                
                if (Cutscenetimeline > 0 && Cutscenetimeline < 3)
                {
                    // Each frame the Direction moves one place through 0, 1, 2, 3 and back to 0.
                    // The else-if chain makes exactly one change per frame. A Direction outside 0
                    // to 3 is left as it is.
                    if(player.PlayerAnimation.Direction == 0)
                    {
                        player.PlayerAnimation.Direction = 1;
                    }
                    else if(player.PlayerAnimation.Direction == 1)
                    {
                        player.PlayerAnimation.Direction = 2;
                    }
                    else if(player.PlayerAnimation.Direction == 2)
                    {
                        player.PlayerAnimation.Direction = 3;
                    }
                    else if(player.PlayerAnimation.Direction == 3)
                    {
                        player.PlayerAnimation.Direction = 0;
                    }
                    // The two adds make the fall six pixels per frame, so after 100 frames Y has
                    // gone from -340 to 260.
                    player.PlayerAnimation.Position.Y += 1; 
                    player.PlayerAnimation.Position.Y += 5; 
                    player.PlayerAnimation.Update(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }
                
                // Stage setup with the rockof music and 50 spawntickets, digits 0, 5, 0. The
                // player resumes from where the fall ended, with Direction set back to 0.
                if (Cutscenetimeline == 3)

                {
                    PlayMusic(rockof);
                    screen = blackscreen;
                    mainBackground = world4;
                    secondTopground = world4top;
                    mainTopground = world4top;
                    player.Health = 38;
                    player.Position = player.PlayerAnimation.Position;
                    player.PlayerAnimation.Direction = 0;
                    player.PlayerAnimation.Update(gameTime);
                    shadowpower = 100;
                    Screentransition = 100;
                    screencoverX = 800;
                    Screenfill = 0;
                    screencover = zeppelinshadow;
                    Hunderter = 0;
                    Zehner = 5;
                    Einer = 0;
                    spawntickets = 50;
                    UpdateCounter(gameTime);
                    Gamemode = 2;
                }
                
            }
            
            // Level 10 slides the fourth boss in from the right and starts its fight.
            if (Level == 10)
            {
                if (Cutscenetimeline == 0)
                {
                    StopMusic(rockof);
                    Screenfill = 0;
                    Screentransition = 0;
                    Animation enemyA = new Animation();
                    enemyA.Initialize(boss4Texture, new Vector2(1000, 300), 74, 34, 2, 100, Color.White, 3f, true, 0, 2);
                    Enemy enemy1 = new Enemy();
                    enemy1.Initialize(enemyA, new Vector2(1000, 300), 180, 5, 2.0f);
                    enemies.Add(enemy1);
                    player.Position = new Vector2(480, 420);
                    player.PlayerAnimation.Position = new Vector2(480, 420);
                    player.PlayerAnimation.Direction = 0;
                    player.PlayerAnimation.Update(gameTime);
                    enemies[0].EnemyAnimation.Update(gameTime);
                    Einer = 1;
                    spawntickets = 0;
                    UpdateCounter(gameTime);
                    Cutscenetimeline++;
                }
                
                // For one interval the boss and its animation move left four pixels per frame, so
                // X reaches 600 after 100 frames.
                if (Cutscenetimeline > 0 && Cutscenetimeline < 2)
                {
                    enemies[0].Position.X -= 4;
                    enemies[0].EnemyAnimation.Position.X -= 4;
                    enemies[0].EnemyAnimation.Update(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }
                // Fight start: boss2 music, Bossmode 3, Boss 4, and the step left at 2.
                if (Cutscenetimeline == 2)
                {
                    PlayMusic(boss2);
                    previouscutsceneTime = gameTime.TotalGameTime;
                    previousBossmoveTime = gameTime.TotalGameTime;
                    enemies[0].Bossmode = 3;
                    Bosswait = 0;
                    Einer = 1;
                    Boss = 4;
                    Screenfill = 0;
                    Gamemode = 2;
                }
            }

            // Level 11 is the fourth boss's defeat: waves of bursts over the screen and the player
            // spinning upward and out. After that, Level 12 begins in the same call.
            if (Level == 11)
            {
                if (Cutscenetimeline == 0)
                {
                    StopMusic(boss2);
                    Screentransition = 0;
                    Screenfill = 0;
                    bossexplodeSound.Play();
                    Animation shotExplosion = new Animation();
                    shotExplosion.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X - 20, enemies[0].Position.Y - 20), 32, 32, 11, 80, Color.White, 4f, false, 0, 1);
                    explosions.Add(shotExplosion);
                    Animation shotExplosion2 = new Animation();
                    shotExplosion2.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X + 20, enemies[0].Position.Y + 20), 32, 32, 11, 60, Color.White, 6f, false, 0, 1);
                    explosions.Add(shotExplosion2);
                    UpdateExplosions(gameTime);
                    // The boss is made inactive on the same frame as the first two bursts. Every
                    // later burst in this level is placed at fixed screen points or at the
                    // player's position.
                    enemies[0].Active = false;
                    UpdateEnemies(gameTime);        
                    Cutscenetimeline = 1;
                }
                if (Cutscenetimeline == 1)
                {
                    UpdateExplosions(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 2;
                    }
                }
                // Step 2 adds three bursts at fixed points on one frame. UpdateExplosions runs
                // once after the first two Adds and twice after the third.
                if(Cutscenetimeline == 2)
                {
                    bossexplodeSound.Play();
                    Animation shotExplosion1 = new Animation();
                    shotExplosion1.Initialize(bigexplosionTexture, new Vector2(150, 100), 32, 32, 11, 80, Color.White, 6f, false, 0, 5);
                    explosions.Add(shotExplosion1);
                    Animation shotExplosion3 = new Animation();
                    shotExplosion3.Initialize(bigexplosionTexture, new Vector2(600, 400), 32, 32, 11, 60, Color.White, 8f, false, 0, 5);
                    explosions.Add(shotExplosion3);
                    UpdateExplosions(gameTime);
                    Animation shotExplosion5 = new Animation();
                    shotExplosion5.Initialize(bigexplosionTexture, new Vector2(300, 300), 32, 32, 11, 100, Color.White, 12f, false, 0, 5);
                    explosions.Add(shotExplosion5);
                    UpdateExplosions(gameTime);
                    UpdateExplosions(gameTime);
                    Cutscenetimeline = 3;
                }
                if(Cutscenetimeline == 3)
                {
                    UpdateExplosions(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        bossexplodeSound.Play();
                        Animation shotExplosion4 = new Animation();
                        shotExplosion4.Initialize(bigexplosionTexture, new Vector2(450, 200), 32, 32, 11, 30, Color.White, 6f, false, 0, 5);
                        explosions.Add(shotExplosion4);
                        Animation shotExplosion5 = new Animation();
                        shotExplosion5.Initialize(bigexplosionTexture, new Vector2(200, 400), 32, 32, 11, 60, Color.White, 8f, false, 0, 5);
                        explosions.Add(shotExplosion5);
                        UpdateExplosions(gameTime);
                        Animation shotExplosion6 = new Animation();
                        shotExplosion6.Initialize(bigexplosionTexture, new Vector2(800, 100), 32, 32, 11, 80, Color.White, 12f, false, 0, 5);
                        explosions.Add(shotExplosion6);
                        UpdateExplosions(gameTime);
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 4;
                    }
                }
                if(Cutscenetimeline == 4)
                {
                    UpdateExplosions(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        bossexplodeSound.Play();
                        Animation shotExplosion6 = new Animation();
                        // This burst is placed at the player's position at this moment; the other
                        // two use fixed points.
                        shotExplosion6.Initialize(bigexplosionTexture, new Vector2(player.PlayerAnimation.Position.X, player.PlayerAnimation.Position.Y), 32, 32, 11, 30, Color.White, 6f, false, 0, 5);
                        explosions.Add(shotExplosion6);
                        Animation shotExplosion7 = new Animation();
                        shotExplosion7.Initialize(bigexplosionTexture, new Vector2(800, 100), 32, 32, 11, 60, Color.White, 8f, false, 0, 5);
                        explosions.Add(shotExplosion7);
                        UpdateExplosions(gameTime);
                        Animation shotExplosion8 = new Animation();
                        shotExplosion8.Initialize(bigexplosionTexture, new Vector2(200, 400), 32, 32, 11, 40, Color.White, 12f, false, 0, 5);
                        explosions.Add(shotExplosion8);
                        UpdateExplosions(gameTime);
                        player.PlayerAnimation.Direction = 0;
                        player.PlayerAnimation.Update(gameTime);
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 5;
                    }
                }
                // Steps 5 to 7 spin the player as in Level 9, but rising six pixels per frame,
                // while the effects keep updating.
                if (Cutscenetimeline > 4 && Cutscenetimeline < 8)
                {
                    if(player.PlayerAnimation.Direction == 0)
                    {
                        player.PlayerAnimation.Direction = 1;
                    }
                    else if(player.PlayerAnimation.Direction == 1)
                    {
                        player.PlayerAnimation.Direction = 2;
                    }
                    else if(player.PlayerAnimation.Direction == 2)
                    {
                        player.PlayerAnimation.Direction = 3;
                    }
                    else if(player.PlayerAnimation.Direction == 3)
                    {
                        player.PlayerAnimation.Direction = 0;
                    }
                    player.PlayerAnimation.Position.Y -= 1; 
                    player.PlayerAnimation.Position.Y -= 5; 
                    player.PlayerAnimation.Update(gameTime);
                    UpdateExplosions(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        // Only the end of step 5 adds four bursts, at the corners (150, 100),
                        // (800, 100), (150, 500) and (800, 500). The ends of steps 6 and 7 just
                        // advance.
                        if(Cutscenetimeline == 5)
                        {
                            bossexplodeSound.Play();
                            Animation shotExplosion = new Animation();
                            shotExplosion.Initialize(bigexplosionTexture, new Vector2(150, 100), 32, 32, 11, 30, Color.White, 8f, false, 0, 5);
                            explosions.Add(shotExplosion);
                            Animation shotExplosion1 = new Animation();
                            shotExplosion1.Initialize(bigexplosionTexture, new Vector2(800, 100), 32, 32, 11, 30, Color.White, 8f, false, 0, 5);
                            explosions.Add(shotExplosion1);
                            UpdateExplosions(gameTime);
                            Animation shotExplosion2 = new Animation();
                            shotExplosion2.Initialize(bigexplosionTexture, new Vector2(150, 500), 32, 32, 11, 30, Color.White, 8f, false, 0, 5);
                            explosions.Add(shotExplosion2);
                            UpdateExplosions(gameTime);
                            Animation shotExplosion3 = new Animation();
                            shotExplosion3.Initialize(bigexplosionTexture, new Vector2(800, 500), 32, 32, 11, 30, Color.White, 8f, false, 0, 5);
                            explosions.Add(shotExplosion3);
                            UpdateExplosions(gameTime);
                        }
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }
                
                // Step 8 ends the scene, restarts the timer that Level 12 uses, and moves to Level
                // 12 in the same call.
                if(Cutscenetimeline == 8)
                {
                    for (int e = enemies.Count - 1; e >= 0; e--)
                    {
                        enemies[e].Active = false;
                    }
                    UpdateEnemies(gameTime);
                    UpdateExplosions(gameTime);
                    player.PlayerAnimation.Direction = 0;
                    Boss = 0;
                    screencoverX = 800;
                    previouscutsceneTime = gameTime.TotalGameTime;
                    Level++;
                    Cutscenetimeline = 0;
                }
            }
            // Level 12 plays a short full-screen scene on cutscenelevel5screen, first a splash and
            // then a microhero rising, before the stage on the zeppelin background.
            if (Level == 12)
            {
                if (Cutscenetimeline == 0)
                {
                    Screentransition = 0;
                    shadowpower = 100;
                    mainBackground = zeppelin;
                    // In this stage both top layers are pixelTexture instead of a world's top
                    // picture.
                    secondTopground = pixelTexture;
                    mainTopground = pixelTexture;

                    player.PlayerAnimation.Position.X = 480;
                    player.PlayerAnimation.Position.Y = 500;
                    player.PlayerAnimation.Update(gameTime);
                    // Setting Screenfill to 1 with screen set to a picture is how this method
                    // shows a full-screen scene; every stage setup puts Screenfill back to 0.
                    Screenfill = 1;
                    screen = cutscenelevel5screen;
                    Animation Cinematicanimation1 = new Animation();
                    Cinematicanimation1.Initialize(splash, new Vector2(400, 400), 17, 12, 2, 40 , Color.White, 3f, true, 0, 0);
                    Cinematicanimation = Cinematicanimation1;
                    Cinematicanimation.Update(gameTime);
                    Cutscenetimeline++;
                    
                }
                if (Cutscenetimeline == 1)
                {
                    Cinematicanimation.Update(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }
                
                if (Cutscenetimeline == 2)
                {
                    Animation Cinematicanimation1 = new Animation();
                    Cinematicanimation1.Initialize(microhero, new Vector2(400, 400), 6, 8, 2, 100, Color.White, 3f, true, 0, 0);
                    Cinematicanimation = Cinematicanimation1;
                    Cinematicanimation.Update(gameTime);
                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline++;
                }
                // Step 3 alone moves the microhero up four pixels per frame from (400, 400) for
                // one interval.
                if(Cutscenetimeline > 2 && Cutscenetimeline < 4)
                {
                    Cinematicanimation.Position.Y -= 4f;
                    Cinematicanimation.Update(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }
                

                
                if (Cutscenetimeline == 4)
                
                {
                    PlayMusic(ultralevel);
                    screen = blackscreen;
                    mainBackground = zeppelin;
                    secondTopground = pixelTexture;
                    mainTopground = pixelTexture;
                    player.Health = 38;
                    player.Position = player.PlayerAnimation.Position;
                    player.PlayerAnimation.Direction = 0;
                    player.PlayerAnimation.Update(gameTime);
                    // Before play, the shared cinematic sprite is moved to X = -200 rather than
                    // cleared.
                    Cinematicanimation.Position.X = -200;
                    Cinematicanimation.Update(gameTime);

                    shadowpower = 100;
                    Screentransition = 100;
                    screencoverX = 800;
                    Screenfill = 0;
                    screencover = zeppelinshadow;
                    // Digits 0, 3, 5 go with 35 spawntickets.
                    Hunderter = 0;
                    Zehner = 3;
                    Einer = 5;
                    spawntickets = 35;
                    UpdateCounter(gameTime);
                    Gamemode = 2;
                }
               
            }
            
            // Level 13 brings in the fifth boss. A floating figure descends, energy gathers around
            // it and at random points, there is a white full-screen flash, then the enemy is
            // rebuilt with the boss5 strip and the fight starts.
            if (Level == 13)
            {
                if (Cutscenetimeline == 0)
                {
                    StopMusic(ultralevel);
                    Screenfill = 0;
                    Screentransition = 0;

                    // boss5bodyactive starts at 0 here and becomes 1 only at step 11, when the
                    // boss is rebuilt. boss5bodyX is set to 150 at both points.
                    boss5bodyactive = 0;
                    boss5bodyX = 150;
                    
                    Screentransition = 0;
                    Animation enemyA = new Animation();
                    enemyA.Initialize( badguyfloating, new Vector2(500, -120), 36, 32, 2, 100, Color.White, 3f, true, 0, 0);
                    Enemy enemy1 = new Enemy();
                    enemy1.Initialize(enemyA, new Vector2(500, -120), 30, 5, 2.0f);
                    enemies.Add(enemy1);
                    player.Position = new Vector2(480, 420);
                    player.PlayerAnimation.Position = new Vector2(480, 420);
                    player.PlayerAnimation.Direction = 0;
                    player.PlayerAnimation.Update(gameTime);
                    enemies[0].EnemyAnimation.Update(gameTime);
                    Einer = 1;
                    spawntickets = 0;
                    UpdateCounter(gameTime);
                    Cutscenetimeline++;
                }
                
                if (Cutscenetimeline > 0 && Cutscenetimeline < 4)
                {
                    // Steps 1 to 3 lower the figure two pixels per frame from Y = -120.
                    enemies[0].Position.Y += 2;
                    enemies[0].EnemyAnimation.Position.Y += 2;
                    enemies[0].EnemyAnimation.Update(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;

                        Cutscenetimeline++;
                    }
                }
                // Step 4 starts the bossfinal music and restarts the timer for the five charge
                // intervals.
                if (Cutscenetimeline == 4)
                {
                    enemies[0].EnemyAnimation.Update(gameTime);
                    PlayMusic(bossfinal);
                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline++;
                }
                if (Cutscenetimeline > 4 && Cutscenetimeline < 10)
                {
                    UpdateExplosions(gameTime);
                    enemies[0].EnemyAnimation.Update(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        int randomX;
                        int randomY;
                        int chargeanimationspeed;
                        // chargeanimationspeed is 15 times the step, so it grows from 75 at step 5
                        // to 135 at step 9. Each effect gets 150, 200, 250 or 180 minus that
                        // value: at step 5 this gives 75, 125, 175 and 105, at step 9 it gives 15,
                        // 65, 115 and 45.
                        chargeanimationspeed = Cutscenetimeline * 15;
                        Animation animation1 = new Animation();
                        // The first two effects go at random points, with X from random.Next(100,
                        // 800) and Y from random.Next(100, 500). The other four sit 25 pixels left
                        // of the boss position.
                        randomX = random.Next(100, 800);
                        randomY = random.Next(100, 500 );
                        animation1.Initialize(energycharge, new Vector2(randomX, randomY), 67, 67, 4, 150 - chargeanimationspeed, Color.White, 3f, false, 0, 5);
                        explosions.Add(animation1);
                        Animation animation2 = new Animation();
                        randomX = random.Next(100, 800);
                        randomY = random.Next(100, 500 );
                        animation2.Initialize(energycharge, new Vector2(randomX, randomY), 67, 67, 4, 150 - chargeanimationspeed, Color.White, 3f, false, 0, 5);
                        explosions.Add(animation2);
                        Animation animation3 = new Animation();
                        animation3.Initialize(energycharge, new Vector2(enemies[0].Position.X - 25, enemies[0].Position.Y), 67, 67, 4, 150 - chargeanimationspeed, Color.White, 3f, false, 0, 5);
                        explosions.Add(animation3);
                        Animation animation4 = new Animation();
                        animation4.Initialize(energycharge, new Vector2(enemies[0].Position.X - 25, enemies[0].Position.Y), 67, 67, 4, 200 - chargeanimationspeed, Color.White, 3f, false, 0, 5);
                        explosions.Add(animation4);
                        Animation animation5 = new Animation();
                        animation5.Initialize(energycharge, new Vector2(enemies[0].Position.X - 25, enemies[0].Position.Y), 67, 67, 4, 250 - chargeanimationspeed, Color.White, 6f, false, 0, 5);
                        explosions.Add(animation5);
                        Animation animation6 = new Animation();
                        animation6.Initialize(energycharge, new Vector2(enemies[0].Position.X - 25, enemies[0].Position.Y), 67, 67, 4, 180 - chargeanimationspeed, Color.White, 4f, false, 0, 5);
                        explosions.Add(animation6);
                        UpdateExplosions(gameTime);
                        previouscutsceneTime = gameTime.TotalGameTime;

                        Cutscenetimeline++;
                    }
                }
                
                // Step 10 lasts one frame: it shows the full-screen whitescreen and restarts the
                // timer. Step 11 keeps the effects running until its interval ends.
                if (Cutscenetimeline == 10)
                {
                    screen = whitescreen;

                    Screenfill = 1;

                    
                    UpdateExplosions(gameTime);
                    previouscutsceneTime = gameTime.TotalGameTime;

                    Cutscenetimeline++;
                    
                }
                if (Cutscenetimeline == 11)
                {
                    UpdateExplosions(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        boss5bodyactive = 1;
                        UpdateEnemies(gameTime);

                        boss5bodyX = 150;

                        Animation fclipA = new Animation();
                        fclipA.Initialize(boss5Texture, new Vector2(480, 90), 35, 58, 2, 200, Color.White, 3f, true, 0, 0);
                        // Initialize is called on the existing enemies[0], so the list keeps its
                        // single entry and later index use stays valid. The animation is built at
                        // (480, 90) and the enemy at (500, 90).
                        enemies[0].Initialize(fclipA, new Vector2(500, 90), 70, 5, 2.0f);
                        UpdateEnemies(gameTime);
                        Screenfill = 0;
                        previouscutsceneTime = gameTime.TotalGameTime;
                        
                        Cutscenetimeline++;
                    }
                }
                if (Cutscenetimeline == 12)
                {
                    UpdateExplosions(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        
                        Cutscenetimeline++;
                    }
                }
                // Step 13 never advances, like the other fight starts. It sets Bossmode 3 and Boss
                // 5.
                if(Cutscenetimeline == 13)
                {
                    previouscutsceneTime = gameTime.TotalGameTime;
                    previousBossmoveTime = gameTime.TotalGameTime;
                    enemies[0].Bossmode = 3;
                    Bosswait = 0;
                    Einer = 1;
                    Boss = 5;
                    Screenfill = 0;
                    Gamemode = 2;

                }
            }
            
            // Level 14 is the fifth boss's defeat. Waves of bursts go off, the boss is turned into
            // its badguydone form, a meli enemy appears beside the player, a beam takes both the
            // meli enemy and the player, and the airship falls on the map. Then Level 15 begins.
            if (Level == 14)
            {
                if (Cutscenetimeline == 0)
                {
                    StopMusic(bossfinal);
                    Screentransition = 0;
                    Screenfill = 0;
                    bossexplodeSound.Play();
                    Animation shotExplosion = new Animation();
                    shotExplosion.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X - 20, enemies[0].Position.Y - 20), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);
                    explosions.Add(shotExplosion);
                    Animation shotExplosion1 = new Animation();
                    shotExplosion1.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X + 20, enemies[0].Position.Y + 20), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);
                    explosions.Add(shotExplosion1);
                    Animation shotExplosion2 = new Animation();
                    shotExplosion2.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X - 20, enemies[0].Position.Y + 20), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);
                    explosions.Add(shotExplosion2);
                    Animation shotExplosion3 = new Animation();
                    shotExplosion3.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X + 20, enemies[0].Position.Y - 20), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);
                    explosions.Add(shotExplosion3);

                    UpdateExplosions(gameTime);
                    Cutscenetimeline = 1;
                }
                if (Cutscenetimeline == 1)
                {
                    UpdateExplosions(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        // When step 1 ends, a second wave of four bursts goes off at offsets of up
                        // to 40 pixels from the boss.
                        bossexplodeSound.Play();
                        Animation shotExplosion = new Animation();
                        shotExplosion.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X - 30, enemies[0].Position.Y - 30), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);
                        explosions.Add(shotExplosion);
                        Animation shotExplosion1 = new Animation();
                        shotExplosion1.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X + 40, enemies[0].Position.Y + 20), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);
                        explosions.Add(shotExplosion1);
                        Animation shotExplosion2 = new Animation();
                        shotExplosion2.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X - 20, enemies[0].Position.Y + 40), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);
                        explosions.Add(shotExplosion2);
                        Animation shotExplosion3 = new Animation();
                        shotExplosion3.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X + 20, enemies[0].Position.Y - 20), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);
                        explosions.Add(shotExplosion3);
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 2;
                    }
                }
                if(Cutscenetimeline == 2)
                {
                    bossexplodeSound.Play();
                    Animation shotExplosion = new Animation();
                    shotExplosion.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X - 50, enemies[0].Position.Y - 40), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);
                    explosions.Add(shotExplosion);
                    Animation shotExplosion1 = new Animation();
                    shotExplosion1.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X + 10, enemies[0].Position.Y + 20), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);
                    explosions.Add(shotExplosion1);
                    Animation shotExplosion2 = new Animation();
                    shotExplosion2.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X - 30, enemies[0].Position.Y + 30), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);
                    explosions.Add(shotExplosion2);
                    Animation shotExplosion3 = new Animation();
                    shotExplosion3.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X + 20, enemies[0].Position.Y - 40), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);
                    explosions.Add(shotExplosion3);
                    
                    Animation shotExplosion4 = new Animation();
                    // enemies[0] is rebuilt with the badguydone strip at its own X and Y = 345,
                    // while the animation itself is created at (480, 90).
                    shotExplosion4.Initialize(badguydone, new Vector2(480, 90), 20, 19, 2, 200, Color.White, 3f, true, 0, 0);
                    enemies[0].Initialize(shotExplosion4, new Vector2(enemies[0].Position.X, 345), 30, 5, 2.0f);
                    UpdateEnemies(gameTime);
                    UpdateExplosions(gameTime);

                    Cutscenetimeline = 3;
                }
                
                if(Cutscenetimeline == 3)
                {
                    UpdateExplosions(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 4;
                    }
                }
                if(Cutscenetimeline == 4)
                {
                    UpdateExplosions(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        bossexplodeSound.Play();
                        // Random bursts, four at a time with Y from random.Next(316, 500), go off
                        // at the end of steps 4, 5, 7 and 8, each time with the explode sound.
                        int randomX = random.Next(100, 800);
                        int randomY = random.Next(316, 500);
                        Animation shotExplosion = new Animation();
                        shotExplosion.Initialize(bigexplosionTexture, new Vector2(randomX, randomY), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);
                        explosions.Add(shotExplosion);
                        randomX = random.Next(100, 800);
                        randomY = random.Next(316, 500);
                        Animation shotExplosion1 = new Animation();
                        shotExplosion1.Initialize(bigexplosionTexture, new Vector2(randomX, randomY), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);
                        explosions.Add(shotExplosion1);
                        randomX = random.Next(100, 800);
                        randomY = random.Next(316, 500);
                        Animation shotExplosion2 = new Animation();
                        shotExplosion2.Initialize(bigexplosionTexture, new Vector2(randomX, randomY), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);
                        explosions.Add(shotExplosion2);
                        randomX = random.Next(100, 800);
                        randomY = random.Next(316, 500);
                        Animation shotExplosion3 = new Animation();
                        shotExplosion3.Initialize(bigexplosionTexture, new Vector2(randomX, randomY), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);
                        explosions.Add(shotExplosion3);
                        UpdateExplosions(gameTime);
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 5;
                    }
                }
                if(Cutscenetimeline > 4 && Cutscenetimeline < 6)
                {
                    UpdateExplosions(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        bossexplodeSound.Play();
                        int randomX = random.Next(100, 800);
                        int randomY = random.Next(316, 500);
                        Animation shotExplosion = new Animation();
                        shotExplosion.Initialize(bigexplosionTexture, new Vector2(randomX, randomY), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);
                        explosions.Add(shotExplosion);
                        randomX = random.Next(100, 800);
                        randomY = random.Next(316, 500);
                        Animation shotExplosion1 = new Animation();
                        shotExplosion1.Initialize(bigexplosionTexture, new Vector2(randomX, randomY), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);
                        explosions.Add(shotExplosion1);
                        randomX = random.Next(100, 800);
                        randomY = random.Next(316, 500);
                        Animation shotExplosion2 = new Animation();
                        shotExplosion2.Initialize(bigexplosionTexture, new Vector2(randomX, randomY), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);
                        explosions.Add(shotExplosion2);
                        randomX = random.Next(100, 800);
                        randomY = random.Next(316, 500);
                        Animation shotExplosion3 = new Animation();
                        shotExplosion3.Initialize(bigexplosionTexture, new Vector2(randomX, randomY), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);
                        explosions.Add(shotExplosion3);
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }
                
                // Step 6 adds a meli enemy 48 pixels left of the player. With the boss at index 0
                // it becomes enemies[1], the index step 9 uses, which holds only if enemies had
                // exactly one entry before.
                if(Cutscenetimeline == 6)
                {
                    Animation shotExplosion1 = new Animation();
                    shotExplosion1.Initialize(meli, new Vector2(player.PlayerAnimation.Position.X - 48, player.PlayerAnimation.Position.Y), 16, 16, 2, 100, Color.White, 3f, true, 0, 0);
                    Enemy shotEnemy11 = new Enemy();
                    shotEnemy11.Initialize(shotExplosion1, new Vector2(player.PlayerAnimation.Position.X - 48, player.PlayerAnimation.Position.Y), 80, 5, 2.0f);
                    enemies.Add(shotEnemy11);
                    UpdateEnemies(gameTime);
                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline++;
                    
                }
                if(Cutscenetimeline > 6 && Cutscenetimeline < 9)
                {
                    UpdateExplosions(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        bossexplodeSound.Play();
                        int randomX = random.Next(100, 800);
                        int randomY = random.Next(316, 500);
                        Animation shotExplosion = new Animation();
                        shotExplosion.Initialize(bigexplosionTexture, new Vector2(randomX, randomY), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);
                        explosions.Add(shotExplosion);
                        randomX = random.Next(100, 800);
                        randomY = random.Next(316, 500);
                        Animation shotExplosion1 = new Animation();
                        shotExplosion1.Initialize(bigexplosionTexture, new Vector2(randomX, randomY), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);
                        explosions.Add(shotExplosion1);
                        randomX = random.Next(100, 800);
                        randomY = random.Next(316, 500);
                        Animation shotExplosion2 = new Animation();
                        shotExplosion2.Initialize(bigexplosionTexture, new Vector2(randomX, randomY), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);
                        explosions.Add(shotExplosion2);
                        randomX = random.Next(100, 800);
                        randomY = random.Next(316, 500);
                        Animation shotExplosion3 = new Animation();
                        shotExplosion3.Initialize(bigexplosionTexture, new Vector2(randomX, randomY), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);
                        explosions.Add(shotExplosion3);
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }

                
                if (Cutscenetimeline == 9)

                {
                    // Step 9 places beam effects at the meli enemy and at the player. Then the
                    // meli enemy is made inactive and the player is moved to X = -200, both its
                    // Position and its animation position.
                    beamSound.Play();
                    Animation Cinematicanimation1 = new Animation();
                    Cinematicanimation1.Initialize(explosionTexture, enemies[1].Position, 16, 16, 9, 65, Color.White, 3f, false, 6, 4);

                    explosions.Add(Cinematicanimation1);
                    
                    Animation Cinematicanimation2 = new Animation();
                    Cinematicanimation2.Initialize(explosionTexture, player.PlayerAnimation.Position, 16, 16, 9, 65, Color.White, 3f, false, 6, 4);

                    explosions.Add(Cinematicanimation2);
                    enemies[1].Active = false;
                    UpdateEnemies(gameTime);
                    player.Position.X = -200;
                    player.PlayerAnimation.Position.X = -200;
                    player.Update(gameTime);
                    player.PlayerAnimation.Update(gameTime);

                    UpdateExplosions(gameTime);
                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline++;
                }
                if(Cutscenetimeline == 10)
                {
                    UpdateExplosions(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }
                // Step 11 shows the full-screen map with the airshipexplode sprite at (350, 150).
                // During steps 12 and 13 it drifts one pixel left and one pixel down per frame,
                // and the explode sound plays at the end of each of those steps.
                if (Cutscenetimeline == 11)
                {
                    Screenfill = 1;
                    screen = map;
                    Animation Cinematicanimation1 = new Animation();
                    Cinematicanimation1.Initialize(airshipexplode, new Vector2(350, 150), 48, 28, 2, 200, Color.White, 3f, true, 0, 0);
                    Cinematicanimation = Cinematicanimation1;
                    Cinematicanimation.Update(gameTime);
                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline++;
                }
                
                if (Cutscenetimeline > 11 && Cutscenetimeline < 14)
                {
                    Cinematicanimation.Position.X -= 1;
                    Cinematicanimation.Position.Y += 1;
                    Cinematicanimation.Update(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        bossexplodeSound.Play();
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }
                
                // Parks the sprite at X = -400, ends the scene, and moves to Level 15 in the same
                // call.
                if (Cutscenetimeline == 14)
                {
                    Cinematicanimation.Position.X = -400;
                    Cinematicanimation.Update(gameTime);

                    for (int e = enemies.Count - 1; e >= 0; e--)
                    {
                        enemies[e].Active = false;
                    }
                    UpdateEnemies(gameTime);
                    player.PlayerAnimation.Direction = 0;
                    Boss = 0;
                    screencoverX = 800;
                    previouscutsceneTime = gameTime.TotalGameTime;
                    Level++;
                    Cutscenetimeline = 0;
                }
                
            }
            
            // Level 15 opens world6 with the sad music, holds for one interval and sets up the
            // stage.
            if (Level == 15)
            {
                // Unlike the other stage scenes, the music starts at step 0 here and is not
                // started again at setup.
                if (Cutscenetimeline == 0)
                {
                    PlayMusic(sad);
                    Screenfill = 0;
                    Screentransition = 0;
                    shadowpower = 100;
                    mainBackground = world6;
                    secondTopground = world6top;
                    mainTopground = world6top;
                    player.PlayerAnimation.Position.X = 500;
                    player.PlayerAnimation.Position.Y = 270;
                    player.PlayerAnimation.Update(gameTime);
                    Cutscenetimeline++;
                }
                if (Cutscenetimeline == 1)
                {
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }
                
                if (Cutscenetimeline == 2)

                {
                    screen = blackscreen;
                    mainBackground = world6;
                    secondTopground = world6top;
                    mainTopground = world6top;
                    player.Health = 38;
                    player.Position = player.PlayerAnimation.Position;
                    player.PlayerAnimation.Direction = 0;
                    player.PlayerAnimation.Update(gameTime);
                    shadowpower = 100;
                    Screentransition = 100;
                    screencoverX = 800;
                    Screenfill = 0;
                    screencover = zeppelinshadow;
                    Hunderter = 0;
                    // Digits 0, 6, 0 go with 60 spawntickets.
                    Zehner = 6;
                    Einer = 0;
                    spawntickets = 60;
                    UpdateCounter(gameTime);
                    Gamemode = 2;
                }
            }

            // Level 16 slides the sixth boss in from the right and starts its fight.
            if (Level == 16)
            {
                if (Cutscenetimeline == 0)
                {
                    StopMusic(sad);
                    Screenfill = 0;
                    Screentransition = 0;
                    Animation enemyA1 = new Animation();
                    enemyA1.Initialize(boss6Texture, new Vector2(1000, 300), 48, 49, 2, 100, Color.White, 3f, true, 0, 0);
                    Enemy ranktrash = new Enemy();
                    ranktrash.Initialize(enemyA1, new Vector2(1000, 300), 30, 5, 2.0f);
                    enemies.Add(ranktrash);
                    player.Position = new Vector2(480, 420);
                    player.PlayerAnimation.Position = new Vector2(480, 420);
                    player.PlayerAnimation.Direction = 0;
                    player.PlayerAnimation.Update(gameTime);
                    enemies[0].EnemyAnimation.Update(gameTime);
                    Einer = 1;
                    spawntickets = 0;
                    UpdateCounter(gameTime);
                    Cutscenetimeline++;
                }
                
                if (Cutscenetimeline > 0 && Cutscenetimeline < 2)
                {
                    enemies[0].Position.X -= 4;
                    enemies[0].EnemyAnimation.Position.X -= 4;
                    enemies[0].EnemyAnimation.Update(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }
                if (Cutscenetimeline == 2)
                {
                    PlayMusic(boss1);
                    previouscutsceneTime = gameTime.TotalGameTime;
                    previousBossmoveTime = gameTime.TotalGameTime;
                    // The fight begins with Bossmode 1 on the enemy, boss6mode 0 and Boss 6.
                    enemies[0].Bossmode = 1;
                        boss6mode = 0;
                    Bosswait = 0;
                    Einer = 1;
                    Boss = 6;
                    Screenfill = 0;
                    Gamemode = 2;
                }
            }
            // Level 17 follows the sixth fight. The player is beamed away, then comes a scene with
            // earthguardian and a falling earthcrystal, a charge on the player, a spin, and the
            // talefuture screen; Level 18 then begins in the same call. The nested blocks are
            // indented at the same level as this if but are inside it.
            if (Level == 17)
            {
            // Step 0 stops the music, runs one update of enemies and effects and leaves the timer
            // alone, so step 1 may end on its first frame.
            if (Cutscenetimeline == 0)
            {
                StopMusic(boss1);
                Screentransition = 0;
                Screenfill = 0;
                
                UpdateEnemies(gameTime);

                UpdateExplosions(gameTime);
                Cutscenetimeline = 1;
            }
            if (Cutscenetimeline == 1)
            {
                UpdateExplosions(gameTime);
                if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                {
                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline = 2;
                }
            }
            if(Cutscenetimeline == 2)
            {
                beamSound.Play();
                Animation Cinematicanimation1 = new Animation();
                // A beam goes off on the player, whose animation is then moved to X = -250;
                // player.Position is not changed here.
                Cinematicanimation1.Initialize(explosionTexture, player.PlayerAnimation.Position, 16, 16, 9, 65, Color.White, 3f, false, 6, 4);

                explosions.Add(Cinematicanimation1);
                
                UpdateExplosions(gameTime);

                player.PlayerAnimation.Position.X = -250;
                player.PlayerAnimation.Update(gameTime);
                Cutscenetimeline = 3;
            }
            if(Cutscenetimeline == 3)
            {
                UpdateExplosions(gameTime);
                // The end of step 3 starts the sad music.
                if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                {
                    PlayMusic(sad);
                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline = 4;
                }
            }
            if(Cutscenetimeline == 4)
            {
                UpdateExplosions(gameTime);
                // At the end of step 4 the scene changes to cutscenelevel7screen with pixelTexture
                // top layers. earthguardian is added as an enemy at (474, 180), with 0 as the last
                // argument where the fight enemies use 2.0. The player stands at (477, 348) and
                // earthcrystal at (474, 240).
                if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                {
                    shadowpower = 100;
                    mainBackground = cutscenelevel7screen;
                    secondTopground = pixelTexture;
                    mainTopground = pixelTexture;

                    Animation enemyA1 = new Animation();
                    enemyA1.Initialize(earthguardian, new Vector2(474, 180), 16, 20, 2, 200, Color.White, 3f, true, 0, 0);

                    Enemy ranktrash = new Enemy();
                    ranktrash.Initialize(enemyA1, new Vector2(474, 180), 35, 5, 0);
                    enemies.Add(ranktrash);
                    UpdateEnemies(gameTime);

                    player.Position = new Vector2(477, 348);
                    player.PlayerAnimation.Position = new Vector2(477, 348);
                    player.PlayerAnimation.Direction = 0;
                    player.PlayerAnimation.Update(gameTime);
                    earthcrystal.Position.X = 474;
                    earthcrystal.Position.Y = 240;
                    earthcrystal.Update(gameTime);
                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline = 5;
                }
            }
            // Step 5 holds the crystal still for one interval. Steps 6 and 7 lower it one pixel
            // per frame.
            if(Cutscenetimeline > 4 && Cutscenetimeline < 6)
            {
                earthcrystal.Update(gameTime);
                UpdateEnemies(gameTime);
                if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                {
                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline++;
                }
            }
            if(Cutscenetimeline > 5 && Cutscenetimeline < 8)
            {
                earthcrystal.Position.Y += 1;
                earthcrystal.Update(gameTime);
                UpdateEnemies(gameTime);
                if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                {
                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline++;
                }
            }
            // Step 8 hides the crystal at Y = -200 and places an energycharge effect at
            // player.Position, which step 4 set to (477, 348).
            if(Cutscenetimeline == 8)
            {
                earthcrystal.Position.Y = -200;
                earthcrystal.Update(gameTime);
                Animation shotExplosion = new Animation();       
                shotExplosion.Initialize(energycharge, new Vector2(player.Position.X, player.Position.Y), 67, 67, 4, 50, Color.White, 3f, false, 0, 5);
                explosions.Add(shotExplosion);
                UpdateExplosions(gameTime);
                previouscutsceneTime = gameTime.TotalGameTime;
                Cutscenetimeline++;
            }
            if(Cutscenetimeline == 9)
            {
                UpdateExplosions(gameTime);
                UpdateEnemies(gameTime);
                // At the end of step 9 the player moves to (480, 260) with Direction 1, timetravel
                // becomes 1 and every enemy is made inactive.
                if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                {
                    player.Position = new Vector2(480, 260);
                    player.PlayerAnimation.Position = new Vector2(480, 260);
                    player.PlayerAnimation.Direction = 1;
                    player.PlayerAnimation.Update(gameTime);
                    timetravel = 1;
                    for (int e = enemies.Count - 1; e >= 0; e--)
                    {
                        enemies[e].Active = false;
                    }
                    earthcrystal.Update(gameTime);
                    UpdateEnemies(gameTime);
                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline++;
                }
            }
            if(Cutscenetimeline > 9 && Cutscenetimeline < 12)
            {
                // While timetravel is 1 during steps 10 and 11, RotationAngle grows by 0.1 each
                // frame, so about 10 after 100 frames.
                if(timetravel == 1)
                {
                    RotationAngle = RotationAngle + .1f;
                    if(RotationAngle == 360)
                    {
                        RotationAngle = 0;
                    }
                }
                UpdateExplosions(gameTime);
                UpdateEnemies(gameTime);
                if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                {
                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline++;
                }
            }
            // Steps 12 and 13 show talefuture full screen for two intervals.
            if (Cutscenetimeline > 11 && Cutscenetimeline < 14)
            {
                Screenfill = 1;
                screen = talefuture;
                
                if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                {
                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline++;
                }
            }
            // Step 14 turns the full screen off, clears timetravel, deactivates all enemies and
            // moves to Level 18 in the same call.
            if(Cutscenetimeline == 14)
            {
                for (int e = enemies.Count - 1; e >= 0; e--)
                {
                    enemies[e].Active = false;
                }
                Screenfill = 0;
                timetravel = 0;
                earthcrystal.Update(gameTime);
                UpdateEnemies(gameTime);
                player.PlayerAnimation.Direction = 0;
                Boss = 0;
                screencoverX = 800;
                previouscutsceneTime = gameTime.TotalGameTime;
                Level++;
                Cutscenetimeline = 0;
            }
        }
        
        // Level 18 raises the player into world7 and sets up the stage with 100 spawntickets.
        if (Level == 18)
            {
                if (Cutscenetimeline == 0)
                {
                    Screenfill = 0;
                    Screentransition = 0;
                    shadowpower = 100;
                    mainBackground = world7;
                    secondTopground = world7top;
                    mainTopground = world7top;
                    player.PlayerAnimation.Position.X = 500;
                    player.PlayerAnimation.Position.Y = 540;
                    player.PlayerAnimation.Update(gameTime);
                    Cutscenetimeline++;
                }
                
                if (Cutscenetimeline > 0 && Cutscenetimeline < 3)
                {
                    player.PlayerAnimation.Position.Y -= 1; 
                    player.PlayerAnimation.Position.Y -= 1; 
                    player.PlayerAnimation.Update(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }
                
                if (Cutscenetimeline == 3)

                {
                    PlayMusic(future);
                    screen = blackscreen;
                    mainBackground = world7;
                    secondTopground = world7top;
                    mainTopground = world7top;
                    player.Health = 38;
                    player.Position = player.PlayerAnimation.Position;
                    player.PlayerAnimation.Direction = 0;
                    player.PlayerAnimation.Update(gameTime);
                    shadowpower = 100;
                    Screentransition = 100;
                    screencoverX = 800;
                    Screenfill = 0;
                    screencover = zeppelinshadow;
                    // Digits 1, 0, 0 go with 100 spawntickets.
                    Hunderter = 1;
                    Zehner = 0;
                    Einer = 0;
                    spawntickets = 100;
                    UpdateCounter(gameTime);
                    Gamemode = 2;
                }
            }
            
            
            // Level 19 is the final boss intro. An overlay picture at finalbossintroY slides down,
            // steps through five pictures, then slides back up while the boss enemy appears.
            if (Level == 19)
            {
                if (Cutscenetimeline == 0)
                {
                    StopMusic(future);
                    Screenfill = 0;
                    Screentransition = 0;

                    // The overlay starts at Y = -200 with the first picture. Step 1 moves it down
                    // three pixels per frame for one interval.
                    finalbossintroY = -200;
                    finalbossintroTexture = finalbossintro1Texture;
                    
                    Screentransition = 0;;
                    player.Position = new Vector2(480, 420);
                    player.PlayerAnimation.Position = new Vector2(480, 420);
                    player.PlayerAnimation.Direction = 0;
                    player.PlayerAnimation.Update(gameTime);
                    Einer = 1;
                    spawntickets = 0;
                    UpdateCounter(gameTime);
                    Cutscenetimeline++;
                }
                
                if (Cutscenetimeline == 1)
                {
                    finalbossintroY += 3;
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }
                // Steps 2, 3 and 4 each switch to the next picture when their interval ends.
                if (Cutscenetimeline == 2)
                {
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        finalbossintroTexture = finalbossintro2Texture;
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }
                if (Cutscenetimeline == 3)
                {
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        finalbossintroTexture = finalbossintro3Texture;
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }
                if (Cutscenetimeline == 4)
                {
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        finalbossintroTexture = finalbossintro4Texture;
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }
                // Step 5 shows the fifth picture and adds the final boss as enemies[0] at (490,
                // 207).
                if (Cutscenetimeline == 5)
                {
                    finalbossintroTexture = finalbossintro5Texture;

                    Animation enemyA1 = new Animation();
                    enemyA1.Initialize(finalbossTexture, new Vector2(490, 207), 20, 23, 2, 100, Color.White, 3f, true, 0, 1);
                    Enemy finalboss1 = new Enemy();
                    finalboss1.Initialize(enemyA1, new Vector2(490, 207), 150, 5, 2.0f);
                    enemies.Add(finalboss1);
                    enemies[0].EnemyAnimation.Update(gameTime);
                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline++;
                    
                }
                // Step 6 moves the overlay back up three pixels per frame, undoing step 1's
                // descent. When its interval ends, the boss turns to Direction 0.
                if (Cutscenetimeline > 5 && Cutscenetimeline < 7)
                {
                    finalbossintroY -= 3;
                    enemies[0].EnemyAnimation.Update(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        enemies[0].EnemyAnimation.Direction = 0;
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }
                // Fight start: bossfinal2 music, Bossmode 4 and Boss 7.
                if (Cutscenetimeline == 7)
                {
                    PlayMusic(bossfinal2);
                    previouscutsceneTime = gameTime.TotalGameTime;
                    previousBossmoveTime = gameTime.TotalGameTime;
                    enemies[0].Bossmode = 4;
                    Bosswait = 0;
                    Einer = 1;
                    Boss = 7;
                    Screenfill = 0;
                    Gamemode = 2;
                }
            }
            
            // Level 20 moves the final boss to its second phase without replacing the enemy.
            // Bursts go off, the strip changes, there is a pause, and then the fight resumes with
            // Health at 150.
            if (Level == 20)
            {
                if (Cutscenetimeline == 0)
                {
                    Screentransition = 0;
                    Screenfill = 0;
                    bossexplodeSound.Play();
                    Animation shotExplosion = new Animation();
                    shotExplosion.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X - 20, enemies[0].Position.Y - 20), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);
                    explosions.Add(shotExplosion);
                    Animation shotExplosion1 = new Animation();
                    shotExplosion1.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X + 20, enemies[0].Position.Y + 20), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);
                    explosions.Add(shotExplosion1);

                    // Only spriteStrip changes, so finalboss2Texture is cut with the 20 by 23
                    // frame size the boss was created with.
                    enemies[0].EnemyAnimation.spriteStrip = finalboss2Texture;
                    enemies[0].EnemyAnimation.Direction = 2;
                    UpdateEnemies(gameTime);
                    UpdateExplosions(gameTime);
                    Cutscenetimeline = 1;
                }
                if (Cutscenetimeline == 1)
                {
                    UpdateExplosions(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 2;
                    }
                }
                // Step 2 turns the boss to Direction 0 for one interval; step 3 then waits
                // another.
                if(Cutscenetimeline == 2)
                {
                    enemies[0].EnemyAnimation.Direction = 0;
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 3;
                    }
                }
                if(Cutscenetimeline == 3)
                {
                    UpdateExplosions(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        previousBossmoveTime = gameTime.TotalGameTime;
                        // Restores Health to 150, the value the boss was created with in Level 19,
                        // and moves the step to 4, which no block of this level handles.
                        enemies[0].Bossmode = 4;
                        enemies[0].Health = 150;
                        Bosswait = 0;
                        Einer = 1;
                        UpdateCounter(gameTime);
                        Boss = 7;
                        Screenfill = 0;
                        Gamemode = 2;
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }
            }
            // Level 21 moves the final boss to its third form by rebuilding enemies[0] 30 pixels
            // lower with finalboss3Texture.
            if (Level == 21)
            {
                if (Cutscenetimeline == 0)
                {
                    Screentransition = 0;
                    Screenfill = 0;
                    bossexplodeSound.Play();
                    Animation shotExplosion = new Animation();
                    shotExplosion.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X - 20, enemies[0].Position.Y - 20), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);
                    explosions.Add(shotExplosion);
                    Animation shotExplosion1 = new Animation();
                    shotExplosion1.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X + 20, enemies[0].Position.Y + 20), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);
                    explosions.Add(shotExplosion1);

                    Animation shotExplosion2 = new Animation();
                    // A new animation is made and Initialize is called on the same enemy at its X
                    // and Y + 30, so the list keeps one entry.
                    shotExplosion2.Initialize(finalboss3Texture, new Vector2(enemies[0].Position.X, enemies[0].Position.Y + 30), 20, 18, 2, 100, Color.White, 3f, true, 0, 0);
                    enemies[0].Initialize(shotExplosion2, new Vector2(enemies[0].Position.X, enemies[0].Position.Y + 30), 10, 5, 2.0f);
                    enemies[0].EnemyAnimation.Direction = 0;
                    UpdateEnemies(gameTime);
                    UpdateExplosions(gameTime);
                    
                    Cutscenetimeline = 1;
                }
                if (Cutscenetimeline == 1)
                {
                    UpdateExplosions(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 2;
                    }
                }
                if(Cutscenetimeline == 2)
                {
                    enemies[0].EnemyAnimation.Direction = 1;
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 3;
                    }
                }
                if(Cutscenetimeline == 3)
                {
                    UpdateExplosions(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        previousBossmoveTime = gameTime.TotalGameTime;
                        // Sets Bossmode 1 and Health 30 and sets Boss to 0, where the earlier
                        // fight starts set a value above 0.
                        enemies[0].Bossmode = 1;
                        enemies[0].Health = 30;
                        Bosswait = 0;
                        Einer = 1;
                        UpdateCounter(gameTime);
                        Boss = 0;
                        Screenfill = 0;
                        Gamemode = 2;
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }
            }
            
            // Level 22 beams the player away, then starts the time travel and hands on to Level 23
            // in the same call.
            if (Level == 22)
            {
                if (Cutscenetimeline == 0)
                {
                    StopMusic(bossfinal2);
                    Screentransition = 0;
                    Screenfill = 0;

                    beamSound.Play();
                    Animation Cinematicanimation1 = new Animation();
                    Cinematicanimation1.Initialize(explosionTexture, player.PlayerAnimation.Position, 16, 16, 9, 65, Color.White, 3f, false, 6, 4);
                    explosions.Add(Cinematicanimation1);
                    
                    UpdateExplosions(gameTime);

                    // Only the animation moves, to X = -250; player.Position stays as it was.
                    player.PlayerAnimation.Position.X = -250;
                    player.PlayerAnimation.Update(gameTime);
                    UpdateExplosions(gameTime);
                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline = 1;
                }
                if (Cutscenetimeline == 1)
                {
                    UpdateExplosions(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        player.PlayerAnimation.Position.X = 480;
                        player.PlayerAnimation.Position.Y = 270;
                        player.PlayerAnimation.Direction = 1;
                        player.PlayerAnimation.Update(gameTime);
                        timetravel = 1;
                        secondTopground = pixelTexture;
                        mainTopground = pixelTexture;
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 2;
                        // Setting Level to 23 with step 2 lets the Level 23 block below run in
                        // this same call, starting at its rotation steps.
                        Level = 23;
                    }
                }
            }
            
            // Level 23 is the ending: the rotation, the talebegin screen, then lastscenescreen
            // with badguydone and the title music.
            if (Level == 23)
            {
                // Steps 2 and 3 grow RotationAngle by 0.1 per frame while timetravel is 1, as in
                // Level 17.
                if (Cutscenetimeline > 1 && Cutscenetimeline < 4)
                {
                    if(timetravel == 1)
                    {
                        RotationAngle = RotationAngle + .1f;
                        if(RotationAngle == 360)
                        {
                            RotationAngle = 0;
                        }
                    }
                    UpdateExplosions(gameTime);
                    UpdateEnemies(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }
                // Step 4 clears timetravel and shows talebegin full screen for one interval.
                if (Cutscenetimeline > 3 && Cutscenetimeline < 5)
                {
                    timetravel = 0;
                    Screenfill = 1;
                    screen = talebegin;
                    
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline++;
                    }
                }
                // Step 5 keeps the effects updating for one more interval before the last scene is
                // built.
                if (Cutscenetimeline == 5)
                {
                    UpdateExplosions(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 6;
                    }
                }
                // Step 6 lasts one frame. It sets lastscenescreen with the world1 top layers, puts
                // the player at (500, 440) and adds a badguydone enemy at (480, 260), created with
                // 5, 0 and 0 where fight enemies use 2.0 as the last argument. It does not restart
                // the timer; step 5 did, on the frame it ended.
                if (Cutscenetimeline == 6)
                {
                    
                    mainBackground = lastscenescreen;
                    secondTopground = world1top;
                    mainTopground = world1top;
                    
                    player.PlayerAnimation.Position.X = 500;
                    player.PlayerAnimation.Position.Y = 440;
                    player.Position.X = 500;
                    player.Position.Y = 440;
                    player.PlayerAnimation.Update(gameTime);
                    Animation enemyA = new Animation();
                    enemyA.Initialize(badguydone, new Vector2(480, 260), 20, 19, 2, 100, Color.White, 3f, true, 0, 0);
                    Enemy enemy1 = new Enemy();
                    enemy1.Initialize(enemyA, new Vector2(480, 260), 5, 0, 0f);
                    enemies.Add(enemy1);

                    Cutscenetimeline = 7;
                }
                if (Cutscenetimeline == 7)
                {
                    UpdateExplosions(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        PlayMusic(titlemusic);
                        previouscutsceneTime = gameTime.TotalGameTime;
                        // Einer is 1 when UpdateCounter runs and is set to 2 only after the call.
                        Einer = 1;
                        UpdateCounter(gameTime);
                        
                        Bosswait = 0;
                        
                        Einer = 2;
                        Screenfill = 0;
                        Gamemode = 2;
                        Boss = 8;
                        Bosswait = 0;
                        
                        previouscutsceneTime = gameTime.TotalGameTime;
                        // Boss 8 and Gamemode 2 hand control on, and the step goes back to 4, the
                        // value the talebegin block above matches if Cutscene is called again at
                        // Level 23.
                        Cutscenetimeline = 4;
                        
                        player.Health = 38;
                    }
                }
            }
        }
    }
}
