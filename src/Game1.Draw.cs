/*
 * Renders one frame in two passes. First the whole scene is drawn into the off-screen renderTarget
 * at a 960x540 layout, then that target is copied to the back buffer. Inside the first pass,
 * Gamemode picks the scene: values below 5 draw the level, with extras chosen by Level, plus
 * enemies, shots, the player and the HUD; 5, 6 and 7 draw their own minigame scenes; 1, 4 and 8
 * add full-screen overlays near the end. Everything shares one Deferred batch, so the order of
 * calls is the order of layers. Draw reads game fields and assigns none of them.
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
    /// This is the main class, where we define the most important stuff and the game loop stuff!
    /// </summary>
    public partial class Game1 : Game
    {
        #region Draw
        protected override void Draw(GameTime gameTime)
        {
            #region Game
            // The scene is built off-screen so the postprocessing pass at the bottom can copy it
            // to the window in one step.
            GraphicsDevice.SetRenderTarget(renderTarget);
            // Areas nothing covers stay transparent in the target and show up black only after the
            // final pass clears the back buffer to black.
            GraphicsDevice.Clear(Color.Transparent);
            // With Deferred sorting, sprites appear in call order, so moving a Draw call changes
            // what sits on top. PointClamp keeps scaled pixel art sharp instead of filtered.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null);

            if (Gamemode < 5)
            {
                #region Backgrounds
                if (Level > 11 && Level < 15)
                {
                    spriteBatch.Draw(cloudsbg, new Rectangle(0, 0, 2271, 1560), Color.White);
                }
                // The boss body is drawn before mainBackground, so it sits beneath it and shows
                // only where that texture is transparent.
                if (Level == 13 && boss5bodyactive == 1)
                {
                    spriteBatch.Draw(boss5bodyTexture, new Rectangle(boss5bodyX, 81, 699, 246), Color.White);
                }
                if (Gamemode < 5)
                {
                    spriteBatch.Draw(mainBackground, new Rectangle(0, 0, 960, 540), Color.White);
                }
                if (Level >= 0 && Level < 3)
                {
                    spriteBatch.Draw(world1water, new Rectangle(480, 0, 96, 540), new Color(255, 255, 255, 2));
                }
                if (Level > 8 && Level < 12)
                {
                    // For levels 9 to 11 this 1089-wide strip is shifted horizontally by WaterX.
                    // The rain in levels 18 to 22 reuses the same offset.
                    spriteBatch.Draw(world4water, new Rectangle(WaterX, 0, 1089, 540), new Color(255, 255, 255, 50));
                }
                if (Level > 18)
                {
                    spriteBatch.Draw(finalbossintroTexture, new Rectangle(244, finalbossintroY, 492, 261), Color.White);
                }
                #endregion
                //Enemies
                for (int i = 0; i < enemies.Count; i++)
                {
                    // Enemies are drawn before shots and the player, so those are layered above
                    // them.
                    enemies[i].Draw(spriteBatch);
                }
                #region Powerups
                if (Poweruporb > 0)
                {
                    Powerup.Draw(spriteBatch);
                }
                #endregion
                //Player shots / Player
                for (int i = 0; i < projectiles.Count; i++)
                {
                    projectiles[i].Draw(spriteBatch);
                }
                //Enemy shots
                for (int i = 0; i < Enemyprojectiles.Count; i++)
                {
                    Enemyprojectiles[i].Draw(spriteBatch);
                }
                #region Special Effects
                // The 320x180 source is rotated around its centre (160, 90) and scaled 7 times,
                // giving a 2240x1260 image centred at (480, 260) that overfills the 960x540 screen
                // at any angle.
                if (timetravel == 1)
                {
                    spriteBatch.Draw(timetraveltexture, new Vector2(480, 260), new Rectangle(0, 0, 320, 180), Color.White, RotationAngle, new Vector2(160, 90), 7, SpriteEffects.None, 0);
                }
                #endregion
                // The player sprite is skipped whenever invincibility is nonzero.
                if (player.invincibility == 0)
                {
                    player.Draw(spriteBatch);
                }
                #region Special Effects
                if (Level == 17)
                {
                    earthcrystal.Draw(spriteBatch);
                }

                if (Arrowfiring == 1)
                {
                    Arrowfire.Draw(spriteBatch);
                }
                #endregion
                #region Backgrounds
                if (Level > 17 && Level < 23)
                {
                    // In levels 18 to 22 these 1080-high strips are twice the screen height and
                    // move vertically through People1Y and People2Y. They are drawn over the
                    // player and the shots.
                    spriteBatch.Draw(People1Texture, new Rectangle(147, People1Y, 99, 1080), Color.White);
                    spriteBatch.Draw(People2Texture, new Rectangle(723, People2Y, 99, 1080), Color.White);
                }
                #endregion
                #region Special Effects
                if (Dragonactive == 1)
                {
                    Dragon.Draw(spriteBatch);
                }
                #endregion
                #region Enemies
                if (Kingactive == 1)
                {
                    King.Draw(spriteBatch);
                    // The sword is hidden while the Swordslash effect is active, because that
                    // effect is drawn further down in its place.
                    if (!Swordslash.Active)
                    {
                        Kingsword.Draw(spriteBatch);
                    }
                } 
                #endregion
            }
            #region Gamemode 5
            if (Gamemode == 5)
            {
                // Mode 5 draws only these four objects, with no background or HUD.
                Kingplayer1.Draw(spriteBatch);
                Kingplayer2.Draw(spriteBatch);
                Swordplayer1.Draw(spriteBatch);
                Swordplayer2.Draw(spriteBatch);
            }
            #endregion
            #region Gamemode 6
            if (Gamemode == 6)
            {
                // Modes 6 and 7 share the tiles list, and inactive tiles are skipped.
                for (int i = 0; i < tiles.Count; i++)
                {
                    if (tiles[i].Active)
                    {
                        tiles[i].Draw(spriteBatch);
                    }
                }
                AvoidIt.Draw(spriteBatch);
                AvoidPaper.Draw(spriteBatch);
                AvoidPlayer.Draw(spriteBatch);
                AvoidLight.Draw(spriteBatch);
                spriteBatch.Draw(AvoidPaperCounterTexture, new Rectangle(410, 50, 135, 84), Color.White);
                // AvoidScreenTrans sets all four colour channels, so a single value fades this
                // full-screen layer in or out.
                spriteBatch.Draw(AvoidScreenTexture, new Rectangle(0, 0, 960, 540), new Color(AvoidScreenTrans, AvoidScreenTrans, AvoidScreenTrans, AvoidScreenTrans));
                if (AvoidMinigameVerlauf == 3)
                {
                    spriteBatch.Draw(AvoidAwayTexture, new Rectangle(0, 0, 960, 540), Color.White);
                }
                if (AvoidMinigameVerlauf == -1)
                {
                    spriteBatch.Draw(AvoidItTitle, new Rectangle(0, 0, 960, 540), Color.White);
                }
            }
            #endregion
            #region Gamemode 7
            if (Gamemode == 7)
            {
                for (int i = 0; i < tiles.Count; i++)
                {
                    if(tiles[i].Active)
                    {
                        tiles[i].Draw(spriteBatch);
                    }
                }
                RPGHero.Draw(spriteBatch);
                // RPGMinigameVerlauf selects which menu panels appear. State 5 repeats the panels
                // of state 2 and adds the item panel.
                if(RPGMinigameVerlauf == 2)
                {
                    spriteBatch.Draw(RPGMenuTexture, new Rectangle(300, 204, 108, 57), Color.White);
                    spriteBatch.Draw(RPGLevTexture, new Rectangle(405, 156, 72, 27), Color.White);
                    spriteBatch.Draw(RPGHPTexture, new Rectangle(405, 180, 60, 27), Color.White);
                }
                if (RPGMinigameVerlauf == 3)
                {
                    spriteBatch.Draw(RPGBattlemenuTexture, new Rectangle(324, 153, 171, 237), Color.White);
                    spriteBatch.Draw(RPGMonsterTexture, new Rectangle(RPGMonsterX, 153, 171, 168), Color.White);
                    spriteBatch.Draw(RPGHPTexture, new Rectangle(288, 333, 60, 27), Color.White);
                }
                if (RPGMinigameVerlauf == 4)
                {
                    spriteBatch.Draw(RPGinnmenuTexture, new Rectangle(300, 201, 183, 75), Color.White);
                    spriteBatch.Draw(RPGHPTexture, new Rectangle(408, 177, 60, 27), Color.White);
                }
                if (RPGMinigameVerlauf == 5)
                {
                    spriteBatch.Draw(RPGMenuTexture, new Rectangle(300, 204, 108, 57), Color.White);
                    spriteBatch.Draw(RPGLevTexture, new Rectangle(405, 156, 72, 27), Color.White);
                    spriteBatch.Draw(RPGHPTexture, new Rectangle(405, 180, 60, 27), Color.White);
                    spriteBatch.Draw(RPGItemTexture, new Rectangle(405, 204, 150, 75), Color.White);
                }
                // Any negative state shows the title screen, placed 48 pixels in and 675 wide.
                if (RPGMinigameVerlauf < 0)
                {
                    spriteBatch.Draw(MicroRPGScreenTexture, new Rectangle(48, 0, 675, 540), Color.White);
                }
                // The TV background comes after the RPG content, so that content shows only
                // through its transparent parts.
                spriteBatch.Draw(TVbgTexture, new Rectangle(0, 0, 960, 540), Color.White);
            }
            #endregion
            #region Special effects 2
            // Sword slashes and explosions sit outside every Gamemode check, so they are drawn in
            // every mode while present.
            if (Swordslash.Active)
            {
                Swordslash.Draw(spriteBatch);
            }


            for (int i = 0; i < explosions.Count; i++)
            {
                explosions[i].Draw(spriteBatch);
            }
            #endregion
            #region Gamemode 7
            if(Gamemode == 7)
            {
                // The TV foreground at alpha 140 is layered over the explosions, so they appear
                // behind the screen glass.
                spriteBatch.Draw(TVfgTexture, new Rectangle(0, 0, 960, 540), new Color(255, 255, 255, 140));
            }
            #endregion
            #region Backgrounds
            if (Gamemode < 5)
            {
                // Two black copies of secondTopground, tinted by shadowpower, are drawn at (0, 0)
                // and (-640, -360). Together they span -640 to 1600 horizontally around the
                // screen.
                spriteBatch.Draw(secondTopground, new Rectangle(0, 0, 1600, 900), new Color(0, 0, 0, shadowpower));
                spriteBatch.Draw(secondTopground, new Rectangle(-640, -360, 1600, 900), new Color(0, 0, 0, shadowpower));
                spriteBatch.Draw(mainTopground, new Rectangle(0, 0, 960, 540), Color.White);
            }

            if (Level > 17 && Level < 23)
            {
                // Each car first gets a black, alpha-100 copy drawn 50 pixels lower as its shadow,
                // then the car itself on top.
                spriteBatch.Draw(Car2Texture, new Rectangle(270, Car1Y + 50, 57, 72), new Color(0, 0, 0, 100));
                spriteBatch.Draw(Car1Texture, new Rectangle(600, Car2Y + 50, 57, 72), new Color(0, 0, 0, 100));

                spriteBatch.Draw(Car2Texture, new Rectangle(270, Car1Y, 57, 72), Color.White);
                spriteBatch.Draw(Car1Texture, new Rectangle(600, Car2Y, 57, 72), Color.White);
            }
            if (Level > 17 && Level < 23)
            {
                spriteBatch.Draw(RainTexture, new Rectangle(WaterX, 0, 1089, 540), new Color(255, 255, 255, 50));
            }
            #endregion
            #region Special Effects
            // Powerfield is drawn when Thunderactive is 1 or when Gameoverstyle is 1.
            if (Thunderactive == 1 || Gameoverstyle == 1)
            {
                Powerfield.Draw(spriteBatch);
            }
            #endregion
            #region HUD
            // Together with the inner check, the HUD appears only for Gamemode values below 5
            // other than 1.
            if (Gamemode != 1)
            {
                if (Gamemode < 5)
                {
                    // The bar is 3 pixels wide per health point; for example, Health 40 gives a
                    // 120-pixel bar. It is drawn before hudTexture, so the frame lies over it.
                    spriteBatch.Draw(healthbarTexture, new Rectangle(64, 55, player.Health * 3, 30), Color.White);

                    // The HUD image is offset by 40 pixels while keeping full-screen size, so its
                    // right and bottom 40 pixels fall outside the 960x540 view.
                    spriteBatch.Draw(hudTexture, new Rectangle(40, 40, 960, 540), Color.White);

                    if (ButtonSpark.Active)
                    {
                        ButtonSpark.Draw(spriteBatch);
                    }
                    spriteBatch.Draw(AbuttonTexture, new Rectangle(229, 52, 51, 51), Color.White);
                    spriteBatch.Draw(SbuttonTexture, new Rectangle(292, 52, 51, 51), Color.White);

                    if (poweruptimer > 0)
                    {
                        spriteBatch.Draw(powerlightTexture, new Rectangle(490, 59, 51, 48), Color.White);
                    }

                    // Three single-digit textures sit side by side 21 pixels apart, and whichever
                    // textures are assigned to them form the three-digit number.
                    spriteBatch.Draw(HunderterTexture, new Rectangle(118, 106, 18, 24), Color.White);
                    spriteBatch.Draw(ZehnerTexture, new Rectangle(139, 106, 18, 24), Color.White);
                    spriteBatch.Draw(EinerTexture, new Rectangle(160, 106, 18, 24), Color.White);

                    // Because this sits inside the HUD check, the credits only appear in those
                    // level modes, once Boss is 8 and Bosswait exceeds 1.
                    if (Boss == 8 && Bosswait > 1)
                    {
                        spriteBatch.Draw(Credits, new Rectangle(0, 0, 960, 540), Color.White);
                    }

                }

            }
            #endregion
            #region Editor
            // This screen layer is drawn in every mode except 2 and 3 while Screenfill is 1,
            // covering the gameplay drawn so far.
            if (Gamemode != 2 && Screenfill == 1 && Gamemode != 3)
            {
                spriteBatch.Draw(screenbg, new Rectangle(ScreenbgPositionX, 0, 2271, 1560), Color.White);
                spriteBatch.Draw(screen, new Rectangle(0, 0, 960, 540), Color.White);
                Cinematicanimation.Draw(spriteBatch);
                if(StartupVerlauf == 11)
                {
                    spriteBatch.Draw(minigameanzeige, new Rectangle(380, 350, 168, 60), Color.White);
                }
            }
            #endregion

            // The cover is drawn every frame. Its alpha comes from Screentransition and its
            // horizontal offset from screencoverX, so it is invisible at alpha 0.
            spriteBatch.Draw(screencover, new Rectangle(screencoverX, 0, 960, 540), new Color(255, 255, 255, Screentransition));


            // The pause screen appears in Gamemode 4 and also inside the avoid minigame when its
            // state is 4.
            if(Gamemode==4 || AvoidMinigameVerlauf == 4)
            {
                spriteBatch.Draw(pausescreen, new Rectangle(0, 0, 960, 540), Color.White);
            }
            if (Gamemode == 1)
            {
                spriteBatch.Draw(Balken, new Rectangle(0, 0, 960, 540), Color.White);
            }
            if (Gamemode == 8)
            {
                spriteBatch.Draw(Purchasescreen, new Rectangle(0, 0, 960, 540), Color.White);
            }

            


            // End flushes the deferred batch into renderTarget. The target must be unbound before
            // it is read as a texture below.
            spriteBatch.End();
            #endregion

            #region Postprocessing
            // A null target sends the following drawing to the back buffer.
            GraphicsDevice.SetRenderTarget(null);
           
            GraphicsDevice.Clear(Color.Black);
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, DepthStencilState.None, RasterizerState.CullCounterClockwise);
            // Matching 960x540 source and destination rectangles copy the top-left 960x540 of the
            // target one to one, without scaling.
            spriteBatch.Draw(renderTarget, new Rectangle(0, 0, 960, 540), new Rectangle(0, 0, 960, 540), Color.White);

            spriteBatch.End();
            #endregion

            // base.Draw is called last, after both passes have finished.
            base.Draw(gameTime);
        }
        #endregion
    }
}
