/*
 * Runs one frame of a tile-based RPG minigame as a state machine keyed on RPGMinigameVerlauf.
 * Negative values are the victory, game-over and title screens, 0 builds the map for
 * RPGMinigameWorld, 1 is walking, 2 a pause menu, 3 a battle, 4 an inn and 5 a screen opened from
 * the pause menu. Much of the state is held not in numbers but in which texture a field
 * references, so the hero's level, hit points and every menu cursor are read by comparing texture
 * references. A button press counts only on the frame it goes down, judged from the current and
 * previous input states the class keeps. The explosions list holds on-screen animations and
 * messages, advanced through UpdateExplosions, while tiles holds the map that the walking
 * collision test reads.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System;
using System.IO.IsolatedStorage;
using System.Linq;
namespace raadx
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        // Microgame RPG
        void MinigameRPG(GameTime gameTime)
        {
            // Each of the three negative states sets the full-screen texture and then waits for
            // Enter or Start. A press is seen only on the frame the key is down while it was up in
            // the previous state, so holding the key fires once. Victory and game over both reset
            // the run before going back to the title state.
            if (RPGMinigameVerlauf == -3)
            {
                MicroRPGScreenTexture = MicroRPGVictoryTexture;
                if ((currentKeyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter)) || ((currentGamePadState.Buttons.Start == ButtonState.Pressed && previousGamePadState.Buttons.Start == ButtonState.Released)))
                {
                    // Restores a fresh run: monster at X 324, XP and orbs at zero, world 0, level
                    // 1 with the HP4 texture as full health, and every menu cursor on its first
                    // entry. The same reset appears under game over and in the quit option of the
                    // pause menu, so any new piece of run state has to be reset in all three
                    // places.
                    RPGMonsterX = 324;
                    RPGMonsterHP = 3;
                    RPGXP = 0;
                    AttackAnimation = 0;
                    RPGMinigameWorld = 0;
                    RPGRandomencounter = 0;
                    RPGOrbCount = 0;
                    RPGMenuTexture = RPGMenu1Texture;
                    RPGItemTexture = RPGItem0Texture;
                    RPGinnmenuTexture = RPGinnmenu1Texture;
                    RPGBattlemenuTexture = RPGBattlemenu1Texture;
                    RPGLevTexture = RPGLev1Texture;
                    RPGHPTexture = RPGHP4Texture;
                    RPGMonsterTexture = RPGMonster1Texture;
                    RPGHero.Direction = 1;
                    PlayMusic(travelling);
                    // Returning to the title state instead of straight to 0 means the next Enter
                    // press adds the title animations again before the map is built.
                    RPGMinigameVerlauf = -1;
                }
            }
            else if (RPGMinigameVerlauf == -2)
            {
                // Same as the victory branch except for the screen texture. The battle's
                // monster-hit step sets -2 when the hero is hit while at the HP1 texture.
                MicroRPGScreenTexture = MicroRPGGameoverTexture;
                if ((currentKeyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter)) || ((currentGamePadState.Buttons.Start == ButtonState.Pressed && previousGamePadState.Buttons.Start == ButtonState.Released)))
                {
                    RPGMonsterX = 324;
                    RPGMonsterHP = 3;
                    RPGXP = 0;
                    AttackAnimation = 0;
                    RPGMinigameWorld = 0;
                    RPGRandomencounter = 0;
                    RPGOrbCount = 0;
                    RPGMenuTexture = RPGMenu1Texture;
                    RPGItemTexture = RPGItem0Texture;
                    RPGinnmenuTexture = RPGinnmenu1Texture;
                    RPGBattlemenuTexture = RPGBattlemenu1Texture;
                    RPGLevTexture = RPGLev1Texture;
                    RPGHPTexture = RPGHP4Texture;
                    RPGMonsterTexture = RPGMonster1Texture;
                    RPGHero.Direction = 1;
                    PlayMusic(travelling);
                    RPGMinigameVerlauf = -1;
                }
            }
            else if (RPGMinigameVerlauf == -1)
            {
                MicroRPGScreenTexture = MicroRPGTitleTexture;
                if ((currentKeyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter)) || ((currentGamePadState.Buttons.Start == ButtonState.Pressed && previousGamePadState.Buttons.Start == ButtonState.Released)))
                {
                    // The input states are advanced by hand because this same call goes on to
                    // build the map in state 0 and then runs state 1, which opens the pause menu
                    // on an Enter or Start edge. After the refresh the previous state is the one
                    // that held the press, so the down-now, up-before test fails for the rest of
                    // this call, and the press that left the title cannot also open the menu.
                    previousGamePadState = currentGamePadState;
                    previousKeyboardState = currentKeyboardState;
                    currentKeyboardState = Keyboard.GetState();
                    currentGamePadState = GamePad.GetState(controllingPlayer);
                    Animation cha = new Animation();
                    // Each Animation goes into explosions, the list UpdateExplosions advances.
                    // These three survive the build of world 0, which leaves explosions alone, and
                    // are cleared when world 1 to 4 is built, when a random encounter starts or
                    // when the player quits from the pause menu.
                    cha.Initialize(RPGDestinationTexture, new Vector2(408, 312), 17, 17, 8, 800, Color.White, 3f, false, 0, 5);
                    explosions.Add(cha);
                    Animation chb = new Animation();
                    chb.Initialize(RPGDestinationTexture, new Vector2(168, 264), 17, 17, 8, 800, Color.White, 3f, false, 0, 5);
                    explosions.Add(chb);
                    Animation chc = new Animation();
                    chc.Initialize(RPGText1Texture, new Vector2(390, 260), 160, 11, 2, 1200, Color.White, 3f, false, 0, 0);
                    explosions.Add(chc);
                    ChosenSound.Play();
                    RPGMinigameVerlauf = 0;
                }
            }
            // A plain if rather than part of the chain above. State 0, whether set by the title
            // screen this call or by a world change or boss win on an earlier frame, is built in
            // the same call, and the walking block below is a plain if too, so it also runs once
            // the build sets state 1.
            if (RPGMinigameVerlauf == 0)
            {
                // The old map is dropped first so the loop below can fill tiles from zero up to
                // 156 entries.
                for (int d = tiles.Count - 1; d >= 0; d--)
                {
                    tiles.RemoveAt(d);
                }
                if (RPGMinigameWorld == 0)
                {
                    // Unlike the other worlds, world 0 does not clear explosions, so the orb
                    // message added just before a boss win sends the hero back here stays on
                    // screen.
                    PlayMusic(adventure);
                    // The loop adds 48 to x before placing each tile and wraps at 720. Tile n
                    // therefore sits at x = 48 * (n % 14 + 1) and y = 48 * (n / 14): 14 columns
                    // from x 48 to 672, with rows starting at y 0. With 156 tiles, rows y 0 to 480
                    // are full and the last two tiles fall on y 528. The third argument of
                    // Initialize marks the tile static, and the walking code treats a static tile
                    // as a wall.
                    int x = 0;
                    int y = 0;
                    while (tiles.Count < 156)
                    {
                        Tiles til = new Tiles();
                        x += 48;
                        if (x == 720)
                        {
                            x = 48;
                            y += 48;
                        }
                        // Landmarks are non-static so the hero can stand on them. The centre of a
                        // landmark, 24 px past its corner, is the position the A-button checks in
                        // state 1 look for. Tile 34 lands at (336, 96), centre (360, 120), the
                        // entry to world 3. Every tile from 0 to 35 except 34 becomes static
                        // water, filling rows y 0 and 48 and row y 96 through x 384.
                        if (tiles.Count == 34)
                        {
                            til.Initialize(RPGWatertempelTexture, new Vector2(x, y), false);
                        }
                        else if (tiles.Count > 35)
                        {
                            // Worked positions: 105 is (384, 336), centre (408, 360), the inn; 66
                            // is (528, 192), centre (552, 216), world 4; 86 is (144, 288), centre
                            // (168, 312), world 1; 123 is (576, 384), centre (600, 408), world 2.
                            // These tests come before the border and forest rules, so a landmark
                            // wins over them.
                            if (tiles.Count == 105)
                            {
                                til.Initialize(RPGVillageTexture, new Vector2(x, y), false);
                            }
                            else if (tiles.Count == 66)
                            {
                                til.Initialize(RPGCastleTexture, new Vector2(x, y), false);
                            }
                            else if (tiles.Count == 86)
                            {
                                til.Initialize(RPGForestTexture, new Vector2(x, y), false);
                            }
                            else if (tiles.Count == 123)
                            {
                                til.Initialize(RPGMountainTexture, new Vector2(x, y), false);
                            }
                            else if (x == 48)
                            {
                                til.Initialize(RPGForestTexture, new Vector2(x, y), true);
                            }
                            else if (x == 672)
                            {
                                til.Initialize(RPGWaterTexture, new Vector2(x, y), true);
                            }
                            else if (y == 480)
                            {
                                til.Initialize(RPGForestTexture, new Vector2(x, y), true);
                            }
                            else if (y > 288 && x < 288)
                            {
                                til.Initialize(RPGForestTexture, new Vector2(x, y), true);
                            }
                            else
                            {
                                til.Initialize(RPGGrassTexture, new Vector2(x, y), false);
                            }
                        }
                        else
                        {
                            til.Initialize(RPGWaterTexture, new Vector2(x, y), true);
                        }
                        tiles.Add(til);
                    }
                    // The hero stands on tile centres, so a tile's corner is the hero position
                    // minus 24. (408, 312) is the centre of tile 91 at (384, 288). Setting RPGGoal
                    // to the position marks the hero as at rest, and state 1 reads directions and
                    // buttons only then.
                    RPGHero.Position.X = 408;
                    RPGHero.Position.Y = 312;
                    RPGGoal = RPGHero.Position;
                    RPGMinigameVerlauf++;
                }
                else if (RPGMinigameWorld == 1)
                {
                    for (int d = explosions.Count - 1; d >= 0; d--)
                    {
                        explosions.RemoveAt(d);
                    }
                    PlayMusic(forest);
                    int x = 0;
                    int y = 0;
                    // ch and ch2 build a lattice. ch flips at each row wrap, and ch2 flips on
                    // every tile of rows where ch is 0. Rows y 0, 96, 192, 288, 384 and 480 keep
                    // ch2 at 1, while rows y 48, 144, 240, 336 and 432 alternate 1, 0, 1 from x
                    // 48. Inside the border walls this opens every even row fully and, on odd
                    // rows, every second column: x 144, 240, 336, 432, 528 and 624.
                    int ch = 1;
                    int ch2 = 1;
                    while (tiles.Count < 156)
                    {
                        Tiles til = new Tiles();
                        x += 48;
                        // ch2 is flipped before the wrap is tested, so the first tile of a row
                        // still sees the previous row's ch. Because of this every odd row starts
                        // on a 1, and each even row comes back to 1 after the odd row ends on a 0.
                        if (ch == 0)
                        {
                            if (ch2 == 0)
                            {
                                ch2 = 1;
                            }
                            else
                            {
                                ch2 = 0;
                            }
                        }
                        if (x == 720)
                        {
                            x = 48;
                            y += 48;
                            if (ch == 0)
                            {
                                ch = 1;
                            }
                            else
                            {
                                ch = 0;
                            }
                        }
                        // Tile 20 is (336, 48), centre (360, 72). It holds the orb and is also the
                        // spot where pressing A starts the boss fight of worlds 1 to 4.
                        if (tiles.Count == 20)
                        {
                            til.Initialize(RPGGreenorbTexture, new Vector2(x, y), false);
                        }
                        else if (x == 48)
                        {
                            til.Initialize(RPGTreeTexture, new Vector2(x, y), true);
                        }
                        else if (x == 672)
                        {
                            til.Initialize(RPGTreeTexture, new Vector2(x, y), true);
                        }
                        else if (y == 0)
                        {
                            til.Initialize(RPGTreeTexture, new Vector2(x, y), true);
                        }
                        else if (y == 480)
                        {
                            til.Initialize(RPGTreeTexture, new Vector2(x, y), true);
                        }
                        else if (ch2 == 1)
                        {
                            til.Initialize(RPGGrassTexture, new Vector2(x, y), false);
                        }
                        else
                        {
                            til.Initialize(RPGTreeTexture, new Vector2(x, y), true);
                        }
                        tiles.Add(til);
                    }
                    // (648, 456) is the centre of tile (624, 432), an open cell of the lattice on
                    // row y 432 in the lower right, far from the orb.
                    RPGHero.Position.X = 648;
                    RPGHero.Position.Y = 456;
                    RPGGoal = RPGHero.Position;
                    RPGMinigameVerlauf++;
                }
                else if (RPGMinigameWorld == 2)
                {
                    for (int d = explosions.Count - 1; d >= 0; d--)
                    {
                        explosions.RemoveAt(d);
                    }
                    // Same lattice and start position as world 1, with wall and floor textures and
                    // the red orb on tile 20.
                    PlayMusic(cave);
                    int x = 0;
                    int y = 0;
                    int ch = 1;
                    int ch2 = 1;
                    while (tiles.Count < 156)
                    {
                        Tiles til = new Tiles();
                        x += 48;
                        if (ch == 0)
                        {
                            if (ch2 == 0)
                            {
                                ch2 = 1;
                            }
                            else
                            {
                                ch2 = 0;
                            }
                        }
                        if (x == 720)
                        {
                            x = 48;
                            y += 48;
                            if (ch == 0)
                            {
                                ch = 1;
                            }
                            else
                            {
                                ch = 0;
                            }
                        }
                        if (tiles.Count == 20)
                        {
                            til.Initialize(RPGRedorbTexture, new Vector2(x, y), false);
                        }
                        else if (x == 48)
                        {
                            til.Initialize(AvoidWallTexture, new Vector2(x, y), true);
                        }
                        else if (x == 672)
                        {
                            til.Initialize(AvoidWallTexture, new Vector2(x, y), true);
                        }
                        else if (y == 0)
                        {
                            til.Initialize(AvoidWallTexture, new Vector2(x, y), true);
                        }
                        else if (y == 480)
                        {
                            til.Initialize(AvoidWallTexture, new Vector2(x, y), true);
                        }
                        else if (ch2 == 1)
                        {
                            til.Initialize(AvoidTileTexture, new Vector2(x, y), false);
                        }
                        else
                        {
                            til.Initialize(AvoidWallTexture, new Vector2(x, y), true);
                        }
                        tiles.Add(til);
                    }
                    RPGHero.Position.X = 648;
                    RPGHero.Position.Y = 456;
                    RPGGoal = RPGHero.Position;
                    RPGMinigameVerlauf++;
                }
                else if (RPGMinigameWorld == 3)
                {
                    for (int d = explosions.Count - 1; d >= 0; d--)
                    {
                        explosions.RemoveAt(d);
                    }
                    PlayMusic(dungeon);
                    int x = 0;
                    int y = 0;
                    int ch = 1;
                    int ch2 = 1;
                    while (tiles.Count < 156)
                    {
                        Tiles til = new Tiles();
                        x += 48;
                        // The extra y == 480 term also flips ch2 along the bottom border row.
                        // There it only alternates the two static textures chosen in the y == 480
                        // branch below, since both are walls.
                        if (ch == 0 || y == 480)
                        {
                            if (ch2 == 0)
                            {
                                ch2 = 1;
                            }
                            else
                            {
                                ch2 = 0;
                            }
                        }
                        if (x == 720)
                        {
                            x = 48;
                            y += 48;
                            if (ch == 0)
                            {
                                ch = 1;
                            }
                            else
                            {
                                ch = 0;
                            }
                        }
                        if (tiles.Count == 20)
                        {
                            // The orb stays on tile 20 at (336, 48), and the layout tests that
                            // follow are the same as in worlds 1 and 2 apart from the textures.
                            til.Initialize(RPGBlueorbTexture, new Vector2(x, y), false);
                        }
                        else if (x == 48)
                        {
                            til.Initialize(RPGWaterTexture, new Vector2(x, y), true);
                        }
                        else if (x == 672)
                        {
                            til.Initialize(RPGWaterTexture, new Vector2(x, y), true);
                        }
                        else if (y == 0)
                        {
                            til.Initialize(RPGWaterTexture, new Vector2(x, y), true);
                        }
                        else if (y == 480)
                        {
                            if (ch2 == 1)
                            {
                                til.Initialize(RPGWaterpalace1Texture, new Vector2(x, y), true);
                            }
                            else
                            {
                                til.Initialize(RPGWaterTexture, new Vector2(x, y), true);
                            }
                        }
                        else if (ch2 == 1)
                        {
                            // Open cells of the lattice use the one walkable texture. The two
                            // branches after it decide only the look of odd-row walls, plain water
                            // on y 48 and palace wall below, and both are static.
                            til.Initialize(RPGWaterpalace2Texture, new Vector2(x, y), false);
                        }
                        else if (y == 48)
                        {
                            til.Initialize(RPGWaterTexture, new Vector2(x, y), true);
                        }
                        else
                        {
                            til.Initialize(RPGWaterpalace1Texture, new Vector2(x, y), true);
                        }
                        tiles.Add(til);
                    }
                    RPGHero.Position.X = 648;
                    RPGHero.Position.Y = 456;
                    RPGGoal = RPGHero.Position;
                    RPGMinigameVerlauf++;
                }
                else if (RPGMinigameWorld == 4)
                {
                    for (int d = explosions.Count - 1; d >= 0; d--)
                    {
                        explosions.RemoveAt(d);
                    }
                    // World 4 copies the world 3 lattice, including the y 480 flip, but every tile
                    // on that row gets the same wall texture, so the flip changes nothing visible
                    // there.
                    PlayMusic(cutscene);
                    int x = 0;
                    int y = 0;
                    int ch = 1;
                    int ch2 = 1;
                    while (tiles.Count < 156)
                    {
                        Tiles til = new Tiles();
                        x += 48;
                        if (ch == 0 || y == 480)
                        {
                            if (ch2 == 0)
                            {
                                ch2 = 1;
                            }
                            else
                            {
                                ch2 = 0;
                            }
                        }
                        if (x == 720)
                        {
                            x = 48;
                            y += 48;
                            if (ch == 0)
                            {
                                ch = 1;
                            }
                            else
                            {
                                ch = 0;
                            }
                        }
                        if (tiles.Count == 20)
                        {
                            til.Initialize(RPGLastorbTexture, new Vector2(x, y), false);
                        }
                        else if (x == 48)
                        {
                            til.Initialize(RPGCastle2Texture, new Vector2(x, y), true);
                        }
                        else if (x == 672)
                        {
                            til.Initialize(RPGCastle2Texture, new Vector2(x, y), true);
                        }
                        else if (y == 0)
                        {
                            til.Initialize(RPGCastle2Texture, new Vector2(x, y), true);
                        }
                        else if (y == 480)
                        {
                            til.Initialize(RPGCastle2Texture, new Vector2(x, y), true);
                        }
                        else if (ch2 == 1)
                        {
                            til.Initialize(RPGCastle1Texture, new Vector2(x, y), false);
                        }
                        else
                        {
                            til.Initialize(RPGCastle2Texture, new Vector2(x, y), true);
                        }
                        tiles.Add(til);
                    }
                    RPGHero.Position.X = 648;
                    RPGHero.Position.Y = 456;
                    RPGGoal = RPGHero.Position;
                    RPGMinigameVerlauf++;
                }
            }
            // Walking state. Encounters, menus, buttons and directions are handled only while the
            // hero is at rest on a tile centre, which is when RPGGoal equals the position.
            if (RPGMinigameVerlauf == 1)
            {
                if (RPGGoal == RPGHero.Position)
                {
                    // RPGRandomencounter counts steps. Once it passes 3, each arrival rolls
                    // random.Next(1, 5), a value from 1 to 4, and a 3 or 4 starts a battle: a
                    // one-in-two chance. The counter resets after every roll, hit or miss, so at
                    // least four more steps pass before the next roll.
                    if (RPGRandomencounter > 3)
                    {
                        int encounterRoll = random.Next(1, 5);
                        if (RPGMinigameWorld == 0)
                        {
                            // Each world has two possible foes chosen by the roll, and the HP set
                            // is the number of hits needed at level 1, since damage per hit equals
                            // the level. Every way into battle sets RPGMonsterX to 324 and
                            // AttackAnimation to 0, and the battle needs the 0 to start on the
                            // command menu.
                            if (encounterRoll == 3)
                            {
                                for (int d = explosions.Count - 1; d >= 0; d--)
                                {
                                    explosions.RemoveAt(d);
                                }
                                RPGMonsterTexture = RPGMonster1Texture;
                                RPGMonsterHP = 1;
                                RPGMonsterX = 324;
                                AttackAnimation = 0;
                                RPGMinigameVerlauf = 3;
                            }
                            if (encounterRoll == 4)
                            {
                                for (int d = explosions.Count - 1; d >= 0; d--)
                                {
                                    explosions.RemoveAt(d);
                                }
                                RPGMonsterTexture = RPGMonster2Texture;
                                RPGMonsterHP = 2;
                                RPGMonsterX = 324;
                                AttackAnimation = 0;
                                RPGMinigameVerlauf = 3;
                            }
                        }
                        if (RPGMinigameWorld == 1)
                        {
                            if (encounterRoll == 3)
                            {
                                for (int d = explosions.Count - 1; d >= 0; d--)
                                {
                                    explosions.RemoveAt(d);
                                }
                                RPGMonsterTexture = RPGMonster2Texture;
                                RPGMonsterHP = 2;
                                RPGMonsterX = 324;
                                AttackAnimation = 0;
                                RPGMinigameVerlauf = 3;
                            }
                            if (encounterRoll == 4)
                            {
                                for (int d = explosions.Count - 1; d >= 0; d--)
                                {
                                    explosions.RemoveAt(d);
                                }
                                RPGMonsterTexture = RPGMonster3Texture;
                                RPGMonsterHP = 3;
                                RPGMonsterX = 324;
                                AttackAnimation = 0;
                                RPGMinigameVerlauf = 3;
                            }
                        }
                        if (RPGMinigameWorld == 2)
                        {
                            if (encounterRoll == 3)
                            {
                                for (int d = explosions.Count - 1; d >= 0; d--)
                                {
                                    explosions.RemoveAt(d);
                                }
                                RPGMonsterTexture = RPGMonster3Texture;
                                RPGMonsterHP = 3;
                                RPGMonsterX = 324;
                                AttackAnimation = 0;
                                RPGMinigameVerlauf = 3;
                            }
                            if (encounterRoll == 4)
                            {
                                for (int d = explosions.Count - 1; d >= 0; d--)
                                {
                                    explosions.RemoveAt(d);
                                }
                                RPGMonsterTexture = RPGMonster4Texture;
                                RPGMonsterHP = 4;
                                RPGMonsterX = 324;
                                AttackAnimation = 0;
                                RPGMinigameVerlauf = 3;
                            }
                        }
                        if (RPGMinigameWorld == 3)
                        {
                            if (encounterRoll == 3)
                            {
                                for (int d = explosions.Count - 1; d >= 0; d--)
                                {
                                    explosions.RemoveAt(d);
                                }
                                RPGMonsterTexture = RPGMonster4Texture;
                                RPGMonsterHP = 4;
                                RPGMonsterX = 324;
                                AttackAnimation = 0;
                                RPGMinigameVerlauf = 3;
                            }
                            if (encounterRoll == 4)
                            {
                                for (int d = explosions.Count - 1; d >= 0; d--)
                                {
                                    explosions.RemoveAt(d);
                                }
                                RPGMonsterTexture = RPGMonster5Texture;
                                RPGMonsterHP = 5;
                                RPGMonsterX = 324;
                                AttackAnimation = 0;
                                RPGMinigameVerlauf = 3;
                            }
                        }
                        // In world 4 both rolls give the same foe with 5 HP.
                        if (RPGMinigameWorld == 4)
                        {
                            if (encounterRoll == 3)
                            {
                                for (int d = explosions.Count - 1; d >= 0; d--)
                                {
                                    explosions.RemoveAt(d);
                                }
                                RPGMonsterTexture = RPGMonster5Texture;
                                RPGMonsterHP = 5;
                                RPGMonsterX = 324;
                                AttackAnimation = 0;
                                RPGMinigameVerlauf = 3;
                            }
                            if (encounterRoll == 4)
                            {
                                for (int d = explosions.Count - 1; d >= 0; d--)
                                {
                                    explosions.RemoveAt(d);
                                }
                                RPGMonsterTexture = RPGMonster5Texture;
                                RPGMonsterHP = 5;
                                RPGMonsterX = 324;
                                AttackAnimation = 0;
                                RPGMinigameVerlauf = 3;
                            }
                        }
                        // Reset after the roll whether or not a battle started.
                        RPGRandomencounter = 0;
                    }
                    // The Verlauf == 1 test keeps Enter or Start from opening the menu on a frame
                    // where an encounter has just switched to battle.
                    if ((currentKeyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter) && RPGMinigameVerlauf == 1) || ((currentGamePadState.Buttons.Start == ButtonState.Pressed && previousGamePadState.Buttons.Start == ButtonState.Released && RPGMinigameVerlauf == 1)))
                    {
                        ChosenSound.Play();
                        RPGMinigameVerlauf = 2;
                    }
                    // A acts on the tile the hero stands on. The inn test ignores the world, so
                    // (408, 360) opens the inn in any world. World entries need the exact orb
                    // count, so the areas open one at a time in order 1 to 4 as RPGOrbCount goes
                    // from 0 to 3, and a wrong count does nothing. State 0 makes the next call
                    // rebuild tiles for the new world.
                    if ((currentKeyboardState.IsKeyDown(Keys.A) && previousKeyboardState.IsKeyUp(Keys.A)) || ((currentGamePadState.Buttons.A == ButtonState.Pressed && previousGamePadState.Buttons.A == ButtonState.Released)))
                    {
                        if (RPGHero.Position.X == 408 && RPGHero.Position.Y == 360)
                        {
                            ChosenSound.Play();
                            RPGMinigameVerlauf = 4;
                        }
                        if (RPGHero.Position.X == 168 && RPGHero.Position.Y == 312 && RPGMinigameWorld == 0 && RPGOrbCount == 0)
                        {
                            RPGMinigameWorld = 1;
                            RPGMinigameVerlauf = 0;
                        }
                        if (RPGHero.Position.X == 600 && RPGHero.Position.Y == 408 && RPGMinigameWorld == 0 && RPGOrbCount == 1)
                        {
                            RPGMinigameWorld = 2;
                            RPGMinigameVerlauf = 0;
                        }
                        if (RPGHero.Position.X == 360 && RPGHero.Position.Y == 120 && RPGMinigameWorld == 0 && RPGOrbCount == 2)
                        {
                            RPGMinigameWorld = 3;
                            RPGMinigameVerlauf = 0;
                        }
                        if (RPGHero.Position.X == 552 && RPGHero.Position.Y == 216 && RPGMinigameWorld == 0 && RPGOrbCount == 3)
                        {
                            RPGMinigameWorld = 4;
                            RPGMinigameVerlauf = 0;
                        }
                        // Pressing A on the orb tile at (360, 72) starts that world's boss fight,
                        // with more HP than the random foes. The monster texture set here is what
                        // the battle later compares to decide which orb a win gives.
                        if (RPGHero.Position.X == 360 && RPGHero.Position.Y == 72 && RPGMinigameWorld == 1)
                        {
                            RPGMonsterTexture = RPGMonster6Texture;
                            RPGMonsterHP = 4;
                            RPGMonsterX = 324;
                            AttackAnimation = 0;
                            RPGMinigameVerlauf = 3;
                        }
                        if (RPGHero.Position.X == 360 && RPGHero.Position.Y == 72 && RPGMinigameWorld == 2)
                        {
                            RPGMonsterTexture = RPGMonster7Texture;
                            RPGMonsterHP = 5;
                            RPGMonsterX = 324;
                            AttackAnimation = 0;
                            RPGMinigameVerlauf = 3;
                        }
                        if (RPGHero.Position.X == 360 && RPGHero.Position.Y == 72 && RPGMinigameWorld == 3)
                        {
                            RPGMonsterTexture = RPGMonster8Texture;
                            RPGMonsterHP = 6;
                            RPGMonsterX = 324;
                            AttackAnimation = 0;
                            RPGMinigameVerlauf = 3;
                        }
                        if (RPGHero.Position.X == 360 && RPGHero.Position.Y == 72 && RPGMinigameWorld == 4)
                        {
                            RPGMonsterTexture = RPGMonster9Texture;
                            RPGMonsterHP = 10;
                            RPGMonsterX = 324;
                            AttackAnimation = 0;
                            RPGMinigameVerlauf = 3;
                        }
                    }
                    // Directions use held state, not edges, but act only at rest. Each one sets a
                    // facing code (2 left, 3 right, 0 up, 1 down), a goal one tile (48 px) away,
                    // and counts a step. If several are held at once, each one runs: the last in
                    // the order left, right, up, down sets the goal, and the counter rises once
                    // per direction held.
                    if ((currentKeyboardState.IsKeyDown(Keys.Left) && RPGMinigameVerlauf == 1) || ((currentGamePadState.DPad.Left == ButtonState.Pressed && RPGMinigameVerlauf == 1)) || (currentGamePadState.ThumbSticks.Left.X < -0.35f && RPGMinigameVerlauf == 1))
                    {
                        RPGHero.Direction = 2;
                        RPGGoal = new Vector2(RPGHero.Position.X - 48, RPGHero.Position.Y);
                        RPGRandomencounter += 1;
                    }
                    if ((currentKeyboardState.IsKeyDown(Keys.Right) && RPGMinigameVerlauf == 1) || ((currentGamePadState.DPad.Right == ButtonState.Pressed && RPGMinigameVerlauf == 1)) || (currentGamePadState.ThumbSticks.Left.X > 0.35f && RPGMinigameVerlauf == 1))
                    {
                        RPGHero.Direction = 3;
                        RPGGoal = new Vector2(RPGHero.Position.X + 48, RPGHero.Position.Y);
                        RPGRandomencounter += 1;
                    }
                    if ((currentKeyboardState.IsKeyDown(Keys.Up) && RPGMinigameVerlauf == 1) || ((currentGamePadState.DPad.Up == ButtonState.Pressed && RPGMinigameVerlauf == 1)) || (currentGamePadState.ThumbSticks.Left.Y > 0.35f && RPGMinigameVerlauf == 1))
                    {
                        RPGHero.Direction = 0;
                        RPGGoal = new Vector2(RPGHero.Position.X, RPGHero.Position.Y - 48);
                        RPGRandomencounter += 1;
                    }
                    if ((currentKeyboardState.IsKeyDown(Keys.Down) && RPGMinigameVerlauf == 1) || ((currentGamePadState.DPad.Down == ButtonState.Pressed && RPGMinigameVerlauf == 1)) || (currentGamePadState.ThumbSticks.Left.Y < -0.35f && RPGMinigameVerlauf == 1))
                    {
                        RPGHero.Direction = 1;
                        RPGGoal = new Vector2(RPGHero.Position.X, RPGHero.Position.Y + 48);
                        RPGRandomencounter += 1;
                    }
                }
                // Runs every frame. A goal whose tile corner (goal minus 24) matches a static tile
                // is cancelled by setting it back to the position, and the step is taken off the
                // counter. If no tile has that corner, nothing matches and the move goes ahead.
                for (int i = 0; i < tiles.Count; i++)
                {
                    if ((RPGGoal.X - 24) == tiles[i].Position.X && (RPGGoal.Y - 24) == tiles[i].Position.Y && tiles[i].Static)
                    {
                        RPGGoal = RPGHero.Position;
                        RPGRandomencounter -= 1;
                    }
                }
                // The hero moves 2 px per frame on each axis toward the goal, so a 48 px step
                // takes 24 frames. Because both numbers are whole and 48 is even, the position
                // lands exactly on the goal, and the equality test for rest depends on that.
                if (RPGHero.Position.X < RPGGoal.X)
                    RPGHero.Position.X += 2;
                if (RPGHero.Position.X > RPGGoal.X)
                    RPGHero.Position.X -= 2;
                if (RPGHero.Position.Y < RPGGoal.Y)
                    RPGHero.Position.Y += 2;
                if (RPGHero.Position.Y > RPGGoal.Y)
                    RPGHero.Position.Y -= 2;
                UpdateExplosions(gameTime);
            }
            else if (RPGMinigameVerlauf == 2)
            {
                // Pause menu. S, Enter, Start or B closes it. The press that opened it cannot
                // close it, because this branch runs only on later frames, when the previous state
                // already shows the key down.
                if ((currentKeyboardState.IsKeyDown(Keys.S) && previousKeyboardState.IsKeyUp(Keys.S)) || ((currentKeyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter))) || ((currentGamePadState.Buttons.Start == ButtonState.Pressed && previousGamePadState.Buttons.Start == ButtonState.Released) || (currentGamePadState.Buttons.B == ButtonState.Pressed && previousGamePadState.Buttons.B == ButtonState.Released)))
                {
                    ChosenSound.Play();
                    RPGMinigameVerlauf = 1;
                }
                // The cursor is whichever of RPGMenu1Texture and RPGMenu2Texture is current.
                // Holding up or down sets it every frame, which is harmless because it only
                // assigns the same texture again.
                if (currentKeyboardState.IsKeyDown(Keys.Up) || (currentGamePadState.DPad.Up == ButtonState.Pressed) || (currentGamePadState.ThumbSticks.Left.Y > 0.35f))
                {
                    RPGMenuTexture = RPGMenu1Texture;
                }
                if (currentKeyboardState.IsKeyDown(Keys.Down) || (currentGamePadState.DPad.Down == ButtonState.Pressed) || (currentGamePadState.ThumbSticks.Left.Y < -0.35f))
                {
                    RPGMenuTexture = RPGMenu2Texture;
                }
                // A on the first entry goes to state 5, which comes back here only on S or B. The
                // second entry quits: it empties both lists, resets the run as victory and game
                // over do, and sets state -1 so the next start begins at the title.
                if ((currentKeyboardState.IsKeyDown(Keys.A) && previousKeyboardState.IsKeyUp(Keys.A)) || ((currentGamePadState.Buttons.A == ButtonState.Pressed && previousGamePadState.Buttons.A == ButtonState.Released)))
                {
                    ChosenSound.Play();
                    if (RPGMenuTexture == RPGMenu1Texture)
                    {
                        RPGMinigameVerlauf = 5;
                    }
                    if (RPGMenuTexture == RPGMenu2Texture)
                    {
                        for (int i2 = tiles.Count - 1; i2 >= 0; i2--)
                        {
                            tiles.RemoveAt(i2);
                        }
                        for (int d = explosions.Count - 1; d >= 0; d--)
                        {
                            explosions.RemoveAt(d);
                        }
                        RPGMonsterX = 324;
                        RPGMonsterHP = 3;
                        RPGXP = 0;
                        AttackAnimation = 0;
                        RPGMinigameVerlauf = -1;
                        RPGMinigameWorld = 0;
                        RPGRandomencounter = 0;
                        RPGOrbCount = 0;
                        RPGMenuTexture = RPGMenu1Texture;
                        RPGItemTexture = RPGItem0Texture;
                        RPGinnmenuTexture = RPGinnmenu1Texture;
                        RPGBattlemenuTexture = RPGBattlemenu1Texture;
                        RPGLevTexture = RPGLev1Texture;
                        RPGHPTexture = RPGHP4Texture;
                        RPGMonsterTexture = RPGMonster1Texture;
                        RPGHero.Direction = 1;
                        // These assignments set fields outside the minigame: title music plays,
                        // the hand animation becomes Cinematicanimation, screen ends as menu,
                        // StartupVerlauf becomes 7 and Gamemode 0.
                        Screenfill = 1;
                        chosenskin = 0;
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
                UpdateExplosions(gameTime);
            }
            else if (RPGMinigameVerlauf == 3)
            {
                // AttackAnimation drives a turn. 0 waits for a command, 1 to 59 play the hero's
                // attack, 60 applies damage, 61 to 79 are the monster's turn with the monster
                // drawn at X 316 instead of 324, and 80 applies the monster's hit. During 1 to 59,
                // UpdateExplosions runs here and again at the end of this state, so twice per
                // frame.
                if (AttackAnimation > 0 && AttackAnimation < 60)
                {
                    UpdateExplosions(gameTime);
                    AttackAnimation += 1;
                }
                else if (AttackAnimation > 59 && AttackAnimation < 80)
                {
                    // Damage equals the level held in RPGLevTexture, from 1 to 4. For example, a
                    // level 2 hero against a 5 HP foe leaves 3, then 1, then -1, so the third
                    // attack wins.
                    if (AttackAnimation == 60)
                    {
                        if (RPGLevTexture == RPGLev1Texture)
                        {
                            RPGMonsterHP -= 1;
                        }
                        if (RPGLevTexture == RPGLev2Texture)
                        {
                            RPGMonsterHP -= 2;
                        }
                        if (RPGLevTexture == RPGLev3Texture)
                        {
                            RPGMonsterHP -= 3;
                        }
                        if (RPGLevTexture == RPGLev4Texture)
                        {
                            RPGMonsterHP -= 4;
                        }
                        // A win: XP rises by one, the battle resets and control returns to
                        // walking. The increment at the end of this branch still runs, so
                        // AttackAnimation leaves this frame at 1, not 0. That is why every entry
                        // into battle sets it back to 0.
                        if (RPGMonsterHP <= 0)
                        {
                            RPGXP += 1;
                            RPGMonsterX = 324;
                            AttackAnimation = 0;
                            RPGRandomencounter = 0;
                            RPGMinigameVerlauf = 1;
                            // The monster texture tells which fight was won. Bosses 6, 7 and 8
                            // each give the next item picture and orb count and send the hero back
                            // to world 0 through state 0 with the orb message. Building world 0
                            // keeps explosions, so the message stays. Boss 9 ends the run with the
                            // credits music and the victory state.
                            if (RPGMonsterTexture == RPGMonster6Texture)
                            {
                                RPGItemTexture = RPGItem1Texture;
                                RPGOrbCount = 1;
                                RPGMinigameWorld = 0;
                                RPGMinigameVerlauf = 0;
                                Animation cha = new Animation();
                                cha.Initialize(RPGText2Texture, new Vector2(390, 260), 97, 11, 2, 1200, Color.White, 3f, false, 0, 0);
                                explosions.Add(cha);
                            }
                            if (RPGMonsterTexture == RPGMonster7Texture)
                            {
                                RPGItemTexture = RPGItem2Texture;
                                RPGOrbCount = 2;
                                RPGMinigameWorld = 0;
                                RPGMinigameVerlauf = 0;
                                Animation chb = new Animation();
                                chb.Initialize(RPGText2Texture, new Vector2(390, 260), 97, 11, 2, 1200, Color.White, 3f, false, 0, 0);
                                explosions.Add(chb);
                            }
                            if (RPGMonsterTexture == RPGMonster8Texture)
                            {
                                RPGItemTexture = RPGItem3Texture;
                                RPGOrbCount = 3;
                                RPGMinigameWorld = 0;
                                RPGMinigameVerlauf = 0;
                                Animation chc = new Animation();
                                chc.Initialize(RPGText2Texture, new Vector2(390, 260), 97, 11, 2, 1200, Color.White, 3f, false, 0, 0);
                                explosions.Add(chc);
                            }
                            if (RPGMonsterTexture == RPGMonster9Texture)
                            {
                                PlayMusic(credits);
                                RPGMinigameVerlauf = -3;
                            }
                            // ch marks a level up. The thresholds are 5, 10 and 15 XP at levels 1,
                            // 2 and 3, each counted from zero. The new HP texture is the full
                            // value of the new level, so a level up also heals. Each branch zeroes
                            // XP, so the next test cannot pass in the same win and at most one
                            // level is gained per win. Level 4 has no test, and XP keeps counting
                            // there.
                            int ch = 0;
                            if (RPGLevTexture == RPGLev1Texture && RPGXP == 5)
                            {
                                RPGLevTexture = RPGLev2Texture;
                                RPGHPTexture = RPGHP5Texture;
                                RPGXP = 0;
                                ch = 1;
                            }
                            if (RPGLevTexture == RPGLev2Texture && RPGXP == 10)
                            {
                                RPGLevTexture = RPGLev3Texture;
                                RPGHPTexture = RPGHP6Texture;
                                RPGXP = 0;
                                ch = 1;
                            }
                            if (RPGLevTexture == RPGLev3Texture && RPGXP == 15)
                            {
                                RPGLevTexture = RPGLev4Texture;
                                RPGHPTexture = RPGHP7Texture;
                                RPGXP = 0;
                                ch = 1;
                            }
                            if (ch == 1)
                            {
                                Animation cha = new Animation();
                                // The level-up banner joins explosions at (400, 500) and is
                                // advanced once right away.
                                cha.Initialize(RPGLevelupTexture, new Vector2(400, 500), 32, 9, 2, 800, Color.White, 3f, false, 0, 0);
                                explosions.Add(cha);
                                UpdateExplosions(gameTime);
                            }
                        }
                    }
                    // At 61 the monster moves 8 px left. A failed escape jumps straight to 61, so
                    // that turn has 19 frames instead of 20.
                    if (AttackAnimation == 61)
                    {
                        RPGMonsterX = 316;
                    }
                    AttackAnimation += 1;
                }
                else if (AttackAnimation > 79)
                {
                    // The monster's hit always moves the HP texture one step down the ladder from
                    // HP8 to HP1, whatever the monster. A hit taken at HP1 is game over, so a
                    // level 1 hero starting at HP4 survives three hits and falls on the fourth.
                    if (RPGHPTexture == RPGHP8Texture)
                    {
                        RPGHPTexture = RPGHP7Texture;
                    }
                    else if (RPGHPTexture == RPGHP7Texture)
                    {
                        RPGHPTexture = RPGHP6Texture;
                    }
                    else if (RPGHPTexture == RPGHP6Texture)
                    {
                        RPGHPTexture = RPGHP5Texture;
                    }
                    else if (RPGHPTexture == RPGHP5Texture)
                    {
                        RPGHPTexture = RPGHP4Texture;
                    }
                    else if (RPGHPTexture == RPGHP4Texture)
                    {
                        RPGHPTexture = RPGHP3Texture;
                    }
                    else if (RPGHPTexture == RPGHP3Texture)
                    {
                        RPGHPTexture = RPGHP2Texture;
                    }
                    else if (RPGHPTexture == RPGHP2Texture)
                    {
                        RPGHPTexture = RPGHP1Texture;
                    }
                    else if (RPGHPTexture == RPGHP1Texture)
                    {
                        RPGMinigameVerlauf = -2;
                    }
                    // The monster returns to X 324 and the counter to 0, which brings back the
                    // command menu. After game over the restart resets these values again.
                    RPGMonsterX = 324;
                    AttackAnimation = 0;
                }
                else
                {
                    // Command phase. A on the first battle entry attacks: it plays the swing, adds
                    // the hit animation at (409, 237) and starts the count at 1.
                    if ((currentKeyboardState.IsKeyDown(Keys.A) && previousKeyboardState.IsKeyUp(Keys.A)) || ((currentGamePadState.Buttons.A == ButtonState.Pressed && previousGamePadState.Buttons.A == ButtonState.Released)))
                    {
                        ChosenSound.Play();
                        if (RPGBattlemenuTexture == RPGBattlemenu1Texture)
                        {
                            sword2Sound.Play();
                            Animation cha = new Animation();
                            cha.Initialize(explosionTexture, new Vector2(409, 237), 16, 16, 2, 65, Color.White, 3f, false, 0, 4);
                            explosions.Add(cha);
                            AttackAnimation += 1;
                        }
                        if (RPGBattlemenuTexture == RPGBattlemenu2Texture)
                        {
                            // The escape roll random.Next(1, 3) gives 1 or 2. A 1 returns to
                            // walking with the step counter cleared. A 2 jumps to 61, so the
                            // monster takes its turn without the hero attacking.
                            int ch = 0;
                            ch = random.Next(1, 3);
                            if (ch == 1)
                            {
                                RPGRandomencounter = 0;
                                RPGMinigameVerlauf = 1;
                            }
                            if (ch == 2)
                            {
                                AttackAnimation = 61;
                            }
                        }
                    }
                    // Held up or down picks which battle menu texture, and so which command, is
                    // current.
                    if (currentKeyboardState.IsKeyDown(Keys.Up) || (currentGamePadState.DPad.Up == ButtonState.Pressed) || (currentGamePadState.ThumbSticks.Left.Y > 0.35f))
                    {
                        RPGBattlemenuTexture = RPGBattlemenu1Texture;
                    }
                    if (currentKeyboardState.IsKeyDown(Keys.Down) || (currentGamePadState.DPad.Down == ButtonState.Pressed) || (currentGamePadState.ThumbSticks.Left.Y < -0.35f))
                    {
                        RPGBattlemenuTexture = RPGBattlemenu2Texture;
                    }
                }
                UpdateExplosions(gameTime);
            }
            else if (RPGMinigameVerlauf == 4)
            {
                // Inn. S or B leaves with no sound and no change.
                if ((currentKeyboardState.IsKeyDown(Keys.S) && previousKeyboardState.IsKeyUp(Keys.S)) || ((currentGamePadState.Buttons.B == ButtonState.Pressed && previousGamePadState.Buttons.B == ButtonState.Released)))
                {
                    RPGMinigameVerlauf = 1;
                }
                // The inn cursor is the current inn menu texture, set by held up or down.
                if (currentKeyboardState.IsKeyDown(Keys.Up) || (currentGamePadState.DPad.Up == ButtonState.Pressed) || (currentGamePadState.ThumbSticks.Left.Y > 0.35f))
                {
                    RPGinnmenuTexture = RPGinnmenu1Texture;
                }
                if (currentKeyboardState.IsKeyDown(Keys.Down) || (currentGamePadState.DPad.Down == ButtonState.Pressed) || (currentGamePadState.ThumbSticks.Left.Y < -0.35f))
                {
                    RPGinnmenuTexture = RPGinnmenu2Texture;
                }
                // The else-if keeps one A press from both leaving and healing. The second entry
                // just leaves.
                if ((currentKeyboardState.IsKeyDown(Keys.A) && previousKeyboardState.IsKeyUp(Keys.A) && RPGinnmenuTexture == RPGinnmenu2Texture) || ((currentGamePadState.Buttons.A == ButtonState.Pressed && previousGamePadState.Buttons.A == ButtonState.Released && RPGinnmenuTexture == RPGinnmenu2Texture)))
                {
                    ChosenSound.Play();
                    RPGMinigameVerlauf = 1;
                }
                else if ((currentKeyboardState.IsKeyDown(Keys.A) && previousKeyboardState.IsKeyUp(Keys.A) && RPGinnmenuTexture == RPGinnmenu1Texture) || ((currentGamePadState.Buttons.A == ButtonState.Pressed && previousGamePadState.Buttons.A == ButtonState.Released && RPGinnmenuTexture == RPGinnmenu1Texture)))
                {
                    ChosenSound.Play();
                    // The first entry heals the HP texture to the full value of the current level:
                    // HP4, HP5, HP6 or HP7 for levels 1 to 4, the same values a level up sets.
                    if (RPGLevTexture == RPGLev1Texture)
                    {
                        RPGHPTexture = RPGHP4Texture;
                    }
                    if (RPGLevTexture == RPGLev2Texture)
                    {
                        RPGHPTexture = RPGHP5Texture;
                    }
                    if (RPGLevTexture == RPGLev3Texture)
                    {
                        RPGHPTexture = RPGHP6Texture;
                    }
                    if (RPGLevTexture == RPGLev4Texture)
                    {
                        RPGHPTexture = RPGHP7Texture;
                    }
                    RPGMinigameVerlauf = 1;
                }
                UpdateExplosions(gameTime);
            }
            else if (RPGMinigameVerlauf == 5)
            {
                // State 5 has no input of its own apart from S or B, which return to the pause
                // menu.
                if ((currentKeyboardState.IsKeyDown(Keys.S) && previousKeyboardState.IsKeyUp(Keys.S)) || ((currentGamePadState.Buttons.B == ButtonState.Pressed && previousGamePadState.Buttons.B == ButtonState.Released)))
                {
                    RPGMinigameVerlauf = 2;
                }
                UpdateExplosions(gameTime);
            }
            // The hero's own Update runs on every frame in every state, after any state change
            // made earlier in this call.
            RPGHero.Update(gameTime);
        }
    }
}
