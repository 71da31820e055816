/*
 * Sets the game's starting state. Field initializers give fixed starting values for scene and
 * minigame positions and counters. The constructor attaches the graphics device manager and the
 * content root. Initialize fixes a 960 by 540 back buffer, creates an off-screen render target of
 * the same size, and creates the player, the random generator and empty lists for enemies,
 * projectiles, explosions and tiles. Most timed actions get a pair of fields: a previous-time
 * value reset to zero and an interval. base.Initialize runs last, after every field here is set.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace raadx
{
    /// <summary>
    /// This is the main type for your game.
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        int Hunderter = 2;
        int Screenfill = 1;
        int shadowpower = 50;

        //Minigame 1:
        int People1Y = -180;
        int Car1Y = 180;
        int Car2Y = 700;

        //ending
        int finalbossintroY = -200;

        //minigame 2
        int AvoidMinigameVerlauf = -1;

        //minigame 3
        int RPGMinigameVerlauf = -1;
        int RPGMonsterX = 324;
        int RPGMonsterHP = 3;

        public Game1()
        {
            // The device manager has to exist from the constructor onward so the game has graphics
            // to configure when Initialize runs.
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
        }

        protected override void Initialize()
        {
            graphics.PreferredBackBufferWidth = 960;
            graphics.PreferredBackBufferHeight = 540;
            // ApplyChanges must come before the render target is built, so the presentation
            // parameters read below already report 960 by 540.
            graphics.ApplyChanges();

            // Sized from the presentation parameters rather than constants, so it follows whatever
            // back buffer ApplyChanges produced; it has no mipmaps and uses a 16-bit depth buffer.
            renderTarget = new RenderTarget2D(
                GraphicsDevice,
                GraphicsDevice.PresentationParameters.BackBufferWidth,
                GraphicsDevice.PresentationParameters.BackBufferHeight,
                false,
                SurfaceFormat.Color,
                DepthFormat.Depth16);

            player = new Player();

            previouscutsceneTime = TimeSpan.Zero;
            cutsceneTime = TimeSpan.FromSeconds(1.0f);

            previousSlashTime = TimeSpan.Zero;
            SlashTime = TimeSpan.FromSeconds(0.3f);

            previousSlashHitableTime = TimeSpan.Zero;
            SlashHitableTime = TimeSpan.FromSeconds(0.075f);

            playerMoveSpeed = 4.0f;

            previousWindshadowTime = TimeSpan.Zero;
            WindshadowTime = TimeSpan.FromSeconds(0.1f);

            // Created empty rather than left null, so entries can be added and the list walked
            // before anything has spawned.
            enemies = new List<Enemy>();
            previousSpawnTime = TimeSpan.Zero;
            enemySpawnTime = TimeSpan.FromSeconds(0.6f);

            previousBossmoveTime = TimeSpan.Zero;
            BossmoveTime = TimeSpan.FromSeconds(1.0f);

            previousFinalBossthrowTime = TimeSpan.Zero;
            FinalBossthrowTime = TimeSpan.FromSeconds(0.5f);

            previousSpearusingTime = TimeSpan.Zero;
            SpearusingTime = TimeSpan.FromSeconds(0.5f);

            previousPowerupTime = TimeSpan.Zero;
            PowerupTime = TimeSpan.FromSeconds(4.0f);

            previousrockTime = TimeSpan.Zero;
            rockTime = TimeSpan.FromSeconds(3.0f);

            previousWaterchangeTime = TimeSpan.Zero;
            WaterchangeTime = TimeSpan.FromSeconds(2.0f);

            previousWatersplashTime=TimeSpan.Zero;
            WatersplashTime=TimeSpan.FromSeconds(0.05f);

            previousRainchangeTime = TimeSpan.Zero;
            RainchangeTime = TimeSpan.FromSeconds(0.5f);

            random = new Random();

            projectiles = new List<Projectile>();
            Enemyprojectiles = new List<Enemyprojectile>();

            previouscannonballTime = TimeSpan.Zero;
            cannonballTime = TimeSpan.FromSeconds(0.5f);
            // Unlike the other intervals, fireTime and dragonfireTime get no previous-time field
            // here.
            fireTime = TimeSpan.FromSeconds(0.15f);
            dragonfireTime = TimeSpan.FromSeconds(0.05f);

            explosions = new List<Animation>();

            //Animationszeiten
            previousplayer1Time = TimeSpan.Zero;
            // Each step lasts 0.2525 s, and the half timers below use 0.12675 s, close to half of
            // that (0.12625).
            player1Time = TimeSpan.FromSeconds(0.2525f);

            previousplayer2Time = TimeSpan.Zero;
            player2Time = TimeSpan.FromSeconds(0.2525f);

            previousplayer1HalfTime = TimeSpan.Zero;
            player1HalfTime = TimeSpan.FromSeconds(0.12675f);

            previousplayer2HalfTime = TimeSpan.Zero;
            player2HalfTime = TimeSpan.FromSeconds(0.12675f);

            tiles = new List<Tiles>();

            previousItTime = TimeSpan.Zero;
            ItTime = TimeSpan.FromSeconds(4.5f);
            // In XNA the base call runs LoadContent, so every list and timer above exists before
            // content loading and the first Update.
            base.Initialize();
        }
    }
}
