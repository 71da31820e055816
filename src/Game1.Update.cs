/*
 * Runs once per frame and uses Gamemode to pick the work for that frame: the title screen, a
 * cutscene, the gameplay systems, a reset, pause, or one of three minigames. Titlescreen is a
 * state machine keyed on StartupVerlauf that moves through a timed logo, the title, a main menu,
 * skin selection and a minigame menu. Button presses are detected by comparing the current input
 * state with the previous one, and Update refreshes both once per frame. The menus share screen,
 * Cinematicanimation (the cursor or preview sprite), the scrolling ScreenbgPositionX and
 * chosenskin, which serves as the cursor index in all three menus.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace raadx
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        protected override void UnloadContent()
        {
            if (renderTarget != null)
            {
                // Dispose and the null assignment share one try with an empty catch, so if Dispose
                // throws, the error is ignored and renderTarget keeps its reference. Afterwards
                // the calling thread is blocked for 300 ms before UnloadContent returns.
                try
                {
                    renderTarget.Dispose();
                    renderTarget = null;
                }
                catch { }
            }

            System.Threading.Thread.Sleep(300);
        }

    /// <summary>
    /// The previous and current states are rolled forward before any mode runs. A press is then
    /// seen as "down now, up last frame" and counts for exactly one frame.
    /// </summary>
    protected override void Update(GameTime gameTime)
            {
                // actualize the gamepadstates
                previousGamePadState = currentGamePadState;
                previousKeyboardState = currentKeyboardState;
                currentKeyboardState = Keyboard.GetState();
                currentGamePadState = GamePad.GetState(controllingPlayer);

                //TITLESCREEN
                if (Gamemode == 0)
                    Titlescreen(gameTime);
                // The modes are tested with separate ifs, not else-if. A mode that changes
                // Gamemode (for example, the skin screen setting it to 1) lets the new mode's
                // branch run later in the same frame.
                if (Gamemode == 1)
                    Cutscene(gameTime);
                if (Gamemode == 2)
                {
                    // Call order inside a frame matters. UpdateCollision runs after the player,
                    // item, enemy and boss updates and before the projectile, enemy-projectile and
                    // explosion updates, so reordering changes which results collision works with
                    // in that frame.
                    UpdatePlayer(gameTime);
                    UpdateItems(gameTime);
                    UpdateEnemies(gameTime);
                    // The boss is only updated while Boss is positive. Zero or a negative value
                    // skips it entirely.
                    if (Boss > 0)
                        UpdateBoss(gameTime);
                    UpdateCollision(gameTime);
                    UpdateProjectiles(gameTime);
                    UpdateEnemyprojectiles(gameTime);
                    UpdateExplosions(gameTime);
                    UpdateAtmosphere(gameTime);
                    if (Swordslash.Active == true)
                        UpdateSwordSlash(gameTime);
                }
                if (Gamemode == 3)
                {
                    // In mode 3, explosions keep animating while Reset runs each frame.
                    UpdateExplosions(gameTime);
                    Reset(gameTime);
                }
                if (Gamemode == 4)
                    Pause(gameTime);
                if (Gamemode == 5)
                    MinigameKing(gameTime);
                if (Gamemode == 6)
                    MinigameAvoid(gameTime);
                if (Gamemode == 7)
                    MinigameRPG(gameTime);

                // The base Game.Update is called last, after whichever mode branches ran this
                // frame.
                base.Update(gameTime);
            }
        
        //Titlescreen
        void Titlescreen(GameTime gameTime)
        {
            // State 0 runs only once: it starts the title music and the logo sound, shows the logo
            // and moves to state 1.
            if (StartupVerlauf == 0)
            {
                PlayMusic(titlemusic);
                CaldadexSound.Play();
                screen = caldadexlogo;
                StartupVerlauf = 1;
            }
            else if (StartupVerlauf > 0 && StartupVerlauf < 4)
            {
                // States 1 to 3 each wait until more than cutsceneTime has passed since
                // previouscutsceneTime, then advance by one. With an interval T, three such waits
                // of more than T each bring the sequence to state 4.
                if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                {
                    previouscutsceneTime = gameTime.TotalGameTime;
                    StartupVerlauf = StartupVerlauf + 1;
                }
            }
            else if (StartupVerlauf == 4)
            {
                // Restarts the title music, shows the title and puts an animated player sprite on
                // it. State 5 is never used: the sequence jumps straight to 6.
                PlayMusic(titlemusic);
                screen = title;
                Animation PlayerAnimation = new Animation();
                PlayerAnimation.Initialize(player1Texture, new Vector2(351, 378), 16, 16, 2, 150, Color.White, 3f, true, 0, 1);
                Cinematicanimation = PlayerAnimation;
                StartupVerlauf = 6;
            }
            else if (StartupVerlauf == 6)
            {
                Cinematicanimation.Update(gameTime);
                // The background scrolls left one pixel per frame and snaps back to 0 on reaching
                // exactly -1135, so it loops every 1135 frames. The equality test needs the value
                // to start above -1135.
                ScreenbgPositionX--;
                if (ScreenbgPositionX == -1135)
                    ScreenbgPositionX = 0;            
                // Enter or Start is accepted only on the frame it goes down. Holding the button
                // does not repeat. It swaps the player sprite for the hand cursor on the main
                // menu.
                if ((currentKeyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter))
                    || (currentGamePadState.Buttons.Start == ButtonState.Pressed && previousGamePadState.Buttons.Start == ButtonState.Released))
                {
                    Animation handanimation = new Animation();
                    handanimation.Initialize(hand, new Vector2(382, 385), 17, 17, 2, 150, Color.White, 3f, true, 0, 0);
                    Cinematicanimation = handanimation;
                    screen = menu;
                    StartupVerlauf = 7;
                }
            }
            else if (StartupVerlauf == 7)
            {
                Cinematicanimation.Update(gameTime);
                ScreenbgPositionX--;
                if (ScreenbgPositionX == -1135)
                    ScreenbgPositionX = 0;
                // The stick counts as a press only when it crosses 0.35 between two frames. For
                // example, Y going from -0.2 to -0.5 moves the cursor once, and staying at -0.5
                // does not move it again.
                if ((currentKeyboardState.IsKeyDown(Keys.Down) && previousKeyboardState.IsKeyUp(Keys.Down)) || (currentGamePadState.DPad.Down == ButtonState.Pressed && previousGamePadState.DPad.Down == ButtonState.Released) || (currentGamePadState.ThumbSticks.Left.Y < -0.35f && previousGamePadState.ThumbSticks.Left.Y > -0.35f))                    
                    chosenskin = chosenskin + 1;
                if ((currentKeyboardState.IsKeyDown(Keys.Up) && previousKeyboardState.IsKeyUp(Keys.Up)) || (currentGamePadState.DPad.Up == ButtonState.Pressed && previousGamePadState.DPad.Up == ButtonState.Released) || (currentGamePadState.ThumbSticks.Left.Y > 0.35f && previousGamePadState.ThumbSticks.Left.Y < 0.35f))                
                    chosenskin = chosenskin - 1;

                // The three menu rows wrap around: moving up from row 0 gives -1, which becomes 2,
                // and moving down from row 2 gives 3, which becomes 0.
                if (chosenskin == -1)
                    chosenskin = 2;
                if (chosenskin == 3)
                    chosenskin = 0;
                // Each row index maps to a fixed screen height for the hand cursor: 385, 418 or
                // 448.
                if (chosenskin == 0)
                    Cinematicanimation.Position.Y = 385;
                if (chosenskin == 1)
                    Cinematicanimation.Position.Y = 418;
                if (chosenskin == 2)
                    Cinematicanimation.Position.Y = 448;

                if ((currentKeyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter)) || (currentGamePadState.Buttons.Start == ButtonState.Pressed && previousGamePadState.Buttons.Start == ButtonState.Released) || (currentGamePadState.Buttons.A == ButtonState.Pressed && previousGamePadState.Buttons.A == ButtonState.Released))
                {
                    // Row 0 opens skin selection, row 1 opens the minigame menu and row 2 exits
                    // the game. Choosing row 0 parks the hand sprite off screen at (-400, -400)
                    // before state 8 replaces it.
                    if (chosenskin == 0)
                    {
                        StartupVerlauf = 8;
                        Cinematicanimation.Position = new Vector2(-400, -400);
                        Cinematicanimation.Update(gameTime); 
                    }
                    if (chosenskin == 1)
                        StartupVerlauf = 10;
                    if (chosenskin == 2)
                        this.Exit();

                    // Input is polled again so that previous holds this frame's pressed state.
                    // Checks that run later in the same frame, including a mode started by the
                    // same Update, therefore do not see this press as a new edge.
                    previousGamePadState = currentGamePadState;
                    previousKeyboardState = currentKeyboardState;
                    currentKeyboardState = Keyboard.GetState();
                    currentGamePadState = GamePad.GetState(controllingPlayer);
                }
            }

            else if (StartupVerlauf == 8)
            {
                Cinematicanimation.Update(gameTime);
                ScreenbgPositionX--;
                if (ScreenbgPositionX == -1135)
                    ScreenbgPositionX = 0;
                // State 8 lasts a single frame. It builds the skin preview sprite and switches to
                // the skin screen. chosenskin is still 0 from the menu choice, so the preview
                // starts on the first skin.
                Animation PlayerAnimation = new Animation();
                PlayerAnimation.Initialize(player1Texture, new Vector2(474, 318), 16, 16, 2, 150, Color.White, 3f, true, 0, 1);
                Cinematicanimation = PlayerAnimation;
                screen = skinscreen;
                StartupVerlauf = 9;
            }
            else if (StartupVerlauf == 9)
            {
                Cinematicanimation.Update(gameTime);
                ScreenbgPositionX--;
                if (ScreenbgPositionX == -1135)
                    ScreenbgPositionX = 0;
                if ((currentKeyboardState.IsKeyDown(Keys.Right) && previousKeyboardState.IsKeyUp(Keys.Right)) || (currentGamePadState.DPad.Right == ButtonState.Pressed && previousGamePadState.DPad.Right == ButtonState.Released) || (currentGamePadState.ThumbSticks.Left.X > 0.35f && previousGamePadState.ThumbSticks.Left.X < 0.35f))
                    chosenskin = chosenskin + 1;
                if ((currentKeyboardState.IsKeyDown(Keys.Left) && previousKeyboardState.IsKeyUp(Keys.Left)) || (currentGamePadState.DPad.Left == ButtonState.Pressed && previousGamePadState.DPad.Left == ButtonState.Released) || (currentGamePadState.ThumbSticks.Left.X < -0.35f && previousGamePadState.ThumbSticks.Left.X > -0.35f))
                    chosenskin = chosenskin - 1;
                
                // The six skins wrap in both directions: Left from 0 goes to 5, and Right from 5
                // goes to 0.
                if (chosenskin == -1)
                    chosenskin = 5;
                if (chosenskin == 6)
                    chosenskin = 0;

                // Only the preview sprite's texture changes while browsing. The player's textures
                // stay as they were until the choice is confirmed below.
                if (chosenskin == 0)
                    Cinematicanimation.spriteStrip = normalskin1Texture;
                if (chosenskin == 1)
                    Cinematicanimation.spriteStrip = retroskin1Texture;
                if (chosenskin == 2)
                    Cinematicanimation.spriteStrip = wolfskin1Texture;
                if (chosenskin == 3)
                    Cinematicanimation.spriteStrip = knightskin1Texture;
                if (chosenskin == 4)
                    Cinematicanimation.spriteStrip = draculaskin1Texture;
                if (chosenskin == 5)
                    Cinematicanimation.spriteStrip = rpgskin1Texture;

                if ((currentKeyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter)) || (currentGamePadState.Buttons.Start == ButtonState.Pressed && previousGamePadState.Buttons.Start == ButtonState.Released) || (currentGamePadState.Buttons.A == ButtonState.Pressed && previousGamePadState.Buttons.A == ButtonState.Released))
                {
                    // On confirm, the chosen skin sets the player's current sprite strip and both
                    // skin textures plus the arrow texture that the gameplay code draws.
                    if (chosenskin == 0)
                    {
                        player.PlayerAnimation.spriteStrip = normalskin1Texture;
                        player1Texture = normalskin1Texture;
                        player2Texture = normalskin2Texture;
                        playerarrowTexture = normalarrowTexture;
                    }
                    if (chosenskin == 1)
                    {
                        player.PlayerAnimation.spriteStrip = retroskin1Texture;
                        player1Texture = retroskin1Texture;
                        player2Texture = retroskin2Texture;
                        playerarrowTexture = retroarrowTexture;
                    }
                    if (chosenskin == 2)
                    {
                        player.PlayerAnimation.spriteStrip = wolfskin1Texture;
                        player1Texture = wolfskin1Texture;
                        player2Texture = wolfskin2Texture;
                        playerarrowTexture = wolfarrowTexture;
                    }
                    if (chosenskin == 3)
                    {
                        player.PlayerAnimation.spriteStrip = knightskin1Texture;
                        player1Texture = knightskin1Texture;
                        player2Texture = knightskin2Texture;
                        playerarrowTexture = knightarrowTexture;
                    }
                    if (chosenskin == 4)
                    {
                        player.PlayerAnimation.spriteStrip = draculaskin1Texture;
                        player1Texture = draculaskin1Texture;
                        player2Texture = draculaskin2Texture;
                        playerarrowTexture = draculaarrowTexture;
                    }
                    if (chosenskin == 5)
                    {
                        player.PlayerAnimation.spriteStrip = rpgskin1Texture;
                        player1Texture = rpgskin1Texture;
                        player2Texture = rpgskin2Texture;
                        playerarrowTexture = rpgarrowTexture;
                    }
                    previousGamePadState = currentGamePadState;
                    previousKeyboardState = currentKeyboardState;
                    currentKeyboardState = Keyboard.GetState();
                    currentGamePadState = GamePad.GetState(controllingPlayer);
                    // The preview is parked off screen, the sword slash is cleared and
                    // Screentransition is set to 255 before handing over to the cutscene mode.
                    // Because of the separate mode ifs in Update, the cutscene mode's branch runs
                    // in this same frame.
                    Cinematicanimation.Position = new Vector2(-400, -400);
                    Cinematicanimation.Update(gameTime); 
                    Swordslash.Active = false;
                    Screentransition = 255;
                    Gamemode = 1;
                }
                
                // Escape, Back or B returns to the main menu with the cursor on row 0 and keeps
                // the skin that was already in use.
                if ((currentKeyboardState.IsKeyDown(Keys.Escape) && previousKeyboardState.IsKeyUp(Keys.Escape)) || (currentGamePadState.Buttons.Back == ButtonState.Pressed && previousGamePadState.Buttons.Back == ButtonState.Released) || (currentGamePadState.Buttons.B == ButtonState.Pressed && previousGamePadState.Buttons.B == ButtonState.Released))
                {
                    screen = title;
                    Animation handanimation = new Animation();
                    handanimation.Initialize(hand, new Vector2(382, 385), 17, 17, 2, 150, Color.White, 3f, true, 0, 0);
                    Cinematicanimation = handanimation;
                    screen = menu;
                    chosenskin = 0;
                    StartupVerlauf = 7;
                }
            }

            else if (StartupVerlauf == 10)
            {
                Cinematicanimation.Update(gameTime);
                ScreenbgPositionX--;
                if (ScreenbgPositionX == -1135)
                    ScreenbgPositionX = 0;
                // This is the fixed cursor spot for the left minigame entry. State 11 moves it to
                // x 505 for the right entry.
                Cinematicanimation.Position.X = 235;
                Cinematicanimation.Position.Y = 220;
                // chosenskin is reused here as the minigame index and starts on the left entry
                // (0).
                chosenskin = 0;
                screen = minigamemenu;
                StartupVerlauf = 11;
            }

            else if (StartupVerlauf == 11)
            {
                Cinematicanimation.Update(gameTime);
                ScreenbgPositionX--;
                if (ScreenbgPositionX == -1135)
                    ScreenbgPositionX = 0;
                // Unlike the other menus, this one does not wrap. Right always selects entry 1 and
                // Left always selects entry 0, whatever the current value.
                if ((currentKeyboardState.IsKeyDown(Keys.Right) && previousKeyboardState.IsKeyUp(Keys.Right)) || (currentGamePadState.DPad.Right == ButtonState.Pressed && previousGamePadState.DPad.Right == ButtonState.Released) || (currentGamePadState.ThumbSticks.Left.X > 0.35f && previousGamePadState.ThumbSticks.Left.X < 0.35f))
                    chosenskin = 1;
                if ((currentKeyboardState.IsKeyDown(Keys.Left) && previousKeyboardState.IsKeyUp(Keys.Left)) || (currentGamePadState.DPad.Left == ButtonState.Pressed && previousGamePadState.DPad.Left == ButtonState.Released) || (currentGamePadState.ThumbSticks.Left.X < -0.35f && previousGamePadState.ThumbSticks.Left.X > -0.35f))
                    chosenskin = 0;

                // The cursor position and the description image (minigameanzeige) follow the
                // selected entry on every frame.
                if (chosenskin == 0)
                {
                    Cinematicanimation.Position.X = 235;
                    minigameanzeige = minigameanzeige1;
                }
                if (chosenskin == 1)
                {
                    Cinematicanimation.Position.X = 505;
                    minigameanzeige = minigameanzeige2;
                }

                if ((currentKeyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter)) || (currentGamePadState.Buttons.Start == ButtonState.Pressed && previousGamePadState.Buttons.Start == ButtonState.Released) || (currentGamePadState.Buttons.A == ButtonState.Pressed && previousGamePadState.Buttons.A == ButtonState.Released))
                {
                    // Entry 0 starts the RPG minigame (Gamemode 7) with the travelling music, and
                    // entry 1 starts the avoid minigame (Gamemode 6). Screenfill is set to 0 for
                    // both. StartupVerlauf stays at 11 after this.
                    if (chosenskin == 0)
                    {
                        PlayMusic(travelling);
                        Gamemode = 7;
                        Screenfill = 0;
                    }
                    if (chosenskin == 1)
                    {
                        PlayMusic(avoidsong);
                        Gamemode = 6;
                        Screenfill = 0;
                        PlayMusic(avoidsong);
                        Gamemode = 6;
                        Screenfill = 0;
                    }
                    // Re-polling here works as on the main menu: the confirm press cannot register
                    // as a new edge in the minigame mode that starts in this same frame.
                    previousGamePadState = currentGamePadState;
                    previousKeyboardState = currentKeyboardState;
                    currentKeyboardState = Keyboard.GetState();
                    currentGamePadState = GamePad.GetState(controllingPlayer);
                    Cinematicanimation.Position = new Vector2(-400, -400);
                    Cinematicanimation.Update(gameTime);
                }
                // Backing out rebuilds the hand cursor at the first menu row. chosenskin is not
                // reset here, so on the next frame state 7 places the cursor by the last minigame
                // index, 0 or 1.
                if ((currentKeyboardState.IsKeyDown(Keys.Escape) && previousKeyboardState.IsKeyUp(Keys.Escape)) || (currentGamePadState.Buttons.Back == ButtonState.Pressed && previousGamePadState.Buttons.Back == ButtonState.Released) || (currentGamePadState.Buttons.B == ButtonState.Pressed && previousGamePadState.Buttons.B == ButtonState.Released))
                {
                    screen = title;
                    Animation handanimation = new Animation();
                    handanimation.Initialize(hand, new Vector2(382, 385), 17, 17, 2, 150, Color.White, 3f, true, 0, 0);
                    Cinematicanimation = handanimation;
                    screen = menu;
                    StartupVerlauf = 7;
                }
            }
        }
    }
}
