/*
 * Runs the active boss fight each frame. The Boss field picks one of eight behaviours, with
 * enemies[0] as the boss and later list entries as its spawned helpers or body parts. All bosses
 * share a few fields. Bosswait holds the current attack step or a frame counter,
 * previousBossmoveTime and BossmoveTime form the cooldown that gates each step, and BossMoveX and
 * BossMoveY hold bounce directions. Attacks add shots to Enemyprojectiles, effects to explosions
 * and minions to enemies. When a fight ends, helpers are deactivated, Boss drops to 0 and
 * UpdateCounter is called; Boss 8 instead steps through credit screens and ends in Restart.
 */
#region Using Statements
using System.IO.IsolatedStorage;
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
        /// For bosses 1 to 7 enemies must hold at least one entry, since every branch reads
        /// enemies[0] without a count check. Each boss block is a separate if, and blocks only ever
        /// set Boss to 0, so a later block cannot match in the same frame. Bosswait and the bounce
        /// flags are fields, not locals, so their values persist from frame to frame.
        /// </summary>
        private void UpdateBoss(GameTime gameTime)
        {
            //Boss
            if (Boss == 1)
            {
                // Bosswait above 0 means a charge is building. Move 2 below sets it to 1, and each
                // frame here adds 1 while showing frames 10 to 12 of the animation.
                if (Bosswait > 0) //Fire!
                {
                    enemies[0].EnemyAnimation.Direction = 5;
                    enemies[0].EnemyAnimation.frameStart = 10;
                    enemies[0].EnemyAnimation.frameEnd = 12;
                    enemies[0].EnemyAnimation.Update(gameTime);

                    Bosswait++;

                    // Starting from 1, the counter reaches 41 on the 40th charging frame, so the
                    // volley fires about 40 frames after move 2 was picked.
                    if (Bosswait > 40)
                    {
                        fireSound.Play();
                        //Fire
                        for (int e = 3; e >= 0; e--)
                        {
                            // Four shots leave from the boss position in one frame, one for each
                            // value 3, 2, 1, 0 of the last Initialize argument. No
                            // projectileMoveSpeed is set for them here.
                            Animation enemyprojectileAnimation = new Animation();
                            enemyprojectileAnimation.Initialize(fireTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, e);
                            Enemyprojectile projectile2 = new Enemyprojectile();
                            projectile2.Initialize(GraphicsDevice.Viewport, enemyprojectileAnimation, enemies[0].Position);
                            Enemyprojectiles.Add(projectile2);
                        }

                        // After firing, the boss switches to frames 8 to 10, and Bosswait returns
                        // to 0, which hands control back to the move roll below.
                        enemies[0].EnemyAnimation.Direction = 6;
                        enemies[0].EnemyAnimation.frameStart = 8;
                        enemies[0].EnemyAnimation.frameEnd = 10;
                        enemies[0].EnemyAnimation.Update(gameTime);

                        // The cooldown restarts from the volley, so the next roll comes one
                        // BossmoveTime after it.
                        previousBossmoveTime = gameTime.TotalGameTime;
                        enemies[0].Bossmode = 1;
                        Bosswait = 0;
                    }
                }
                else if (gameTime.TotalGameTime - previousBossmoveTime > BossmoveTime)
                {
                    // Bossmode is 2 while a move is being chosen, and moves that finish at once
                    // set it back to 1. Move 2 leaves it at 2 until the volley above sets 1.
                    enemies[0].Bossmode = 2;
                    // random.Next(1, 4) yields 1, 2 or 3, since the upper bound is exclusive. Only
                    // moves 1 and 3 reset the cooldown here; move 2 relies on the charge branch
                    // above to reset it when it fires.
                    int randomMove = random.Next(1, 4);

                    //Move
                    if (randomMove == 1)
                    {
                        beamSound.Play();

                        // The explosion is built at the current position before Position is
                        // reassigned, so it marks the spot the boss leaves.
                        Animation enemydeathAnimation = new Animation();
                        enemydeathAnimation.Initialize(explosionTexture, enemies[0].Position, 16, 16, 9, 65, Color.White, 3f, false, 6, 4);
                        explosions.Add(enemydeathAnimation);

                        // The new spot has x from 100 to 849 and y from 100 to 349.
                        int nposx = random.Next(100, 850);
                        int nposy = random.Next(100, 350);
                        enemies[0].Position = new Vector2(nposx, nposy);

                        previousBossmoveTime = gameTime.TotalGameTime;
                        enemies[0].Bossmode = 1;
                    }

                    //Charge
                    if (randomMove == 2)
                    {
                        // Move 2 only starts the charge. Raising Bosswait from 0 to 1 makes the
                        // branch above take over on the next frame.
                        enemies[0].EnemyAnimation.frameStart = 10;
                        enemies[0].EnemyAnimation.frameEnd = 12;
                        enemies[0].EnemyAnimation.Update(gameTime);
                        Bosswait++;
                    }

                    //Zapper
                    if (randomMove == 3 && Einer < 9)
                    {
                        // Summons are capped by Einer. With Einer at 9 or more, a roll of 3 does
                        // nothing, the cooldown stays expired and the boss rolls again on the next
                        // frame.
                        Animation Zapper = new Animation();
                        Zapper.Initialize(enemyTexture, Vector2.Zero, 16, 16, 4, 100, Color.White, 3f, true, 2, 1);

                        // The minion appears at the boss's current position and is appended, so it
                        // never takes index 0.
                        Vector2 spawnPosition = enemies[0].Position;
                        Enemy newenemy = new Enemy();
                        newenemy.Initialize(Zapper, spawnPosition, 3, 1, 2.2f);
                        Einer++;
                        enemies.Add(newenemy);

                        previousBossmoveTime = gameTime.TotalGameTime;
                        enemies[0].Bossmode = 1;
                    }
                }

                // The fight ends once the boss's health falls below 30. The loop stops at n = 1,
                // so every helper is deactivated but enemies[0] itself is left as it is; while
                // Boss stays 0, no block of this method matches.
                if (enemies[0].Health < 30)
                {
                    for (int n = enemies.Count - 1; n > 0; n--)
                    {
                        enemies[n].Active = false;
                    }
                    Einer--;
                    Boss = 0;
                    UpdateCounter(gameTime);
                }
            }

            //Boss2
            if (Boss == 2)
            {
                // For this boss Bosswait is a step number: 0 roams and chooses, 1 fires, 2
                // summons, 3 throws scythes. Only step 0 moves the boss, so it stands still during
                // every attack.
                if (Bosswait == 0)
                {
                    //X
                    if (BossMoveX == 0)
                    {
                        // Two steps of 1 px give 2 px per frame. The boss turns once x passes 900
                        // or drops below 60, so a sweep of about 840 px takes about 420 frames.
                        enemies[0].Position.X += 1;
                        enemies[0].Position.X += 1;
                        if (enemies[0].Position.X > 900)
                        {
                            BossMoveX = 1;
                        }
                    }
                    else if (BossMoveX == 1)
                    {
                        enemies[0].Position.X -= 1;
                        enemies[0].Position.X -= 1;
                        if (enemies[0].Position.X < 60)
                        {
                            BossMoveX = 0;
                        }
                    }

                    //Y
                    if (BossMoveY == 0)
                    {
                        // The vertical bounce is 1 px per frame between y 140 and 220, independent
                        // of the horizontal one, so the path is a zigzag.
                        enemies[0].Position.Y -= 1;
                        if (enemies[0].Position.Y < 140)
                        {
                            BossMoveY = 1;
                        }
                    }
                    else if (BossMoveY == 1)
                    {
                        enemies[0].Position.Y += 1;
                        if (enemies[0].Position.Y > 220)
                        {
                            BossMoveY = 0;
                        }
                    }

                    //Move
                    if (gameTime.TotalGameTime - previousBossmoveTime > BossmoveTime)
                    {
                        // random.Next(1, 5) yields 1 to 4. The cooldown restarts whatever the
                        // result, so a roll of 1 simply keeps roaming for another BossmoveTime.
                        int movenum = random.Next(1, 5);

                        if (movenum == 1)
                        {
                            Bosswait = 0;
                        }
                        if (movenum == 2)
                        {
                            // Moves 2 and 4 set Direction to 1 while the attack waits; the attack
                            // blocks below set it back to 0.
                            enemies[0].EnemyAnimation.Direction = 1;
                            Bosswait = 1;
                        }
                        if (movenum == 3)
                        {
                            Bosswait = 2;
                        }
                        if (movenum == 4)
                        {
                            enemies[0].EnemyAnimation.Direction = 1;
                            Bosswait = 3;
                        }

                        previousBossmoveTime = gameTime.TotalGameTime;
                    }
                }

                //Fire
                if (Bosswait == 1)
                {
                    // Step 1 was entered with a fresh cooldown, so the eyeball fires one full
                    // BossmoveTime after the roll, with the boss standing still until then.
                    if (gameTime.TotalGameTime - previousBossmoveTime > BossmoveTime)
                    {
                        Animation enemyprojectileAnimation = new Animation();
                        enemyprojectileAnimation.Initialize(eyeballTexture, Vector2.Zero, 21, 20, 0, 100, Color.White, 3f, true, 0, 1);

                        Enemyprojectile projectile2 = new Enemyprojectile();
                        projectile2.Initialize(GraphicsDevice.Viewport, enemyprojectileAnimation, enemies[0].Position);
                        Enemyprojectiles.Add(projectile2);

                        // The eyeball's projectileMoveSpeed is set to 5 after it has been added to
                        // the list.
                        projectile2.projectileMoveSpeed = 5f;

                        previousBossmoveTime = gameTime.TotalGameTime;
                        Bosswait = 0;
                        // With Bosswait and Direction back at 0, roaming and the next roll resume
                        // on the following frame.
                        enemies[0].EnemyAnimation.Direction = 0;
                    }
                }

                //Summon
                if (Bosswait == 2 && Einer < 9)
                {
                    // Step 2 is checked after the roll in the same frame, so a summon happens on
                    // the frame it is chosen. While Einer is 9 or more the block is skipped and
                    // Bosswait stays 2, which also keeps the boss from roaming.
                    Animation Aerialbernd = new Animation();
                    Aerialbernd.Initialize(enemy2Texture, Vector2.Zero, 20, 26, 0, 100, Color.White, 3f, true, 0, 0);

                    // The minion spawns 150 px below the boss's current position.
                    Vector2 spawnPosition = new Vector2(enemies[0].Position.X, enemies[0].Position.Y + 150);
                    Enemy newenemy = new Enemy();
                    newenemy.Initialize(Aerialbernd, spawnPosition, 30, 3, .5f);
                    Einer++;
                    enemies.Add(newenemy);

                    Bosswait = 0;
                    previousBossmoveTime = gameTime.TotalGameTime;
                }

                //Charge
                if (Bosswait == 3)
                {
                    // The charge takes two cooldowns. The first expiry sets Direction to 2 and
                    // throws a scythe, and the second sees Direction 2 and returns to roaming. The
                    // Direction 2 test must come first, or the else branch would throw again.
                    if (gameTime.TotalGameTime - previousBossmoveTime > BossmoveTime && enemies[0].EnemyAnimation.Direction == 2)
                    {
                        Bosswait = 0;
                        enemies[0].EnemyAnimation.Direction = 0;
                        previousBossmoveTime = gameTime.TotalGameTime;
                    }
                    else if (gameTime.TotalGameTime - previousBossmoveTime > BossmoveTime)
                    {
                        enemies[0].EnemyAnimation.Direction = 2;

                        Animation enemyprojectileAnimation = new Animation();
                        // The scythe type depends on which side the player is on. Worked example,
                        // with the boss at x 400 and a frame width of 60: a player at x 500 with
                        // width 40 gives 540 > 460, the first case; a player at x 300 gives 280 <
                        // 370, the second case; a player at x 400 matches neither, so the third.
                        if (player.Position.X + player.Width > enemies[0].Position.X + enemies[0].EnemyAnimation.FrameWidth)
                        {
                            enemyprojectileAnimation.Initialize(scytheTexture, Vector2.Zero, 40, 40, 4, 100, Color.White, 3f, true, 0, 5);
                        }
                        else if (player.Position.X - (player.Width / 2) < enemies[0].Position.X - (enemies[0].EnemyAnimation.FrameWidth / 2))
                        {
                            enemyprojectileAnimation.Initialize(scytheTexture, Vector2.Zero, 40, 40, 4, 100, Color.White, 3f, true, 0, 6);
                        }
                        else
                        {
                            enemyprojectileAnimation.Initialize(scytheTexture, Vector2.Zero, 40, 40, 4, 100, Color.White, 3f, true, 0, 8);
                        }

                        Enemyprojectile projectile2 = new Enemyprojectile();
                        // The scythe starts 30 px above the boss and is given speed 8.
                        projectile2.Initialize(GraphicsDevice.Viewport, enemyprojectileAnimation, new Vector2(enemies[0].Position.X, enemies[0].Position.Y - 30));
                        Enemyprojectiles.Add(projectile2);

                        projectile2.projectileMoveSpeed = 8f;

                        previousBossmoveTime = gameTime.TotalGameTime;
                    }
                }

                if (enemies[0].Health < 30)
                {
                    for (int n = enemies.Count - 1; n > 0; n--)
                    {
                        enemies[n].Active = false;
                    }
                    Einer--;
                    Boss = 0;
                    UpdateCounter(gameTime);
                }
            }

            //Boss3
            if (Boss == 3)
            {
                // enemies[0] leads and the following entries trail it as segments. In step 0 the
                // whole chain crosses the screen at 8 px per frame, toward lower x with Direction
                // 2 and toward higher x with Direction 3.
                if (Bosswait == 0)
                {
                    //X
                    if (enemies[0].EnemyAnimation.Direction == 2)
                    {
                        // Only enemies[0] moves unconditionally here; the segments follow in the
                        // loop below.
                        enemies[0].Position.X -= 8;
                        //Moving worm
                        for (int e = enemies.Count - 1; e > 0; e--)
                        {
                            // Segments are walked from the last index toward index 1, and each
                            // moves only while it is more than 71 px from the entry before it, so
                            // the body trails about 71 px per link.
                            if (enemies[e].Position.X > enemies[e - 1].Position.X + 71)
                            {
                                enemies[e].Position.X -= 8;
                            }
                        }
                        // Once enemies[0] is 400 px past x 0, the chain turns and is placed left
                        // of x 0 at one new random y from 50 to 399, ready to enter toward higher
                        // x.
                        if (enemies[0].Position.X < -400)
                        {
                            int randY = random.Next(50, 400);
                            enemies[0].EnemyAnimation.Direction = 3;

                            //Moving worm
                            for (int e = enemies.Count - 1; e >= 0; e--)
                            {
                                // Only indices 0 to 4 get new x values: 0, then -85, -157, -229
                                // and -301, which gives gaps of 85 and then 72. Any entry past
                                // index 4 gets the new y but keeps its old x.
                                enemies[e].Position.Y = randY;
                                if (e == 0)
                                {
                                    enemies[e].Position.X = 0;
                                }
                                if (e == 1)
                                {
                                    enemies[e].Position.X = 0 - 85;
                                }
                                if (e == 2)
                                {
                                    enemies[e].Position.X = 0 - 157;
                                }
                                if (e == 3)
                                {
                                    enemies[e].Position.X = 0 - 229;
                                }
                                if (e == 4)
                                {
                                    enemies[e].Position.X = 0 - 301;
                                }
                            }
                        }
                    }
                    else if (enemies[0].EnemyAnimation.Direction == 3)
                    {
                        enemies[0].Position.X += 8;
                        //Moving worm
                        for (int e = enemies.Count - 1; e > 0; e--)
                        {
                            if (enemies[e].Position.X < enemies[e - 1].Position.X - 71)
                            {
                                enemies[e].Position.X += 8;
                            }
                        }
                        // In the mirror case, past x 1360 the chain is placed at 1000, 1085, 1157,
                        // 1229 and 1301 and turned to Direction 2.
                        if (enemies[0].Position.X > 960 + 400)
                        {
                            int randY = random.Next(50, 400);
                            enemies[0].EnemyAnimation.Direction = 2;

                            //Moving worm
                            for (int e = enemies.Count - 1; e >= 0; e--)
                            {
                                enemies[e].Position.Y = randY;
                                if (e == 0)
                                {
                                    enemies[e].Position.X = 960 + 40;
                                }
                                if (e == 1)
                                {
                                    enemies[e].Position.X = 960 + 125;
                                }
                                if (e == 2)
                                {
                                    enemies[e].Position.X = 960 + 197;
                                }
                                if (e == 3)
                                {
                                    enemies[e].Position.X = 960 + 269;
                                }
                                if (e == 4)
                                {
                                    enemies[e].Position.X = 960 + 341;
                                }
                            }
                        }
                    }

                    //Move
                    if (gameTime.TotalGameTime - previousBossmoveTime > BossmoveTime)
                    {
                        // random.Next(1, 3) yields 1 or 2. Firing is allowed only while enemies[0]
                        // has an x between 50 and 850; otherwise a roll of 2 is dropped and the
                        // chain keeps moving.
                        int movenum = random.Next(1, 3);
                        if (movenum == 1)
                        {
                            Bosswait = 0;
                        }
                        if (movenum == 2 && enemies[0].Position.X > 50f && enemies[0].Position.X < 850f)
                        {
                            Bosswait = 1;
                        }
                        previousBossmoveTime = gameTime.TotalGameTime;
                    }
                }

                //Fire
                if (Bosswait == 1)
                {
                    // enemies[0] shows boss3headBTexture for the whole wait, assigned on every
                    // frame of step 1. The chain does not move during this step, because only step
                    // 0 moves it.
                    enemies[0].EnemyAnimation.spriteStrip = boss3headBTexture;
                    // Step 1 began with a fresh cooldown, so the shots come one BossmoveTime after
                    // the roll.
                    if (gameTime.TotalGameTime - previousBossmoveTime > BossmoveTime)
                    {
                        fireSound.Play();
                        // The three shots use last Initialize arguments 2, 4 and 6 when Direction
                        // is 2, and 3, 5 and 7 when it is 3; each is given speed 15.
                        if (enemies[0].EnemyAnimation.Direction == 2)
                        {
                            //Fire
                            Animation enemyprojectileAnimation = new Animation();
                            Animation enemyprojectileAnimation2 = new Animation();
                            Animation enemyprojectileAnimation3 = new Animation();

                            enemyprojectileAnimation.Initialize(fireTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 2);
                            Enemyprojectile projectile = new Enemyprojectile();
                            projectile.Initialize(GraphicsDevice.Viewport, enemyprojectileAnimation, enemies[0].Position);
                            Enemyprojectiles.Add(projectile);
                            projectile.projectileMoveSpeed = 15f;

                            enemyprojectileAnimation2.Initialize(fireTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 4);
                            Enemyprojectile projectile2 = new Enemyprojectile();
                            projectile2.Initialize(GraphicsDevice.Viewport, enemyprojectileAnimation2, enemies[0].Position);
                            Enemyprojectiles.Add(projectile2);
                            projectile2.projectileMoveSpeed = 15f;

                            enemyprojectileAnimation3.Initialize(fireTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 6);
                            Enemyprojectile projectile3 = new Enemyprojectile();
                            projectile3.Initialize(GraphicsDevice.Viewport, enemyprojectileAnimation3, enemies[0].Position);
                            Enemyprojectiles.Add(projectile3);
                            projectile3.projectileMoveSpeed = 15f;
                        }
                        else if (enemies[0].EnemyAnimation.Direction == 3)
                        {
                            //Fire
                            Animation enemyprojectileAnimation = new Animation();
                            Animation enemyprojectileAnimation2 = new Animation();
                            Animation enemyprojectileAnimation3 = new Animation();

                            enemyprojectileAnimation.Initialize(fireTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 3);
                            Enemyprojectile projectile = new Enemyprojectile();
                            projectile.Initialize(GraphicsDevice.Viewport, enemyprojectileAnimation, enemies[0].Position);
                            Enemyprojectiles.Add(projectile);
                            projectile.projectileMoveSpeed = 15f;

                            enemyprojectileAnimation2.Initialize(fireTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 5);
                            Enemyprojectile projectile2 = new Enemyprojectile();
                            projectile2.Initialize(GraphicsDevice.Viewport, enemyprojectileAnimation2, enemies[0].Position);
                            Enemyprojectiles.Add(projectile2);
                            projectile2.projectileMoveSpeed = 15f;

                            enemyprojectileAnimation3.Initialize(fireTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 7);
                            Enemyprojectile projectile3 = new Enemyprojectile();
                            projectile3.Initialize(GraphicsDevice.Viewport, enemyprojectileAnimation3, enemies[0].Position);
                            Enemyprojectiles.Add(projectile3);
                            projectile3.projectileMoveSpeed = 15f;
                        }

                        // Switching back to boss3headATexture and setting Bosswait to 0 returns
                        // the chain to step 0.
                        enemies[0].EnemyAnimation.spriteStrip = boss3headATexture;
                        previousBossmoveTime = gameTime.TotalGameTime;
                        Bosswait = 0;
                    }
                }

                // These checks react to the length of enemies rather than to health. With 4
                // entries, enemies[3] gets Direction 1 and Bossmode 3; with 3 entries, enemies[2]
                // does.
                if (enemies.Count == 4)
                {
                    enemies[3].EnemyAnimation.Direction = 1;
                    enemies[3].Bossmode = 3;
                }
                if (enemies.Count == 3)
                {
                    enemies[2].EnemyAnimation.Direction = 1;
                    enemies[2].Bossmode = 3;
                }
                // This fight ends on list length instead of health. When two entries remain, index
                // 1 is deactivated, Einer drops by one and Boss goes to 0.
                if (enemies.Count == 2)
                {
                    for (int n = enemies.Count - 1; n > 0; n--)
                    {
                        enemies[n].Active = false;
                    }
                    Einer--;
                    Boss = 0;
                    UpdateCounter(gameTime);
                }
            }

            //Boss4
            if (Boss == 4)
            {
                // Boss 4 sweeps across the screen 8 px per frame while closing on the player's y
                // by 2 px per frame, but only in step 0. It turns at x -400 and x 1360 by flipping
                // Direction alone, without being repositioned.
                if (Bosswait == 0)
                {
                    //X
                    if (enemies[0].EnemyAnimation.Direction == 2)
                    {
                        //Y
                        if (enemies[0].Position.Y < player.Position.Y)
                        {
                            enemies[0].Position.Y += 2;
                        }
                        if (enemies[0].Position.Y > player.Position.Y)
                        {
                            enemies[0].Position.Y -= 2;
                        }

                        enemies[0].Position.X -= 8;
                        if (enemies[0].Position.X < -400)
                        {
                            int randY = random.Next(50, 400);
                            enemies[0].EnemyAnimation.Direction = 3;
                        }
                    }
                    else if (enemies[0].EnemyAnimation.Direction == 3)
                    {
                        //Y
                        if (enemies[0].Position.Y < player.Position.Y)
                        {
                            enemies[0].Position.Y += 2;
                        }
                        if (enemies[0].Position.Y > player.Position.Y)
                        {
                            enemies[0].Position.Y -= 2;
                        }

                        enemies[0].Position.X += 8;
                        if (enemies[0].Position.X > 960 + 400)
                        {
                            int randY = random.Next(50, 400);
                            enemies[0].EnemyAnimation.Direction = 2;
                        }
                    }
                }

                //Fire
                if (Bosswait == 1)
                {
                    // This block precedes the roll, so a roll of 2 fires on the next frame. Four
                    // thunderbolts leave at once, for last arguments 3 down to 0.
                    ThunderboltSound.Play();

                    //Fire
                    for (int e = 3; e >= 0; e--)
                    {
                        Animation enemyprojectileAnimation = new Animation();
                        enemyprojectileAnimation.Initialize(thunderboltTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, e);
                        Enemyprojectile projectile2 = new Enemyprojectile();
                        projectile2.Initialize(GraphicsDevice.Viewport, enemyprojectileAnimation, enemies[0].Position);
                        Enemyprojectiles.Add(projectile2);
                    }

                    // The loop sets projectileMoveSpeed to 18 on every entry of Enemyprojectiles,
                    // including shots already in flight, not only the four just added.
                    for (int e = Enemyprojectiles.Count - 1; e >= 0; e--)
                    {
                        Enemyprojectiles[e].projectileMoveSpeed = 18f;
                    }

                    // The cooldown restarts after the volley, so the next roll is one BossmoveTime
                    // away.
                    Bosswait = 0;
                    previousBossmoveTime = gameTime.TotalGameTime;
                }

                //Move
                if (gameTime.TotalGameTime - previousBossmoveTime > BossmoveTime)
                {
                    // Here the roll runs whether or not step 0 is active. random.Next(1, 3) yields
                    // 1 or 2, and the cooldown restarts either way.
                    int movenum = random.Next(1, 3);
                    if (movenum == 1)
                    {
                        Bosswait = 0;
                    }
                    if (movenum == 2)
                    {
                        Bosswait = 1;
                    }
                    previousBossmoveTime = gameTime.TotalGameTime;
                }

                // Same ending as the earlier bosses: below 30 health all entries after index 0 are
                // deactivated, Einer drops, Boss goes to 0 and UpdateCounter runs.
                if (enemies[0].Health < 30)
                {
                    for (int n = enemies.Count - 1; n > 0; n--)
                    {
                        enemies[n].Active = false;
                    }
                    Einer--;
                    Boss = 0;
                    UpdateCounter(gameTime);
                }
            }

            //Boss5
            if (Boss == 5)
            {
                //X
                if (BossMoveX == 0)
                {
                    // The boss bounces 4 px per frame between x 60 and 900 whatever step is
                    // active. boss5bodyX is kept 349 px left of it, since 698 / 2 is 349 in
                    // integer math; at x 500 it is 151.
                    enemies[0].Position.X += 4;
                    boss5bodyX = (int)enemies[0].Position.X - (698 / 2);
                    if (enemies[0].Position.X > 900)
                    {
                        BossMoveX = 1;
                    }
                }
                else if (BossMoveX == 1)
                {
                    enemies[0].Position.X -= 4;
                    boss5bodyX = (int)enemies[0].Position.X - (698 / 2);
                    if (enemies[0].Position.X < 60)
                    {
                        BossMoveX = 0;
                    }
                }

                //Fire
                if (Bosswait == 1)
                {
                    // Step 1 fires one shot 30 px below the boss with speed 10 and moves on to
                    // step 2.
                    enemies[0].EnemyAnimation.Direction = 1;
                    fireSound.Play();
                    //Fire
                    Animation enemyprojectileAnimation = new Animation();

                    enemyprojectileAnimation.Initialize(fireTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 1);
                    Enemyprojectile projectile = new Enemyprojectile();
                    projectile.Initialize(GraphicsDevice.Viewport, enemyprojectileAnimation, new Vector2(enemies[0].Position.X, enemies[0].Position.Y + 30));
                    Enemyprojectiles.Add(projectile);
                    projectile.projectileMoveSpeed = 10f;

                    Bosswait = 2;
                }

                //wait and Finish
                if (Bosswait > 1 && Bosswait < 11)
                {
                    // Steps 2 to 10 count frames. Traced: the firing frame sets 2, this line
                    // raises it to 3 in the same frame, and seven frames later it reaches 10.
                    Bosswait++;
                }
                // At 10 the volley either ends, if the cooldown from the roll has run out, or goes
                // back to step 1 and fires again on the next frame. So the boss fires one shot
                // every 8 frames for about one BossmoveTime. The counter never reaches 11 this
                // way, since 10 is always changed here in the same frame.
                if (Bosswait == 10)
                {
                    if (gameTime.TotalGameTime - previousBossmoveTime > BossmoveTime)
                    {
                        enemies[0].EnemyAnimation.Direction = 0;
                        Bosswait = 0;
                        previousBossmoveTime = gameTime.TotalGameTime;
                    }
                    else
                    {
                        Bosswait = 1;
                    }
                }

                //Dive
                if (Bosswait == 11)
                {
                    // Step 11 is the dive. The boss goes down 3 px per frame until y passes 390,
                    // then up until y is below 90, where it is placed at exactly 90, BossMoveY is
                    // reset and the cooldown restarts.
                    if (BossMoveY == 0)
                    {
                        enemies[0].Position.Y += 3;
                        if (enemies[0].Position.Y > 390)
                        {
                            BossMoveY = 1;
                        }
                    }
                    else if (BossMoveY == 1)
                    {
                        enemies[0].Position.Y -= 3;
                        if (enemies[0].Position.Y < 90)
                        {
                            previousBossmoveTime = gameTime.TotalGameTime;
                            enemies[0].EnemyAnimation.Direction = 0;
                            enemies[0].Position.Y = 90;
                            Bosswait = 0;
                            BossMoveY = 0;
                        }
                    }
                }

                //Thunder
                if (Bosswait == 12)
                {
                    // Step 12 fires a pair of thunderbolts from points 260 px to either side of
                    // the boss and 200 px below it, with a ball effect at each point.
                    enemies[0].EnemyAnimation.Direction = 1;
                    ThunderboltSound.Play();

                    //Fire
                    Animation explode4 = new Animation();
                    explode4.Initialize(ThunderboltballTexture, new Vector2(enemies[0].Position.X - 260, enemies[0].Position.Y + 200), 19, 19, 0, 60, Color.White, 3f, false, 0, 0);
                    explosions.Add(explode4);

                    //Fire
                    Animation explode5 = new Animation();
                    explode5.Initialize(ThunderboltballTexture, new Vector2(enemies[0].Position.X + 260, enemies[0].Position.Y + 200), 19, 19, 0, 60, Color.White, 3f, false, 0, 0);
                    explosions.Add(explode5);

                    Animation enemyprojectileAnimation = new Animation();
                    enemyprojectileAnimation.Initialize(thunderboltTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 1);
                    Enemyprojectile projectile = new Enemyprojectile();
                    projectile.Initialize(GraphicsDevice.Viewport, enemyprojectileAnimation, new Vector2(enemies[0].Position.X - 260, enemies[0].Position.Y + 200));
                    Enemyprojectiles.Add(projectile);

                    Animation enemyprojectileAnimation2 = new Animation();
                    enemyprojectileAnimation2.Initialize(thunderboltTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 1);
                    Enemyprojectile projectile2 = new Enemyprojectile();
                    projectile2.Initialize(GraphicsDevice.Viewport, enemyprojectileAnimation2, new Vector2(enemies[0].Position.X + 260, enemies[0].Position.Y + 200));
                    Enemyprojectiles.Add(projectile2);

                    Bosswait = 13;
                }

                //wait and Finish
                if (Bosswait > 12 && Bosswait < 18)
                {
                    // This follows the same counting pattern as the fire attack. The firing frame
                    // ends at 14, and 18 is reached four frames later. While the cooldown runs, a
                    // new pair therefore fires every 5 frames.
                    Bosswait++;
                }
                if (Bosswait == 18)
                {
                    if (gameTime.TotalGameTime - previousBossmoveTime > BossmoveTime)
                    {
                        enemies[0].EnemyAnimation.Direction = 0;
                        Bosswait = 0;
                        previousBossmoveTime = gameTime.TotalGameTime;
                    }
                    else
                    {
                        Bosswait = 12;
                    }
                }

                // UpdateEnemies is called on every Boss 5 frame, after the attack steps and before
                // the roll.
                UpdateEnemies(gameTime);

                //Move
                if (gameTime.TotalGameTime - previousBossmoveTime > BossmoveTime && Bosswait == 0)
                {
                    previousBossmoveTime = gameTime.TotalGameTime;
                    int randomMove = random.Next(1, 4);

                    if (randomMove == 1)
                    {
                        enemies[0].EnemyAnimation.Direction = 2;
                        // Direction 2 holds for the dive and is set back to 0 when the dive ends.
                        Bosswait = 11;
                    }

                    if (randomMove == 2)
                    {
                        Bosswait = 1;
                    }

                    if (randomMove == 3)
                    {
                        Bosswait = 12;
                    }
                }

                if (enemies[0].Health < 30)
                {
                    for (int n = enemies.Count - 1; n > 0; n--)
                    {
                        enemies[n].Active = false;
                    }
                    Einer--;
                    Boss = 0;
                    UpdateCounter(gameTime);
                }
            }

            //Boss6
            if (Boss == 6)
            {
                // Boss 6 is handled only while boss6mode is 0. Once the boss is replaced below and
                // boss6mode becomes 1, this method does nothing further while Boss stays 6.
                if (boss6mode == 0)
                {
                    //Fire
                    if (Bosswait == 1)
                    {
                        // Step 1 sits before the roll, so a volley chosen by the roll fires on the
                        // next frame, after which the cooldown restarts.
                        ThunderboltSound.Play();

                        Animation Thunderboltshot = new Animation();
                        Animation Thunderboltshot1 = new Animation();
                        Animation Thunderboltshot2 = new Animation();
                        // One volley fires six shots: thunderbolts on headings 2, 4, 6 and fire on
                        // 3, 5, 7, each at speed 15.
                        Thunderboltshot.Initialize(thunderboltTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 2);
                        Enemyprojectile Thunderbolt = new Enemyprojectile();
                        Thunderbolt.Initialize(GraphicsDevice.Viewport, Thunderboltshot, enemies[0].Position);
                        Enemyprojectiles.Add(Thunderbolt);
                        Thunderbolt.projectileMoveSpeed = 15f;

                        Thunderboltshot1.Initialize(thunderboltTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 4);
                        Enemyprojectile Thunderbolt1 = new Enemyprojectile();
                        Thunderbolt1.Initialize(GraphicsDevice.Viewport, Thunderboltshot1, enemies[0].Position);
                        Enemyprojectiles.Add(Thunderbolt1);
                        Thunderbolt1.projectileMoveSpeed = 15f;

                        Thunderboltshot2.Initialize(thunderboltTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 6);
                        Enemyprojectile Thunderbolt2 = new Enemyprojectile();
                        Thunderbolt2.Initialize(GraphicsDevice.Viewport, Thunderboltshot2, enemies[0].Position);
                        Enemyprojectiles.Add(Thunderbolt2);
                        Thunderbolt2.projectileMoveSpeed = 15f;

                        fireSound.Play();
                        //Fire
                        Animation enemyprojectileAnimation = new Animation();
                        Animation enemyprojectileAnimation1 = new Animation();
                        Animation enemyprojectileAnimation2 = new Animation();

                        enemyprojectileAnimation.Initialize(fireTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 3);
                        Enemyprojectile projectile = new Enemyprojectile();
                        projectile.Initialize(GraphicsDevice.Viewport, enemyprojectileAnimation, enemies[0].Position);
                        Enemyprojectiles.Add(projectile);
                        projectile.projectileMoveSpeed = 15f;

                        enemyprojectileAnimation1.Initialize(fireTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 5);
                        Enemyprojectile projectile1 = new Enemyprojectile();
                        projectile1.Initialize(GraphicsDevice.Viewport, enemyprojectileAnimation1, enemies[0].Position);
                        Enemyprojectiles.Add(projectile1);
                        projectile1.projectileMoveSpeed = 15f;

                        enemyprojectileAnimation2.Initialize(fireTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 7);
                        Enemyprojectile projectile2 = new Enemyprojectile();
                        projectile2.Initialize(GraphicsDevice.Viewport, enemyprojectileAnimation2, enemies[0].Position);
                        Enemyprojectiles.Add(projectile2);
                        projectile2.projectileMoveSpeed = 15f;

                        previousBossmoveTime = gameTime.TotalGameTime;
                        Bosswait = 0;
                    }

                    //Move
                    if (gameTime.TotalGameTime - previousBossmoveTime > BossmoveTime && Bosswait == 0)
                    {
                        previousBossmoveTime = gameTime.TotalGameTime;
                        // random.Next(1, 4) yields 1 to 3, and only 1 starts a volley; 2 and 3
                        // leave Bosswait at 0, so about one roll in three attacks.
                        int randomMove = random.Next(1, 4);

                        if (randomMove == 1)
                        {
                            Bosswait = 1;
                        }

                        if (randomMove == 2)
                        {
                            Bosswait = 0;
                        }

                        if (randomMove == 3)
                        {
                            Bosswait = 0;
                        }
                    }

                    // Below 30 health the boss is replaced rather than ended. A big explosion
                    // plays at its position, then it is deactivated and removed.
                    if (enemies[0].Health < 30)
                    {
                        bossexplodeSound.Play();

                        Animation Fancyface = new Animation();
                        Fancyface.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X, enemies[0].Position.Y), 32, 32, 11, 30, Color.White, 3f, false, 0, 5);
                        explosions.Add(Fancyface);
                        enemies[0].Active = false;
                        // RemoveAt(0) shifts every other entry down one index, so the former index
                        // 1 becomes enemies[0]. If the boss was the only entry, the first enemy
                        // appended below takes index 0.
                        enemies.RemoveAt(0);

                        Animation enemyAnimation1 = new Animation();
                        // Two boss6Texture enemies are appended at x 1060 and x -200, both at y
                        // 300.
                        enemyAnimation1.Initialize(boss6Texture, new Vector2(1060, 300), 48, 49, 2, 100, Color.White, 3f, true, 0, 1);
                        Enemy enemy1 = new Enemy();
                        enemy1.Initialize(enemyAnimation1, new Vector2(1060, 300), 35, 5, 2f);
                        enemies.Add(enemy1);

                        Animation enemyAnimation2 = new Animation();
                        enemyAnimation2.Initialize(boss6Texture, new Vector2(-200, 300), 48, 49, 2, 100, Color.White, 3f, true, 0, 2);
                        Enemy enemy2 = new Enemy();
                        enemy2.Initialize(enemyAnimation2, new Vector2(-200, 300), 35, 5, 2f);
                        enemies.Add(enemy2);

                        // Einer rises by one and UpdateCounter runs. Boss stays 6 while boss6mode
                        // moves to 1.
                        Einer++;
                        UpdateCounter(gameTime);
                        Bosswait = 0;
                        boss6mode = 1;
                    }

                }
            }

            //boss7
            if (Boss == 7)
            {
                // Boss 7 uses Bosswait steps 1 to 8, chosen by the roll at the bottom. Step 1
                // teleports once to a random x from 260 to 709 and y from 99 to 407, leaving an
                // explosion at the old spot.
                if (Bosswait == 1)
                {
                    beamSound.Play();

                    Animation enemydeathAnimation = new Animation();
                    enemydeathAnimation.Initialize(explosionTexture, enemies[0].Position, 16, 16, 9, 65, Color.White, 3f, false, 6, 4);
                    explosions.Add(enemydeathAnimation);

                    int nposx = random.Next(260, 710);
                    int nposy = random.Next(99, 408);
                    enemies[0].Position = new Vector2(nposx, nposy);

                    // The cooldown restarts after the teleport, so the next roll waits one
                    // BossmoveTime.
                    previousBossmoveTime = gameTime.TotalGameTime;
                    Bosswait = 0;
                }

                // Step 2 waits one cooldown after the charge effect, then enters step 3. Because
                // the step 3 check follows, step 3 runs in the same frame.
                if (Bosswait == 2)
                {
                    if (gameTime.TotalGameTime - previousBossmoveTime > BossmoveTime)
                    {
                        enemies[0].EnemyAnimation.Direction = 0;
                        Bosswait = 3;
                        previousBossmoveTime = gameTime.TotalGameTime;
                    }
                }

                // Step 3 teleports on every frame it lasts, playing beamSound each time. It ends
                // only when a full BossmoveTime has passed since step 2 restarted the cooldown.
                if (Bosswait == 3)
                {
                    beamSound.Play();

                    Animation enemydeathAnimation = new Animation();
                    enemydeathAnimation.Initialize(explosionTexture, enemies[0].Position, 16, 16, 9, 65, Color.White, 3f, false, 6, 4);
                    explosions.Add(enemydeathAnimation);

                    int nposx = random.Next(260, 710);
                    int nposy = random.Next(99, 408);
                    enemies[0].Position = new Vector2(nposx, nposy);

                    if (gameTime.TotalGameTime - previousBossmoveTime > BossmoveTime)
                    {
                        previousBossmoveTime = gameTime.TotalGameTime;
                        Bosswait = 0;
                    }
                }

                //x attack
                if (Bosswait == 4)
                {
                    // The x attack places four thunderbolts 260 px from the player, below, above,
                    // to the right and to the left, using last arguments 0 to 3, each with a ball
                    // effect at the same point. The points use the player's position at the moment
                    // of firing, one cooldown after the teleport.
                    if (gameTime.TotalGameTime - previousBossmoveTime > BossmoveTime)
                    {
                        ThunderboltSound.Play();

                        Animation enemyprojectileAnimation = new Animation();
                        enemyprojectileAnimation.Initialize(thunderboltTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 0);
                        Enemyprojectile projectile2 = new Enemyprojectile();
                        projectile2.Initialize(GraphicsDevice.Viewport, enemyprojectileAnimation, new Vector2(player.Position.X, player.Position.Y + 260));
                        Enemyprojectiles.Add(projectile2);

                        Animation explode = new Animation();
                        explode.Initialize(ThunderboltballTexture, new Vector2(player.Position.X, player.Position.Y + 260), 19, 19, 0, 60, Color.White, 3f, false, 0, 0);
                        explosions.Add(explode);

                        Animation enemyprojectileAnimation2 = new Animation();
                        enemyprojectileAnimation2.Initialize(thunderboltTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 1);
                        Enemyprojectile projectile3 = new Enemyprojectile();
                        projectile3.Initialize(GraphicsDevice.Viewport, enemyprojectileAnimation2, new Vector2(player.Position.X, player.Position.Y - 260));
                        Enemyprojectiles.Add(projectile3);

                        Animation explode2 = new Animation();
                        explode2.Initialize(ThunderboltballTexture, new Vector2(player.Position.X, player.Position.Y - 260), 19, 19, 0, 60, Color.White, 3f, false, 0, 0);
                        explosions.Add(explode2);

                        Animation enemyprojectileAnimation3 = new Animation();
                        enemyprojectileAnimation3.Initialize(thunderboltTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 2);
                        Enemyprojectile projectile4 = new Enemyprojectile();
                        projectile4.Initialize(GraphicsDevice.Viewport, enemyprojectileAnimation3, new Vector2(player.Position.X + 260, player.Position.Y));
                        Enemyprojectiles.Add(projectile4);

                        Animation explode3 = new Animation();
                        explode3.Initialize(ThunderboltballTexture, new Vector2(player.Position.X + 260, player.Position.Y), 19, 19, 0, 60, Color.White, 3f, false, 0, 0);
                        explosions.Add(explode3);

                        Animation enemyprojectileAnimation4 = new Animation();
                        enemyprojectileAnimation4.Initialize(thunderboltTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 3);
                        Enemyprojectile projectile5 = new Enemyprojectile();
                        projectile5.Initialize(GraphicsDevice.Viewport, enemyprojectileAnimation4, new Vector2(player.Position.X - 260, player.Position.Y));
                        Enemyprojectiles.Add(projectile5);

                        Animation explode4 = new Animation();
                        explode4.Initialize(ThunderboltballTexture, new Vector2(player.Position.X - 260, player.Position.Y), 19, 19, 0, 60, Color.White, 3f, false, 0, 0);
                        explosions.Add(explode4);

                        enemies[0].EnemyAnimation.Direction = 0;
                        Bosswait = 0;
                        previousBossmoveTime = gameTime.TotalGameTime;
                    }
                }

                //Final Boss Attack
                if (Bosswait == 5)
                {
                    // The sword attack waits on its own timer, previousFinalBossthrowTime against
                    // FinalBossthrowTime, which the roll started.
                    if (gameTime.TotalGameTime - previousFinalBossthrowTime > FinalBossthrowTime)
                    {
                        enemies[0].EnemyAnimation.Direction = 1;
                        enemies[0].Bossmode = 3;
                        Bosswait = 6;
                    }
                }

                // Step 6 lasts one frame. A sword shot leaves 10 px right of the boss and the
                // cooldown restarts, so step 7 then waits a full BossmoveTime.
                if (Bosswait == 6)
                {
                    Animation enemyprojectileAnimation = new Animation();
                    enemyprojectileAnimation.Initialize(swordprojectileTexture, Vector2.Zero, 6, 21, 2, 100, Color.White, 3f, true, 0, 1);
                    Enemyprojectile projectile3 = new Enemyprojectile();
                    projectile3.Initialize(GraphicsDevice.Viewport, enemyprojectileAnimation, new Vector2(enemies[0].Position.X + 10, enemies[0].Position.Y));
                    Enemyprojectiles.Add(projectile3);

                    previousBossmoveTime = gameTime.TotalGameTime;
                    Bosswait = 7;
                }

                if (Bosswait == 7)
                {
                    if (gameTime.TotalGameTime - previousBossmoveTime > BossmoveTime)
                    {
                        previousBossmoveTime = gameTime.TotalGameTime;
                        Bosswait = 8;
                    }
                }

                // Step 8 does not restart the cooldown. When it returns to step 0, the roll below
                // is already due and runs in the same frame.
                if (Bosswait == 8)
                {
                    if (gameTime.TotalGameTime - previousBossmoveTime > BossmoveTime)
                    {
                        enemies[0].EnemyAnimation.Direction = 0;
                        enemies[0].Bossmode = 4;
                        Bosswait = 0;
                    }
                }

                //Move
                if (gameTime.TotalGameTime - previousBossmoveTime > BossmoveTime && Bosswait == 0)
                {
                    previousBossmoveTime = gameTime.TotalGameTime;
                    // random.Next(1, 7) yields 1 to 6. Only 1 to 4 start a move, so 5 and 6 spend
                    // one cooldown doing nothing. On Level 20 the range is 1 to 4, so every roll
                    // attacks.
                    int randomMove = random.Next(1, 7);
                    if (Level == 20)
                    {
                        randomMove = random.Next(1, 5);
                    }

                    if (randomMove == 1)
                    {
                        Bosswait = 1;
                    }

                    if (randomMove == 2)
                    {
                        enemies[0].EnemyAnimation.Direction = 1;
                        Animation chargeAnimation = new Animation();
                        // Move 2 shows a charge effect near the boss and enters step 2, which
                        // after one cooldown starts the step 3 teleport run.
                        chargeAnimation.Initialize(finalbossattackTexture, new Vector2(enemies[0].Position.X + 3, enemies[0].Position.Y + 5), 64, 64, 2, 450, Color.White, 3f, false, 0, 3);
                        explosions.Add(chargeAnimation);

                        previousBossmoveTime = gameTime.TotalGameTime;
                        Bosswait = 2;
                    }

                    if (randomMove == 3)
                    {
                        beamSound.Play();

                        Animation enemydeathAnimation = new Animation();
                        enemydeathAnimation.Initialize(explosionTexture, enemies[0].Position, 16, 16, 9, 65, Color.White, 3f, false, 6, 4);
                        explosions.Add(enemydeathAnimation);

                        // Moves 3 and 4 teleport the boss 200 px above the player. If that would
                        // put it above y 99, it is placed at y 115 instead. Move 3 then starts
                        // the x attack, move 4 the sword throw.
                        enemies[0].Position = new Vector2(player.Position.X, player.Position.Y - 200);
                        if (enemies[0].Position.Y < 99)
                        {
                            enemies[0].Position.Y = 99 + 16;
                        }
                        enemies[0].EnemyAnimation.Direction = 1;
                        Animation chargeAnimation = new Animation();
                        chargeAnimation.Initialize(finalbossattackTexture, new Vector2(enemies[0].Position.X + 3, enemies[0].Position.Y + 5), 64, 64, 2, 450, Color.White, 3f, false, 0, 1);
                        explosions.Add(chargeAnimation);

                        previousBossmoveTime = gameTime.TotalGameTime;
                        // Both timers restart here, so step 4 fires the x attack one BossmoveTime
                        // later.
                        previousFinalBossthrowTime = gameTime.TotalGameTime;
                        Bosswait = 4;
                    }

                    //Big Sword attack
                    if (randomMove == 4)
                    {
                        beamSound.Play();

                        Animation enemydeathAnimation = new Animation();
                        enemydeathAnimation.Initialize(explosionTexture, enemies[0].Position, 16, 16, 9, 65, Color.White, 3f, false, 6, 4);
                        explosions.Add(enemydeathAnimation);

                        enemies[0].Position = new Vector2(player.Position.X, player.Position.Y - 200);
                        if (enemies[0].Position.Y < 99)
                        {
                            enemies[0].Position.Y = 99 + 16;
                        }
                        enemies[0].EnemyAnimation.Direction = 1;
                        Animation chargeAnimation = new Animation();
                        chargeAnimation.Initialize(finalbossattackTexture, new Vector2(enemies[0].Position.X + 3, enemies[0].Position.Y + 5), 64, 64, 2, 450, Color.White, 3f, false, 0, 1);
                        explosions.Add(chargeAnimation);

                        previousBossmoveTime = gameTime.TotalGameTime;
                        previousFinalBossthrowTime = gameTime.TotalGameTime;
                        // Step 5 waits FinalBossthrowTime on the throw timer before the sword is
                        // thrown.
                        Bosswait = 5;
                    }
                }

                // Same ending as the earlier bosses: below 30 health all entries after index 0 are
                // deactivated, Einer drops, Boss goes to 0 and UpdateCounter runs.
                if (enemies[0].Health < 30)
                {
                    for (int n = enemies.Count - 1; n > 0; n--)
                    {
                        enemies[n].Active = false;
                    }
                    Einer--;
                    Boss = 0;
                    UpdateCounter(gameTime);
                }

            }

            // Boss 8 is the credits sequence. Bosswait rises by 1 each time BossmoveTime passes,
            // and Credits is swapped at fixed counts: Credits1 at 2 and 3, then Credits2 to
            // Credits7 every 4 counts from 6 to 26. At 30, Cutscenetimeline goes to 0 and Restart
            // is called.
            if (Boss == 8)
            {
                if (Bosswait == 2)
                {
                    Credits = Credits1;
                }
                if (Bosswait == 3)
                {
                    Credits = Credits1;
                }
                if (Bosswait == 6)
                {
                    Credits = Credits2;
                }
                if (Bosswait == 10)
                {
                    Credits = Credits3;
                }
                if (Bosswait == 14)
                {
                    Credits = Credits4;
                }
                if (Bosswait == 18)
                {
                    Credits = Credits5;
                }
                if (Bosswait == 22)
                {
                    Credits = Credits6;
                }
                if (Bosswait == 26)
                {
                    Credits = Credits7;
                }
                // Counts are tested before the increment below, so a value reached in one frame
                // takes effect on the next. Between the listed counts, Credits keeps its last
                // value.
                if (Bosswait == 30)
                {
                    Cutscenetimeline = 0;
                    Restart(gameTime);
                }

                // Counting from 0, count 30 arrives after 30 intervals, about 30 times
                // BossmoveTime.
                if (gameTime.TotalGameTime - previousBossmoveTime > BossmoveTime)
                {
                    Bosswait++;
                    previousBossmoveTime = gameTime.TotalGameTime;
                }
            }
        }
    }
}
