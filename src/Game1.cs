/*
 * Holds the whole game's state as private fields of one XNA Game subclass: graphics objects,
 * textures, sounds, songs, animations, object lists, timers, input snapshots and plain int and
 * float counters. The class is partial, so every declaration of Game1 compiles into one type and
 * all its methods share these fields. The Game base class calls those methods each frame, and
 * these fields keep their values from one call to the next. None of the fields is assigned here,
 * so each starts at its type's default: null for references, 0 for numbers, TimeSpan.Zero for
 * durations, and an all-zero value for structs.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Collections.Generic;
#endregion

namespace raadx
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// XNA expects the GraphicsDeviceManager to be created from the game instance before the
        /// graphics device exists. SpriteBatch and RenderTarget2D both need that device, so they
        /// can only be built after it is ready.
        /// </summary>
        GraphicsDeviceManager graphics;
        /// <summary>
        /// SpriteBatch draws only between its Begin and End calls. A Draw outside such a pair, or a
        /// second Begin before End, throws InvalidOperationException.
        /// </summary>
        SpriteBatch spriteBatch;
        /// <summary>
        /// A RenderTarget2D is a Texture2D that can be set as the draw target through
        /// GraphicsDevice.SetRenderTarget. What is drawn into it can then be drawn again like any
        /// texture once the target is reset to the back buffer. It holds GPU memory and is
        /// IDisposable.
        /// </summary>
        RenderTarget2D renderTarget;

        /// <summary>
        /// Both ints start at 0, so any code that branches on them sees 0 until something assigns a
        /// value.
        /// </summary>
        int Gamemode;
        int Level;
        /// <summary>
        /// PlayerIndex is an enum whose default is PlayerIndex.One (value 0). A GamePad query made
        /// with this field before it is assigned reads the first controller.
        /// </summary>
        PlayerIndex controllingPlayer;
        /// <summary>
        /// Null until assigned, so any member access through it before then throws
        /// NullReferenceException.
        /// </summary>
        Player player;

        /// <summary>
        /// Every Texture2D field here stays null until assigned. XNA's SpriteBatch.Draw throws
        /// ArgumentNullException when given a null texture, so every texture that is drawn must be
        /// loaded first.
        /// </summary>
        Texture2D hudTexture;
        Texture2D healthbarTexture;
        Texture2D AbuttonTexture;
        Texture2D SbuttonTexture;
        Texture2D hudswordTexture;
        Texture2D hudkingswordTexture;
        Texture2D hudfireTexture;
        Texture2D hudbowTexture;
        Texture2D hudboltTexture;
        Texture2D hudspearTexture;
        Texture2D spaceTexture;
        Texture2D sparkTexture;
        /// <summary>
        /// ButtonSpark is declared apart from sparkTexture, so assigning the texture does not set
        /// up the animation.
        /// </summary>
        Animation ButtonSpark;

        Texture2D HunderterTexture;
        Texture2D ZehnerTexture;
        Texture2D EinerTexture;
        /// <summary>
        /// Zehner and Einer are plain ints starting at 0; no range is enforced on them at this
        /// point.
        /// </summary>
        int Zehner;
        int Einer;
        /// <summary>
        /// Zahl0 through Zahl9 are ten separate fields, not an array. Each one must be assigned on
        /// its own, and no index can pick one directly.
        /// </summary>
        Texture2D Zahl0;
        Texture2D Zahl1;
        Texture2D Zahl2;
        Texture2D Zahl3;
        Texture2D Zahl4;
        Texture2D Zahl5;
        Texture2D Zahl6;
        Texture2D Zahl7;
        Texture2D Zahl8;
        Texture2D Zahl9;

        /// <summary>
        /// Eight credit textures, Credits and Credits1 through Credits7, are likewise separate
        /// fields that each need their own assignment.
        /// </summary>
        Texture2D Credits;
        Texture2D Credits1;
        Texture2D Credits2;
        Texture2D Credits3;
        Texture2D Credits4;
        Texture2D Credits5;
        Texture2D Credits6;
        Texture2D Credits7;

        Texture2D Nopescreen;
        Texture2D Buyscreen;
        Texture2D Purchasescreen;
        Texture2D Balken;

        Texture2D screenbg;
        /// <summary>
        /// Being ints, ScreenbgPositionX and screencoverX store only whole numbers. Any fractional
        /// step must be rounded or truncated before it is stored, or the motion it describes loses
        /// its remainder.
        /// </summary>
        int ScreenbgPositionX;
        Texture2D screen;
        Texture2D screencover;
        int screencoverX;
        Texture2D title;
        Texture2D titlescroll;
        int Screentransition;
        Texture2D map;

        int StartupVerlauf;

        Animation Cinematicanimation;
        /// <summary>
        /// Cutscenetimeline starts at 0, and cutsceneTime and previouscutsceneTime both start at
        /// TimeSpan.Zero.
        /// </summary>
        int Cutscenetimeline;
        TimeSpan cutsceneTime;
        TimeSpan previouscutsceneTime;

        Texture2D victoryscreen;
        Texture2D defeatscreen;
        Texture2D blackscreen;
        Texture2D talebegin;
        Texture2D talefuture;
        Texture2D cloudsbg;
        Texture2D zeppelin;
        Texture2D zeppelinshadow;
        Texture2D zeppelinarmy;
        Texture2D airship;
        Texture2D airshipexplode;
        Texture2D badguy;
        Texture2D pausescreen;
        Texture2D thankyouscreen;
        Texture2D linksscreen;
        Texture2D menu;
        Texture2D hand;
        Texture2D minigamemenu;
        Texture2D minigameanzeige;
        Texture2D minigameanzeige1;
        Texture2D minigameanzeige2;
        Texture2D cutscenelevel3screen;
        Texture2D cutscenelevel4screen;
        Texture2D cutscenelevel5screen;
        Texture2D cutscenelevel7screen;
        Texture2D lastscenescreen;
        Texture2D cutscenelevel7spacescreen;
        Texture2D splash;
        Texture2D miss;
        Texture2D microhero;
        Texture2D badguyfloating;
        Texture2D energycharge;
        Texture2D whitescreen;
        Texture2D badguydone;
        Texture2D meli;

        Texture2D earthcrystalTexture;
        Animation earthcrystal;
        Texture2D earthguardian;

        Texture2D timetraveltexture;
        /// <summary>
        /// timetravel is an int beside the float RotationAngle. SpriteBatch.Draw reads any rotation
        /// passed to it in radians, so a full turn is about 6.283.
        /// </summary>
        int timetravel;
        float RotationAngle;
        Texture2D caldadexlogo;
        
        Texture2D skinscreen;

        Animation Swordslash;
        
        /// <summary>
        /// Rectangle is a value type, so assigning Hitbox copies its four ints. The default Hitbox
        /// has X, Y, Width and Height all 0.
        /// </summary>
        Rectangle Hitbox;
        Texture2D obtainedmessage;
        
        Texture2D powerupsTexture;
        Animation Powerup;
        int Poweruporb;
        int LastPowerup;
        /// <summary>
        /// Like every other TimeSpan pair in the class, PowerupTime and previousPowerupTime both
        /// start at TimeSpan.Zero, so the difference between them starts at zero.
        /// </summary>
        TimeSpan PowerupTime;
        TimeSpan previousPowerupTime;

        int Itemuse;

        Texture2D SmokecloudTexture;
        Animation Arrowfire;
        int Arrowactive;
        Texture2D ThunderstruckTexture;
        int Thunderactive;
        Animation Powerfield;
        Texture2D HealingTexture;

        int Gameoverstyle;
        Texture2D GameoverstyleTexture;

        int Spearactive;
        Texture2D SpearTexture;
        /// <summary>
        /// Vector2 is a struct of two floats that defaults to (0, 0). Writing Spearposition.X
        /// changes the field in place because the field is accessed directly, not through a
        /// property copy.
        /// </summary>
        Vector2 Spearposition;
        int Spearusing;
        TimeSpan SpearusingTime;
        TimeSpan previousSpearusingTime;

        int poweruptimer;
        Texture2D powerlightTexture;
        Texture2D powerlight1Texture;
        Texture2D powerlight2Texture;
        Texture2D powerlight3Texture;

        int Dragonactive;
        Texture2D dragonTexture;
        Animation Dragon;

        int Kingactive;
        Texture2D kingTexture;
        Texture2D king1Texture;
        Texture2D king2Texture;
        Texture2D kingswordTexture;
        Texture2D kingattackTexture;
        Animation Kingsword;
        Animation King;

        int Windactive;
        Texture2D WindTexture;
        Texture2D WindTheKnightRightTexture;
        Texture2D WindTheKnightLeftTexture;
        /// <summary>
        /// Windspeed is the only float in this group. The other wind fields are an int, three
        /// textures and a TimeSpan pair.
        /// </summary>
        float Windspeed;
        TimeSpan WindshadowTime;
        TimeSpan previousWindshadowTime;

        /// <summary>
        /// Keeping the previous snapshot beside the current one lets a new press be told apart from
        /// a key held down, by comparing the two. A default KeyboardState reports no key down.
        /// </summary>
        KeyboardState currentKeyboardState;
        KeyboardState previousKeyboardState;
        /// <summary>
        /// A default GamePadState reports IsConnected as false and all buttons released, so
        /// comparisons against it see no input.
        /// </summary>
        GamePadState currentGamePadState;
        GamePadState previousGamePadState;

        /// <summary>
        /// playerMoveSpeed is 0f until assigned, so movement scaled by it stays zero until then.
        /// </summary>
        float playerMoveSpeed;

        Texture2D playerTexture;
        Texture2D player1Texture;
        Texture2D player2Texture;
        Texture2D playerarrowTexture;
        Texture2D swordTexture;
        Texture2D sword1Texture;
        Texture2D sword2Texture;
        Texture2D sword3Texture;

        int swordslashes;
        TimeSpan SlashTime;
        TimeSpan previousSlashTime;

        TimeSpan SlashHitableTime;
        TimeSpan previousSlashHitableTime;

        int slashhitable;

        int slashrecovery;


        /// <summary>
        /// chosenskin is an int starting at 0. Six texture sets follow it (normal, wolf, retro,
        /// knight, rpg, dracula), and each set has two skin textures and one arrow texture.
        /// </summary>
        int chosenskin;

        Texture2D normalskin1Texture;
        Texture2D normalskin2Texture;
        Texture2D normalarrowTexture;

        Texture2D wolfskin1Texture;
        Texture2D wolfskin2Texture;
        Texture2D wolfarrowTexture;

        Texture2D retroskin1Texture;
        Texture2D retroskin2Texture;
        Texture2D retroarrowTexture;

        Texture2D knightskin1Texture;
        Texture2D knightskin2Texture;
        Texture2D knightarrowTexture;

        Texture2D rpgskin1Texture;
        Texture2D rpgskin2Texture;
        Texture2D rpgarrowTexture;

        Texture2D draculaskin1Texture;
        Texture2D draculaskin2Texture;
        Texture2D draculaarrowTexture;

        Texture2D mainBackground;
        Texture2D secondTopground;
        Texture2D mainTopground;
        Texture2D world1;
        Texture2D world1top;
        Texture2D world1water;
        /// <summary>
        /// The water, top-ground and rain textures come in A/B or numbered variants alongside a
        /// base field of the same type.
        /// </summary>
        Texture2D world1waterA;
        Texture2D world1waterB;
        Texture2D world2;
        Texture2D world2top;
        Texture2D world3;
        Texture2D world3top;
        Texture2D world4;
        Texture2D world4top;
        Texture2D world4topA;
        Texture2D world4topB;
        Texture2D world4water;
        Texture2D world4waterA;
        Texture2D world4waterB;
        Texture2D world6;
        Texture2D world6top;
        Texture2D world7;
        Texture2D world7top;

        /// <summary>
        /// Weather and WaterX are ints starting at 0, next to the weather textures and timers.
        /// </summary>
        int Weather;
        int WaterX;

        Texture2D StrongrainTexture;
        Texture2D LightrainTexture;
        Texture2D VerylightrainTexture;
        Texture2D CloudsTexture;
        Animation WeatherAnimation;
        TimeSpan WaterchangeTime;
        TimeSpan previousWaterchangeTime;

        Texture2D WatersplashTexture;
        TimeSpan WatersplashTime;
        TimeSpan previousWatersplashTime;

        Texture2D ThunderboltballTexture;


        TimeSpan RainchangeTime;
        TimeSpan previousRainchangeTime;

        Texture2D RainTexture;
        Texture2D Rain1Texture;
        Texture2D Rain2Texture;

        Texture2D People1Texture;
        Texture2D People2Texture;
        int People2Y;
        Texture2D Car1Texture;
        Texture2D Car2Texture;

        /// <summary>
        /// spawntickets is a plain int starting at 0.
        /// </summary>
        int spawntickets;

        Texture2D enemyTexture;
        Texture2D enemy2Texture;
        Texture2D enemy3Texture;
        Texture2D finalenemyTexture;
        Texture2D boss1Texture;
        Texture2D boss2Texture;
        Texture2D boss3headATexture;
        Texture2D boss3headBTexture;
        Texture2D boss3tailTexture;
        Texture2D boss4Texture;
        Texture2D boss5Texture;
        Texture2D boss5bodyTexture;
        /// <summary>
        /// boss5bodyX and boss5bodyactive are ints stored apart from boss5bodyTexture. boss6mode is
        /// likewise an int beside boss6Texture.
        /// </summary>
        int boss5bodyX;
        int boss5bodyactive;

        Texture2D boss6Texture;
        int boss6mode;

        Texture2D finalbossTexture;
        Texture2D finalboss2Texture;
        Texture2D finalboss3Texture;

        Texture2D finalbossintroTexture;
        Texture2D finalbossintro1Texture;
        Texture2D finalbossintro2Texture;
        Texture2D finalbossintro3Texture;
        Texture2D finalbossintro4Texture;
        Texture2D finalbossintro5Texture;

        /// <summary>
        /// The list is null until constructed, so Add or foreach on it before then throws
        /// NullReferenceException. Removing items inside a foreach over a List throws
        /// InvalidOperationException. Removal during a pass has to walk an index, usually backwards
        /// so skipped items are not missed.
        /// </summary>
        List<Enemy> enemies;

        int Boss;
        TimeSpan BossmoveTime;
        TimeSpan previousBossmoveTime;
        int Bosswait;
        int BossMoveY;
        int BossMoveX;

        TimeSpan FinalBossthrowTime;
        TimeSpan previousFinalBossthrowTime;

        TimeSpan enemySpawnTime;
        TimeSpan previousSpawnTime;

        /// <summary>
        /// One shared Random instance avoids creating several in quick succession. On .NET
        /// Framework, instances created that way can get the same clock-based seed and produce
        /// identical sequences.
        /// </summary>
        Random random;

        Texture2D projectileTexture;
        /// <summary>
        /// Player projectiles and enemy projectiles are held in two lists of different element
        /// types, and each must be constructed on its own.
        /// </summary>
        List<Projectile> projectiles;
        List<Enemyprojectile> Enemyprojectiles;

        int Arrowfiring;

        Texture2D fireTexture;
        Texture2D cannonballTexture;
        TimeSpan cannonballTime;
        TimeSpan previouscannonballTime;

        Texture2D scytheTexture;
        
        Texture2D eyeballTexture;
        
        Texture2D rockTexture;
        TimeSpan rockTime;
        TimeSpan previousrockTime;
        TimeSpan fireTime;
        TimeSpan previousFireTime;
        TimeSpan dragonfireTime;
        TimeSpan previousDragonFireTime;

        Texture2D thunderboltTexture;

        Texture2D swordprojectileTexture;


        Texture2D explosionTexture;
        Texture2D explosion2Texture;
        Texture2D explosion3Texture;
        Texture2D explosion4Texture;
        Texture2D bigexplosionTexture;
        Texture2D finalbossattackTexture;
        /// <summary>
        /// explosions holds Animation values in a List and follows the same null and removal rules
        /// as the other lists.
        /// </summary>
        List<Animation> explosions;

        Texture2D pixelTexture;
        Texture2D Controls;
        
        /// <summary>
        /// In XNA, each SoundEffect.Play starts its own playback, so several plays of one effect
        /// can overlap.
        /// </summary>
        SoundEffect sword1Sound;
        SoundEffect sword2Sound;

        SoundEffect hurt1Sound;
        SoundEffect hurt2Sound;
        SoundEffect hurt3Sound;
        SoundEffect hurt4Sound;

        SoundEffect explode1Sound;
        SoundEffect bossexplodeSound;
        SoundEffect beamSound;
        SoundEffect fireSound;
        SoundEffect ThunderboltSound;
        SoundEffect BowSound;
        SoundEffect transformSound;
        SoundEffect healSound;
        SoundEffect thunderSound;
        SoundEffect CaldadexSound;
        SoundEffect ChosenSound;

        /// <summary>
        /// Songs play through MediaPlayer, which plays one song at a time. Starting another
        /// replaces the current one.
        /// </summary>
        Song titlemusic;
        Song rockoftheme;
        Song rockoforgan;
        Song boss1;
        Song boss2;
        Song bossfinal;
        Song sad;
        Song bossfinal2;
        Song future;
        Song ultralevel;
        Song rockof;

        int minigamekingstart;

        Texture2D bloodTexture;

        Animation Kingplayer1;
        Animation Kingplayer2;
        Animation Swordplayer1;
        Animation Swordplayer2;

        /// <summary>
        /// The player1 fields mirror the player2 fields: idle, walking, attack1, swordidle and
        /// swordattack1 textures, attack and defense status ints, two TimeSpan pairs and an aktion
        /// int.
        /// </summary>
        Texture2D player1idleTexture;
        Texture2D player1walkingTexture;
        Texture2D player1attack1Texture;
        Texture2D player1swordidleTexture;
        Texture2D player1swordattack1Texture;

        int player1attackstatus;
        int player1defensestatus;

        TimeSpan player1Time;
        TimeSpan previousplayer1Time;

        TimeSpan player1HalfTime;
        TimeSpan previousplayer1HalfTime;

        int player1aktion;

        Texture2D player2idleTexture;
        Texture2D player2walkingTexture;
        Texture2D player2attack1Texture;
        Texture2D player2swordidleTexture;
        Texture2D player2swordattack1Texture;
        /// <summary>
        /// minigamekingbgTexture sits among the player2 fields but has no player1 counterpart.
        /// </summary>
        Texture2D minigamekingbgTexture;

        int player2attackstatus;
        int player2defensestatus;

        TimeSpan player2Time;
        TimeSpan previousplayer2Time;

        TimeSpan player2HalfTime;
        TimeSpan previousplayer2HalfTime;

        int player2aktion;

        Song avoidsong;
        /// <summary>
        /// AvoidPaperCount and AvoidScreenTrans start at 0. The counter has
        /// AvoidPaperCounterTexture plus nine numbered textures, 0 through 8.
        /// </summary>
        int AvoidPaperCount;
        int AvoidScreenTrans;

        TimeSpan ItTime;
        TimeSpan previousItTime;

        Animation AvoidPlayer;
        Animation AvoidIt;
        Animation AvoidLight;
        Animation AvoidPaper;

        Texture2D AvoidPlayerTexture;
        Texture2D AvoidPaperTexture;

        Texture2D AvoidPaperCounterTexture;
        Texture2D AvoidPaperCounter0Texture;
        Texture2D AvoidPaperCounter1Texture;
        Texture2D AvoidPaperCounter2Texture;
        Texture2D AvoidPaperCounter3Texture;
        Texture2D AvoidPaperCounter4Texture;
        Texture2D AvoidPaperCounter5Texture;
        Texture2D AvoidPaperCounter6Texture;
        Texture2D AvoidPaperCounter7Texture;
        Texture2D AvoidPaperCounter8Texture;

        Texture2D AvoidScreenTexture;
        Texture2D AvoidAwayTexture;

        Texture2D AvoidTileTexture;
        Texture2D AvoidWallTexture;

        Texture2D AvoidLightTexture;
        Texture2D AvoidItTexture;
        Texture2D AvoidItTitle;
        Texture2D AvoidItRun;

        /// <summary>
        /// tiles is another list that stays null until constructed.
        /// </summary>
        List<Tiles> tiles;
        SoundEffect ItSound;

        Song adventure;
        Song forest;
        Song dungeon;
        Song cave;
        Song credits;
        Song cutscene;
        Song travelling;

        /// <summary>
        /// RPGMinigameWorld, RPGRandomencounter and RPGOrbCount are ints starting at 0.
        /// </summary>
        int RPGMinigameWorld;
        int RPGRandomencounter;
        int RPGOrbCount;

        Animation RPGHero;
        /// <summary>
        /// RPGGoal is a Vector2 and starts at (0, 0).
        /// </summary>
        Vector2 RPGGoal;

        Texture2D RPGText1Texture;
        Texture2D RPGText2Texture;
        Texture2D RPGDestinationTexture;
        Texture2D RPGHeroTexture;
        Texture2D RPGGrassTexture;
        Texture2D RPGForestTexture;
        Texture2D RPGWaterTexture;
        Texture2D RPGCastleTexture;
        Texture2D RPGCastle1Texture;
        Texture2D RPGCastle2Texture;
        Texture2D RPGVillageTexture;
        Texture2D RPGTreeTexture;
        Texture2D RPGWaterpalace1Texture;
        Texture2D RPGWaterpalace2Texture;
        Texture2D RPGWatertempelTexture;
        Texture2D RPGMountainTexture;
        Texture2D RPGGreenorbTexture;
        Texture2D RPGRedorbTexture;
        Texture2D RPGBlueorbTexture;
        Texture2D RPGLastorbTexture;
        Texture2D TVbgTexture;
        Texture2D TVfgTexture;
        Texture2D MicroRPGScreenTexture;
        Texture2D MicroRPGTitleTexture;
        Texture2D MicroRPGGameoverTexture;
        Texture2D MicroRPGVictoryTexture;
        Texture2D RPGMenuTexture;
        Texture2D RPGMenu1Texture;
        Texture2D RPGMenu2Texture;

        Texture2D RPGItemTexture;
        Texture2D RPGItem0Texture;
        Texture2D RPGItem1Texture;
        Texture2D RPGItem2Texture;
        Texture2D RPGItem3Texture;

        Texture2D RPGLevTexture;
        Texture2D RPGLev1Texture;
        Texture2D RPGLev2Texture;
        Texture2D RPGLev3Texture;
        Texture2D RPGLev4Texture;
        Texture2D RPGLevelupTexture;

        Texture2D RPGinnmenuTexture;
        Texture2D RPGinnmenu1Texture;
        Texture2D RPGinnmenu2Texture;

        Texture2D RPGBattlemenuTexture;
        Texture2D RPGBattlemenu1Texture;
        Texture2D RPGBattlemenu2Texture;

        Texture2D RPGMonsterTexture;
        Texture2D RPGMonster1Texture;
        Texture2D RPGMonster2Texture;
        Texture2D RPGMonster3Texture;
        Texture2D RPGMonster4Texture;
        Texture2D RPGMonster5Texture;
        Texture2D RPGMonster6Texture;
        Texture2D RPGMonster7Texture;
        Texture2D RPGMonster8Texture;
        /// <summary>
        /// The monster set has RPGMonsterTexture plus nine numbered textures, ten fields in all.
        /// The HP set has RPGHPTexture plus eight numbered ones, nine in all.
        /// </summary>
        Texture2D RPGMonster9Texture;

        Texture2D RPGHPTexture;
        Texture2D RPGHP1Texture;
        Texture2D RPGHP2Texture;
        Texture2D RPGHP3Texture;
        Texture2D RPGHP4Texture;
        Texture2D RPGHP5Texture;
        Texture2D RPGHP6Texture;
        Texture2D RPGHP7Texture;
        Texture2D RPGHP8Texture;

        /// <summary>
        /// RPGXP is a plain int starting at 0, with no cap enforced on it at this point.
        /// </summary>
        int RPGXP;

        /// <summary>
        /// Despite its name, AttackAnimation is an int, not an Animation, and starts at 0.
        /// </summary>
        int AttackAnimation;
    }
}
