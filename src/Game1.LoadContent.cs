/*
 * Loads every texture, sound effect and song the game uses through the content pipeline, then sets
 * the starting value of each field that later points at one of several loaded textures, such as
 * the score digits, credits page, title screen, HUD buttons and world layers. It also builds and
 * initializes the Animation objects for the player, weapons, cutscene actors, weather and the
 * minigames, and places the player. Because those animations and aliases copy fields set earlier
 * in the same method, each asset must be loaded before the line that reads it. A missing asset
 * makes Content.Load throw, which stops the method there and leaves every later field unset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace raadx
{
    public partial class Game1 : Game
    {
        /// <summary>
        /// Runs once when MonoGame starts the game, after Initialize and before the first Update or
        /// Draw, so every field set here is ready when the game loop first reads it.
        /// </summary>
        protected override void LoadContent()
        {
            // The sprite batch needs the graphics device, which exists by the time LoadContent
            // runs.
            spriteBatch = new SpriteBatch(base.GraphicsDevice);
            // This local Animation is used only to build the player: it is initialized with
            // playerTexture and then handed to player.Initialize.
            Animation animation = new Animation();
            // The ContentManager caches assets by name, so loading "character/player" again
            // returns the same Texture2D instance instead of a new copy.
            playerTexture = base.Content.Load<Texture2D>("character/player");
            // Same asset name as the line above, so player1Texture, playerTexture and
            // normalskin1Texture all refer to one cached texture object.
            player1Texture = base.Content.Load<Texture2D>("character/player");
            player2Texture = base.Content.Load<Texture2D>("character/player2");
            // playerarrowTexture has to be loaded here, before Arrowfire is initialized with it
            // further down.
            playerarrowTexture = base.Content.Load<Texture2D>("character/playerarrow");
            // swordTexture and sword1Texture name the same asset, so both hold the one cached
            // texture; Swordslash is later initialized with swordTexture.
            swordTexture = base.Content.Load<Texture2D>("weapon/sword1");
            sword1Texture = base.Content.Load<Texture2D>("weapon/sword1");
            sword2Texture = base.Content.Load<Texture2D>("weapon/sword2");
            sword3Texture = base.Content.Load<Texture2D>("weapon/sword3");
            // Needs playerTexture from the line above; if the load came later, the animation would
            // be initialized with whatever the field held before.
            animation.Initialize(playerTexture, Vector2.Zero, 16, 16, 2, 100, Color.White, 3f, true, 0, 0);
            Vector2 position = new Vector2(480f, 270f);
            // The player gets the animation that was just initialized and a fixed starting
            // position. It has to come before Swordslash is set up, because that call reads
            // player.PlayerAnimation.Direction.
            player.Initialize(animation, position);
            // The normal skin textures reuse asset names loaded above, so they are the cached
            // instances already in playerTexture, player2Texture and playerarrowTexture.
            normalskin1Texture = base.Content.Load<Texture2D>("character/player");
            normalskin2Texture = base.Content.Load<Texture2D>("character/player2");
            normalarrowTexture = base.Content.Load<Texture2D>("character/playerarrow");
            // Each skin below comes as a set of three textures under "skins/": two character
            // frames and an arrow, named after the skin.
            wolfskin1Texture = base.Content.Load<Texture2D>("skins/wolfskin");
            wolfskin2Texture = base.Content.Load<Texture2D>("skins/wolfskin2");
            wolfarrowTexture = base.Content.Load<Texture2D>("skins/wolfarrow");
            retroskin1Texture = base.Content.Load<Texture2D>("skins/retroskin");
            retroskin2Texture = base.Content.Load<Texture2D>("skins/retroskin2");
            retroarrowTexture = base.Content.Load<Texture2D>("skins/retroskinarrow");
            knightskin1Texture = base.Content.Load<Texture2D>("skins/knightskin");
            knightskin2Texture = base.Content.Load<Texture2D>("skins/knightskin2");
            knightarrowTexture = base.Content.Load<Texture2D>("skins/knightarrow");
            rpgskin1Texture = base.Content.Load<Texture2D>("skins/rpgskin");
            rpgskin2Texture = base.Content.Load<Texture2D>("skins/rpgskin2");
            rpgarrowTexture = base.Content.Load<Texture2D>("skins/rpgarrow");
            draculaskin1Texture = base.Content.Load<Texture2D>("skins/draculaskin");
            draculaskin2Texture = base.Content.Load<Texture2D>("skins/draculaskin2");
            draculaarrowTexture = base.Content.Load<Texture2D>("skins/draculaarrow");
            // HUD textures: the frame, health bar and one icon for each weapon. spaceTexture and
            // hudswordTexture are also the starting values for the two button fields below.
            hudTexture = base.Content.Load<Texture2D>("hud/hudpc");
            healthbarTexture = base.Content.Load<Texture2D>("hud/healthbar");
            hudswordTexture = base.Content.Load<Texture2D>("hud/hudsword");
            hudkingswordTexture = base.Content.Load<Texture2D>("hud/hudkingsword");
            hudfireTexture = base.Content.Load<Texture2D>("hud/hudfire");
            hudbowTexture = base.Content.Load<Texture2D>("hud/hudbow");
            hudboltTexture = base.Content.Load<Texture2D>("hud/hudbolt");
            hudspearTexture = base.Content.Load<Texture2D>("hud/hudspear");
            spaceTexture = base.Content.Load<Texture2D>("hud/space");
            sparkTexture = base.Content.Load<Texture2D>("misc/spark");
            // Plain reference copies: AbuttonTexture starts as the same object as spaceTexture,
            // and SbuttonTexture as hudswordTexture. Assigning either field later changes what it
            // points at and does not touch the loaded textures.
            AbuttonTexture = spaceTexture;
            SbuttonTexture = hudswordTexture;
            // A separate Animation instance for the button spark, initialized right away with the
            // spark texture that was loaded just before it.
            ButtonSpark = new Animation();
            ButtonSpark.Initialize(sparkTexture, new Vector2(-200f, -300f), 27, 27, 2, 200, Color.White, 3f, false, 0, 5);
            // The ten digit textures, one for each digit 0 to 9, come from assets named "hud/0"
            // through "hud/9".
            Zahl0 = base.Content.Load<Texture2D>("hud/0");
            Zahl1 = base.Content.Load<Texture2D>("hud/1");
            Zahl2 = base.Content.Load<Texture2D>("hud/2");
            Zahl3 = base.Content.Load<Texture2D>("hud/3");
            Zahl4 = base.Content.Load<Texture2D>("hud/4");
            Zahl5 = base.Content.Load<Texture2D>("hud/5");
            Zahl6 = base.Content.Load<Texture2D>("hud/6");
            Zahl7 = base.Content.Load<Texture2D>("hud/7");
            Zahl8 = base.Content.Load<Texture2D>("hud/8");
            Zahl9 = base.Content.Load<Texture2D>("hud/9");
            // All three digit fields start on Zahl0, so before any other code changes them the
            // three-place display shows 000.
            HunderterTexture = Zahl0;
            ZehnerTexture = Zahl0;
            EinerTexture = Zahl0;
            // Seven credits pages, "credits1" to "credits7", are loaded one by one. The Credits
            // field below starts on the first page.
            Credits1 = base.Content.Load<Texture2D>("cutscene/credits1");
            Credits2 = base.Content.Load<Texture2D>("cutscene/credits2");
            Credits3 = base.Content.Load<Texture2D>("cutscene/credits3");
            Credits4 = base.Content.Load<Texture2D>("cutscene/credits4");
            Credits5 = base.Content.Load<Texture2D>("cutscene/credits5");
            Credits6 = base.Content.Load<Texture2D>("cutscene/credits6");
            Credits7 = base.Content.Load<Texture2D>("cutscene/credits7");
            // Credits starts as a reference to the first page; it is not a separate texture.
            Credits = Credits1;
            Nopescreen = base.Content.Load<Texture2D>("cutscene/nopescreen");
            Buyscreen = base.Content.Load<Texture2D>("cutscene/PCpurchasescreen");
            // Purchasescreen starts as the same object as Buyscreen. Nopescreen is loaded but no
            // field is pointed at it here.
            Purchasescreen = Buyscreen;
            title = base.Content.Load<Texture2D>("cutscene/raartitle");
            menu = base.Content.Load<Texture2D>("cutscene/raarmenu");
            // The menu-related textures (title, menu, hand, minigame menu and its two display
            // variants) are loaded together. The two minigameanzeige textures are alternatives for
            // the single minigameanzeige field below.
            hand = base.Content.Load<Texture2D>("cutscene/hand");
            minigamemenu = base.Content.Load<Texture2D>("cutscene/minigamemenu");
            minigameanzeige1 = base.Content.Load<Texture2D>("cutscene/minigameanzeige1");
            minigameanzeige2 = base.Content.Load<Texture2D>("cutscene/minigameanzeige2");
            // minigameanzeige starts on the first of its two variants.
            minigameanzeige = minigameanzeige1;
            map = base.Content.Load<Texture2D>("cutscene/map");
            // screen starts on the title texture that was loaded a few lines above.
            screen = title;
            titlescroll = base.Content.Load<Texture2D>("cutscene/titlescroll");
            // screenbg starts as the title scroll texture, so titlescroll has to be loaded first.
            screenbg = titlescroll;
            victoryscreen = base.Content.Load<Texture2D>("cutscene/victoryscreen");
            defeatscreen = base.Content.Load<Texture2D>("cutscene/defeatscreen");
            // blackscreen has to be loaded before screencover is set from it below.
            blackscreen = base.Content.Load<Texture2D>("cutscene/blackscreen");
            Balken = base.Content.Load<Texture2D>("cutscene/balken");
            talebegin = base.Content.Load<Texture2D>("cutscene/talebegin");
            talefuture = base.Content.Load<Texture2D>("cutscene/talefuture");
            cloudsbg = base.Content.Load<Texture2D>("cutscene/cloudsbg");
            zeppelin = base.Content.Load<Texture2D>("cutscene/zeppelin");
            zeppelinshadow = base.Content.Load<Texture2D>("cutscene/zeppelinshadow");
            zeppelinarmy = base.Content.Load<Texture2D>("cutscene/zeppelinarmy");
            // screencover starts as the black screen texture, the same object as blackscreen.
            screencover = blackscreen;
            airship = base.Content.Load<Texture2D>("character/airship");
            airshipexplode = base.Content.Load<Texture2D>("cutscene/aircraftexplode");
            badguy = base.Content.Load<Texture2D>("character/badguy");
            // Cinematicanimation gets the airship texture loaded just above. The starting position
            // is only an initial value for the animation.
            Cinematicanimation = new Animation();
            Cinematicanimation.Initialize(airship, new Vector2(-400f, -400f), 48, 24, 2, 100, Color.White, 3f, true, 0, 0);
            pausescreen = base.Content.Load<Texture2D>("cutscene/pausescreenPC");
            thankyouscreen = base.Content.Load<Texture2D>("cutscene/thankyou");
            linksscreen = base.Content.Load<Texture2D>("cutscene/links");
            cutscenelevel3screen = base.Content.Load<Texture2D>("cutscene/cutscenelevel3");
            cutscenelevel4screen = base.Content.Load<Texture2D>("cutscene/cutscenelevel4");
            cutscenelevel5screen = base.Content.Load<Texture2D>("cutscene/cutscenelevel5");
            cutscenelevel7screen = base.Content.Load<Texture2D>("cutscene/cutscenelevel7");
            cutscenelevel7spacescreen = base.Content.Load<Texture2D>("cutscene/cutscenelevel7space");
            splash = base.Content.Load<Texture2D>("cutscene/splash");
            microhero = base.Content.Load<Texture2D>("cutscene/microhero");
            badguyfloating = base.Content.Load<Texture2D>("cutscene/badguyfloating");
            energycharge = base.Content.Load<Texture2D>("cutscene/energycharge");
            whitescreen = base.Content.Load<Texture2D>("cutscene/whitescreen");
            badguydone = base.Content.Load<Texture2D>("cutscene/badguydone");
            meli = base.Content.Load<Texture2D>("cutscene/meli");
            // earthcrystalTexture feeds the earthcrystal Animation created a few lines down, so
            // this load has to come first.
            earthcrystalTexture = base.Content.Load<Texture2D>("cutscene/earthcrystal");
            earthguardian = base.Content.Load<Texture2D>("cutscene/earthguardian");
            earthcrystal = new Animation();
            // Another Animation built right after its texture is loaded; it uses the earth crystal
            // sheet with its own frame size and count arguments.
            earthcrystal.Initialize(earthcrystalTexture, new Vector2(-400f, -400f), 16, 16, 8, 200, Color.White, 3f, true, 0, 5);
            lastscenescreen = base.Content.Load<Texture2D>("cutscene/lastscene");
            timetraveltexture = base.Content.Load<Texture2D>("cutscene/timetravelcutscene");
            caldadexlogo = base.Content.Load<Texture2D>("cutscene/caldadexlogo");
            skinscreen = base.Content.Load<Texture2D>("cutscene/skinscreen");
            // obtainedmessage comes from the "misc" folder, not "cutscene" like the screens around
            // it.
            obtainedmessage = base.Content.Load<Texture2D>("misc/obtainedweapon");
            powerupsTexture = base.Content.Load<Texture2D>("item/powerups");
            Powerup = new Animation();
            // Powerup is built from the powerups sheet loaded on the line before it.
            Powerup.Initialize(powerupsTexture, new Vector2(-400f, -400f), 17, 17, 2, 200, Color.White, 3f, true, 0, 4);
            SmokecloudTexture = base.Content.Load<Texture2D>("misc/transmoke");
            ThunderstruckTexture = base.Content.Load<Texture2D>("misc/thunderstruck");
            Powerfield = new Animation();
            // Powerfield is initialized with spaceTexture, the HUD texture loaded earlier, and not
            // with a texture of its own.
            Powerfield.Initialize(spaceTexture, Vector2.Zero, 1, 1, 2, 200, Color.White, 3f, true, 0, 4);
            HealingTexture = base.Content.Load<Texture2D>("misc/healing");
            powerlight1Texture = base.Content.Load<Texture2D>("hud/powerlight1");
            powerlight2Texture = base.Content.Load<Texture2D>("hud/powerlight2");
            powerlight3Texture = base.Content.Load<Texture2D>("hud/powerlight3");
            // powerlightTexture starts on the first of the three power light textures.
            powerlightTexture = powerlight1Texture;
            GameoverstyleTexture = base.Content.Load<Texture2D>("item/gameoverstyle");
            SpearTexture = base.Content.Load<Texture2D>("item/spear");
            Arrowfire = new Animation();
            // Arrowfire reuses playerarrowTexture, loaded near the top of the method, so that load
            // must stay above this line.
            Arrowfire.Initialize(playerarrowTexture, new Vector2(-200f, -200f), 16, 16, 2, 100, Color.White, 3f, true, 0, 0);
            // Dragon is constructed first, and its texture is loaded just before Initialize reads
            // it.
            Dragon = new Animation();
            dragonTexture = base.Content.Load<Texture2D>("character/dragon");
            Dragon.Initialize(dragonTexture, new Vector2(200f, 300f), 95, 67, 2, 200, Color.White, 3f, true, 0, 3);
            King = new Animation();
            kingTexture = base.Content.Load<Texture2D>("character/king");
            // kingTexture and king1Texture both name "character/king", so they are the same cached
            // instance; king2Texture is the second variant.
            king1Texture = base.Content.Load<Texture2D>("character/king");
            king2Texture = base.Content.Load<Texture2D>("character/king2");
            // King is initialized with kingTexture, the texture that king1Texture also holds.
            King.Initialize(kingTexture, new Vector2(200f, 300f), 31, 64, 2, 200, Color.White, 3f, true, 0, 3);
            kingswordTexture = base.Content.Load<Texture2D>("weapon/kingsword");
            kingattackTexture = base.Content.Load<Texture2D>("weapon/kingswordattack");
            Kingsword = new Animation();
            // Kingsword uses the king sword sheet. kingattackTexture is loaded alongside it but
            // not used by any animation here.
            Kingsword.Initialize(kingswordTexture, new Vector2(200f, 300f), 96, 91, 2, 200, Color.White, 3f, true, 0, 3);
            WindTexture = base.Content.Load<Texture2D>("character/wind");
            WindTheKnightRightTexture = base.Content.Load<Texture2D>("character/windtheknightright");
            WindTheKnightLeftTexture = base.Content.Load<Texture2D>("character/windtheknightleft");
            Swordslash = new Animation();
            // The last argument takes the player's current direction. This only works because
            // player.Initialize above has already run with the player animation.
            Swordslash.Initialize(swordTexture, new Vector2(-400f, -400f), 49, 33, 2, 65, Color.White, 3f, false, 0, player.PlayerAnimation.Direction);
            world1 = base.Content.Load<Texture2D>("world/world1");
            world1waterA = base.Content.Load<Texture2D>("world/world1waterA");
            world1waterB = base.Content.Load<Texture2D>("world/world1waterB");
            // world1water starts on the A variant; the A and B variants are both kept so the field
            // can be pointed at either one.
            world1water = world1waterA;
            world1top = base.Content.Load<Texture2D>("world/world1top");
            world2 = base.Content.Load<Texture2D>("world/world2");
            world2top = base.Content.Load<Texture2D>("world/world2top");
            world3 = base.Content.Load<Texture2D>("world/world3");
            world3top = base.Content.Load<Texture2D>("world/world3top");
            world4 = base.Content.Load<Texture2D>("world/world4");
            world4topA = base.Content.Load<Texture2D>("world/world4topA");
            world4topB = base.Content.Load<Texture2D>("world/world4topB");
            // world4top starts on topA. The world4topA and world4topB fields keep both variants.
            world4top = world4topA;
            // world4water is loaded from the "world4waterB" asset name, so it starts as the same
            // cached object as world4waterB (loaded two lines down), not world4waterA.
            world4water = base.Content.Load<Texture2D>("world/world4waterB");
            world4waterA = base.Content.Load<Texture2D>("world/world4waterA");
            world4waterB = base.Content.Load<Texture2D>("world/world4waterB");
            // No world5 textures are loaded in this sequence; it goes from world4 to world6.
            world6 = base.Content.Load<Texture2D>("world/world6");
            world6top = base.Content.Load<Texture2D>("world/world6top");
            world7 = base.Content.Load<Texture2D>("world/world7");
            world7top = base.Content.Load<Texture2D>("world/world7top");
            // The starting scene is world 1: the background and both top layers point at the
            // world1 textures, so world1 and world1top must be loaded above.
            mainBackground = world1;
            secondTopground = world1top;
            // secondTopground and mainTopground both start as the same world1top object.
            mainTopground = world1top;
            StrongrainTexture = base.Content.Load<Texture2D>("misc/strongrain");
            LightrainTexture = base.Content.Load<Texture2D>("misc/lightrain");
            VerylightrainTexture = base.Content.Load<Texture2D>("misc/verylightrain");
            CloudsTexture = base.Content.Load<Texture2D>("misc/clouds");
            WeatherAnimation = new Animation();
            // WeatherAnimation starts on the strong rain sheet. The lighter rain and cloud
            // textures are loaded just above it as other weather textures.
            WeatherAnimation.Initialize(StrongrainTexture, new Vector2(-960f, -480f), 320, 180, 2, 100, Color.White, 3f, true, 0, 0);
            Car1Texture = base.Content.Load<Texture2D>("misc/carup");
            Car2Texture = base.Content.Load<Texture2D>("misc/cardown");
            Rain1Texture = base.Content.Load<Texture2D>("misc/rain1");
            Rain2Texture = base.Content.Load<Texture2D>("misc/rain2");
            // RainTexture starts on the first of the two rain textures.
            RainTexture = Rain1Texture;
            People1Texture = base.Content.Load<Texture2D>("misc/people1");
            People2Texture = base.Content.Load<Texture2D>("misc/people2");
            // Enemy and boss textures follow. Boss 3 is made of separate head and tail textures,
            // and boss 5 has a body texture from the "misc" folder.
            enemyTexture = base.Content.Load<Texture2D>("character/enemy1");
            enemy2Texture = base.Content.Load<Texture2D>("character/enemy2");
            enemy3Texture = base.Content.Load<Texture2D>("character/enemy3");
            finalenemyTexture = base.Content.Load<Texture2D>("character/finalenemy");
            boss1Texture = base.Content.Load<Texture2D>("character/boss1");
            boss2Texture = base.Content.Load<Texture2D>("character/boss2");
            boss3headATexture = base.Content.Load<Texture2D>("character/boss3headA");
            boss3headBTexture = base.Content.Load<Texture2D>("character/boss3headB");
            boss3tailTexture = base.Content.Load<Texture2D>("character/boss3tail");
            boss4Texture = base.Content.Load<Texture2D>("character/boss4");
            boss5Texture = base.Content.Load<Texture2D>("character/boss5");
            boss5bodyTexture = base.Content.Load<Texture2D>("misc/boss5body");
            boss6Texture = base.Content.Load<Texture2D>("character/boss6");
            finalbossTexture = base.Content.Load<Texture2D>("character/finalboss");
            finalboss2Texture = base.Content.Load<Texture2D>("character/finalboss2");
            finalboss3Texture = base.Content.Load<Texture2D>("character/finalboss3");
            // The five final boss intro frames are loaded in order, and finalbossintroTexture
            // starts on the first one.
            finalbossintro1Texture = base.Content.Load<Texture2D>("cutscene/finalbossintro1");
            finalbossintro2Texture = base.Content.Load<Texture2D>("cutscene/finalbossintro2");
            finalbossintro3Texture = base.Content.Load<Texture2D>("cutscene/finalbossintro3");
            finalbossintro4Texture = base.Content.Load<Texture2D>("cutscene/finalbossintro4");
            finalbossintro5Texture = base.Content.Load<Texture2D>("cutscene/finalbossintro5");
            // finalbossintroTexture is a reference to the first intro frame; setting it later only
            // changes which loaded frame it points at.
            finalbossintroTexture = finalbossintro1Texture;
            // The projectile textures come from the "item" folder, except fire, which comes from
            // "weapon".
            projectileTexture = base.Content.Load<Texture2D>("item/arrow");
            fireTexture = base.Content.Load<Texture2D>("weapon/fire");
            cannonballTexture = base.Content.Load<Texture2D>("item/cannonball");
            scytheTexture = base.Content.Load<Texture2D>("item/scythe");
            eyeballTexture = base.Content.Load<Texture2D>("item/eyeball");
            rockTexture = base.Content.Load<Texture2D>("item/rock");
            rockTexture = base.Content.Load<Texture2D>("item/rock");
            thunderboltTexture = base.Content.Load<Texture2D>("item/thunderbolt");
            swordprojectileTexture = base.Content.Load<Texture2D>("item/swordprojectile");
            // Explosion and effect textures. pixelTexture comes from the "misc/pixel" asset.
            explosionTexture = base.Content.Load<Texture2D>("misc/explosion");
            explosion2Texture = base.Content.Load<Texture2D>("misc/explosion2");
            explosion3Texture = base.Content.Load<Texture2D>("misc/explosion3");
            explosion4Texture = base.Content.Load<Texture2D>("misc/explosion4");
            bigexplosionTexture = base.Content.Load<Texture2D>("misc/bigexplosion");
            finalbossattackTexture = base.Content.Load<Texture2D>("misc/finalbossattack");
            Controls = base.Content.Load<Texture2D>("misc/controlsPC");
            pixelTexture = base.Content.Load<Texture2D>("misc/pixel");
            WatersplashTexture = base.Content.Load<Texture2D>("misc/watersplash");
            ThunderboltballTexture = base.Content.Load<Texture2D>("misc/thunderboltball");
            miss = base.Content.Load<Texture2D>("misc/miss");
            // Sound effects are loaded as SoundEffect instances, so each can be played many times;
            // nothing is played during loading.
            ChosenSound = base.Content.Load<SoundEffect>("sound/chosen");
            sword1Sound = base.Content.Load<SoundEffect>("sound/sword1");
            sword2Sound = base.Content.Load<SoundEffect>("sound/sword2");
            hurt1Sound = base.Content.Load<SoundEffect>("sound/hurt");
            // There are four hurt sounds, and each has its own field.
            hurt2Sound = base.Content.Load<SoundEffect>("sound/hurt2");
            hurt3Sound = base.Content.Load<SoundEffect>("sound/hurt3");
            hurt4Sound = base.Content.Load<SoundEffect>("sound/hurt4");
            explode1Sound = base.Content.Load<SoundEffect>("sound/explode1");
            bossexplodeSound = base.Content.Load<SoundEffect>("sound/bossexplode");
            beamSound = base.Content.Load<SoundEffect>("sound/beam");
            fireSound = base.Content.Load<SoundEffect>("sound/fire");
            healSound = base.Content.Load<SoundEffect>("sound/healsound");
            thunderSound = base.Content.Load<SoundEffect>("sound/thundersound");
            transformSound = base.Content.Load<SoundEffect>("sound/transform");
            CaldadexSound = base.Content.Load<SoundEffect>("sound/caldadexton");
            ThunderboltSound = base.Content.Load<SoundEffect>("sound/thunderbolt");
            BowSound = base.Content.Load<SoundEffect>("sound/bow");
            // Music is loaded as Song objects for MediaPlayer; loading does not start playback.
            // Several asset names below do not match their field names, for example boss1 comes
            // from "music/bossmusic2".
            titlemusic = base.Content.Load<Song>("music/title");
            rockoftheme = base.Content.Load<Song>("music/rockoftheme");
            rockoforgan = base.Content.Load<Song>("music/rockof_organ");
            boss1 = base.Content.Load<Song>("music/bossmusic2");
            boss2 = base.Content.Load<Song>("music/bossmusic3");
            bossfinal = base.Content.Load<Song>("music/DST-Pariah");
            bossfinal2 = base.Content.Load<Song>("music/DST-AngryMod");
            sad = base.Content.Load<Song>("music/ChibiVer1");
            future = base.Content.Load<Song>("music/DST-Synth5");
            ultralevel = base.Content.Load<Song>("music/ultralevel");
            rockof = base.Content.Load<Song>("music/rockof");
            // Assets for the "minigameking" content: blood, idle, walking, attack and sword frames
            // for two players, and a snow background.
            bloodTexture = base.Content.Load<Texture2D>("minigameking/blood");
            player1idleTexture = base.Content.Load<Texture2D>("minigameking/player1idle");
            player1walkingTexture = base.Content.Load<Texture2D>("minigameking/player1walking");
            player1attack1Texture = base.Content.Load<Texture2D>("minigameking/player1attack1");
            player1swordidleTexture = base.Content.Load<Texture2D>("minigameking/player1swordidle");
            player1swordattack1Texture = base.Content.Load<Texture2D>("minigameking/player1swordattack1");
            player2idleTexture = base.Content.Load<Texture2D>("minigameking/player2idle");
            player2walkingTexture = base.Content.Load<Texture2D>("minigameking/player2walking");
            player2attack1Texture = base.Content.Load<Texture2D>("minigameking/player2attack1");
            player2swordidleTexture = base.Content.Load<Texture2D>("minigameking/player2swordidle");
            player2swordattack1Texture = base.Content.Load<Texture2D>("minigameking/player2swordattack1");
            minigamekingbgTexture = base.Content.Load<Texture2D>("minigameking/snowbg");
            // avoidsong comes from the "music" folder but is loaded together with the
            // "minigameavoid" assets that follow.
            avoidsong = base.Content.Load<Song>("music/DST-RavenWood");
            AvoidPlayerTexture = base.Content.Load<Texture2D>("minigameavoid/avoidmage");
            AvoidPaperTexture = base.Content.Load<Texture2D>("minigameavoid/avoidpaper");
            // Nine counter textures, numbered 0 to 8 in their asset names, are loaded so one field
            // can point at any of them.
            AvoidPaperCounter0Texture = base.Content.Load<Texture2D>("minigameavoid/avoidpapercounter0");
            AvoidPaperCounter1Texture = base.Content.Load<Texture2D>("minigameavoid/avoidpapercounter1");
            AvoidPaperCounter2Texture = base.Content.Load<Texture2D>("minigameavoid/avoidpapercounter2");
            AvoidPaperCounter3Texture = base.Content.Load<Texture2D>("minigameavoid/avoidpapercounter3");
            AvoidPaperCounter4Texture = base.Content.Load<Texture2D>("minigameavoid/avoidpapercounter4");
            AvoidPaperCounter5Texture = base.Content.Load<Texture2D>("minigameavoid/avoidpapercounter5");
            AvoidPaperCounter6Texture = base.Content.Load<Texture2D>("minigameavoid/avoidpapercounter6");
            AvoidPaperCounter7Texture = base.Content.Load<Texture2D>("minigameavoid/avoidpapercounter7");
            AvoidPaperCounter8Texture = base.Content.Load<Texture2D>("minigameavoid/avoidpapercounter8");
            // The counter field starts on the texture for 0.
            AvoidPaperCounterTexture = AvoidPaperCounter0Texture;
            AvoidItTexture = base.Content.Load<Texture2D>("minigameavoid/avoidit");
            AvoidScreenTexture = base.Content.Load<Texture2D>("minigameavoid/it");
            AvoidAwayTexture = base.Content.Load<Texture2D>("minigameavoid/avoidaway");
            AvoidTileTexture = base.Content.Load<Texture2D>("minigameavoid/avoidtile");
            AvoidWallTexture = base.Content.Load<Texture2D>("minigameavoid/avoidwall");
            AvoidLightTexture = base.Content.Load<Texture2D>("minigameavoid/avoidlight");
            // The four avoid-minigame animations are each built straight after the textures they
            // use, and each is given its own starting position.
            AvoidPlayer = new Animation();
            AvoidPlayer.Initialize(AvoidPlayerTexture, new Vector2(300f, 300f), 16, 16, 2, 250, Color.White, 3f, true, 0, 1);
            AvoidLight = new Animation();
            AvoidLight.Initialize(AvoidLightTexture, new Vector2(300f, 300f), 64, 64, 2, 250, Color.White, 3f, true, 0, 0);
            AvoidIt = new Animation();
            // AvoidIt and AvoidPaper pass the same smaller numeric argument, while AvoidPlayer and
            // AvoidLight share a larger one.
            AvoidIt.Initialize(AvoidItTexture, new Vector2(400f, 300f), 16, 16, 2, 50, Color.White, 3f, true, 0, 0);
            AvoidPaper = new Animation();
            AvoidPaper.Initialize(AvoidPaperTexture, new Vector2(600f, 250f), 16, 16, 2, 50, Color.White, 3f, true, 0, 0);
            // ItSound is loaded from the "minigameavoid" folder rather than "sound", unlike the
            // other sound effects.
            ItSound = base.Content.Load<SoundEffect>("minigameavoid/itsound");
            AvoidItTitle = base.Content.Load<Texture2D>("minigameavoid/avoidtitle");
            AvoidItRun = base.Content.Load<Texture2D>("minigameavoid/avoidrun");
            // Songs for the RPG minigame, all under "music/microrpg".
            adventure = base.Content.Load<Song>("music/microrpg/adventure");
            forest = base.Content.Load<Song>("music/microrpg/forest");
            dungeon = base.Content.Load<Song>("music/microrpg/dungeon");
            cave = base.Content.Load<Song>("music/microrpg/cave");
            credits = base.Content.Load<Song>("music/microrpg/credits");
            cutscene = base.Content.Load<Song>("music/microrpg/cutscene");
            travelling = base.Content.Load<Song>("music/microrpg/travelling");
            // Text, map tiles, orbs and TV frame textures for the RPG minigame, all from
            // "minigamerpg".
            RPGText1Texture = base.Content.Load<Texture2D>("minigamerpg/rpgtext1");
            RPGText2Texture = base.Content.Load<Texture2D>("minigamerpg/rpgtext2");
            RPGDestinationTexture = base.Content.Load<Texture2D>("minigamerpg/rpgdestination");
            RPGHeroTexture = base.Content.Load<Texture2D>("minigamerpg/rpghero");
            RPGHero = new Animation();
            // RPGHero is initialized from the hero sheet loaded two lines above.
            RPGHero.Initialize(RPGHeroTexture, new Vector2(200f, 250f), 16, 16, 2, 250, Color.White, 3f, true, 0, 1);
            RPGGrassTexture = base.Content.Load<Texture2D>("minigamerpg/rpggrass");
            RPGForestTexture = base.Content.Load<Texture2D>("minigamerpg/rpgforest");
            RPGWaterTexture = base.Content.Load<Texture2D>("minigamerpg/rpgwater");
            RPGCastleTexture = base.Content.Load<Texture2D>("minigamerpg/rpgcastle");
            RPGCastle1Texture = base.Content.Load<Texture2D>("minigamerpg/rpgcastle1");
            RPGCastle2Texture = base.Content.Load<Texture2D>("minigamerpg/rpgcastle2");
            RPGVillageTexture = base.Content.Load<Texture2D>("minigamerpg/rpgvillage");
            RPGTreeTexture = base.Content.Load<Texture2D>("minigamerpg/rpgtree");
            RPGWaterpalace1Texture = base.Content.Load<Texture2D>("minigamerpg/rpgwaterpalace1");
            RPGWaterpalace2Texture = base.Content.Load<Texture2D>("minigamerpg/rpgwaterpalace2");
            RPGWatertempelTexture = base.Content.Load<Texture2D>("minigamerpg/rpgwatertempel");
            RPGMountainTexture = base.Content.Load<Texture2D>("minigamerpg/rpgmountain");
            RPGGreenorbTexture = base.Content.Load<Texture2D>("minigamerpg/rpggreenorb");
            RPGRedorbTexture = base.Content.Load<Texture2D>("minigamerpg/rpgredorb");
            RPGBlueorbTexture = base.Content.Load<Texture2D>("minigamerpg/rpgblueorb");
            RPGLastorbTexture = base.Content.Load<Texture2D>("minigamerpg/lastorb");
            TVbgTexture = base.Content.Load<Texture2D>("minigamerpg/tvbg");
            TVfgTexture = base.Content.Load<Texture2D>("minigamerpg/tvfg");
            RPGMenu1Texture = base.Content.Load<Texture2D>("minigamerpg/rpgmenu1");
            RPGMenu2Texture = base.Content.Load<Texture2D>("minigamerpg/rpgmenu2");
            // RPGMenuTexture starts on the first of its two menu variants.
            RPGMenuTexture = RPGMenu1Texture;
            RPGItem0Texture = base.Content.Load<Texture2D>("minigamerpg/rpgitem0");
            RPGItem1Texture = base.Content.Load<Texture2D>("minigamerpg/rpgitem1");
            RPGItem2Texture = base.Content.Load<Texture2D>("minigamerpg/rpgitem2");
            RPGItem3Texture = base.Content.Load<Texture2D>("minigamerpg/rpgitem3");
            // RPGItemTexture starts on item 0 of the four loaded item textures (0 to 3).
            RPGItemTexture = RPGItem0Texture;
            RPGinnmenu1Texture = base.Content.Load<Texture2D>("minigamerpg/innmenu1");
            RPGinnmenu2Texture = base.Content.Load<Texture2D>("minigamerpg/innmenu2");
            // The inn menu field starts on its first variant.
            RPGinnmenuTexture = RPGinnmenu1Texture;
            RPGBattlemenu1Texture = base.Content.Load<Texture2D>("minigamerpg/rpgbattlemenu1");
            RPGBattlemenu2Texture = base.Content.Load<Texture2D>("minigamerpg/rpgbattlemenu2");
            // The battle menu field starts on its first variant.
            RPGBattlemenuTexture = RPGBattlemenu1Texture;
            RPGLev1Texture = base.Content.Load<Texture2D>("minigamerpg/rpglev1");
            RPGLev2Texture = base.Content.Load<Texture2D>("minigamerpg/rpglev2");
            RPGLev3Texture = base.Content.Load<Texture2D>("minigamerpg/rpglev3");
            RPGLev4Texture = base.Content.Load<Texture2D>("minigamerpg/rpglev4");
            // The level display field starts on the first of the four level textures.
            RPGLevTexture = RPGLev1Texture;
            RPGLevelupTexture = base.Content.Load<Texture2D>("minigamerpg/rpglevup");
            RPGHP1Texture = base.Content.Load<Texture2D>("minigamerpg/rpghp1");
            RPGHP2Texture = base.Content.Load<Texture2D>("minigamerpg/rpghp2");
            RPGHP3Texture = base.Content.Load<Texture2D>("minigamerpg/rpghp3");
            RPGHP4Texture = base.Content.Load<Texture2D>("minigamerpg/rpghp4");
            RPGHP5Texture = base.Content.Load<Texture2D>("minigamerpg/rpghp5");
            RPGHP6Texture = base.Content.Load<Texture2D>("minigamerpg/rpghp6");
            RPGHP7Texture = base.Content.Load<Texture2D>("minigamerpg/rpghp7");
            RPGHP8Texture = base.Content.Load<Texture2D>("minigamerpg/rpghp8");
            // RPGHPTexture starts on the fourth of the eight HP textures, not the first, unlike
            // the other selector fields in this method.
            RPGHPTexture = RPGHP4Texture;
            RPGMonster1Texture = base.Content.Load<Texture2D>("minigamerpg/rpgmonster1");
            RPGMonster2Texture = base.Content.Load<Texture2D>("minigamerpg/rpgmonster2");
            RPGMonster3Texture = base.Content.Load<Texture2D>("minigamerpg/rpgmonster3");
            RPGMonster4Texture = base.Content.Load<Texture2D>("minigamerpg/rpgmonster4");
            RPGMonster5Texture = base.Content.Load<Texture2D>("minigamerpg/rpgmonster5");
            RPGMonster6Texture = base.Content.Load<Texture2D>("minigamerpg/rpgmonster6");
            RPGMonster7Texture = base.Content.Load<Texture2D>("minigamerpg/rpgmonster7");
            RPGMonster8Texture = base.Content.Load<Texture2D>("minigamerpg/rpgmonster8");
            RPGMonster9Texture = base.Content.Load<Texture2D>("minigamerpg/rpgmonster9");
            // The monster field starts on the first of the nine monster textures.
            RPGMonsterTexture = RPGMonster1Texture;
            MicroRPGTitleTexture = base.Content.Load<Texture2D>("minigamerpg/microrpgtitle");
            MicroRPGGameoverTexture = base.Content.Load<Texture2D>("minigamerpg/microrpggameover");
            MicroRPGVictoryTexture = base.Content.Load<Texture2D>("minigamerpg/microrpgvictoryscreen");
            // The RPG screen field starts on the title texture, with the game over and victory
            // screens loaded for later use. This is the last assignment, so the method reaches it
            // only if every load above succeeded.
            MicroRPGScreenTexture = MicroRPGTitleTexture;
        }
    }

}
