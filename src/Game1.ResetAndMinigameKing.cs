/*
 * Game1 code for resetting the game after a loss, returning fully to the menu, handling pause
 * input, starting and stopping looping music, and running a two-player sword duel. Reset is a
 * timed sequence: each frame it advances Cutscenetimeline by one step per elapsed cutsceneTime,
 * and on reaching 5 it clears the shared projectile, enemy and explosion lists, cancels any active
 * item and sets Gamemode to 1. Restart does the same cleanup in one call when Cutscenetimeline is
 * 0, then also sets Level to 0, starts the title music and sets Gamemode to 0. Pause calls Restart
 * on Escape or Back. MinigameKing builds its animations on the first call, then reads both
 * players' keys each frame and spawns blood clouds into the same explosions list.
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
        /// Called every frame while resetting. Steps 0 to 4 run a timed lead-in, and the cleanup
        /// block below runs in the same call in which the timeline reaches 5.
        /// </summary>
        private void Reset(GameTime gameTime)
        {
            // Starting from 0, five cutsceneTime intervals must pass before the cleanup block
            // runs.
            if (Cutscenetimeline < 5)
            {
                // Holds the background scroll at 0 during every lead-in step.
                ScreenbgPositionX = 0;

                // The fade starts only from step 2 and rises by two per frame. The bound is
                // checked before both increments, so a value of 254 ends at 256.
                if (Cutscenetimeline > 1 && Screentransition < 255)
                {
                    Screentransition ++; 
                    Screentransition ++;
                }

                // The reference time is set to the current time rather than advanced by
                // cutsceneTime, so time a frame runs past the interval is dropped and each step
                // waits at least one full interval.
                if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                {
                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline++;
                }
            }
            
            if (Cutscenetimeline == 5)
            {
                // Removing from the back keeps every remaining index valid, so each loop empties
                // its list completely.
                for (var i = this.projectiles.Count - 1; i >= 0; i--)
                    this.projectiles.RemoveAt(i);

                for (var i = this.Enemyprojectiles.Count - 1; i >= 0; i--)
                    this.Enemyprojectiles.RemoveAt(i);

                for (var i = this.explosions.Count - 1; i >= 0; i--)
                    this.explosions.RemoveAt(i);

                for (var i = this.enemies.Count - 1; i >= 0; i--)
                    this.enemies.RemoveAt(i);

                // Health is restored to 38 whatever it was before.
                player.Health = 38;   

                player.PlayerAnimation.Position = new Vector2(480, 270);                
                player.PlayerAnimation.Direction = 0;
                player.invincibilitycounter = 0;
                // Updating the animation right away makes it take the spawn position and direction
                // set above.
                player.PlayerAnimation.Update(gameTime);

                // Each item block below undoes only that item's own effects. Several of them set
                // Itemuse to 0, so any active item ends up cleared.
                if (Dragonactive == 1)
                {
                    player.invincibility = 0;
                    Dragonactive = 0;
                    this.Itemuse = 0;                    
                    playerMoveSpeed = 4.0f;
                    SbuttonTexture = hudswordTexture;
                    // The companion sprite is moved to (-400, -400), and Update is called so the
                    // animation takes that position at once.
                    Dragon.Position = new Vector2(-400, -400);
                    Dragon.Update(gameTime);
                }

                if (Kingactive == 1)
                {
                    player.invincibility = 0;
                    Kingactive = 0;
                    this.Itemuse = 0;
                    playerMoveSpeed = 4.0f;
                    SbuttonTexture = hudswordTexture;
                    King.Position = new Vector2(-400, -400);
                    King.Update(gameTime);
                }

                if (Arrowactive == 1)
                {
                    // A 1 by 1 frame size plus an off-screen position is how the arrow effect is
                    // hidden.
                    Arrowfire.FrameHeight = 1;
                    Arrowfire.FrameWidth = 1;
                    Arrowfire.Position = new Vector2(-400, -400);
                    this.Itemuse = 0;     
                    AbuttonTexture = spaceTexture;
                    this.Arrowfiring = 0;
                    this.Arrowactive = 0;
                }

                if (Thunderactive == 1)
                {
                    this.Itemuse = 0;                  
                    AbuttonTexture = spaceTexture;
                    Thunderactive = 0;
                }

                if (Gameoverstyle == 1)
                {
                    this.Itemuse = 0;                   
                    AbuttonTexture = spaceTexture;
                    // Hides Powerfield the same way as the arrow. The unconditional block further
                    // down repeats these three assignments.
                    Powerfield.FrameHeight = 1;
                    Powerfield.FrameWidth = 1;
                    Powerfield.Position = new Vector2(-400, -400);
                    Gameoverstyle = 0;
                }

                // The smoke cloud is added after the explosions list was emptied above, so it
                // remains in the list.
                if (Windactive == 1)
                {
                    // add smokecloud
                    Animation smokecloud = new Animation();
                    smokecloud.Initialize(SmokecloudTexture, player.PlayerAnimation.Position, 125, 87, 3, 50, Color.White, 3f, false, 0, 4);
                    explosions.Add(smokecloud);

                    Animation orbanimation = new Animation();
                    // Builds a looping 16 by 16, two-frame animation at the player's current
                    // position and keeps the current direction. Its spriteStrip is later replaced
                    // with player1Texture further down in this method.
                    orbanimation.Initialize(playerTexture, player.PlayerAnimation.Position, 16, 16, 2, 100, Color.White, 3f, true, 0, player.PlayerAnimation.Direction);

                    player.PlayerAnimation = orbanimation;
                    player.PlayerAnimation.Update(gameTime);

                    Swordslash.Active = false;
                    player.invincibility = 0;
                    Windactive = 0;
                    this.Itemuse = 0;
                    playerMoveSpeed = 4.0f;
                    SbuttonTexture = hudswordTexture;

                }

                if (Spearactive == 1)
                {
                    // The spear is parked at (-300, -300), a different off-screen point from the
                    // (-400, -400) used for the other sprites.
                    Spearposition = new Vector2(-300, -300);
                    this.Itemuse = 0;
                    AbuttonTexture = spaceTexture;
                    Spearactive = 0;
                }

                // Powerfield is hidden whether or not Gameoverstyle was set.
                Powerfield.FrameHeight = 1;
                Powerfield.FrameWidth = 1;  
                Powerfield.Position = new Vector2(-400, -400);  

                WeatherAnimation.Active = false;

                // Any Level above 18 drops to 19, so Level 23 becomes 19, while Level 12 stays 12.
                if (Level > 18)
                {
                    Level = 19;
                }

                screen = blackscreen;
                this.Poweruporb = 0;
                player.invincibility = 0;
                // Replaces the texture on whichever PlayerAnimation is current, including the one
                // just built in the Windactive block.
                player.PlayerAnimation.spriteStrip = player1Texture;
                Swordslash.Active = false;
                this.poweruptimer = 0;     
                this.Bosswait = 0;
                player.Position = new Vector2(480, 270);
                Powerup.Position = new Vector2(-400, -400);
                // Both reference times restart now, so the next cutscene and boss timers count
                // from the moment of the reset.
                previouscutsceneTime = gameTime.TotalGameTime;                
                previousBossmoveTime = gameTime.TotalGameTime;
                // Setting the timeline back to 0 keeps the cleanup block from running again on the
                // next frame and lets a later Reset start its lead-in from the first step.
                Cutscenetimeline = 0;
                this.StartupVerlauf = 0;
                this.Gamemode = 1;
            }
        }

        /// <summary>
        /// Runs only when Cutscenetimeline is 0, which is why Pause sets it to 0 before calling.
        /// Unlike Reset, it acts in a single call and also clears Level, Boss and chosenskin.
        /// </summary>
        private void Restart(GameTime gameTime)
        {
            // For any other timeline value, the whole method does nothing.
            if (Cutscenetimeline == 0)
            {
                for (var i = this.projectiles.Count - 1; i >= 0; i--)
                    this.projectiles.RemoveAt(i);

                for (var i = this.Enemyprojectiles.Count - 1; i >= 0; i--)
                    this.Enemyprojectiles.RemoveAt(i);

                for (var i = this.explosions.Count - 1; i >= 0; i--)
                    this.explosions.RemoveAt(i);

                for (var i = this.enemies.Count - 1; i >= 0; i--)
                    this.enemies.RemoveAt(i);

                player.Health = 38;   

                player.PlayerAnimation.Position = new Vector2(480, 270);                
                player.PlayerAnimation.Direction = 0;
                player.invincibilitycounter = 0;
                // Update makes the animation take the spawn position at once, as in Reset.
                player.PlayerAnimation.Update(gameTime);

                if (Dragonactive == 1)
                {
                    player.invincibility = 0;
                    Dragonactive = 0;
                    this.Itemuse = 0;                    
                    playerMoveSpeed = 4.0f;
                    SbuttonTexture = hudswordTexture;
                    Dragon.Position = new Vector2(-400, -400);
                    Dragon.Update(gameTime);
                }

                if (Kingactive == 1)
                {
                    player.invincibility = 0;
                    Kingactive = 0;
                    this.Itemuse = 0;
                    playerMoveSpeed = 4.0f;
                    SbuttonTexture = hudswordTexture;
                    King.Position = new Vector2(-400, -400);
                    King.Update(gameTime);
                }

                if (Arrowactive == 1)
                {
                    Arrowfire.FrameHeight = 1;
                    Arrowfire.FrameWidth = 1;
                    Arrowfire.Position = new Vector2(-400, -400);
                    this.Itemuse = 0;     
                    AbuttonTexture = spaceTexture;
                    this.Arrowfiring = 0;
                    this.Arrowactive = 0;
                }

                if (Thunderactive == 1)
                {
                    this.Itemuse = 0;                  
                    AbuttonTexture = spaceTexture;
                    Thunderactive = 0;
                }

                if (Gameoverstyle == 1)
                {
                    this.Itemuse = 0;                   
                    AbuttonTexture = spaceTexture;
                    Powerfield.FrameHeight = 1;
                    Powerfield.FrameWidth = 1;
                    Powerfield.Position = new Vector2(-400, -400);
                    Gameoverstyle = 0;
                }

                if (Windactive == 1)
                {
                    // add smokecloud
                    Animation smokecloud = new Animation();
                    smokecloud.Initialize(SmokecloudTexture, player.PlayerAnimation.Position, 125, 87, 3, 50, Color.White, 3f, false, 0, 4);
                    explosions.Add(smokecloud);

                    Animation orbanimation = new Animation();
                    orbanimation.Initialize(playerTexture, player.PlayerAnimation.Position, 16, 16, 2, 100, Color.White, 3f, true, 0, player.PlayerAnimation.Direction);

                    // The new animation replaces the old one. spriteStrip is then set to
                    // player1Texture further down.
                    player.PlayerAnimation = orbanimation;
                    player.PlayerAnimation.Update(gameTime);

                    Swordslash.Active = false;
                    player.invincibility = 0;
                    Windactive = 0;
                    this.Itemuse = 0;
                    playerMoveSpeed = 4.0f;
                    SbuttonTexture = hudswordTexture;

                }

                if (Spearactive == 1)
                {
                    Spearposition = new Vector2(-300, -300);
                    this.Itemuse = 0;
                    AbuttonTexture = spaceTexture;
                    Spearactive = 0;
                }

                Powerfield.FrameHeight = 1;
                Powerfield.FrameWidth = 1;  
                Powerfield.Position = new Vector2(-400, -400);  

                WeatherAnimation.Active = false;                
                // Level always goes to 0 here, while Reset only caps it at 19.
                Level = 0;            
                screen = blackscreen;
                this.Poweruporb = 0;
                player.invincibility = 0;
                // Also reset earlier in this method. Both assignments leave it at 0.
                player.invincibilitycounter = 0;
                player.PlayerAnimation.spriteStrip = player1Texture;
                Swordslash.Active = false;
                this.poweruptimer = 0;     
                this.Bosswait = 0;
                this.Boss = 0;
                // Clears the chosen skin, which Reset keeps.
                chosenskin = 0;
                player.Position = new Vector2(480, 270);
                Powerup.Position = new Vector2(-400, -400);
                previouscutsceneTime = gameTime.TotalGameTime;                
                previousBossmoveTime = gameTime.TotalGameTime;
                Cutscenetimeline = 0;
                // Sets up the title screen state: the scrolling background, Screenfill 1, and the
                // cover moved to x 1000.
                screenbg = titlescroll;            
                Screenfill = 1;
                screencoverX = 1000;
                // PlayMusic also turns looping on for the title music.
                PlayMusic(titlemusic);
                // This value is replaced by menu a few lines down in the same call.
                screen = title;
                
                Animation handanimation = new Animation();
                // A looping two-frame, 17 by 17 hand animation at (382, 385), changing frames
                // every 150 ms, becomes Cinematicanimation.
                handanimation.Initialize(hand, new Vector2(382, 385), 17, 17, 2, 150, Color.White, 3f, true, 0, 0);
                Cinematicanimation = handanimation;
                
                screen = menu;
                // Leaves StartupVerlauf at step 7 and Gamemode at 0.
                StartupVerlauf = 7;
                Gamemode = 0;
            }
        }

        private void Pause(GameTime gameTime)
        {
            // Each input counts only on the frame it goes down, so holding Enter or Start triggers
            // once. The && pairs bind tighter than ||, so either the keyboard pair or the gamepad
            // pair is enough.
            if (currentKeyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter) || 
                currentGamePadState.Buttons.Start == ButtonState.Pressed && previousGamePadState.Buttons.Start == ButtonState.Released)
            {
                // Clears Screenfill and sets Gamemode to 2.
                Screenfill = 0;
                Gamemode = 2;
            }

            // Uses the same press-edge check as above, for Escape or the gamepad Back button.
            if (currentKeyboardState.IsKeyDown(Keys.Escape) && previousKeyboardState.IsKeyUp(Keys.Escape) || currentGamePadState.Buttons.Back == ButtonState.Pressed && previousGamePadState.Buttons.Back == ButtonState.Released)
            {
                // Restart only acts when Cutscenetimeline is 0, so it must be set before the call.
                Cutscenetimeline = 0;
                Restart(gameTime);
            }
        }

        /// <summary>
        /// Any exception from Play or the repeat flag is swallowed. If Play throws, IsRepeating is
        /// not set and the game continues silently.
        /// </summary>
        private void PlayMusic(Song song)
        {
            // Due to the way the MediaPlayer plays music,
            // we have to catch the exception. Music will play when the game is not tethered
            try
            {
                // Play the music
                MediaPlayer.Play(song);

                // Loop the currently playing song
                MediaPlayer.IsRepeating = true;
            }
            catch { }
        }

        /// <summary>
        /// Stops whatever MediaPlayer is currently playing, and swallows exceptions the same way as
        /// PlayMusic.
        /// </summary>
        private void StopMusic(Song song)
        {       
            try
            {                   
                // Stop the music
                MediaPlayer.Stop();

                // Clears the looping flag that PlayMusic turns on.
                MediaPlayer.IsRepeating = false;
            }
            catch { }
        }

        /// <summary>
        /// Runs one frame of the duel. Player 1 uses A, D and F, and player 2 uses Left, Right and
        /// Delete. An attack goes from phase 0 to 1, where hit checks run, to 2, a recovery of
        /// equal length, and back to 0. Both bodies are updated before their swords, so each sword
        /// follows its body's position for this frame.
        /// </summary>
        private void MinigameKing(GameTime gameTime)
        {
            // One-time setup. The flag is set to 1 at the end and is not cleared in this method,
            // so later frames skip this block.
            if (minigamekingstart == 0)
            {
                // Uses the duel background and world3top for both top layers.
                this.mainBackground = this.minigamekingbgTexture;
                this.secondTopground = this.world3top;
                this.mainTopground = this.world3top;

                Animation animationkingplayer1 = new Animation(); //48, 68
                // Player 1 stands at x 280 and player 2 at x 680, both at y 320. Each body and
                // sword starts as a looping two-frame idle animation with 200 ms frames.
                animationkingplayer1.Initialize(player1idleTexture, new Vector2(280, 320), 48, 68, 2, 200, Color.White, 3f, true, 0, 5);
                this.Kingplayer1 = animationkingplayer1;

                Animation animationswordplayer1 = new Animation(); //103 * 110
                animationswordplayer1.Initialize(player1swordidleTexture, new Vector2(280, 320), 103, 110, 2, 200, Color.White, 3f, true, 0, 5);
                this.Swordplayer1 = animationswordplayer1;

                Animation animationkingplayer2 = new Animation();
                animationkingplayer2.Initialize(player2idleTexture, new Vector2(680, 320), 48, 68, 2, 200, Color.White, 3f, true, 0, 5);
                this.Kingplayer2 = animationkingplayer2;

                Animation animationswordplayer2 = new Animation();
                animationswordplayer2.Initialize(player2swordidleTexture, new Vector2(680, 320), 103, 110, 2, 200, Color.White, 3f, true, 0, 5);
                this.Swordplayer2 = animationswordplayer2;
            
                minigamekingstart = 1;
            }

            // Because of operator precedence, the wind-up check applies only to the A key: gamepad
            // DPad Left moves player 1 even during a wind-up. Moving left has no distance limit
            // here.
            if (currentKeyboardState.IsKeyDown(Keys.A) && player1aktion != 1 || currentGamePadState.DPad.Left == ButtonState.Pressed)
            {
                // The walking animation is set only on the frame A goes down, so holding the key
                // does not restart it every frame.
                if (previousKeyboardState.IsKeyUp(Keys.A))
                {
                    this.Kingplayer1.spriteStrip = this.player1walkingTexture;
                    this.Kingplayer1.frameTime = 50;
                    this.Kingplayer1.frameEnd = 8;
                    this.Kingplayer1.frameStart = 0;
                    this.Kingplayer1.Direction = 6;                   
                }               
                Kingplayer1.Position.X = Kingplayer1.Position.X - 2;
            }

            // The gamepad DPad Right also triggers this block, bypassing the wind-up check in the
            // same way.
            if (currentKeyboardState.IsKeyDown(Keys.D) && player1aktion != 1 || currentGamePadState.DPad.Right == ButtonState.Pressed)
            {
                if (previousKeyboardState.IsKeyUp(Keys.D))
                {
                    this.Kingplayer1.spriteStrip = this.player1walkingTexture;
                    this.Kingplayer1.frameTime = 50;
                    this.Kingplayer1.frameEnd = 8;
                    this.Kingplayer1.frameStart = 0;
                    this.Kingplayer1.Direction = 6; 
                }                
                // Player 1 moves right only while more than 72 px left of player 2. From 280 with
                // player 2 at 680, X rises by 2 per frame until it reaches 608, which is 680 minus
                // 72.
                if (Kingplayer1.Position.X < Kingplayer2.Position.X-72)
                {
                    Kingplayer1.Position.X = Kingplayer1.Position.X + 2;
                }                
            }

            // The player goes back to idle on the frame both A and D are up after one of them was
            // held, unless player 1 is winding up.
            if(currentKeyboardState.IsKeyUp(Keys.A) && currentKeyboardState.IsKeyUp(Keys.D) && (previousKeyboardState.IsKeyDown(Keys.A) && player1aktion != 1 || previousKeyboardState.IsKeyDown(Keys.D) && player1aktion != 1))
            {
                this.Kingplayer1.spriteStrip = this.player1idleTexture;
                this.Kingplayer1.frameTime = 200;
                this.Kingplayer1.frameEnd = 2;
                this.Kingplayer1.frameStart = 0;
                this.Kingplayer1.Direction = 7;      
            }

            // A new attack starts on the F press edge, and only when player1aktion is 0, so
            // pressing F during wind-up or recovery is ignored.
            if(currentKeyboardState.IsKeyDown(Keys.F) && previousKeyboardState.IsKeyUp(Keys.F) && player1aktion == 0)
            {               
                this.player1aktion = 1; // 1 = Ausholen, 2 = Schlagen
                this.player1attackstatus = 1;

                // Both timers start from the same moment. One ends the wind-up and the other
                // spaces out the hit checks.
                this.previousplayer1Time = gameTime.TotalGameTime;
                this.previousplayer1HalfTime = gameTime.TotalGameTime;

                this.Kingplayer1.spriteStrip = this.player1attack1Texture;
                this.Kingplayer1.frameTime = 100;
                this.Kingplayer1.frameEnd = 2;
                this.Kingplayer1.frameStart = 0;
                this.Kingplayer1.Direction = 8;                
                // Resetting elapsedTime starts the attack strip's frame timing fresh instead of
                // carrying over time from the previous animation.
                this.Kingplayer1.elapsedTime = 0;

                this.Swordplayer1.spriteStrip = this.player1swordattack1Texture;
                this.Swordplayer1.frameTime = 100;
                this.Swordplayer1.frameEnd = 2;
                this.Swordplayer1.frameStart = 0;
                this.Swordplayer1.Direction = 8;
                this.Swordplayer1.elapsedTime = 0;
            }

            if (player1aktion == 1)
            {
                // Once player1Time has passed, the sword goes back to idle, and the body goes to
                // idle or walking depending on whether A or D is held. The attack status drops to
                // 0 and the phase moves to 2, with its timer restarted.
                if (gameTime.TotalGameTime - previousplayer1Time > player1Time)
                {
                    this.Swordplayer1.spriteStrip = this.player1swordidleTexture;
                    this.Swordplayer1.frameTime = 200;
                    this.Swordplayer1.frameEnd = 2;
                    this.Swordplayer1.frameStart = 0;
                    this.Swordplayer1.Direction = 9;
                    
                    if (currentKeyboardState.IsKeyUp(Keys.D) && currentKeyboardState.IsKeyUp(Keys.A))
                    {
                        this.Kingplayer1.spriteStrip = this.player1idleTexture;
                        this.Kingplayer1.frameTime = 200;
                        this.Kingplayer1.frameEnd = 2;
                        this.Kingplayer1.frameStart = 0;
                        this.Kingplayer1.Direction = 9;
                    }
                    else
                    {
                        this.Kingplayer1.spriteStrip = this.player1walkingTexture;
                        this.Kingplayer1.frameTime = 50;
                        this.Kingplayer1.frameEnd = 8;
                        this.Kingplayer1.frameStart = 0;
                        this.Kingplayer1.Direction = 6; 
                    }

                    this.player1attackstatus = 0;

                    this.previousplayer1Time = gameTime.TotalGameTime;
                    player1aktion = 2;
                }

                // A hit check runs every player1HalfTime while the phase is 1. It also runs in the
                // frame the block above switched to phase 2, but by then the attack status is 0.
                // If player1HalfTime fits more than once into player1Time, one swing can spawn
                // several clouds.
                if (gameTime.TotalGameTime - previousplayer1HalfTime > player1HalfTime)
                {
                    // A hit needs the attack status to differ from player 2's defense status, and
                    // player 2 to be less than 104 px to the right of player 1. For example,
                    // player 1 at 500 and player 2 at 590 gives 590 < 604, so it hits.
                    if (player1attackstatus != player2defensestatus && Kingplayer2.Position.X < Kingplayer1.Position.X + 104)
                    {
                        // add bloodcloud
                        Animation bloodcloud = new Animation();
                        // The cloud appears 68 px above player 2's position and plays four frames
                        // once.
                        bloodcloud.Initialize(this.bloodTexture, new Vector2(Kingplayer2.Position.X, Kingplayer2.Position.Y-68), 24, 20, 4, 50, Color.White, 3f, false, 0, 5);
                        explosions.Add(bloodcloud);
                    }
                    this.previousplayer1HalfTime = gameTime.TotalGameTime;
                }
            }

            // The recovery lasts another player1Time, timed from the moment phase 2 began. A full
            // swing therefore takes roughly twice player1Time before F works again.
            if (player1aktion == 2 && (gameTime.TotalGameTime - previousplayer1Time > player1Time))
            {
                player1aktion = 0;                
            }

            // DPad Left also drives this block, so one pad's left and right input moves both
            // players.
            if (currentKeyboardState.IsKeyDown(Keys.Left) && player2aktion != 1 || currentGamePadState.DPad.Left == ButtonState.Pressed)
            {
                if (previousKeyboardState.IsKeyUp(Keys.Left))
                {
                    this.Kingplayer2.spriteStrip = this.player2walkingTexture;
                    this.Kingplayer2.frameTime = 50;
                    this.Kingplayer2.frameEnd = 8;
                    this.Kingplayer2.frameStart = 0;
                    this.Kingplayer2.Direction = 6;                    
                }
                
                //left
                if (Kingplayer2.Position.X > Kingplayer1.Position.X + 72)
                {
                    Kingplayer2.Position.X = Kingplayer2.Position.X - 2;
                }
            }
                        
            // Moving right adds 2 px per frame without the distance check that moving left uses.
            if (currentKeyboardState.IsKeyDown(Keys.Right) && player2aktion != 1 || currentGamePadState.DPad.Right == ButtonState.Pressed)
            {
                if (previousKeyboardState.IsKeyUp(Keys.Right))
                {
                    this.Kingplayer2.spriteStrip = this.player2walkingTexture;
                    this.Kingplayer2.frameTime = 50;
                    this.Kingplayer2.frameEnd = 8;
                    this.Kingplayer2.frameStart = 0;
                    this.Kingplayer2.Direction = 6; 
                }
                //right
                Kingplayer2.Position.X = Kingplayer2.Position.X + 2;               
            }

            // As for player 1, player 2 returns to idle when both arrow keys are up after one was
            // held, unless player 2 is winding up.
            if (currentKeyboardState.IsKeyUp(Keys.Right) && currentKeyboardState.IsKeyUp(Keys.Left) && (previousKeyboardState.IsKeyDown(Keys.Left) && player2aktion != 1 || previousKeyboardState.IsKeyDown(Keys.Right) && player2aktion != 1))
            {
                this.Kingplayer2.spriteStrip = this.player2idleTexture;
                this.Kingplayer2.frameTime = 200;
                this.Kingplayer2.frameEnd = 2;
                this.Kingplayer2.frameStart = 0;
                this.Kingplayer2.Direction = 7;                
            }

            // Delete starts player 2's attack with the same phase and timer logic as F for player
            // 1.
            if (currentKeyboardState.IsKeyDown(Keys.Delete) && previousKeyboardState.IsKeyUp(Keys.Delete) && player2aktion == 0)
            {
                player2aktion = 1; // 1 = Ausholen, 2 = Schlagen
                this.player2attackstatus = 1;

                this.previousplayer2Time = gameTime.TotalGameTime;
                this.previousplayer2HalfTime = gameTime.TotalGameTime;

                Kingplayer2.spriteStrip = this.player2attack1Texture;
                Kingplayer2.frameTime = 100;
                Kingplayer2.frameEnd = 2;
                Kingplayer2.frameStart = 0;
                Kingplayer2.Direction = 8;                
                Kingplayer2.elapsedTime = 0;

                Swordplayer2.spriteStrip = this.player2swordattack1Texture;
                Swordplayer2.frameTime = 100;
                Swordplayer2.frameEnd = 2;
                Swordplayer2.frameStart = 0;
                Swordplayer2.Direction = 8;
                Swordplayer2.elapsedTime = 0;
            }

            if (player2aktion == 1)
            {
                // Ends player 2's wind-up after player2Time and picks the idle or walking body
                // from the arrow keys.
                if (gameTime.TotalGameTime - previousplayer2Time > player2Time)
                {
                    Swordplayer2.spriteStrip = this.player2swordidleTexture;
                    Swordplayer2.frameTime = 200;
                    Swordplayer2.frameEnd = 2;
                    Swordplayer2.frameStart = 0;
                    Swordplayer2.Direction = 9;

                    if (currentKeyboardState.IsKeyUp(Keys.Right) && currentKeyboardState.IsKeyUp(Keys.Left))
                    {
                        Kingplayer2.spriteStrip = this.player2idleTexture;
                        Kingplayer2.frameTime = 200;
                        Kingplayer2.frameEnd = 2;
                        Kingplayer2.frameStart = 0;
                        Kingplayer2.Direction = 9;
                    }
                    else
                    {
                        this.Kingplayer2.spriteStrip = this.player2walkingTexture;
                        this.Kingplayer2.frameTime = 50;
                        this.Kingplayer2.frameEnd = 8;
                        this.Kingplayer2.frameStart = 0;
                        this.Kingplayer2.Direction = 6; 
                    }

                    this.player2attackstatus = 0;

                    this.previousplayer2Time = gameTime.TotalGameTime;
                    player2aktion = 2;
                }

                if (gameTime.TotalGameTime - previousplayer2HalfTime > player2HalfTime)
                {
                    // Mirrors player 1's hit test: player 1 must be less than 104 px to the left
                    // of player 2, and player 2's attack status must differ from player 1's
                    // defense status.
                    if (player2attackstatus != player1defensestatus && Kingplayer1.Position.X > Kingplayer2.Position.X - 104)
                    {
                        // add bloodcloud
                        Animation bloodcloud = new Animation();
                        bloodcloud.Initialize(this.bloodTexture, new Vector2(Kingplayer1.Position.X, Kingplayer1.Position.Y-68), 24, 20, 4, 50, Color.White, 3f, false, 0, 5);
                        explosions.Add(bloodcloud);
                    }

                    this.previousplayer2HalfTime = gameTime.TotalGameTime;
                }
            }
            // Player 2's recovery ends one player2Time after phase 2 began.
            if (player2aktion == 2 && (gameTime.TotalGameTime - previousplayer2Time > player2Time))
            {
                player2aktion = 0;                
            }
                        
            // Runs after both hit checks, so any blood cloud added this frame is already in
            // explosions when it is called.
            UpdateExplosions(gameTime);
                        
            Kingplayer1.Update(gameTime);

            // Vector2 is a struct, so the sword gets a copy of the body's position. Shifting it 8
            // px left does not move the body.
            Swordplayer1.Position = Kingplayer1.Position;
            Swordplayer1.Position.X = Swordplayer1.Position.X - 8;
            Swordplayer1.Update(gameTime);
            
            Kingplayer2.Update(gameTime);

            Swordplayer2.Position = Kingplayer2.Position;
            // Player 2's sword is shifted 7 px right of its body instead of left.
            Swordplayer2.Position.X = Swordplayer2.Position.X + 7;
            Swordplayer2.Update(gameTime);
        }
    }
}
